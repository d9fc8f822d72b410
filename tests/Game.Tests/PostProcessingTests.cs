/*
 * Tests of the rendering and post-processing components, each run against a freshly reset engine
 * host. Each test builds GameObjects and components, advances frames with EngineHost.Frame, and
 * then checks profile settings, material and shader globals, transforms or the calls Graphics has
 * recorded. Debug buttons are pressed by queuing clicks that a frame then handles. The implementer
 * test points MonoBridgeImplementData at this assembly's nested Creator, and the value-changer
 * test drives components from a Lua chunk; the LuaTest base puts those process-wide settings back
 * afterwards.
 */
using System.Collections.Generic;
using SLua;
using RENVEVIK;
using RENVEVIK.PostProcessing;
using UnityEngine;
using Xunit;

public class PostProcessingTests : LuaTest
{
	/// <summary>
	/// Compares by distance within 1e-4 rather than exactly, since transforms and matrix products
	/// leave rounding error, and the message shows both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 1e-4f, expected + " != " + actual);
	}

	[Fact]
	public void ProfileModelsResetToTheirDefaults()
	{
		EngineHost.Reset();
		var profile = ScriptableObject.CreateInstance<PostProcessingProfile>();
		profile.radialBlur.settings.blurFactor = 0.5f;
		profile.radialBlur.Reset();
		Assert.Equal(0.08f, profile.radialBlur.settings.blurFactor);
		var go = new GameObject("fx");
		// Adding the same object twice keeps a single entry.
		profile.airDistort.AddGameObject(go);
		profile.airDistort.AddGameObject(go);
		Assert.Single(profile.airDistort.settings.effectObjects);
		// ClearNullGameObjects drops the entry whose object has been destroyed.
		Object.DestroyImmediate(go);
		profile.airDistort.ClearNullGameObjects();
		Assert.Empty(profile.airDistort.settings.effectObjects);
	}

	[Fact]
	public void XSDistortSetsTrailDurationsFromTheAnimationTime()
	{
		EngineHost.Reset();
		var go = new GameObject("weapon");
		// The object stays inactive while its components are set up, so Unity holds their start-up
		// callbacks until activation, after the tails and segments are assigned.
		go.SetActive(false);
		var attack = new AnimationClip { name = "attack", length = 2f };
		var controller = new RuntimeAnimatorController();
		controller.AddState(0, new AnimationClip { name = "idle", length = 1f });
		controller.AddState(0, attack);
		var animator = go.AddComponent<Animator>();
		animator.runtimeAnimatorController = controller;
		var trail = go.AddComponent<WeaponTrail>();
		var distort = go.AddComponent<XSDistort>();
		distort.tails = new[] { trail };
		distort.segments = new[] { new Segment { animation = attack, durations = new[] { new Vector2(0f, 0.1f), new Vector2(0.8f, 0.3f) } } };
		go.SetActive(true);
		EngineHost.Frame();
		// Normalized 0.5 of the 2-second clip is 1 second, past 0.8, so the trail takes the second
		// entry's 0.3 rather than the first's 0.1. A zero-length frame applies this without moving
		// the clip on.
		animator.Play("attack", 0, 0.5f);
		EngineHost.Frame(0f);
		Assert.Equal(0.3f, trail.duration);
		// A state without a segment stops the trail.
		animator.Play("idle", 0, 0f);
		EngineHost.Frame(0f);
		Assert.Equal(0f, trail.duration);
	}

	[Fact]
	public void WeaponTrailDrawsARibbonAlongTheBladeUntilItsUnitsExpire()
	{
		EngineHost.Reset();
		var start = new GameObject("start").transform;
		var end = new GameObject("end").transform;
		end.position = new Vector3(0f, 1f, 0f);
		var trail = new GameObject("trail").AddComponent<WeaponTrail>();
		trail.start = start;
		trail.end = end;
		trail.duration = 0.2f;
		// The first frame draws no mesh; moving both ends of the blade before the next frame gives
		// the trail something to span.
		EngineHost.Frame();
		Assert.DoesNotContain(Graphics.calls, c => c.name == "DrawMesh");
		start.position += Vector3.right;
		end.position += Vector3.right;
		EngineHost.Frame();
		var mesh = (Mesh)Graphics.calls.FindLast(c => c.name == "DrawMesh").args[0];
		// 180 vertices and 708 indices fit 60 samples of three vertices each (end, centre and
		// start), joined across 59 gaps by four triangles, or 12 indices, apiece.
		Assert.Equal(180, mesh.vertices.Length);
		Assert.Equal(708, mesh.triangles.Length);
		// The newest sample comes first: its centre and its two edges on the blade.
		Near(new Vector3(1f, 0.5f, 0f), mesh.vertices[1]);
		Near(end.position, mesh.vertices[0]);
		Near(start.position, mesh.vertices[2]);
		// With duration 0, a quarter-second frame ages every unit out. The recorded calls are then
		// cleared, so the next frame is checked alone and draws nothing.
		trail.duration = 0f;
		EngineHost.Frame(0.25f);
		Graphics.calls.Clear();
		EngineHost.Frame();
		Assert.DoesNotContain(Graphics.calls, c => c.name == "DrawMesh");
	}

	[Fact]
	public void XSMotionBlurMapsClipSpaceBackToWhereTheRootWas()
	{
		EngineHost.Reset();
		var cam = new GameObject("cam", typeof(Camera)).GetComponent<Camera>();
		cam.transform.position = new Vector3(0f, 0f, -10f);
		var blur = cam.gameObject.AddComponent<xs.XSMotionBlur>();
		var root = new GameObject("root").transform;
		var smr = new GameObject("body").AddComponent<SkinnedMeshRenderer>();
		smr.rootBone = root;
		smr.bones = new[] { root };
		// One bone with an identity bind pose, so moving the root moves the whole mesh.
		smr.sharedMesh = new Mesh { bindposes = new[] { Matrix4x4.identity } };
		// The 2 given here comes back as the _MB_MOTION_SCALE global, and the single registered
		// renderer as a mesh count of 1.
		blur.AddRender(smr, 2f);
		EngineHost.Frame();
		root.position = Vector3.right;
		EngineHost.Frame();
		EngineHost.Frame();
		Assert.Equal(2f, Shader.GetGlobalFloat("_MB_MOTION_SCALE"));
		Assert.Equal(1f, Shader.GetGlobalFloat("_MB_MESH_COUNT"));
		// The view-projection as the GPU uses it for rendering to the screen rather than to a
		// texture.
		var vp = GL.GetGPUProjectionMatrix(cam.projectionMatrix, false) * cam.worldToCameraMatrix;
		var s2s = Shader.GetGlobalMatrixArray("_MB_S2S_MATRIX_ARRAY")[0];
		// A point at the root now lands where the root was a frame ago.
		Vector4 was = s2s * (vp * new Vector4(1f, 0f, 0f, 1f));
		Vector4 expected = vp * new Vector4(0f, 0f, 0f, 1f);
		// Both clip positions are compared after dividing by w.
		Near((Vector3)expected / expected.w, (Vector3)was / was.w);
		// The blur draws the renderer's shared mesh directly, then blits a screen-sized texture
		// through the motion-blur material.
		var draw = Graphics.calls.FindLast(c => c.name == "DrawMeshNow");
		Assert.Same(smr.sharedMesh, draw.args[0]);
		var blit = Graphics.calls.FindLast(c => c.name == "Blit");
		Assert.Equal((Screen.width, Screen.height), (((RenderTexture)blit.args[0]).width, ((RenderTexture)blit.args[0]).height));
		Assert.Equal("Hidden/RENVEVIK/MotionBlur", ((Material)blit.args[2]).shader.name);
	}

	[Fact]
	public void DynamicResolutionFollowsTheFrameRate()
	{
		EngineHost.Reset();
		var cam = new GameObject("cam", typeof(Camera)).GetComponent<Camera>();
		cam.gameObject.AddComponent<DynamicResolutionManager>();
		for (int i = 0; i < 65; i++)
			EngineHost.Frame(1f / 60f);
		Assert.Equal(1920, cam.targetTexture.width);
		// A second at 20 fps renders at half size, the lowest ratio.
		for (int i = 0; i < 25; i++)
			EngineHost.Frame(1f / 20f);
		Assert.Equal(960, cam.targetTexture.width);
		Assert.Equal(540, cam.targetTexture.height);
		var gui = GameObject.Find("DYNAMIC_RESOLUTION_SYSTEM_GUI");
		// The GUI object shows the camera's reduced texture, while the helper camera sees only
		// layer 16.
		Assert.Same(cam.targetTexture, gui.GetComponent<GUITexture>().texture);
		Assert.Equal(1 << 16, GameObject.Find("DYNAMIC_RESOLUTION_SYSTEM_CAMERA").GetComponent<Camera>().cullingMask);
		// The queued click is handled during a frame; after two frames the camera has no target
		// texture and the helper camera object is gone.
		GUI.QueueClick("DisableDynamicResolution");
		EngineHost.Frame();
		EngineHost.Frame();
		Assert.Null(cam.targetTexture);
		Assert.Null(GameObject.Find("DYNAMIC_RESOLUTION_SYSTEM_CAMERA"));
	}

	[Fact]
	public void PostEffectBlitsThroughItsBlurMaterialOnlyWithAShader()
	{
		EngineHost.Reset();
		var effect = new GameObject("cam", typeof(Camera)).AddComponent<PostEffect>();
		effect.GetComponent<Camera>().targetTexture = new RenderTexture(4, 4, 0);
		// With no shader set, the frame makes a single two-argument call whose destination is the
		// camera's target texture.
		EngineHost.Frame();
		Assert.Equal(2, Graphics.calls[0].args.Length);
		Assert.Same(effect.GetComponent<Camera>().targetTexture, Graphics.calls[0].args[1]);
		effect.shader = Shader.Find("RadialBlur");
		// The calls are not cleared, so index 1 is this second frame's call. Its third argument is
		// the blur material with the 0.08 default factor and the centre at (0.5, 0.5).
		EngineHost.Frame();
		var mat = (Material)Graphics.calls[1].args[2];
		Assert.Equal(0.08f, mat.GetFloat("_BlurFactor"));
		Assert.Equal(new Vector4(0.5f, 0.5f, 0f, 0f), mat.GetVector("_BlurCenter"));
	}

	[Fact]
	public void FogMaskScalesWithHeightAwayFromItsOrigin()
	{
		EngineHost.Reset();
		var fog = new GameObject("fog").AddComponent<FogMaskAreaDynamic>();
		fog.transform.localScale = new Vector3(2f, 1f, 2f);
		fog.varietyFactor = 0.5f;
		EngineHost.Frame();
		Near(new Vector3(2f, 1f, 2f), fog.transform.localScale);
		// Six units up from where it started, the area grows threefold with varietyFactor 0.5
		// while keeping its 2 : 1 : 2 proportions.
		fog.transform.position = new Vector3(0f, 6f, 0f);
		EngineHost.Frame();
		Near(new Vector3(6f, 3f, 6f), fog.transform.localScale);
	}

	[Fact]
	public void TextureUVAnimationScrollsAlongItsCurvesAndRepeats()
	{
		EngineHost.Reset();
		var r = new GameObject("water").AddComponent<MeshRenderer>();
		r.sharedMaterial = new Material(Shader.Find("Water"));
		var anim = r.gameObject.AddComponent<TextureUVAnimation>();
		// Tangents of 1 make this a straight line from 0 to 1 over one second, shared by both
		// axes.
		anim.UVOffsetXCurve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
		anim.UVOffsetYCurve = anim.UVOffsetXCurve;
		anim.UVTilingX = 3f;
		anim.Repeat = true;
		for (int i = 0; i < 4; i++)
			EngineHost.Frame(0.5f);
		// Tiling shows up only in the scale, 3 across and 1 down, while both offsets follow the
		// same curve.
		Assert.Equal(new Vector2(0.75f, 0.75f), r.material.mainTextureOffset);
		Assert.Equal(new Vector2(3f, 1f), r.material.mainTextureScale);
		// With Repeat set, two more half-second frames bring the offset back round to zero.
		EngineHost.Frame(0.5f);
		EngineHost.Frame(0.5f);
		Assert.Equal(Vector2.zero, r.material.mainTextureOffset);
	}

	[Fact]
	public void LightDirectionsAndVertexColorsReachTheShaders()
	{
		EngineHost.Reset();
		var light = new GameObject("light");
		// A 90° turn about y points the light's forward along +x, which the material receives as
		// _LightDirection.
		light.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		var r = new GameObject("rock").AddComponent<MeshRenderer>();
		r.sharedMaterial = new Material(Shader.Find("Rock"));
		r.gameObject.AddComponent<RoughnessSpecularController>().lightObject = light;
		r.gameObject.AddComponent<WaterLightDirChangeHelper>().lightDir = new Vector3(0f, -1f, 0f);
		// Three vertices, one per colour, so the colours can be copied onto the mesh.
		var mesh = new Mesh { vertices = new Vector3[3] };
		r.gameObject.AddComponent<MeshFilter>().sharedMesh = mesh;
		var colors = new[] { Color.red, Color.green, Color.blue };
		r.gameObject.AddComponent<VertexColorController>().vertexColors = colors;
		EngineHost.Frame();
		Near(Vector3.right, r.sharedMaterial.GetVector("_LightDirection"));
		Near(new Vector3(0f, -1f, 0f), Shader.GetGlobalVector("_WaterLightDir"));
		Assert.Equal(colors, mesh.colors);
	}

	// Stands in for the implementer assembly that the Lua side hands in: notes each implementer whose moment has come.
	public static class Creator
	{
		public static readonly List<string> made = new List<string>();

		/// <summary>
		/// Reached by name through reflection, as the test configures. It reads the data holder's
		/// MonoImplmenterAttribute and records the implementer type name only when the attribute's
		/// moment matches the one passed in.
		/// </summary>
		static void Create(MonoBridgeImplementData data, string moment)
		{
			var a = (MonoImplmenterAttribute)System.Attribute.GetCustomAttribute(data.GetType(), typeof(MonoImplmenterAttribute));
			if (a != null && a.createImplmenterMoment == moment)
				made.Add(a.implmenterTypeName);
		}
	}

	[Fact]
	public void DataHoldersCallTheImplementerCreatorAtTheirMoment()
	{
		EngineHost.Reset();
		Creator.made.Clear();
		// PostProcessingTests+Creator is the reflection name of the nested class, looked up in
		// this test assembly.
		MonoBridgeImplementData.assembly = typeof(PostProcessingTests).Assembly;
		MonoBridgeImplementData.implementCreatorTypeName = "PostProcessingTests+Creator";
		MonoBridgeImplementData.implementCreatorCreateFunctionName = "Create";
		var go = new GameObject("scene");
		go.AddComponent<PostProcessingBehaviour>();
		go.AddComponent<SceneVisibleNode>();
		var reflection = go.AddComponent<GenerateReflectionTexture>();
		// Two holders reach their moment as soon as they are added, in the order added; the
		// SceneVisibleNode holder waits for the first frame.
		Assert.Equal(new[] { "RENVEVIK.PostProcessing.PostProcessingBehaviourImplementer", "RENVEVIK.GenerateReflectionTextureImplementer" }, Creator.made);
		EngineHost.Frame();
		Assert.Equal("RENVEVIK.SceneVisibleNodeImplementer", Creator.made[2]);
		Assert.Same(reflection, GenerateReflectionTexture.instance);
	}

	[Fact]
	public void ShaderLODButtonsSetTheLODAndToggleTheReflection()
	{
		EngineHost.Reset();
		var reflection = new GameObject("water").AddComponent<GenerateReflectionTexture>();
		new GameObject("debug").AddComponent<ShaderLODController>();
		// Both queued clicks are handled in the next frame: one sets the global shader LOD and the
		// other disables the reflection component.
		GUI.QueueClick("LOD 200");
		GUI.QueueClick("Disable Reflection");
		EngineHost.Frame();
		Assert.Equal(200, Shader.globalMaximumLOD);
		Assert.False(reflection.enabled);
	}

	[Fact]
	public void ValueChangersSetFromLuaDriveTheProfileAlongTheirCurves()
	{
		EngineHost.Reset();
		Svr(Lua_XS_PostProcessing_PostProcessingBehaviour.reg, Lua_XS_PostProcessing_PostProcessingBehaviourImplementerHelper.reg,
			Lua_XS_PostProcessing_CurveValueChangerBase.reg, Lua_XS_PostProcessing_RadialBlurFactorValueChanger.reg,
			Lua_XS_PostProcessing_BloomIntensityValueChanger.reg);
		var go = new GameObject("camera");
		var pp = go.AddComponent<PostProcessingBehaviour>();
		var blur = go.AddComponent<RadialBlurFactorValueChanger>();
		var bloom = go.AddComponent<BloomIntensityValueChanger>();
		var profile = ScriptableObject.CreateInstance<PostProcessingProfile>();
		// The chunk gets the four objects as its "..." arguments. Both changers get a 2-second
		// length; blur plays in mode 1 and bloom in mode 2, with bloom's value scaled by 4.
		Lua(@"local pp, blur, bloom, profile = ...
			XS.PostProcessing.PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile = profile
			pp.profile = profile
			for _, c in ipairs({blur, bloom}) do c.postProcessing = pp c.timeLength = 2 end
			blur.playMode = 1
			bloom.playMode = 2
			bloom.valueBoost = 4", pp, blur, bloom, profile);
		Assert.Same(profile, PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile);
		// After three half-second frames both changers are at 1.5 of 2 seconds, three quarters
		// along: blur 0.75 and bloom 0.75 × 4 = 3.
		for (int i = 0; i < 3; i++)
			EngineHost.Frame(0.5f);
		Assert.Equal(0.75f, profile.radialBlur.settings.blurFactor, 4);
		Assert.Equal(3f, profile.bloom.settings.intensity, 4);
		// Past the end, Loop starts over, PingPong comes back and Once holds the last value.
		EngineHost.Frame(1f);
		Assert.Equal(0.25f, profile.radialBlur.settings.blurFactor, 4);
		Assert.Equal(3f, profile.bloom.settings.intensity, 4);
		// Switched to Once from C#, bloom at 3 seconds is past the end and holds its final 4.
		bloom.playMode = CurveValueChangerBase.PlayMode.Once;
		EngineHost.Frame(0.5f);
		Assert.Equal(4f, profile.bloom.settings.intensity, 4);
	}
}
