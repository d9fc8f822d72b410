/*
 * Checks the weather components end to end by building small scenes, running frames through
 * EngineHost and inspecting the calls recorded in Graphics.calls. Each test starts with
 * EngineHost.Reset so objects and recorded calls from earlier tests don't carry over. Most tests
 * add a WeatherSystem first, because the last test shows nothing is drawn without one that is
 * switched on. Several tests build an object inactive, add components and set their fields through
 * Add, and only then activate it. The helpers place a main camera, lay ground on layer 9 named
 * Terrain and filter recorded calls by name.
 */
using System.Collections.Generic;
using System.Linq;
using RENVEVIK.WeatherSystem;
using UnityEngine;
using Xunit;

public class WeatherTests
{
	/// <summary>
	/// Compares the length of the difference against 0.001, since derived vectors such as the
	/// wrapped rain offset carry float rounding; the failure message shows both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual);
	}

	static Camera MainCamera(Vector3 position, Quaternion rotation)
	{
		// The MainCamera tag is what Camera.main looks up, so the components can find this camera.
		var go = new GameObject("camera", typeof(Camera)) { tag = "MainCamera" };
		go.transform.SetPositionAndRotation(position, rotation);
		return go.GetComponent<Camera>();
	}

	// A box on layer "Terrain" whose top face lies at the given height.
	static void Ground(Vector3 top, Vector3 size)
	{
		LayerMask.SetLayerName(9, "Terrain");
		var go = new GameObject("ground") { layer = 9 };
		// The box is centred half its height below the top so its upper face sits at top.y: top y
		// 3 with size y 1 puts the centre at 2.5.
		go.transform.position = top - new Vector3(0f, size.y * 0.5f, 0f);
		go.AddComponent<BoxCollider>().size = size;
	}

	static List<RenderCall> Calls(string name)
	{
		// Keeps recording order; tests clear Graphics.calls before a frame when they need only
		// that frame's calls.
		return Graphics.calls.Where(c => c.name == name).ToList();
	}

	static T Add<T>(GameObject go, System.Action<T> set = null) where T : MonoBehaviour
	{
		// The setter runs right after the component is added, so its fields are set before the
		// caller activates the object.
		var c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	[Fact]
	public void RainBoxesSurroundTheCameraAndScrollWithTheWind()
	{
		EngineHost.Reset();
		new GameObject("weather").AddComponent<WeatherSystem>();
		MainCamera(new Vector3(47f, 5f, -5f), Quaternion.identity);
		var go = new GameObject("rain");
		// Stays inactive until the rain intensity and the drop material are set.
		go.SetActive(false);
		go.AddComponent<RainController>().SetRainIntensity(0.3f);
		var mat = new Material(Shader.Find("Rain"));
		Add<RainDropParticlesBoxManager>(go, r => r.m_matRainDrop = mat);
		go.SetActive(true);
		EngineHost.Frame();
		var draw = Calls("DrawMeshInstanced").Single();
		var mesh = (Mesh)draw.args[0];
		// 4000 vertices and 6000 indices are 1000 quads of 4 vertices and 6 indices each.
		Assert.Equal(4000, mesh.vertices.Length);
		Assert.Equal(6000, mesh.triangles.Length);
		// Every drop picks one of the four cells of the atlas.
		Assert.All(mesh.uv, uv => Assert.InRange(uv.x, 0f, 1f));
		// Every fourth uv is the first corner of a quad, so this counts the distinct atlas x
		// positions over all drops.
		Assert.Equal(4, mesh.uv.Select(uv => uv.x).Where((x, i) => i % 4 == 0).Distinct().Count());
		var boxes = (Matrix4x4[])draw.args[3];
		// 27 instances form a 3 x 3 x 3 grid of 20-unit boxes: the camera at (47, 5, -5) rounds
		// down to the cell (40, 0, -20), and the grid spans one cell either side of it.
		Assert.Equal(27, (int)draw.args[4]);
		Assert.Equal(new[] { 20f, 40f, 60f }, boxes.Select(m => m.m03).Distinct().OrderBy(x => x));
		Assert.Equal(new[] { -20f, 0f, 20f }, boxes.Select(m => m.m13).Distinct().OrderBy(x => x));
		Assert.Equal(new[] { -40f, -20f, 0f }, boxes.Select(m => m.m23).Distinct().OrderBy(x => x));
		Assert.True(mat.enableInstancing);
		Assert.Equal(0.3f, mat.GetFloat("m_fRainIntensity"));
		Assert.Equal(3.2f, mat.GetFloat("m_fRaindropHeightScale"));
		// The offset moves against the wind (0.04, -0.91, 0.4) x 15 for one frame and wraps into [0, 20).
		Near(new Vector3(19.98f, 0.455f, 19.8f), mat.GetVector("m_vec3RaindropOffset"));
	}

	[Fact]
	public void HeightMapFindsTheGroundUnderTheTopViewCamera()
	{
		EngineHost.Reset();
		new GameObject("weather").AddComponent<WeatherSystem>();
		Ground(new Vector3(10f, 3f, -4f), new Vector3(40f, 1f, 40f));
		// The large box spans x -10 to 30 and z -24 to 16 with its top at y 3; the small raised
		// box, with its top at y 8, is centred on (20, 5).
		Ground(new Vector3(20f, 8f, 5f), new Vector3(4f, 1f, 4f));
		var go = new GameObject("heights");
		go.transform.position = new Vector3(10f, 3f, -4f);
		var heights = go.AddComponent<HeightMapGenerator>();
		EngineHost.Frame();
		// The child camera sits at 3 + 42.5 = 45.5.
		Assert.Equal(45.5f, GameObject.Find("heights/Top View Scene Camera").transform.position.y);
		bool hit;
		// The ground at the object's own height lies 42.5 below the camera.
		Assert.Equal(3f, heights.GetHeight(new Vector2(0f, 0f), out hit), 3);
		Assert.True(hit);
		Assert.Equal(8f, heights.GetHeight(new Vector2(20f, 5f), out hit), 3);
		Assert.True(hit);
		// A miss answers the bottom of the camera's reach.
		Assert.Equal(45.5f - 150f, heights.GetHeight(new Vector2(100f, 0f), out hit), 3);
		Assert.False(hit);
	}

	[Fact]
	public void SplashesLandOnTheGroundInViewAndPlayTheAtlas()
	{
		EngineHost.Reset();
		new GameObject("weather").AddComponent<WeatherSystem>();
		MainCamera(new Vector3(0f, 2f, 0f), Quaternion.identity);
		Ground(Vector3.zero, new Vector3(200f, 1f, 200f));
		var go = new GameObject("splashes");
		go.SetActive(false);
		go.AddComponent<RainController>();
		go.AddComponent<HeightMapGenerator>();
		var mat = new Material(Shader.Find("Splash"));
		// Density and scale are set before activation.
		var splashes = Add<SplashGenerator>(go, s => { s._matSplash = mat; s.SetSplashDensity(0.05f); s.SetSplashScale(2f); });
		go.SetActive(true);
		EngineHost.Frame();
		// 20 x 0.05 x 1 splashes a frame: one.
		var draw = Calls("DrawMeshInstanced").Single();
		Assert.Equal(4, ((Mesh)draw.args[0]).vertices.Length);
		Assert.Equal(1, (int)draw.args[4]);
		var m = ((Matrix4x4[])draw.args[3])[0];
		var at = m.MultiplyPoint(Vector3.zero);
		Assert.Equal(0f, at.y, 3);
		// The camera looks along +z, so the splash lands on the ground in front of it, between 3.5
		// and 28.5 away.
		Assert.InRange(at.z, 3.5f, 28.5f);
		// The matrix's x scale matches the splash scale of 2 within 0.1.
		Assert.InRange(Mathf.Abs(m.m00), 1.9f, 2.1f);
		Assert.InRange(((MaterialPropertyBlock)draw.args[5]).GetVectorArray("g_vec3AnimaData")[0].z, 0.4f, 0.6f);
		// With no new splashes, the one splash runs through the 4x4 atlas row by row from the top, then ends.
		splashes.SetSplashDensity(0f);
		var cells = new List<Vector2>();
		// Runs up to 150 steps of 0.01 s while one instance is still drawn, and records a cell
		// only when it differs from the last one, so a cell shown over several frames counts once.
		for (int i = 0; i < 150 && (int)draw.args[4] == 1; i++)
		{
			Graphics.calls.Clear();
			EngineHost.Frame(0.01f);
			draw = Calls("DrawMeshInstanced").Single();
			var data = ((MaterialPropertyBlock)draw.args[5]).GetVectorArray("g_vec3AnimaData")[0];
			if ((int)draw.args[4] == 1 && (cells.Count == 0 || cells.Last() != new Vector2(data.x, data.y))) cells.Add(new Vector2(data.x, data.y));
		}
		// Frame f maps to column f % 4 and row 3 - f / 4, so frame 5 is (1, 2) and the rows run
		// from 3 down to 0.
		Assert.Equal(Enumerable.Range(0, 16).Select(f => new Vector2(f % 4, 3 - f / 4)), cells);
		Assert.Equal(0, (int)draw.args[4]);
	}

	[Fact]
	public void RipplesStepTheWaveEquationThroughThreeMaps()
	{
		EngineHost.Reset();
		new GameObject("weather").AddComponent<WeatherSystem>();
		var go = new GameObject("ripples");
		var rain = go.AddComponent<RainController>();
		var ripples = go.AddComponent<RippleGenerator>();
		var height = ripples.m_matRipplesHeight;
		// The three coefficients are on the height material as soon as the component is added,
		// before any frame runs.
		Assert.Equal(-0.9608f, height.GetFloat("g_fK1"), 4);
		Assert.Equal(1.7157f, height.GetFloat("g_fK2"), 4);
		Assert.Equal(0.0613f, height.GetFloat("g_fK3"), 4);
		// Each frame: prev and curr feed the height pass, which draws the third map; the normal map reads curr.
		var steps = new[] { new[] { "Previous", "Current", "Next" }, new[] { "Current", "Next", "Previous" }, new[] { "Next", "Previous", "Current" } };
		// Drops drawn per frame: 30 in the first, none in the second, and 15 after the intensity
		// is set to 0.5 in the third.
		var disturbs = new[] { 30, 0, 15 };
		for (int f = 0; f < 3; f++)
		{
			if (f == 2) rain.SetRainIntensity(0.5f);
			Graphics.calls.Clear();
			EngineHost.Frame();
			// Render targets in order: one per drop, then the height step, then the normal map.
			var targets = Calls("SetRenderTarget").Select(c => ((RenderTexture)c.args[0]).name).ToList();
			Assert.Equal(steps[f][0] + " Step Map", height.GetTexture("g_texPrevStepMap").name);
			Assert.Equal(steps[f][1] + " Step Map", height.GetTexture("g_texCurrStepMap").name);
			Assert.Equal(steps[f][1] + " Step Map", ripples.m_matRipplesNormalMap.GetTexture("_MainTex").name);
			// New drops disturb the map that is current when the step is drawn.
			Assert.Equal(Enumerable.Repeat(steps[f][1] + " Step Map", disturbs[f]).Concat(new[] { steps[f][2] + " Step Map", "Ripples Normal Map" }), targets);
		}
		var drop = Graphics.calls.First(c => c.name == "DrawMeshNow");
		// The drop mesh has 9 vertices, with z taking three values after rounding to 4 places.
		Assert.Equal(9, ((Mesh)drop.args[0]).vertices.Length);
		Assert.Equal(new[] { 0.18f, 0.24f, 0.3f }, ((Mesh)drop.args[0]).vertices.Select(v => (float)System.Math.Round(v.z, 4)).Distinct().OrderBy(z => z));
		Assert.Equal(RenderTextureFormat.ARGB32, ripples.GetRenderTexture().format);
	}

	[Fact]
	public void ReflectionCameraRendersTheMirroredViewIntoTheWaterMap()
	{
		EngineHost.Reset();
		var cam = MainCamera(new Vector3(0f, 5f, -10f), Quaternion.Euler(20f, 0f, 0f));
		var water = new GameObject("water");
		water.transform.position = new Vector3(0f, 2f, 0f);
		var mat = new Material(Shader.Find("Water"));
		water.AddComponent<MeshRenderer>().sharedMaterials = new[] { mat };
		var reflect = water.AddComponent<ReflectMapGenerator>();
		EngineHost.Frame();
		for (int pass = 0; pass < 2; pass++)
		{
			Graphics.calls.Clear();
			EngineHost.Frame();
			var mirror = GameObject.Find("Reflect Scene Camera").GetComponent<Camera>();
			// The mirror about y 2 takes y 3 to y 1.
			Near(cam.worldToCameraMatrix.MultiplyPoint(new Vector3(1f, 1f, 4f)), mirror.worldToCameraMatrix.MultiplyPoint(new Vector3(1f, 3f, 4f)));
			// The near plane lies on the water.
			var v = mirror.worldToCameraMatrix.MultiplyPoint(new Vector3(3f, 2f, 6f));
			var clip = mirror.projectionMatrix * new Vector4(v.x, v.y, v.z, 1f);
			// In Unity's projectionMatrix convention, a depth of -1 is the near plane, so a point
			// on the water at y 2 lies exactly on it.
			Assert.Equal(-1f, clip.z / clip.w, 3);
			// Every layer but 8 is drawn into the reflection.
			Assert.Equal(~(1 << 8), mirror.cullingMask);
			var render = Calls("Camera.Render").Single();
			var map = (RenderTexture)render.args[1];
			Assert.Equal(512, map.width);
			Assert.True((bool)render.args[2]);
			// Culling is not left inverted after the mirrored render.
			Assert.False(GL.invertCulling);
			// The water material holds the same texture the render wrote into.
			Assert.Same(map, mat.GetTexture("m_texReflectScene"));
			// Disabling removes the camera's object; enabling again makes a new map.
			reflect.enabled = false;
			Assert.Null(GameObject.Find("Reflect Scene Camera"));
			reflect.enabled = true;
		}
		// Out of the camera's view the water gets no render message.
		cam.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		Graphics.calls.Clear();
		EngineHost.Frame();
		Assert.Empty(Calls("Camera.Render"));
	}

	[Fact]
	public void ReflectionProjectionFollowsTheMainCameraEachFrame()
	{
		EngineHost.Reset();
		// A roll of 10 degrees about z, reversed below, checks that the projection is rebuilt from
		// the current rotation.
		var cam = MainCamera(new Vector3(0f, 5f, -10f), Quaternion.Euler(20f, 0f, 10f));
		var water = new GameObject("water");
		water.transform.position = new Vector3(0f, 2f, 0f);
		water.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(Shader.Find("Water")) };
		var reflect = water.AddComponent<ReflectMapGenerator>();
		EngineHost.Frame();
		// Rolled the other way, a kept mirror camera gets the same projection as a new one.
		cam.transform.rotation = Quaternion.Euler(20f, 0f, -10f);
		EngineHost.Frame();
		var kept = GameObject.Find("Reflect Scene Camera").GetComponent<Camera>().projectionMatrix;
		reflect.enabled = false;
		reflect.enabled = true;
		EngineHost.Frame();
		var fresh = GameObject.Find("Reflect Scene Camera").GetComponent<Camera>().projectionMatrix;
		// All 16 matrix entries must match to 4 places.
		for (int i = 0; i < 16; i++) Assert.Equal(fresh[i], kept[i], 4);
	}

	[Fact]
	public void WeatherRunsOnlyWhileTheSwitchIsOn()
	{
		EngineHost.Reset();
		var weather = new GameObject("weather").AddComponent<WeatherSystem>();
		// The switch is off before any component starts.
		weather.toggle = false;
		MainCamera(new Vector3(0f, 2f, 0f), Quaternion.identity);
		Ground(Vector3.zero, new Vector3(200f, 1f, 200f));
		var go = new GameObject("rain");
		go.SetActive(false);
		go.AddComponent<RainController>();
		go.AddComponent<HeightMapGenerator>();
		Add<RainDropParticlesBoxManager>(go, r => r.m_matRainDrop = new Material(Shader.Find("Rain")));
		Add<SplashGenerator>(go, s => s._matSplash = new Material(Shader.Find("Splash")));
		go.AddComponent<RippleGenerator>();
		go.SetActive(true);
		var top = GameObject.Find("rain/Top View Scene Camera").transform;
		for (int state = 0; state < 3; state++)
		{
			if (state == 1) weather.toggle = true;
			// Destroying the weather object leaves no switch at all, and the frame then behaves as
			// if it were off.
			if (state == 2) Object.DestroyImmediate(weather.gameObject);
			Graphics.calls.Clear();
			// The camera is reset to the origin before each frame, so a frame that runs puts it
			// back at 42.5.
			top.position = Vector3.zero;
			EngineHost.Frame();
			bool on = state == 1;
			// While on, the two instanced draws match the rain boxes and the splashes of the
			// earlier tests, and the ripples set render targets. While off, nothing is drawn and
			// the camera stays put.
			Assert.Equal(on ? 2 : 0, Calls("DrawMeshInstanced").Count);
			Assert.Equal(on, Calls("SetRenderTarget").Count > 0);
			Assert.Equal(on ? 42.5f : 0f, top.position.y);
		}
	}
}
