/*
 * Merges the meshes of every enabled child renderer into combined meshes at start-up, one per
 * shared material, so each material is drawn from a single mesh. Each child mesh is turned into an
 * instance that carries a matrix into this object's local space and is grouped by material in a
 * hashtable. The child renderers are then switched off. With only one material, the combined mesh
 * goes on this object; otherwise each material gets its own child object.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {
	public bool generateTriangleStrips = true;

	void Start ()
	{
		MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();		
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		Hashtable materialToMesh = new Hashtable();

		for (int i=0;i<filters.Length;i++)
		{			
			MeshFilter filter = filters[i];
			Renderer curRenderer = filters[i].renderer;
			MeshCombineUtility.MeshInstance instance = new MeshCombineUtility.MeshInstance ();
			instance.mesh = filter.sharedMesh;

			if (curRenderer != null && curRenderer.enabled && instance.mesh != null) {
				// Multiplying world-to-local of this object by the child's local-to-world maps
				// child vertices into this object's space, so the combined mesh lines up once
				// parented here.
				instance.transform = myTransform * filter.transform.localToWorldMatrix;
				
				Material[] materials = curRenderer.sharedMaterials;
				for (int m=0;m<materials.Length;m++)
				{
					// Clamps to the last submesh when there are more materials than submeshes; for
					// example, 3 materials on a 1-submesh mesh all use submesh 0.
					instance.subMeshIndex = System.Math.Min(m, instance.mesh.subMeshCount - 1);
					
					// The instance is a struct, so each Add stores a copy carrying the current
					// subMeshIndex.
					ArrayList objects = (ArrayList)materialToMesh[materials[m]];
					if (objects != null)
					{
						objects.Add(instance);
					}
					else
					{
						objects = new ArrayList ();
						objects.Add(instance);
						materialToMesh.Add(materials[m], objects);
					}				
				}
				
				// Hides the original so only the combined result is drawn.
				curRenderer.enabled = false;
			}
		}
		
		foreach (DictionaryEntry de in materialToMesh) {
			ArrayList elements = (ArrayList)de.Value;
			MeshCombineUtility.MeshInstance[] instances = (MeshCombineUtility.MeshInstance[])elements.ToArray(typeof(MeshCombineUtility.MeshInstance));

			// With a single material, the mesh is placed on this object instead of on a new child.
			if (materialToMesh.Count == 1) {
			
				// We have a parent Mesh Filter so use that one or add one if needed			
				if (GetComponent(typeof(MeshFilter)) == null)
					gameObject.AddComponent(typeof(MeshFilter));
					
				// Setup mesh renderer				
				if (!GetComponent("MeshRenderer"))
					gameObject.AddComponent("MeshRenderer");
	
				MeshFilter filter = (MeshFilter)GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
				renderer.material = (Material)de.Key;
				renderer.enabled = true;
			}
			else
			{
				// create child object for mesh
				GameObject go = new GameObject("Combined mesh");
				// The child keeps an identity local transform so the instance matrices, already in
				// this object's space, place the vertices correctly.
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
				go.transform.localPosition = Vector3.zero;
				go.AddComponent(typeof(MeshFilter));
				go.AddComponent("MeshRenderer");
				go.renderer.material = (Material)de.Key;
				
				MeshFilter filter = (MeshFilter)go.GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
			}
		}
	}
	
}
