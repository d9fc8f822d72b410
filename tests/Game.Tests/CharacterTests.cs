using System;
using System.Collections.Generic;
using RENVEVIK;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// Camera follow, the test players, and the character and animation components, run on the engine stand-in.
public class CharacterTests : LuaTest
{
	// Runs the code in a new VM with the wrappers bound; answers the function it returns.
	static LuaFunction LuaFn(string code, params Action<IntPtr>[] binds)
	{
		// This uses LuaTest.Svr without an engine reset; the tests reset the engine themselves and
		// build their objects before calling it.
		Svr(binds);
		return (LuaFunction)Lua(code);
	}

	static List<string> Errors()
	{
		var errors = new List<string>();
		// Each call adds a listener that keeps Error and Exception messages, so the test can check
		// the list is empty.
		Application.logMessageReceived += (m, s, t) => { if (t == LogType.Error || t == LogType.Exception) errors.Add(m); };
		return errors;
	}

	static void Run(float seconds, float dt = 0.5f)
	{
		// The 1e-4 margin absorbs float drift. Run(1, 0.1f) ends after ten frames even when the
		// summed time lands a hair under the whole second, where the plain bound would run an
		// eleventh.
		for (float end = Time.time + seconds - 1e-4f; Time.time < end;) EngineHost.Frame(dt);
	}

	static void Near(Vector3 want, Vector3 got, float eps = 1e-3f)
	{
		Assert.True((want - got).magnitude < eps, want + " != " + got);
	}

	static AnimationClip Clip(string name, float length)
	{
		return new AnimationClip { name = name, length = length };
	}

	// An Animation holding clips c0, c1, ... of these lengths, the default clip being c{first}.
	static Animation Anim(GameObject go, int first, params float[] lengths)
	{
		var anim = go.AddComponent<Animation>();
		// Each clip is added under its own name, c0, c1 and so on, so anim["c" + i] finds it.
		for (int i = 0; i < lengths.Length; i++) anim.AddClip(Clip("c" + i, lengths[i]), "c" + i);
		anim.clip = anim["c" + first].clip;
		return anim;
	}

	[Fact]
	public void SmoothFollowSnapsBehindTheTargetThenEasesAndMoves()
	{
		EngineHost.Reset();
		var target = new GameObject("target").transform;
		var follow = new GameObject("cam").AddComponent<SmoothFollow>();
		follow.SetTarget(target);
		// SetTarget places the camera at once: (0, 7.0711, -7.0711) is 10 from the target at a 45°
		// pitch, looking down along (0, -0.7071, 0.7071).
		Near(new Vector3(0, 7.0711f, -7.0711f), follow.transform.position);
		Near(new Vector3(0, -0.7071f, 0.7071f), follow.transform.forward);
		// The distance eases toward 20 by a factor 1 - 3·dt a frame; x follows at once.
		follow.distance = 20;
		target.position = new Vector3(3, 0, 0);
		for (int i = 0; i < 10; i++) EngineHost.Frame(0.1f);
		// The gap of 10 shrinks by a factor of 0.7 each frame at dt 0.1, giving 20 - 10·0.7^10 ≈
		// 19.72. That distance is read back as the height divided by sin 45°.
		Assert.Equal(20 - 10 * Mathf.Pow(0.7f, 10), follow.transform.position.y / Mathf.Sin(45 * Mathf.Deg2Rad), 3);
		Assert.Equal(3f, follow.transform.position.x, 4);
		target.position = new Vector3(3, 1, 0);
		follow.ForceRefreshPosition();
		// ForceRefreshPosition snaps to the full 20: 20·sin 45° = 14.1421 behind, raised by the
		// target's y of 1.
		Near(new Vector3(3, 15.1421f, -14.1421f), follow.transform.position);
		follow.SmoothMove(new Vector3(10, 0, 0), 1, 10);
		EngineHost.Frame(0.5f);
		// Halfway through the 1 s move, the camera is midway between (3, 15.1421, -14.1421) and
		// (10, 7.0711, -7.0711), the spot 10 behind the new target.
		Near(new Vector3(6.5f, 11.1066f, -10.6066f), follow.transform.position);
		EngineHost.Frame(0.5f);
		Near(new Vector3(10, 7.0711f, -7.0711f), follow.transform.position);
		Near(new Vector3(0, -0.7071f, 0.7071f), follow.transform.forward);
	}

	[Fact]
	public void AchieveSceneFollowHoldsHeightAndDepthPastTheVictoryLine()
	{
		EngineHost.Reset();
		var target = new GameObject("target").transform;
		target.position = new Vector3(0, 0, 50);
		var follow = new GameObject("cam").AddComponent<AchieveSceneFollow>();
		// The Lua function sets the target and returns a closure, so the scene type can be set
		// later through the wrapper.
		var setType = (LuaFunction)LuaFn("return function(f, t) f:SetTarget(t) return function(n) f:SetSceneType(n) end end", Lua_XS_AchieveSceneFollow.reg).call(follow, target);
		// With the target at z 50, the camera sits 33.3912 lower on z and 6.4063 up.
		Near(new Vector3(0, 6.4063f, 16.6088f), follow.transform.position);
		// In the victory scene only x follows past z = 56, looking at the last height looked at.
		target.position = new Vector3(3, 5, 60);
		EngineHost.Frame();
		Near(new Vector3(3, 6.4063f, 16.6088f), follow.transform.position);
		Near((new Vector3(3, 3.56f, 60) - follow.transform.position).normalized, follow.transform.forward);
		target.position = new Vector3(3, 0, 60);
		setType.call(1);
		EngineHost.Frame(0);
		// Scene type 1 follows z again with the same offset (60 - 33.3912 = 26.6088) while y stays
		// at 6.4063; Frame(0) shows the move needs no elapsed time.
		Near(new Vector3(3, 6.4063f, 26.6088f), follow.transform.position);
	}

	[Fact]
	public void BattleCameraShrinksForWideScreensAndTouchesItsLayer()
	{
		EngineHost.Reset();
		Screen.width = 2340;
		LayerMask.SetLayerName(9, "BattleCharacter4Touch");
		var go = new GameObject("cam");
		var cam = go.AddComponent<Camera>();
		var raycaster = go.AddComponent<PhysicsRaycaster>();
		go.AddComponent<ScreenOrthogShowAll>();
		go.AddComponent<InitBattleCamera>();
		EngineHost.Frame();
		// The screen is 420 wider than 1920, and 420/1080 ≈ 0.3889 comes off the size of 5, giving
		// 4.6111.
		Assert.Equal(5 - (2340f - 1920f) / 1080, cam.orthographicSize, 4);
		// The raycaster's mask holds only the layer named BattleCharacter4Touch, which was set to
		// 9 before the components were added.
		Assert.Equal(1 << 9, (int)raycaster.eventMask);
	}

	// A main camera, a ground box under the origin named ground, and a player whose model/root holds its Animator.
	static T Player<T>(string ground, Vector3 camAt, float pitch) where T : MonoBehaviour
	{
		// Tagged MainCamera so that Camera.main returns it.
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = camAt;
		cam.transform.rotation = Quaternion.Euler(pitch, 0, 0);
		// A box 1 high centred at y -0.5 has its top at y 0, where the player stands.
		var box = new GameObject(ground).AddComponent<BoxCollider>();
		box.center = new Vector3(0, -0.5f, 0);
		box.size = new Vector3(100, 1, 100);
		var player = new GameObject("player");
		var model = new GameObject("model");
		// SetParent with false keeps the zero local transform, so model and root sit at the
		// player's origin.
		model.transform.SetParent(player.transform, false);
		new GameObject("root").AddComponent<Animator>().transform.SetParent(model.transform, false);
		return player.AddComponent<T>();
	}

	static void Click(string on, Vector3 world)
	{
		// The world point becomes a screen point through the main camera, and ExecuteEvents sends
		// the click to the object named by on.
		var data = new PointerEventData(null) { position = Camera.main.WorldToScreenPoint(world) };
		ExecuteEvents.Execute(GameObject.Find(on), data, ExecuteEvents.pointerClickHandler);
	}

	[Fact]
	public void ChapterPlayerRunsToTheClickThroughTheFogWithTheCameraFollowing()
	{
		EngineHost.Reset();
		var errors = Errors();
		LayerMask.SetLayerName(10, "FogOfWar");
		var player = Player<TestChapterPlayer>("lu", new Vector3(0, 7.0711f, -7.0711f), 45);
		var follow = Camera.main.gameObject.AddComponent<SmoothFollow>();
		// The fog box at y 3 on layer 10 lies between the camera and the ground, so the click's
		// ray meets it before reaching the ground.
		var fog = new GameObject("fog") { layer = 10 }.AddComponent<BoxCollider>();
		fog.transform.position = new Vector3(0, 3, 0);
		fog.size = new Vector3(100, 1, 100);
		EngineHost.Frame();
		Click("lu", new Vector3(5, 0, 0));
		// Ten frames of 0.1 s: by the end the player has reached (5, 0, 0) and the Animator has
		// recorded idle, run, idle.
		Run(1, 0.1f);
		Near(new Vector3(5, 0, 0), player.transform.position);
		Assert.Equal(5f, follow.transform.position.x, 3);
		Assert.Equal(new[] { "idle", "run", "idle" }, player.GetComponentInChildren<Animator>().played);
		Assert.Empty(errors);
	}

	[Fact]
	public void MainCityCameraFollowsThePlayerOnlyInsideItsRange()
	{
		EngineHost.Reset();
		var player = Player<TestMainCityPlayer>("Terrain", new Vector3(0, 10, -10), 45);
		EngineHost.Frame();
		Click("Terrain", new Vector3(15, 0, 0));
		Run(2, 0.15f);
		Near(new Vector3(15, 0, 0), player.transform.position);
		// The player ends at x 15, while the camera stops at x 10.5 and keeps its y and z.
		Near(new Vector3(10.5f, 10, -10), Camera.main.transform.position);
	}

	[Fact]
	public void QiandengzhenClickReachesOnlySceneTouchAndTheCameraStaysInBounds()
	{
		EngineHost.Reset();
		LayerMask.SetLayerName(8, "SceneTouch");
		var player = Player<TestQiandengzhenPlayer>("SceneTouch", new Vector3(0, 13, -68), 10.8f);
		// Only the ground is on layer 8, named SceneTouch.
		GameObject.Find("SceneTouch").layer = 8;
		var config = Camera.main.gameObject.AddComponent<CameraFollowConfig>();
		config.leftBoundary = -5;
		config.rightBoundary = 8;
		// A box on the default layer over the spot: the ray passes it and the player stands on the ground.
		new GameObject("lu").AddComponent<BoxCollider>().transform.position = new Vector3(10, 0.5f, 0);
		EngineHost.Frame();
		Click("lu", new Vector3(10, 0, 0));
		Run(1.2f, 0.1f);
		Near(new Vector3(10, 0, 0), player.transform.position);
		// The camera's x is held at the rightBoundary of 8, even though the player stands at 10.
		Near(new Vector3(8, 13, -68), Camera.main.transform.position);
	}

	[Fact]
	public void QiandengzhenFadesWhatCoversThePlayerAndRestoresIt()
	{
		EngineHost.Reset();
		Player<TestQiandengzhenPlayer>("SceneTouch", new Vector3(0, 13, -68), 10.8f);
		Camera.main.gameObject.AddComponent<CameraFollowConfig>();
		var wall = new GameObject("wall");
		// The wall at z -10 stands between the camera at z -68 and the player at the origin.
		wall.transform.position = new Vector3(0, 5, -10);
		wall.AddComponent<BoxCollider>().size = new Vector3(100, 10, 1);
		var ren = wall.AddComponent<MeshRenderer>();
		ren.sharedMaterial = new Material(Shader.Find("Standard"));
		var block = new MaterialPropertyBlock();
		for (int i = 0; i < 4; i++) EngineHost.Frame();
		ren.GetPropertyBlock(block);
		// After four frames, the covered renderer has _CoverAlpha 0.8 in its property block, and
		// its material uses the transparent shader.
		Assert.Equal(0.8f, block.GetFloat("_CoverAlpha"), 4);
		Assert.Equal("RENVEVIK-Scene/Unlit/Transparent2", ren.sharedMaterial.shader.name);
		wall.transform.position = new Vector3(0, 5, 50);
		for (int i = 0; i < 6; i++) EngineHost.Frame();
		ren.GetPropertyBlock(block);
		// Once the wall is behind the player, the alpha climbs back to 1 or more and the Standard
		// shader returns.
		Assert.True(block.GetFloat("_CoverAlpha") >= 1);
		Assert.Equal("Standard", ren.sharedMaterial.shader.name);
	}

	[Fact]
	public void QiandengzhenSkipsAnUnseenBlockerAndTakesAWallHitOnTwoCollidersOnce()
	{
		EngineHost.Reset();
		var errors = Errors();
		Player<TestQiandengzhenPlayer>("SceneTouch", new Vector3(0, 13, -68), 10.8f);
		Camera.main.gameObject.AddComponent<CameraFollowConfig>();
		var blocker = new GameObject("blocker");
		// The blocker has a collider but no renderer.
		blocker.transform.position = new Vector3(0, 5, -5);
		blocker.AddComponent<BoxCollider>().size = new Vector3(100, 10, 1);
		// The ray reaches the wall's second collider first, then its first one.
		var wall = new GameObject("wall");
		wall.transform.position = new Vector3(0, 5, -10);
		var far = wall.AddComponent<BoxCollider>();
		far.center = new Vector3(0, 0, -2);
		// The first collider's centre at z -2 puts it at world z -12, the second sits at z -10,
		// and both are 100 wide and 10 high.
		far.size = wall.AddComponent<BoxCollider>().size = new Vector3(100, 10, 1);
		var ren = wall.AddComponent<MeshRenderer>();
		ren.sharedMaterial = new Material(Shader.Find("Standard"));
		var block = new MaterialPropertyBlock();
		for (int i = 0; i < 4; i++) EngineHost.Frame();
		ren.GetPropertyBlock(block);
		// The wall fades to the same 0.8 it reaches with a single collider.
		Assert.Equal(0.8f, block.GetFloat("_CoverAlpha"), 4);
		wall.transform.position = new Vector3(0, 5, 50);
		for (int i = 0; i < 6; i++) EngineHost.Frame();
		Assert.Equal("Standard", ren.sharedMaterial.shader.name);
		// Every collider ends up enabled, and nothing was logged as an error.
		Assert.True(blocker.GetComponent<Collider>().enabled && Array.TrueForAll(wall.GetComponents<Collider>(), c => c.enabled));
		Assert.Empty(errors);
	}

	[Fact]
	public void BoneLookAtTurnsEachHeadWithinItsLimits()
	{
		EngineHost.Reset();
		var body = new GameObject("body");
		var ctrl = body.AddComponent<BoneLookAtController>();
		var neck = new GameObject("neck").transform;
		neck.SetParent(body.transform, false);
		neck.localPosition = new Vector3(0, 1.5f, 0);
		// The Lua function fills a BendingSegment through its wrapper and adds it to the
		// controller.
		var add = LuaFn(@"return function(c, bone, threshold, maxDiff, maxBend)
			local s = XS.BoneLookAtController.BendingSegment()
			s.boneTransform = bone s.thresholdAngleDifference = threshold s.maxAngleDifference = maxDiff s.maxBendingAngle = maxBend
			c:AddSegment(s) end", Lua_XS_BoneLookAtController.reg, Lua_XS_BoneLookAtController_BendingSegment.reg);
		// 50° off: the gap left is capped at 30; a threshold of 10 leaves 40·0.6; a bend limit of 20 holds.
		var heads = new Transform[3];
		float[,] limits = { { 0, 30, 80 }, { 10, 90, 80 }, { 0, 30, 20 } };
		for (int i = 0; i < 3; i++)
		{
			heads[i] = new GameObject("head" + i).transform;
			heads[i].SetParent(neck, false);
			add.call(ctrl, heads[i], limits[i, 0], limits[i, 1], limits[i, 2]);
		}
		// The target lies 10 from head0 in the horizontal plane, 50° to the right of forward +z.
		ctrl.lookAtTarget = heads[0].position + new Vector3(Mathf.Sin(50 * Mathf.Deg2Rad), 0, Mathf.Cos(50 * Mathf.Deg2Rad)) * 10;
		for (int f = 0; f < 10; f++)
		{
			// The Animator writes the pose each frame before the turn is added.
			foreach (var h in heads) h.localRotation = Quaternion.identity;
			EngineHost.Frame(0.1f);
		}
		// Each frame closes half the remaining gap, so after ten frames the heads stand at want·(1
		// - 0.5^10), within 0.03° of 30, 24 and 20.
		float[] want = { 30, 24, 20 };
		for (int i = 0; i < 3; i++)
		{
			Vector3 fwd = heads[i].forward;
			Assert.Equal(want[i] * (1 - Mathf.Pow(0.5f, 10)), Mathf.Atan2(fwd.x, fwd.z) * Mathf.Rad2Deg, 2);
			// The turn stays level: forward keeps a y of 0.
			Assert.Equal(0f, fwd.y, 4);
		}
	}

	[Fact]
	public void BoneLookAtTurnsASegmentAddedAfterStart()
	{
		EngineHost.Reset();
		var body = new GameObject("body");
		var ctrl = body.AddComponent<BoneLookAtController>();
		var head = new GameObject("head").transform;
		head.SetParent(body.transform, false);
		// One frame passes before the segment exists, so Start has already run.
		EngineHost.Frame(0.1f);
		LuaFn("return function(c, bone) local s = XS.BoneLookAtController.BendingSegment() s.boneTransform = bone c:AddSegment(s) end",
			Lua_XS_BoneLookAtController.reg, Lua_XS_BoneLookAtController_BendingSegment.reg).call(ctrl, head);
		ctrl.lookAtTarget = new Vector3(Mathf.Sin(50 * Mathf.Deg2Rad), 0, Mathf.Cos(50 * Mathf.Deg2Rad)) * 10;
		for (int f = 0; f < 10; f++)
		{
			head.localRotation = Quaternion.identity;
			EngineHost.Frame(0.1f);
		}
		// With the segment's default fields, the turn settles toward the same 30° as head0 in the
		// test above.
		Assert.Equal(30 * (1 - Mathf.Pow(0.5f, 10)), Mathf.Atan2(head.forward.x, head.forward.z) * Mathf.Rad2Deg, 2);
	}

	[Fact]
	public void MultiModelDodgesBackLeavingAfterimagesThenReturnsAndCallsBack()
	{
		EngineHost.Reset();
		var errors = Errors();
		var multi = new GameObject("role").AddComponent<MultiModel>();
		multi.modelTransform = new GameObject("model").transform;
		multi.modelTransform.SetParent(multi.transform, false);
		multi.templateSource = new Material(Shader.Find("afterimage"));
		foreach (var part in new[] { "body", "weapon" })
		{
			var smr = new GameObject(part).AddComponent<SkinnedMeshRenderer>();
			smr.sharedMaterial = new Material(Shader.Find("Standard"));
			smr.transform.SetParent(multi.modelTransform, false);
		}
		new GameObject("bone").transform.SetParent(multi.modelTransform, false);
		// The Lua closure counts callback calls, and assert fails the chunk if TriggerDodge
		// refuses.
		var done = (LuaFunction)LuaFn("return function(m) local n = 0 assert(m:TriggerDodge(true, function() n = n + 1 end)) return function() return n end end", Lua_XS_MultiModel.reg).call(multi);
		// Back: x = -2·sqrt(2t/2) until 1 s, an afterimage a frame while moving, each fading 0.05 a frame.
		Run(0.5f, 0.05f);
		// At t = 0.5, x = -2·sqrt(0.5) = -1.4142.
		Assert.Equal(-1.4142f, multi.modelTransform.localPosition.x, 3);
		var draws = Graphics.calls.FindAll(c => c.name == "DrawMeshInstanced");
		// Two skinned renderers over ten frames give one instanced draw per renderer per frame.
		Assert.Equal(2 * 10, draws.Count);
		// The last draw carries 10 instances, one afterimage per frame so far, and the oldest has
		// faded by 10·0.05 to 0.5.
		Assert.Equal(10, draws[19].args[4]);
		Assert.Equal(0.5f, ((MaterialPropertyBlock)draws[19].args[5]).GetFloatArray("_Alpha")[0], 4);
		Run(2.5f, 0.05f);
		Graphics.calls.Clear();
		EngineHost.Frame(0.05f);
		// By 3.05 s the model holds at -2, reached at 1 s, and every afterimage has faded, so
		// nothing is drawn.
		Assert.Equal(-2f, multi.modelTransform.localPosition.x, 4);
		Assert.DoesNotContain(Graphics.calls, c => c.name == "DrawMeshInstanced");
		// A forward dodge asked for at 3.05 s is refused.
		Assert.False(multi.TriggerDodge(false));
		// Forward from 4 s: back at 0 within a third of 2 s; the callback comes when it ends.
		Run(1.95f, 0.05f);
		Assert.Equal(0f, multi.modelTransform.localPosition.x, 4);
		// At 5 s the model is back at 0 but the callback has not come yet; it arrives by 6.5 s.
		Assert.Equal(0, Convert.ToInt32(done.call()));
		Run(1.5f, 0.05f);
		Assert.Equal(1, Convert.ToInt32(done.call()));
		Assert.Empty(errors);
	}

	[Fact]
	public void MultiModelBakesIntoOneMeshAndDrawsAnAlphaForEachAfterimage()
	{
		EngineHost.Reset();
		var multi = new GameObject("role").AddComponent<MultiModel>();
		multi.modelTransform = new GameObject("model").transform;
		multi.modelTransform.SetParent(multi.transform, false);
		multi.templateSource = new Material(Shader.Find("afterimage"));
		var smr = new GameObject("body").AddComponent<SkinnedMeshRenderer>();
		smr.sharedMaterial = new Material(Shader.Find("Standard"));
		smr.transform.SetParent(multi.modelTransform, false);
		multi.TriggerDodge(true);
		// Three frames, three afterimages: the newest drawn at 0.95, the oldest at 0.85.
		Run(0.15f, 0.05f);
		var draws = Graphics.calls.FindAll(c => c.name == "DrawMeshInstanced");
		// Every afterimage of the body is drawn from the same mesh object.
		Assert.Same(draws[0].args[0], draws[2].args[0]);
		var alpha = ((MaterialPropertyBlock)draws[2].args[5]).GetFloatArray("_Alpha");
		Assert.Equal(3, alpha.Length);
		Assert.Equal(0.85f, alpha[0], 4);
		Assert.Equal(0.95f, alpha[2], 4);
	}

	[Fact]
	public void RandomAnimLoopCyclesIdlesAndPlaysOnceStepsResumesAndStops()
	{
		EngineHost.Reset();
		var go = new GameObject("role");
		// The object stays inactive while the list is filled, so the component starts with both
		// idles present.
		go.SetActive(false);
		var animator = go.AddComponent<Animator>();
		animator.runtimeAnimatorController = new RuntimeAnimatorController();
		foreach (var c in new[] { Clip("idle01", 2), Clip("idle02", 3), Clip("attack", 1.5f), Clip("skill", 1) })
			animator.runtimeAnimatorController.AddState(0, c);
		var loop = go.AddComponent<RandomAnimLoop>();
		loop.animationList.Add(new AnimatInfo { action = ActionName.idle01, minLoop = 1, maxLoop = 1 });
		loop.animationList.Add(new AnimatInfo { action = ActionName.idle02, minLoop = 2, maxLoop = 2 });
		go.SetActive(true);
		// Each idle waits its length times its loop count: idle01 at 0, idle02 at 2, idle01 at 8.
		Run(8);
		Assert.Equal(new[] { "idle01", "idle02", "idle01" }, animator.played);
		// PlayOnce answers the clip's length, or 0 for a name with no state, which plays nothing.
		Assert.Equal(1.5f, loop.PlayOnce("attack"));
		Assert.Equal(0f, loop.PlayOnce("jump"));
		Run(1.5f);
		// After attack ends at 1.5 s, the loop goes on with idle02.
		Assert.Equal(new[] { "attack", "idle02" }, animator.played.GetRange(3, 2));
		// PlayStepByStep answers the first clip's length and plays attack, then skill.
		Assert.Equal(1.5f, loop.PlayStepByStep("attack", "skill"));
		Run(10);
		Assert.Equal(new[] { "attack", "skill" }, animator.played.GetRange(5, 2));
		var names = (LuaFunction)LuaFn("return function(l) local t = {} l:Resume(function(n) t[#t + 1] = n end) return function() return table.concat(t, ' ') end end", Lua_XS_RandomAnimLoop.reg).call(loop);
		Run(2);
		// Resume reports each idle it starts to the Lua function.
		Assert.Equal("idle01 idle02", names.call());
		loop.Stop();
		Run(10);
		// Nine plays in all: three idles, attack, idle02, attack, skill, then idle01 and idle02
		// after Resume. So nothing idled between the end of the steps and Resume, and nothing
		// played after Stop.
		Assert.Equal(9, animator.played.Count);
	}

	[Fact]
	public void StartTimesAreSetAsFractionsOfTheClips()
	{
		EngineHost.Reset();
		var one = new GameObject("one");
		var a = Anim(one, 0, 2, 2);
		// Only the default clip c0 is set, to 0.5 of its 2 s; c1 stays at 0.
		one.AddComponent<SetAnimClipStartTime>().startTime = 0.5f;
		var each = new GameObject("each");
		var b = Anim(each, 0, 4);
		// An entry with no animation comes first; b's c0 is set to 0.25·4 = 1.
		each.AddComponent<SetAnimClipsStartTime>().animations = new List<SetAnimClipsStartTime.Data> {
			new SetAnimClipsStartTime.Data(), new SetAnimClipsStartTime.Data { animation = b, startTime = 0.25f } };
		var parent = new GameObject("parent");
		var child = new GameObject("child");
		child.transform.SetParent(parent.transform, false);
		var c = Anim(child, 0, 2, 4);
		var random = parent.AddComponent<SetChildrenAnimsRandomPlay>();
		// Equal bounds fix the random picks: every child clip starts at half its length (c0 at 1,
		// c1 at 2) with a speed of 2.
		random.startTime01 = new Vector2(0.5f, 0.5f);
		random.multiplierSpeed = new Vector2(2, 2);
		EngineHost.Frame();
		Assert.Equal(new[] { 1f, 0f }, new[] { a["c0"].time, a["c1"].time });
		Assert.Equal(1f, b["c0"].time);
		Assert.Equal(new[] { 1f, 2f, 2f, 2f }, new[] { c["c0"].time, c["c1"].time, c["c0"].speed, c["c1"].speed });
	}

	[Fact]
	public void ClipsPlayInTurnForTheirDurations()
	{
		EngineHost.Reset();
		var go = new GameObject("play");
		var a = Anim(go, 1, 2, 4);
		// The durations go by clip index, c0 for 1 s and c1 for 2 s; startTime 0.5 puts c1 at 2 of
		// its 4 s.
		go.AddComponent<SetAnimClipsPlay>().animations = new List<SetAnimClipsPlay.Data> {
			new SetAnimClipsPlay.Data { animation = a, startTime = 0.5f, clipsDuration = new List<float> { 1, 2 } } };
		var child = new GameObject("child");
		child.transform.SetParent(new GameObject("random").transform, false);
		var b = Anim(child, 1, 2, 4);
		child.transform.parent.gameObject.AddComponent<SetAnimsRandomPlay>().ranges = new List<SetAnimsRandomPlay.DurationRange> {
			new SetAnimsRandomPlay.DurationRange { durationA = 1, durationB = 1 }, new SetAnimsRandomPlay.DurationRange { durationA = 2, durationB = 2 } };
		// Both start on their default clip c1 (2 s), then c0 (1 s), then c1 again.
		Run(2.25f, 0.25f);
		Assert.Equal(2f, a["c1"].time);
		// b starts its default clip at a random point within it.
		Assert.InRange(b["c1"].time, 0.2f, 3.8f);
		// played lists only the clips started after the default: c0 at 2 s here, then c1 at 3 s.
		Assert.Equal(new[] { "c0" }, a.played);
		Assert.Equal(new[] { "c0" }, b.played);
		Run(1.25f, 0.25f);
		Assert.Equal(new[] { "c0", "c1" }, a.played);
		Assert.Equal(new[] { "c0", "c1" }, b.played);
	}

	[Fact]
	public void ClipsPlayStartsAtTheFirstClipWhenTheDefaultHasNoDuration()
	{
		EngineHost.Reset();
		var errors = Errors();
		var go = new GameObject("play");
		// The default c2 has no third duration, so play begins with c0 at 0.5·2 = 1 and moves to
		// c1 after its 1 s.
		var a = Anim(go, 2, 2, 2, 2);
		go.AddComponent<SetAnimClipsPlay>().animations = new List<SetAnimClipsPlay.Data> {
			new SetAnimClipsPlay.Data { animation = a, startTime = 0.5f, clipsDuration = new List<float> { 1, 1 } } };
		var b = Anim(new GameObject("random"), 2, 2, 2, 2);
		b.gameObject.AddComponent<SetAnimsRandomPlay>().ranges = new List<SetAnimsRandomPlay.DurationRange> {
			new SetAnimsRandomPlay.DurationRange { durationA = 1, durationB = 1 }, new SetAnimsRandomPlay.DurationRange { durationA = 1, durationB = 1 } };
		Run(1.25f, 0.25f);
		Assert.Empty(errors);
		Assert.Equal(1f, a["c0"].time);
		Assert.Equal(new[] { "c1" }, a.played);
		Assert.Equal(new[] { "c1" }, b.played);
	}

	[Fact]
	public void ClipsPlayLeavesAnAnimationWithNoDurationsAlone()
	{
		EngineHost.Reset();
		var errors = Errors();
		var go = new GameObject("play");
		var a = Anim(go, 0, 2, 2);
		var b = Anim(new GameObject("next"), 0, 2, 2);
		go.AddComponent<SetAnimClipsPlay>().animations = new List<SetAnimClipsPlay.Data> {
			new SetAnimClipsPlay.Data { animation = a, clipsDuration = new List<float>() },
			new SetAnimClipsPlay.Data { animation = b, startTime = 0.5f, clipsDuration = new List<float> { 1, 1 } } };
		// A component with no ranges at all must not log an error either.
		Anim(new GameObject("random"), 0, 2, 2).gameObject.AddComponent<SetAnimsRandomPlay>().ranges = new List<SetAnimsRandomPlay.DurationRange>();
		Run(1.25f, 0.25f);
		Assert.Empty(errors);
		// An empty duration list leaves a untouched, and the next entry is still run.
		Assert.Empty(a.played);
		Assert.Equal(new[] { "c1" }, b.played);
	}

	[Fact]
	public void MountBlinksAgainAfterARandomDelayOnTheCompleteEvent()
	{
		EngineHost.Reset();
		var go = new GameObject("mount");
		var animator = go.AddComponent<Animator>();
		var blink = go.AddComponent<ZuoQiBonePartAnimation>();
		blink.partType = ZuoQiBonePartAnimation.PartType.zhayan;
		blink.delayRange = new Vector2(1, 2);
		EngineHost.Frame();
		// PlayAction plays the blink once.
		blink.PlayAction();
		// Event 1 schedules the next blink after a delay drawn from 1 to 2 s, so there is none by
		// 0.9 s and one more by 2.1 s.
		go.SendMessage("onZuoQiActionEvent", 1);
		Run(0.9f, 0.1f);
		Assert.Single(animator.played);
		Run(1.2f, 0.1f);
		Assert.Equal(new[] { "zhayan", "zhayan" }, animator.played);
		// Event 2 schedules nothing, so no third blink comes in 3 s.
		go.SendMessage("onZuoQiActionEvent", 2);
		Run(3, 0.1f);
		Assert.Equal(2, animator.played.Count);
	}

	[Fact]
	public void RoleActionEventHandsAnimationEventsToLua()
	{
		EngineHost.Reset();
		var ev = new GameObject("role").AddComponent<RoleActionEvent>();
		var got = (LuaFunction)LuaFn("return function(e) local t = {} e:setEventHandler(function(n) t[#t + 1] = n end) return function() return table.concat(t, ' ') end end", Lua_XS_RoleActionEvent.reg).call(ev);
		// Each onActionEvent value reaches the Lua handler in the order it was sent.
		ev.gameObject.SendMessage("onActionEvent", 3);
		ev.gameObject.SendMessage("onActionEvent", 1);
		Assert.Equal("3 1", got.call());
	}

	[Fact]
	public void BattleSideBOverridesOnlyTheJudgedBones()
	{
		EngineHost.Reset();
		var rejudge = new GameObject("role").AddComponent<BattleEffectRejudge>();
		var bones = new[] { new GameObject("a").transform, new GameObject("b").transform };
		rejudge.lstRejudgeItems = new List<BattleEffectRejudge.RejudgeItem> {
			new BattleEffectRejudge.RejudgeItem { bone = bones[0], isJudgeScale = true, scale = new Vector3(-1, 1, 1), rotation = new Vector3(0, 90, 0) },
			new BattleEffectRejudge.RejudgeItem { bone = bones[1], isJudgeRotation = true, scale = Vector3.zero, rotation = new Vector3(0, 180, 0) } };
		LuaFn("return function(r) r:SetBattleSideB() end", Lua_XS_BattleEffectRejudge.reg).call(rejudge);
		// Bone a judges scale only: its scale is set and its rotation stays at identity.
		Assert.Equal(new Vector3(-1, 1, 1), bones[0].localScale);
		Assert.Equal(Quaternion.identity, bones[0].localRotation);
		// Bone b judges rotation only: the 180° is applied and the zero scale is not.
		Assert.Equal(Vector3.one, bones[1].localScale);
		Near(new Vector3(0, 180, 0), bones[1].localEulerAngles);
	}

	[Fact]
	public void RoleConfigFindsTheEntryOfTheActionType()
	{
		EngineHost.Reset();
		var role = new GameObject("role").AddComponent<RoleConfigData>();
		var shot = new GameObject("shot").transform;
		role.config = new List<RoleConfigData.OneConfigData> {
			new RoleConfigData.OneConfigData { actionType = (ActionClipType)1 }, new RoleConfigData.OneConfigData { actionType = (ActionClipType)2 } };
		role.shotConfig = new List<RoleConfigData.OneShotConfigData> { new RoleConfigData.OneShotConfigData { actionType = (ActionClipType)2, shotPoint = shot } };
		var find = LuaFn("return function(r, t) return { config = r:getOneConfigData(t), shot = r:getShotPoint(t) } end", Lua_XS_RoleConfigData.reg);
		// Each lookup takes the entry whose actionType equals the given value; for 3, neither list
		// has one and both come back nil.
		var found = (LuaTable)find.call(role, 2);
		Assert.Same(role.config[1], found["config"]);
		Assert.Same(shot, found["shot"]);
		found = (LuaTable)find.call(role, 3);
		Assert.Null(found["config"]);
		Assert.Null(found["shot"]);
	}

	[Fact]
	public void RoleCollisionReflectsTheVelocityAboutTheContactNormal()
	{
		EngineHost.Reset();
		var go = new GameObject("role");
		go.transform.position = new Vector3(0, 1, 5);
		go.AddComponent<Rigidbody2D>().velocity = new Vector2(1, -1);
		go.AddComponent<LGRoleCollisition>();
		EngineHost.Frame();
		go.SendMessage("OnCollisionEnter2D", new Collision2D { contacts = new[] { new ContactPoint2D(new Vector2(2, 0), Vector2.up) } });
		// Reflecting (1, -1) about the normal (0, 1) flips the y part, giving (1, 1).
		Assert.Equal(new Vector2(1, 1), go.GetComponent<Rigidbody2D>().velocity);
		// The position moves from (0, 1, 5) to the contact point (2, 0), with z set to 0.
		Assert.Equal(new Vector3(2, 0, 0), go.transform.position);
		// A z rotation of 90 matches the direction of the normal (0, 1); the reflected velocity's
		// direction would be 45.
		Near(new Vector3(0, 0, 90), go.transform.eulerAngles);
	}
}
