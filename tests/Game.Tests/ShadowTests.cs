/*
 * Tests rendering helpers of the game: fake shadows drawn from a command buffer, custom shadow-map
 * matrices, dissolve and fade shader controllers, grass bending, lightmap saving and loading,
 * scene config globals, scene markers and sorting under a canvas. Helpers build a fresh scene,
 * child renderers with a Standard material and inactive roles whose scripts are set up before
 * activation. Assertions then read the camera's command buffers, material and global shader
 * values, and property blocks after driving frames through EngineHost.Frame.
 */
using System;
using System.Collections.Generic;
using RENVEVIK;
using SLua;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

// Fake shadows, shadow matrices and the scene-look scripts on the engine stand-in; what Lua calls goes through real Lua and the game's wrappers.
public class ShadowTests : LuaTest
{
	// A fresh scene with a main camera.
	static Camera Scene()
	{
		EngineHost.Reset();
		var cam = new GameObject("Main Camera").AddComponent<Camera>();
		// The MainCamera tag makes this camera Camera.main in Unity, and the shadow tests then
		// look for their command buffer on it.
		cam.gameObject.tag = "MainCamera";
		return cam;
	}

	static T Child<T>(GameObject parent) where T : Renderer
	{
		var go = new GameObject(typeof(T).Name);
		go.transform.SetParent(parent.transform);
		var r = go.AddComponent<T>();
		// Every child gets its own Standard material, so later reads of sharedMaterial or material
		// properties have a material to hit.
		r.sharedMaterial = new Material(Shader.Find("Standard"));
		return r;
	}

	// A role with one skinned child per sub-mesh count, and the shadow script T set up before it is enabled.
	static T Role<T>(Vector3 pos, Action<T> setup, params int[] submeshes) where T : FakeShadowsBehaviour
	{
		var go = new GameObject(typeof(T).Name);
		go.transform.position = pos;
		foreach (int n in submeshes)
			Child<SkinnedMeshRenderer>(go).sharedMesh = new Mesh { subMeshCount = n };
		// In Unity, AddComponent on an active object runs Awake and OnEnable at once. Keeping the
		// object inactive delays both until SetActive(true), after setup has run.
		go.SetActive(false);
		var s = go.AddComponent<T>();
		if (setup != null) setup(s);
		go.SetActive(true);
		return s;
	}

	static List<RenderCall> Draws(Camera cam)
	{
		var calls = new List<RenderCall>();
		// Calls from every buffer at BeforeImageEffects are pooled, so a test can count draws
		// without knowing how many buffers exist.
		foreach (var cb in cam.GetCommandBuffers(CameraEvent.BeforeImageEffects)) calls.AddRange(cb.calls);
		return calls;
	}

	[Fact]
	public void FakeShadowVariantsDrawThroughOneBufferOnTheMainCamera()
	{
		var cam = Scene();
		var plain = Role<FakeShadowsBehaviour>(new Vector3(0, 2, 0), s => s.alpha = 1.2f, 2, 2);
		var fade = Role<FakeShadowFadeBehaviour>(Vector3.zero, s => { s.fadeBaseHeight = 0.5f; s.fadeTotalHeight = 3; }, 1);
		var role = Role<CreateRoleFakeShadowsBehaviour>(new Vector3(1, 0, 3), null, 1);
		// Three shadow scripts on three roles share a single buffer on the main camera.
		var buffer = Assert.Single(cam.GetCommandBuffers(CameraEvent.BeforeImageEffects));
		Assert.Equal("FakeCommandBuffer", buffer.name);
		// args[2] is the sub-mesh index of each draw. The plain role has two children with 2
		// sub-meshes each, giving 0,1,0,1. The fade role and the role script each have one child
		// with 1 sub-mesh, so each adds 0, for six calls in all.
		Assert.Equal(new[] { 0, 1, 0, 1, 0, 0 }, buffer.calls.ConvertAll(c => (int)c.args[2]));
		// Calls 0 to 3 belong to the plain role, call 4 to the fade role and call 5 to the role
		// script, in the order the roles were enabled.
		Material m = (Material)buffer.calls[0].args[1], f = (Material)buffer.calls[4].args[1], r = (Material)buffer.calls[5].args[1];
		Assert.Equal("XS_Shadow/FakeShadowCast", m.shader.name);
		Assert.Equal(0.35f, m.GetColor("_Color").a);
		// The plain role stands at y 2, and that height is the expected ground height.
		Assert.Equal(2f, m.GetFloat("_GroundHeight"));
		Assert.Equal(new Vector4(0, -0.5f, 1, 0), m.GetVector("_Light"));
		Assert.Equal("XS_Shadow/FakeShadowCast_Fade", f.shader.name);
		Assert.Equal((0.5f, 3f), (f.GetFloat("_FadeBaseHeight"), f.GetFloat("_FadeTotalHeight")));
		Assert.Equal("XS_Shadow/CreateRoleFakeShadowCast", r.shader.name);
		// The role script's material carries the role's own position (1, 0, 3).
		Assert.Equal(new Vector4(1, 0, 3, 0), r.GetVector("_OrgPosition"));

		plain.isFollowHeight = true;
		plain.heightOffset = 0.25f;
		plain.transform.position = new Vector3(0, 5, 0);
		EngineHost.Frame();
		// With height following on, one frame moves the ground height to the new y of 5 plus the
		// 0.25 offset, which is 5.25.
		Assert.Equal(5.25f, m.GetFloat("_GroundHeight"));

		plain.enabled = false;
		fade.enabled = false;
		// With two of the scripts disabled, only the role script's single skinned renderer is
		// still drawn.
		Assert.Same(role.GetComponentInChildren<SkinnedMeshRenderer>(), Assert.Single(Draws(cam)).args[0]);
		role.gameObject.SetActive(false);
		// Deactivating the last shadowed role removes the buffer from the camera altogether.
		Assert.Empty(cam.GetCommandBuffers(CameraEvent.BeforeImageEffects));
	}

	[Fact]
	public void LuaMovesTheShadowsToAnotherCameraAndRemovesThemAll()
	{
		var main = Scene();
		var other = new GameObject("other").AddComponent<Camera>();
		Role<FakeShadowsBehaviour>(Vector3.zero, null, 1);
		Svr(Lua_XS_FakeShadows.reg);
		// ChangeCamera moves the draws to the passed camera, and getCurCamera reports it.
		Assert.Same(other, Lua("XS.FakeShadows.ChangeCamera(...) return XS.FakeShadows.getCurCamera()", other));
		Assert.Empty(Draws(main));
		// The main camera's buffers no longer draw, and the other camera has the one draw of the
		// single role.
		Assert.Single(Draws(other));
		Lua("XS.FakeShadows.RemoveAllFakeShadows()");
		// RemoveAllFakeShadows leaves the other camera with no buffer at BeforeImageEffects.
		Assert.Empty(other.GetCommandBuffers(CameraEvent.BeforeImageEffects));
	}

	[Fact]
	public void AShadowThatFailsFirstLeavesTheBufferOnTheCameraOnce()
	{
		var cam = Scene();
		// This role has no skinned children and no meshes to draw. The role after it still ends
		// with exactly one buffer on the camera.
		Role<FakeShadowsBehaviour>(Vector3.zero, null);
		Role<FakeShadowsBehaviour>(Vector3.zero, null, 1);
		Assert.Single(cam.GetCommandBuffers(CameraEvent.BeforeImageEffects));
	}

	[Fact]
	public void ShadowShaderComesFromTheBundleThatLuaNames()
	{
		var cam = Scene();
		Svr();
		var bundled = Shader.Find("bundle/FakeShadowCast");
		// The Lua global pkgLoaderMgr says simulation is in use for every directory but 'ABScene'.
		// It hands back the bundled shader only for that bundle and asset name, and returns nil
		// for anything else.
		Lua(@"local s = ... pkgLoaderMgr = {
			isUseSimulate = function(dir) return dir ~= 'ABScene' end,
			loadSceneAsset = function(ab, asset) if ab == 'shader_xs_fakeshadowcast' and asset == 'FakeShadowCast' then return s end end }", bundled);
		Role<FakeShadowsBehaviour>(Vector3.zero, null, 1);
		Role<FakeShadowFadeBehaviour>(Vector3.zero, null, 1);
		// Both roles have a sub-mesh, yet a single draw is expected, and that draw's material uses
		// the shader loadSceneAsset returned.
		Assert.Same(bundled, ((Material)Assert.Single(Draws(cam)).args[1]).shader);
	}

	[Fact]
	public void ShadowMatricesFitTheCasterThatLuaRegisters()
	{
		EngineHost.Reset();
		RenderSettings.sun = new GameObject("sun").AddComponent<Light>();
		// A 90-degree turn about x points the sun straight down onto the caster.
		RenderSettings.sun.transform.rotation = Quaternion.Euler(90, 0, 0);
		var eye = new GameObject("eye");
		eye.transform.position = new Vector3(0, 0, -10);
		eye.AddComponent<Camera>();
		var mgr = eye.AddComponent<CustomShadowMapManager>();
		var caster = new GameObject("caster");
		// Two vertices are enough to give the caster bounds from (-1, -1, -1) to (1, 1, 1).
		caster.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { new Vector3(-1, -1, -1), Vector3.one } };
		Svr(Lua_XS_CustomShadowMapManager.reg);
		Lua("local mgr, r = ... mgr:AddShadowObj(r)", mgr, caster.AddComponent<MeshRenderer>());
		EngineHost.Frame();
		Vector4 lo = Shader.GetGlobalMatrix("_CustomShadowViewProjectionMatrix") * new Vector4(-1, -1, -1, 1);
		Vector4 hi = Shader.GetGlobalMatrix("_CustomShadowCoordMatrix") * new Vector4(1, 1, 1, 1);
		// The view-projection matrix sends the low corner of the bounds to -1, -1 in x and y, and
		// the coord matrix sends the high corner to 1, 1. Rounding to four places absorbs float
		// error.
		Assert.Equal(new[] { -1f, -1f, 1f, 1f }, Array.ConvertAll(new[] { lo.x, lo.y, hi.x, hi.y }, v => MathF.Round(v, 4)));
	}

	[Fact]
	public void ShadowMatricesKeepTheirFitWhenNoCasterIsInView()
	{
		EngineHost.Reset();
		RenderSettings.sun = new GameObject("sun").AddComponent<Light>();
		RenderSettings.sun.transform.rotation = Quaternion.Euler(90, 0, 0);
		var eye = new GameObject("eye");
		eye.transform.position = new Vector3(0, 0, -10);
		eye.AddComponent<Camera>();
		var caster = new GameObject("caster");
		caster.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { new Vector3(-1, -1, -1), Vector3.one } };
		eye.AddComponent<CustomShadowMapManager>().AddShadowObj(caster.AddComponent<MeshRenderer>());
		EngineHost.Frame();
		var fitted = Shader.GetGlobalMatrix("_CustomShadowViewProjectionMatrix");
		// Behind the camera.
		caster.transform.position = new Vector3(0, 0, -50);
		EngineHost.Frame();
		// With the only caster out of view, the frame leaves the earlier fitted matrix as it was.
		Assert.Equal(fitted, Shader.GetGlobalMatrix("_CustomShadowViewProjectionMatrix"));
	}

	[Fact]
	public void DissolveRatioRisesAfterTheDelay()
	{
		EngineHost.Reset();
		var go = new GameObject("body");
		SkinnedMeshRenderer skin = Child<SkinnedMeshRenderer>(go);
		MeshRenderer mesh = Child<MeshRenderer>(go);
		var d = go.AddComponent<DissolutionShaderController>();
		d.usingSimpleLerp = true;
		d.delayTime = 0.5f;
		var fx = new GameObject("fx");
		var main = fx.AddComponent<ParticleSystem>().main;
		main.startLifetime = 4f;
		main.startDelay = 1f;
		var particles = fx.AddComponent<ParticleSystemRenderer>();
		fx.AddComponent<DissolutionShaderController>().usingSimpleLerp = true;
		// Three half-second frames make 1.5 seconds, one second past the 0.5 delay.
		for (int i = 0; i < 3; i++) EngineHost.Frame(0.5f);
		// The skinned and mesh renderers get the ratio on their material instances, and both read
		// 0.5.
		Assert.Equal((0.5f, 0.5f), (skin.material.GetFloat("_DissolveRatio"), mesh.material.GetFloat("_DissolveRatio")));
		EngineHost.Frame(0.5f);
		EngineHost.Frame(0.5f);
		// At 2.5 seconds the skin's ratio has reached 1.
		Assert.Equal(1f, skin.material.GetFloat("_DissolveRatio"));
		var block = new MaterialPropertyBlock();
		particles.GetPropertyBlock(block);
		// The particle renderer takes its ratio through a property block instead of a material.
		// Its start delay of 1 and lifetime of 4 give 0.375 at the same 2.5 seconds.
		Assert.Equal(0.375f, block.GetFloat("_DissolveRatio"));
	}

	[Fact]
	public void MeshFadeFallsFromOneAndGivesTheCapsuleHeight()
	{
		EngineHost.Reset();
		var go = new GameObject("body");
		go.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
		var skin = Child<SkinnedMeshRenderer>(go);
		var fade = go.AddComponent<MeshFadeShaderController>();
		fade.usingSimpleLerp = true;
		for (int i = 0; i < 3; i++) EngineHost.Frame(0.5f);
		var block = new MaterialPropertyBlock();
		skin.GetPropertyBlock(block);
		// After 1.5 seconds the fade ratio, read from the renderer's property block, has come down
		// to 0.5.
		Assert.Equal(0.5f, block.GetFloat("_FadeRatio"));
		fade.SetValueToShader();
		// With the capsule centred at y 1, SetValueToShader writes a height of 2 and a high vertex
		// at (0, 2, 0) to the shared material.
		Assert.Equal(2f, skin.sharedMaterial.GetFloat("_MeshHeight"));
		Assert.Equal(new Vector4(0, 2, 0, 0), skin.sharedMaterial.GetVector("_HighVertex"));
	}

	[Fact]
	public void LuaMeasuresAMeshAndCopiesItsExtentsToTheSharedMaterial()
	{
		EngineHost.Reset();
		var go = new GameObject("prop");
		var r = Child<MeshRenderer>(go);
		var h = go.AddComponent<MeshVertexesInfoShaderHelper>();
		h.highPos = new Vector4(0, 3, 0, 1);
		h.lowVertexYOffset = 0.25f;
		var mesh = new Mesh { vertices = new[] { new Vector3(-0.5f, 0, 0), new Vector3(0.2f, 3, 1), new Vector3(1.5f, 1, -1) } };
		Svr(Lua_XS_MeshVertexesInfoShaderHelper.reg, Lua_XS_ARKit_MeshInfoHelper.reg);
		// The vertices span x from -0.5 to 1.5 and y from 0 to 3. The Y width of 3 becomes
		// h.height, and the X width of 2 is returned.
		var width = Lua("local h, mesh = ... local W = XS.ARKit.MeshInfoHelper h.height = W.GetMeshYWidth(mesh) h:SetValueToShader() return W.GetMeshXWidth(mesh)", h, mesh);
		Assert.Equal(2.0, (double)width, 4);
		// SetValueToShader writes to the shared material: the height of 3 measured in Lua and the
		// 0.25 low-vertex offset.
		Assert.Equal((3f, 0.25f), (r.sharedMaterial.GetFloat("_MeshHeight"), r.sharedMaterial.GetFloat("_LowVertexYOffset")));
		Assert.Equal(h.highPos, r.sharedMaterial.GetVector("_HighVertex"));
	}

	// A 16 x 16 meadow around the origin in a fresh scene.
	static GrassGroup Meadow(out MeshRenderer r)
	{
		EngineHost.Reset();
		var grass = new GameObject("grass");
		r = grass.AddComponent<MeshRenderer>();
		r.sharedMaterial = new Material(Shader.Find("grass"));
		var g = grass.AddComponent<GrassGroup>();
		g.leftVertex = new Vector3(-8, 0, 0);
		g.rightVertex = new Vector3(8, 0, 0);
		g.downVertex = new Vector3(0, 0, -8);
		g.topVertex = new Vector3(0, 0, 8);
		return g;
	}

	[Fact]
	public void GrassBendsAroundAMovingInteractorAndClearsWhenItLeaves()
	{
		var g = Meadow(out var r);
		var player = new GameObject("player");
		var cam = new GameObject("camera", typeof(Camera)) { tag = "MainCamera" };
		cam.transform.position = new Vector3(0, 5, -10);
		Svr(Lua_XS_GrassGroup.reg);
		// The interactor list is reached through the class table, not the instance, so it is
		// cleared before this test's player is added.
		Lua("local g, p = ... XS.GrassGroup.ClearAllInteractObjects() g:InitTrackTexture() XS.GrassGroup.AddInteractObject(p)", g, player);
		EngineHost.Frame();
		EngineHost.Frame();
		player.transform.position = new Vector3(0.5f, 0, 0);
		EngineHost.Frame();
		var track = (Texture2D)r.material.GetTexture("_TrackTex");
		Color[] px = track.GetPixels();
		// Rows are 32 texels across a 16-unit meadow, so each texel is half a unit. Row 16 and
		// column 16 sit at the origin, which puts x 0.5 in column 17 and leaves column 16 as its
		// neighbour.
		Color centre = px[16 * 32 + 17], side = px[16 * 32 + 16];
		Assert.InRange(centre.a, 0.6f, 0.7f);
		Assert.InRange(side.a, 0.25f, 0.35f);
		// Every texel within reach leans the way the player went.
		Assert.Equal((1f, 1f), (centre.r, side.r));
		player.transform.position = new Vector3(100, 0, 0);
		EngineHost.Frame();
		// A player far outside the meadow leaves every texel with zero alpha.
		Assert.All(track.GetPixels(), c => Assert.Equal(0f, c.a));
		// Bent again, then out of the camera's view: wiped though the player stays on it.
		player.transform.position = Vector3.zero;
		EngineHost.Frame();
		Assert.Contains(track.GetPixels(), c => c.a > 0f);
		cam.transform.rotation = Quaternion.Euler(0, 180, 0);
		EngineHost.Frame();
		Assert.All(track.GetPixels(), c => Assert.Equal(0f, c.a));
	}

	[Fact]
	public void GrassBendsAtItsEdgeBesideADestroyedInteractor()
	{
		var g = Meadow(out var r);
		var gone = new GameObject("gone");
		var player = new GameObject("player");
		// At x -7.9 the player is a tenth of a unit inside the meadow's left edge.
		player.transform.position = new Vector3(-7.9f, 0, 0);
		new GameObject("camera", typeof(Camera)).transform.position = new Vector3(0, 5, -10);
		Svr(Lua_XS_GrassGroup.reg);
		Lua("local g, a, b = ... local G = XS.GrassGroup G.ClearAllInteractObjects() g:InitTrackTexture() G.AddInteractObject(a) G.AddInteractObject(b)", g, gone, player);
		// The destroyed object stays registered, and the frames that follow still bend the grass
		// for the living player.
		UnityEngine.Object.DestroyImmediate(gone);
		for (int i = 0; i < 3; i++) EngineHost.Frame();
		Color[] px = ((Texture2D)r.material.GetTexture("_TrackTex")).GetPixels();
		// Index 16 × 32 is the first texel of row 16, which lies on the left edge at the player's
		// height.
		Assert.True(px[16 * 32].a > 0f);
		// Nothing wraps onto the right edge.
		for (int k = 0; k < 32; k++) Assert.Equal(0f, px[k * 32 + 31].a);
	}

	// An object baked with n lightmaps of its own, its renderer on map index; Save keeps both.
	static GameObject Baked(string name, int n, int index)
	{
		var maps = new LightmapData[n];
		// Each map is named after the object plus its number, such as a0 and a1, so the asserts
		// can tell whose maps ended up where.
		for (int i = 0; i < n; i++) maps[i] = new LightmapData { lightmapColor = new Texture2D(1, 1, TextureFormat.RGBA32, false) { name = name + i } };
		// Every call replaces the global lightmaps, so each Save sees only that object's own maps.
		LightmapSettings.lightmaps = maps;
		var go = new GameObject(name);
		Child<MeshRenderer>(go).lightmapIndex = index;
		go.AddComponent<LightmapSave>().Save();
		return go;
	}

	static int Index(GameObject go) { return go.GetComponentInChildren<Renderer>().lightmapIndex; }

	[Fact]
	public void LuaLoadsSavedLightmapsOneAfterAnother()
	{
		EngineHost.Reset();
		GameObject a = Baked("a", 2, 1), b = Baked("b", 3, 2);
		Svr(Lua_XS_LightmapLoad.reg);
		Lua("RENVEVIK.LightmapLoad.LoadLightmap(...)", new List<LightmapSave> { a.GetComponent<LightmapSave>(), b.GetComponent<LightmapSave>() });
		var maps = LightmapSettings.lightmaps;
		Assert.Equal(5, maps.Length);
		Assert.Equal("b0", maps[2].lightmapColor.name);
		// a's two maps load first, at 0 and 1, and b's three follow at 2 to 4. b's renderer
		// therefore moves from 2 to 2 + 2 = 4, while a keeps index 1.
		Assert.Equal((1, 4), (Index(a), Index(b)));

		Lua("local a, b = ... local L = RENVEVIK.LightmapLoad L.ClearLightmapLoad() L.LoadLightmapEx(b, 'b') L.LoadLightmapEx(a, 'a')", a, b);
		// After the clear b loads first, at 0 to 2, and keeps index 2. a follows at 3 and 4, so
		// its index 1 becomes 3 + 1 = 4.
		Assert.Equal((4, 2), (Index(a), Index(b)));
		Lua("RENVEVIK.LightmapLoad.LoadLightmapEx(..., 'b')", a);
		Assert.Equal(5, LightmapSettings.lightmaps.Length);
		// Loading a under the key already used for b leaves five maps and puts a's renderer back
		// on index 1.
		Assert.Equal(1, Index(a));
	}

	[Fact]
	public void RepeatedNamesTakeTheLightmapsOfTheOneThatSavedThem()
	{
		EngineHost.Reset();
		var bare = new GameObject("rock");
		Child<MeshRenderer>(bare);
		GameObject saved = Baked("rock", 2, 1);
		Svr(Lua_XS_LightmapLoad.reg);
		Lua("RENVEVIK.LightmapLoad.LoadLightmapByRepeatObject(...)", new List<GameObject> { bare, saved });
		// Only the saved rock brings lightmaps, so both same-named objects together load just its
		// two maps.
		Assert.Equal(2, LightmapSettings.lightmaps.Length);
		Assert.Equal(1, Index(saved));
	}

	[Fact]
	public void SceneConfigPushesFogAndSnowGlobalsOnAwake()
	{
		EngineHost.Reset();
		var go = new GameObject("scene");
		// The object is inactive while the config is filled in, so Awake sees the fog colour and
		// snow flag.
		go.SetActive(false);
		var config = go.AddComponent<SceneConfigData>();
		config.heightFogColor = Color.red;
		config.sceneSnowMaterialEffect = true;
		go.SetActive(true);
		Assert.Equal(Color.red, Shader.GetGlobalColor("_XS_FogGradientColor"));
		Assert.True(Shader.IsKeywordEnabled("_XS_SCENE_SNOW_ON"));
		new GameObject("next scene").AddComponent<SceneConfigData>();
		// A second, default config turns the snow keyword off again.
		Assert.False(Shader.IsKeywordEnabled("_XS_SCENE_SNOW_ON"));
	}

	[Fact]
	public void SceneMarkersKeepTheirSetRandomSlotsAndSortByIndex()
	{
		EngineHost.Reset();
		var go = new GameObject("SE-Box");
		go.SetActive(false);
		var box = go.AddComponent<SEItemInfo>();
		box.index = 5;
		box.navSize = new[] { "4", "6" };
		box.random[1] = new SEItemRandom(7, 3, true);
		go.SetActive(true);
		// The slot set before activation keeps its id 7, and the unset slot 0 has id 0.
		Assert.Equal((0u, 7u), (box.random[0].cfgId, box.random[1].cfgId));
		var exit = new GameObject("SE-Exit").AddComponent<SEItemInfo>();
		exit.index = 2;
		var markers = new List<SEItemInfo> { box, exit };
		// List.Sort goes through the markers' own comparison, which the assert shows orders by
		// index: 2 before 5.
		markers.Sort();
		Assert.Same(exit, markers[0]);
		// The expected size carries the two navSize strings, 4 and 6, as its x and z.
		Assert.Equal(new Vector3(4, 3, 6), box.GetItemSize());
	}

	[Fact]
	public void RenderersUnderACanvasDrawOneAboveIt()
	{
		EngineHost.Reset();
		var ui = new GameObject("ui");
		ui.AddComponent<Canvas>().sortingOrder = 5;
		var fx = new GameObject("fx");
		fx.transform.SetParent(ui.transform);
		var r = Child<MeshRenderer>(fx);
		fx.AddComponent<RendererSortingOrder>();
		EngineHost.Frame();
		// The renderer sorts one above the canvas's order of 5 and takes layer 5, Unity's built-in
		// UI layer.
		Assert.Equal((6, 5), (r.sortingOrder, r.gameObject.layer));
	}
}
