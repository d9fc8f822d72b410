// Stand-in of the Unity engine for this project: meshes as real vertex and index arrays, and the MeshFilter that holds one.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] verts = new Vector3[0], norms = new Vector3[0];
		Vector4[] tans = new Vector4[0];
		Vector2[] uvs = new Vector2[0];
		Color[] cols = new Color[0];
		Matrix4x4[] binds = new Matrix4x4[0];
		List<int[]> subMeshes = new List<int[]> { new int[0] };

		// The arrays are copied in and out, as the engine does. The bounds follow the first vertices
		// given and each setting of the triangles.
		public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { bool first = verts.Length == 0; verts = (Vector3[])value.Clone(); if (first) RecalculateBounds(); } }
		public Vector3[] normals { get { return (Vector3[])norms.Clone(); } set { norms = (Vector3[])value.Clone(); } }
		public Vector4[] tangents { get { return (Vector4[])tans.Clone(); } set { tans = (Vector4[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])uvs.Clone(); } set { uvs = (Vector2[])value.Clone(); } }
		public Color[] colors { get { return (Color[])cols.Clone(); } set { cols = (Color[])value.Clone(); } }
		public Matrix4x4[] bindposes { get { return (Matrix4x4[])binds.Clone(); } set { binds = (Matrix4x4[])value.Clone(); } }
		public Bounds bounds { get; set; }

		public int subMeshCount
		{
			get { return subMeshes.Count; }
			set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); if (value < subMeshes.Count) subMeshes.RemoveRange(value, subMeshes.Count - value); }
		}

		// All sub-meshes, one after another; setting it leaves one sub-mesh.
		public int[] triangles
		{
			get { var all = new List<int>(); foreach (var s in subMeshes) all.AddRange(s); return all.ToArray(); }
			set { subMeshes = new List<int[]> { (int[])value.Clone() }; RecalculateBounds(); }
		}

		public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
		public void SetNormals(List<Vector3> inNormals) { norms = inNormals.ToArray(); }
		public void SetTangents(List<Vector4> inTangents) { tans = inTangents.ToArray(); }
		/// <summary>
		/// Only channel 0 is kept here, and the list given for any other channel is ignored. Unity
		/// keeps UV channels 0 to 7.
		/// </summary>
		public void SetUVs(int channel, List<Vector2> inUVs) { if (channel == 0) uvs = inUVs.ToArray(); }
		public void SetTriangles(int[] inTriangles, int submesh)
		{
			if (submesh < 0 || submesh >= subMeshes.Count) { Debug.LogError("Failed setting triangles. Submesh index is out of bounds."); return; }
			subMeshes[submesh] = (int[])inTriangles.Clone();
			RecalculateBounds();
		}

		public void RecalculateBounds()
		{
			if (verts.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(verts[0], Vector3.zero);
			foreach (var v in verts) b.Encapsulate(v);
			bounds = b;
		}

		public void Clear()
		{
			verts = new Vector3[0]; norms = new Vector3[0]; tans = new Vector4[0]; uvs = new Vector2[0]; cols = new Color[0];
			subMeshes = new List<int[]> { new int[0] };
			bounds = new Bounds();
		}

		internal void CopyFrom(Mesh m)
		{
			verts = m.vertices; norms = m.normals; tans = m.tangents; uvs = m.uv; cols = m.colors; binds = m.bindposes;
			subMeshes = m.subMeshes.ConvertAll(s => (int[])s.Clone());
			bounds = m.bounds;
		}
	}

	public sealed class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}
}
