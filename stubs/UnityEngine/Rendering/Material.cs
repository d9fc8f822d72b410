// Stand-in of the Unity engine for this project: materials and property blocks, holding the values set on them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		PropertySheet sheet;
		internal PropertySheet props { get { return sheet ?? (sheet = new PropertySheet()); } }

		public Shader shader { get; set; }
		public bool enableInstancing { get; set; }

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			enableInstancing = source.enableInstancing;
			props.CopyFrom(source.props);
		}

		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureScale
		{
			get { var st = MainST(); return new Vector2(st.x, st.y); }
			set { var st = MainST(); SetVector("_MainTex_ST", new Vector4(value.x, value.y, st.z, st.w)); }
		}
		public Vector2 mainTextureOffset
		{
			get { var st = MainST(); return new Vector2(st.z, st.w); }
			set { var st = MainST(); SetVector("_MainTex_ST", new Vector4(st.x, st.y, value.x, value.y)); }
		}
		Vector4 MainST() { int id = Shader.PropertyToID("_MainTex_ST"); return props.values.ContainsKey(id) ? GetVector(id) : new Vector4(1f, 1f, 0f, 0f); }

		public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
		public void SetFloat(int nameID, float value) { props.Set(nameID, value); }
		public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
		public float GetFloat(int nameID) { return props.Get<float>(nameID); }
		public void SetVector(string name, Vector4 value) { SetVector(Shader.PropertyToID(name), value); }
		public void SetVector(int nameID, Vector4 value) { props.Set(nameID, value); }
		public Vector4 GetVector(string name) { return GetVector(Shader.PropertyToID(name)); }
		public Vector4 GetVector(int nameID) { return props.Get<Vector4>(nameID); }
		public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
		public void SetColor(int nameID, Color value) { props.Set(nameID, PropertySheet.Vec(value)); }
		public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
		public Color GetColor(int nameID) { return PropertySheet.Col(GetVector(nameID)); }
		public void SetTexture(string name, Texture value) { SetTexture(Shader.PropertyToID(name), value); }
		public void SetTexture(int nameID, Texture value) { props.Set(nameID, value); }
		public Texture GetTexture(string name) { return GetTexture(Shader.PropertyToID(name)); }
		public Texture GetTexture(int nameID) { return props.Get<Texture>(nameID); }

		// Records the pass that the next immediate draw (Graphics.DrawMeshNow) uses.
		public bool SetPass(int pass) { Graphics.Record("Material.SetPass", this, pass); return true; }
	}

	public sealed class MaterialPropertyBlock
	{
		internal readonly PropertySheet props = new PropertySheet();

		public void Clear() { props.values.Clear(); }

		public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
		public void SetFloat(int nameID, float value) { props.Set(nameID, value); }
		public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
		public float GetFloat(int nameID) { return props.Get<float>(nameID); }
		// The first array set under a name fixes its length until Clear: a longer one is cut, a shorter one leaves the rest.
		public void SetFloatArray(string name, List<float> values)
		{
			float[] old = GetFloatArray(name), a = old == null ? values.ToArray() : (float[])old.Clone();
			if (old != null) values.CopyTo(0, a, 0, System.Math.Min(a.Length, values.Count));
			props.Set(Shader.PropertyToID(name), a);
		}
		public float[] GetFloatArray(string name) { return props.Get<float[]>(Shader.PropertyToID(name)); }
		/// <summary>
		/// Each call here replaces the whole array with a copy of the one given, whatever its
		/// length. This differs from SetFloatArray above and from Unity, where the first array set
		/// under a name fixes its length until Clear.
		/// </summary>
		public void SetVectorArray(string name, Vector4[] values) { props.Set(Shader.PropertyToID(name), (Vector4[])values.Clone()); }
		public Vector4[] GetVectorArray(string name) { return props.Get<Vector4[]>(Shader.PropertyToID(name)); }
	}
}
