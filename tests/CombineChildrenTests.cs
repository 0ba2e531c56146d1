/*
 * Checks CombineChildren, which on Start merges the meshes of its children's enabled renderers,
 * one merged mesh per material, in the combiner's own space. Each test hangs parts under a
 * combiner, sends Start, then reads the merged meshes back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombineChildrenTests : SceneTest {
	readonly CombineChildren combiner;

	public CombineChildrenTests() {
		combiner = Script<CombineChildren>();
		// The combiner is moved and turned, yet the expected vertices carry only the parts' local
		// transforms, so a result left in world space would fail.
		combiner.transform.position = new Vector3(5, 0, 0);
		combiner.transform.rotation = Quaternion.Euler(0, 90, 0);
	}

	static Mesh Triangle() {
		Mesh mesh = new Mesh();
		mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) };
		mesh.normals = new[] { new Vector3(0, 0, -1), new Vector3(0, 0, -1), new Vector3(0, 0, -1) };
		mesh.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1) };
		mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
		return mesh;
	}

	Renderer Part(Vector3 localPosition, Mesh mesh, params Material[] materials) {
		GameObject part = new GameObject("Part");
		// The parent is set before localPosition, so the given position is in the combiner's
		// space.
		part.transform.parent = combiner.transform;
		part.transform.localPosition = localPosition;
		part.AddComponent<MeshFilter>().sharedMesh = mesh;
		Renderer renderer = part.AddComponent<MeshRenderer>();
		renderer.sharedMaterials = materials;
		return renderer;
	}

	/// <summary>
	/// Single throws unless exactly one child named "Combined mesh" has the material, so this also
	/// checks that materials are kept apart.
	/// </summary>
	Mesh CombinedFor(Material material) {
		return combiner.GetComponentsInChildren<MeshRenderer>()
			.Single(r => r.name == "Combined mesh" && r.material == material)
			.GetComponent<MeshFilter>().mesh;
	}

	[Fact]
	public void OneMaterialCombinesOntoTheParentInItsOwnSpace() {
		Material paint = new Material();
		Renderer first = Part(new Vector3(1, 0, 0), Triangle(), paint);
		Renderer second = Part(new Vector3(0, 0, 2), Triangle(), paint);
		second.transform.localRotation = Quaternion.Euler(0, 90, 0);
		second.transform.localScale = new Vector3(2, 2, 2);

		Send(combiner, "Start");

		Mesh mesh = combiner.GetComponent<MeshFilter>().mesh;
		// The second part, at (0, 0, 2), scaled by 2 and turned 90 degrees about y, sends (1, 0,
		// 0) to (2, 0, 0), then (0, 0, -2), then (0, 0, 0); (0, 1, 0) becomes (0, 2, 2).
		Vector3[] expected = {
			new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(1, 1, 0),
			new Vector3(0, 0, 2), new Vector3(0, 0, 0), new Vector3(0, 2, 2),
		};
		Assert.Equal(expected.Length, mesh.vertices.Length);
		for (int i = 0; i < expected.Length; i++) {
			AssertNear(expected[i], mesh.vertices[i]);
		}
		AssertNear(new Vector3(0, 0, -1), mesh.normals[0]);
		// Its -z normal turns to -x, and the scale of 2 does not show because normals come out
		// normalized.
		AssertNear(new Vector3(-1, 0, 0), mesh.normals[5]);
		Assert.Equal(6, mesh.uv.Length);
		// The second triangle's indices are offset by the three vertices before it.
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, mesh.GetTriangles(0));
		// With one material, the merged mesh goes onto the combiner's own filter and renderer, not
		// onto a child.
		Assert.Same(paint, combiner.renderer.material);
		Assert.True(combiner.renderer.enabled);
		Assert.False(first.enabled);
		Assert.False(second.enabled);
	}

	[Fact]
	public void EachMaterialGetsItsOwnCombinedChild() {
		Material red = new Material(), blue = new Material();
		Part(new Vector3(1, 0, 0), Triangle(), red);
		Part(new Vector3(0, 0, 2), Triangle(), blue);

		Send(combiner, "Start");

		Assert.Equal(2, combiner.GetComponentsInChildren<MeshRenderer>().Count(r => r.name == "Combined mesh"));
		AssertNear(new Vector3(1, 0, 0), CombinedFor(red).vertices[0]);
		AssertNear(new Vector3(0, 0, 2), CombinedFor(blue).vertices[0]);
	}

	[Fact]
	public void DisabledRendererIsLeftOut() {
		Material paint = new Material();
		Part(new Vector3(1, 0, 0), Triangle(), paint);
		Renderer hidden = Part(new Vector3(0, 0, 2), Triangle(), paint);
		hidden.enabled = false;

		Send(combiner, "Start");

		Assert.Equal(3, combiner.GetComponent<MeshFilter>().mesh.vertices.Length);
		Assert.False(hidden.enabled);
	}

	[Fact]
	public void ExtraMaterialsReuseTheLastSubmesh() {
		Mesh mesh = Triangle();
		mesh.vertices = mesh.vertices.Append(new Vector3(1, 1, 0)).ToArray();
		mesh.subMeshCount = 2;
		mesh.SetTriangles(new[] { 1, 3, 2 }, 1);
		Material first = new Material(), second = new Material(), third = new Material();
		// The mesh has two submeshes but three materials: the third takes the triangles of the
		// last submesh.
		Part(Vector3.zero, mesh, first, second, third);

		Send(combiner, "Start");

		Assert.Equal(new[] { 0, 1, 2 }, CombinedFor(first).GetTriangles(0));
		Assert.Equal(new[] { 1, 3, 2 }, CombinedFor(second).GetTriangles(0));
		Assert.Equal(new[] { 1, 3, 2 }, CombinedFor(third).GetTriangles(0));
	}
}
