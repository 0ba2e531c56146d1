using UnityEngine;
using System.Collections.Generic;

public class MeshCombineUtility {

	/// <summary>
	/// A value type, so each material's list keeps its own subMeshIndex.
	/// </summary>
	public struct MeshInstance {
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	/// <summary>
	/// One mesh with one submesh: each instance's vertices and normals carried by its transform, and
	/// the triangles of its submesh. Instances without a mesh are skipped.
	/// </summary>
	public static Mesh Combine (MeshInstance[] combines, bool generateStrips)
	{
		// Meshes hold triangle lists only, so a triangle list is written whether or not strips are asked for.
		List<Vector3> vertices = new List<Vector3>();
		List<Vector3> normals = new List<Vector3>();
		List<Vector2> uv = new List<Vector2>();
		List<int> triangles = new List<int>();

		foreach (MeshInstance combine in combines)
		{
			if (combine.mesh == null)
				continue;

			int offset = vertices.Count;
			foreach (Vector3 vertex in combine.mesh.vertices)
				vertices.Add(combine.transform.MultiplyPoint(vertex));
			foreach (Vector3 normal in combine.mesh.normals)
				normals.Add(combine.transform.MultiplyVector(normal).normalized);
			uv.AddRange(combine.mesh.uv);
			foreach (int index in combine.mesh.GetTriangles(combine.subMeshIndex))
				triangles.Add(index + offset);
		}

		Mesh mesh = new Mesh();
		mesh.vertices = vertices.ToArray();
		mesh.normals = normals.ToArray();
		mesh.uv = uv.ToArray();
		mesh.SetTriangles(triangles.ToArray(), 0);
		return mesh;
	}
}
