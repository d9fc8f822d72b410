// Stand-in of the Unity engine for this project: renderers holding their materials, property block, bounds and lightmap data.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] shared = new Material[0];
		readonly HashSet<Material> own = new HashSet<Material>();
		readonly MaterialPropertyBlock block = new MaterialPropertyBlock();

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);

		public Material sharedMaterial
		{
			get { return shared.Length > 0 ? shared[0] : null; }
			set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; }
		}
		public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = (Material[])value.Clone(); } }

		// The first read gives this renderer its own copy of each shared material and uses it from then on.
		public Material material
		{
			get { if (shared.Length == 0) return null; shared[0] = Owned(shared[0]); return shared[0]; }
			set { sharedMaterial = value; if (value != null) own.Add(value); }
		}
		public Material[] materials
		{
			get { for (int i = 0; i < shared.Length; i++) shared[i] = Owned(shared[i]); return (Material[])shared.Clone(); }
			set { shared = (Material[])value.Clone(); foreach (var m in shared) if (m != null) own.Add(m); }
		}
		Material Owned(Material m)
		{
			if (m == null || own.Contains(m)) return m;
			var copy = new Material(m) { name = m.name + " (Instance)" };
			own.Add(copy);
			return copy;
		}

		public void GetPropertyBlock(MaterialPropertyBlock dest) { dest.props.CopyFrom(block.props); }
		public void SetPropertyBlock(MaterialPropertyBlock properties) { if (properties == null) block.Clear(); else block.props.CopyFrom(properties.props); }

		internal virtual Mesh boundsMesh { get { return null; } }

		// The world box around the mesh's bounds as the transform places them.
		public Bounds bounds
		{
			get
			{
				var m = boundsMesh;
				if (m == null) return new Bounds(transform.position, Vector3.zero);
				Bounds local = m.bounds, world = new Bounds();
				var l2w = transform.localToWorldMatrix;
				for (int i = 0; i < 8; i++)
				{
					var p = l2w.MultiplyPoint3x4(new Vector3((i & 1) == 0 ? local.min.x : local.max.x, (i & 2) == 0 ? local.min.y : local.max.y, (i & 4) == 0 ? local.min.z : local.max.z));
					if (i == 0) world = new Bounds(p, Vector3.zero); else world.Encapsulate(p);
				}
				return world;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
		internal override Mesh boundsMesh { get { var f = GetComponent<MeshFilter>(); return f != null ? f.sharedMesh : null; } }
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public Transform rootBone { get; set; }

		internal override Mesh boundsMesh { get { return sharedMesh; } }

		// No skinning data is held here, so the baked mesh is the shared mesh as it stands.
		public void BakeMesh(Mesh mesh) { if (sharedMesh != null) mesh.CopyFrom(sharedMesh); }
	}
}
