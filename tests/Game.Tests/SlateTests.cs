/*
 * Tests cutscene support in two parts. One is CinematicLuaHelper, which forwards calls to a Lua
 * global table pkgCinematicMgr defined in each test and falls back when that table's answers are
 * missing or of the wrong type. The other is the game's Slate clips: each test adds clips to an
 * actor group at set start times and length, then samples the cutscene at times inside, after and
 * before a clip. This shows that each clip applies its change and undoes it again when time is
 * rewound.
 */
using RENVEVIK.PostProcessing;
using Slate;
using Slate.ActionClips;
using SLua;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

namespace Game.Tests
{
	public class SlateTests : LuaTest
	{
		// A fresh scene and Lua state with the cutscene bindings, then the test's own Lua.
		static void StartLua(string code)
		{
			EngineHost.Reset();
			Svr(Lua_Slate_CinematicLuaHelper.reg, Lua_Slate_CutsceneEventType.reg);
			Lua(code);
		}

		static T Group<T>(Cutscene cutscene, GameObject actor) where T : ActorGroup
		{
			// Adding the group to cutscene.groups is what lets Sample reach the clips placed on
			// it.
			var group = new GameObject(typeof(T).Name).AddComponent<T>();
			group.actor = actor;
			cutscene.groups.Add(group);
			return group;
		}

		static ParticleSystem Particles(string name, Transform parent)
		{
			var go = new GameObject(name);
			// Passing false keeps the child's local transform as it was, not its world position.
			if (parent != null) go.transform.SetParent(parent, false);
			return go.AddComponent<ParticleSystem>();
		}

		[Fact]
		public void CinematicLuaHelperCallsPkgCinematicMgrAndFallsBack()
		{
			StartLua(@"pkgCinematicMgr = {
				getLocalPlayerRoleName = function() return 'Hero' end,
				getLocalPlayerVocation = function() return 2 end,
				textFormatToGameText = function(s) return '<' .. s .. '>' end,
				getSubtitleText = function(id) return 'line' .. id end,
				stopPlayCutsceneWithName = function(n) stopped = n end,
				setUIVignetteMaskVisible = function(v) vignette = v end,
				getUIVignetteMaskVisible = function() return vignette end,
			}");
			var said = Lua(@"local H = Slate.CinematicLuaHelper
				H.StopPlayCutsceneWithName('intro')
				H.SetUIVignetteMaskVisible(true)
				return table.concat({ H.GetLocalPlayerName(), H.GetLocalPlayerVocation(), H.FormatToGameText('a'),
					H.GetSubtitleText(7), stopped, tostring(H.GetUIVignetteMaskVisible()) }, ',')");
			// Each helper call has been answered by the matching pkgCinematicMgr function,
			// including the two setters, whose effects show in stopped and the vignette value read
			// back.
			Assert.Equal("Hero,2,<a>,line7,intro,true", said);

			Lua(@"pkgCinematicMgr.getLocalPlayerVocation = function() return 'x' end
				pkgCinematicMgr.textFormatToGameText = function(s) error('no text') end
				pkgCinematicMgr.getUIVignetteMaskVisible = function() return 1 end
				pkgCinematicMgr.getLocalPlayerRoleName = nil");
			// A vocation that is not a number falls back to Vocation1.
			Assert.Equal(LocalPlayerVocation.Vocation1, CinematicLuaHelper.GetLocalPlayerVocation());
			// When the Lua formatter raises an error, the helper returns the text unchanged.
			Assert.Equal("a", CinematicLuaHelper.FormatToGameText("a"));
			// A non-boolean answer of 1 reads as false, and a missing function gives null.
			Assert.False(CinematicLuaHelper.GetUIVignetteMaskVisible());
			Assert.Null(CinematicLuaHelper.GetLocalPlayerName());
		}

		[Fact]
		public void CutsceneListenersFireOnceForTheNextCutscene()
		{
			StartLua(@"pkgCinematicMgr = {}
				local H, E = Slate.CinematicLuaHelper, Slate.CutsceneEventType
				H.SetCutsceneListener(E.OnCutsceneStarted, function(c) started = c; starts = (starts or 0) + 1 end)
				H.SetCutsceneListener(E.OnCutsceneStopped, function(c) stops = (stops or 0) + 1 end)");
			var first = new GameObject("first").AddComponent<Cutscene>();
			var second = new GameObject("second").AddComponent<Cutscene>();
			first.length = second.length = 0.1f;
			first.Play(null);
			// No stop has been reported before any frame has run.
			Assert.Null(G("stops"));
			EngineHost.Frame(0.2f);
			second.Play(null);
			// Each cutscene is 0.1 seconds long, so every 0.2-second frame runs one to its end.
			EngineHost.Frame(0.2f);
			Assert.Same(first, G("started"));
			// The listeners were set once, and only the first cutscene to play triggers them: one
			// start and one stop, with started holding first.
			Assert.Equal("1,1", Lua("return starts .. ',' .. stops"));
		}

		[Fact]
		public void CinematicCameraCullingMaskShowsAndHidesALayer()
		{
			StartLua("pkgCinematicMgr = {}");
			LayerMask.SetLayerName(8, "FX");
			var go = new GameObject("camera");
			var cam = go.AddComponent<Camera>();
			go.AddComponent<DirectorCamera>();
			cam.cullingMask = 1;
			Lua("Slate.CinematicLuaHelper.SetCinematicCameraCullingMask('FX', true)");
			// Showing layer 8 ORs 1 << 8 into the mask: 1 + 256 = 257. Hiding it clears that bit
			// again.
			Assert.Equal(257, cam.cullingMask);
			Lua("Slate.CinematicLuaHelper.SetCinematicCameraCullingMask('FX', false)");
			Assert.Equal(1, cam.cullingMask);
			Assert.Same(cam, CinematicLuaHelper.GetCinematicCamera());
		}

		[Fact]
		public void LocalPlayerGroupResolvesItsActorByTheVocation()
		{
			StartLua("pkgCinematicMgr = { getLocalPlayerVocation = function() return 2 end }");
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var v1 = Particles("v1", null);
			var v2 = Particles("v2", null);
			var common = Particles("common", null);
			var groups = new[] { Group<LocalPlayerGroup>(cutscene, v1.gameObject), Group<LocalPlayerGroup>(cutscene, v2.gameObject), Group<LocalPlayerGroup>(cutscene, common.gameObject) };
			groups[0].vocation = LocalPlayerVocation.Vocation1;
			groups[1].vocation = LocalPlayerVocation.Vocation2;
			groups[2].vocation = LocalPlayerVocation.Common;
			// The Common group holds a clip at 0, while the Vocation2 group has no clip at all.
			groups[2].AddAction<SetParticleSystemsPlayState>(0);
			groups[0].AddAction<SetParticleSystemsPlayState>(0.5f);
			cutscene.Sample(1);
			// v2 plays even though its own group has no clip. The Common group's clip has
			// therefore acted on the actor of the group matching vocation 2, and the Vocation1
			// group is inactive.
			Assert.True(v2.isPlaying);
			Assert.False(v1.isPlaying || common.isPlaying);
			Assert.False(groups[0].isActive);
		}

		[Fact]
		public void CommonVocationPlayerKeepsTheCommonGroupActor()
		{
			StartLua("pkgCinematicMgr = { getLocalPlayerVocation = function() return 0 end }");
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var actor = new GameObject("common");
			Group<LocalPlayerGroup>(cutscene, new GameObject("v1")).vocation = LocalPlayerVocation.Vocation1;
			var group = Group<LocalPlayerGroup>(cutscene, actor);
			group.vocation = LocalPlayerVocation.Common;
			// For vocation 0 the Common group has no vocation group to borrow from, so it keeps
			// its own actor.
			cutscene.Sample(0);
			Assert.Same(actor, group.actor);
		}

		[Fact]
		public void GameObjectsByNameClipsSwitchAndRestoreSceneObjects()
		{
			EngineHost.Reset();
			var env = new GameObject("Environment");
			var door = new GameObject("Door");
			door.transform.SetParent(env.transform, false);
			// The door starts inactive under Environment, so the enable clip has to reach an
			// inactive object by its name.
			door.SetActive(false);
			var lamp = new GameObject("Lamp");
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var group = Group<ActorGroup>(cutscene, null);
			group.AddAction<DirectorEnableGameObjectsByName>(0.5f).targetObjectNames.Add("Door");
			group.AddAction<DirectorDisableGameObjectsByName>(1.5f).targetObjectNames.Add("Lamp");
			cutscene.Sample(2);
			Assert.True(door.activeSelf);
			Assert.False(lamp.activeSelf);
			// Sampling back to 0, before both clips, restores the door to inactive and the lamp to
			// active.
			cutscene.Sample(0);
			Assert.False(door.activeSelf);
			Assert.True(lamp.activeSelf);
		}

		[Fact]
		public void ParticlePlayStateClipPlaysForItsLengthAndRewinds()
		{
			EngineHost.Reset();
			var actor = new GameObject("actor");
			var ps = Particles("fx", actor.transform);
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			// The clip starts at 1 and lasts 2, so it covers 1 to 3.
			Group<ActorGroup>(cutscene, actor).AddAction<SetParticleSystemsPlayState>(1).length = 2;
			cutscene.Sample(2);
			Assert.True(ps.isPlaying);
			// Sampling 4, past the end, stops the system, and sampling back inside the clip plays
			// it again.
			cutscene.Sample(4);
			Assert.False(ps.isPlaying);
			cutscene.Sample(2);
			Assert.True(ps.isPlaying);
			cutscene.Sample(0);
			Assert.False(ps.isPlaying);
		}

		[Fact]
		public void ParticleToggleClipRestoresEachSystemToItsOwnState()
		{
			EngineHost.Reset();
			var actor = new GameObject("actor");
			var a = Particles("a", actor.transform);
			var b = Particles("b", actor.transform);
			a.Play();
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var clip = Group<ActorGroup>(cutscene, actor).AddAction<SetParticleSystemsPlayState>(0);
			clip.playState = ActorPlayState.Toggle;
			clip.length = 1;
			cutscene.Sample(0.5f);
			// Inside the clip each system is flipped: a, which was playing, stops and b starts.
			Assert.True(!a.isPlaying && b.isPlaying);
			cutscene.Sample(2);
			// After the clip each system is back in its own earlier state.
			Assert.True(a.isPlaying && !b.isPlaying);
		}

		[Fact]
		public void SampleParticleObjectsPlaysAOneShotUntilItsLastParticlesDie()
		{
			EngineHost.Reset();
			var ps = Particles("fx", null);
			var main = ps.main;
			main.duration = 2;
			main.startLifetime = 0.5f;
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var clip = Group<ActorGroup>(cutscene, null).AddAction<SampleParticleObjects>(0.5f);
			clip.particlesObject = ps.gameObject;
			clip.loop = false;
			// 2.7 is 2.2 seconds into the clip that starts at 0.5. That is past the 2-second
			// duration but within the 0.5-second life of the last particles.
			cutscene.Sample(2.7f);
			Assert.True(ps.isPlaying && ps.emission.enabled);
			// 3.5 is past both the duration and the last particles' life, so the system is stopped
			// with emission off.
			cutscene.Sample(3.5f);
			Assert.False(ps.isPlaying || ps.emission.enabled);
			cutscene.Sample(1);
			Assert.True(ps.isPlaying);
			cutscene.Sample(0);
			Assert.False(ps.isPlaying);
		}

		[Fact]
		public void LocalPlayerPositionClipMovesThePlayerAndBack()
		{
			// The game's Lua moves the player at once; a tween's value setter does that here.
			StartLua(@"pkgCinematicMgr = {
				getLocalPlayerObject = function() return player end,
				setLocalPlayerPosition = function(p) mover.value = p end,
			}");
			// The tween wrapper is registered straight onto the running Lua state, so Lua can
			// drive the mover.
			Lua_XS_Extension_TweenPosition.reg(LuaSvr.Instance.luaState.L);
			var player = new GameObject("player");
			player.transform.position = new Vector3(5, 0, 0);
			// mover and player become Lua globals, which the pkgCinematicMgr functions above read.
			Lua("mover, player = ...", player.AddComponent<RENVEVIK.Extension.TweenPosition>(), player);
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var clip = Group<ActorGroup>(cutscene, player).AddAction<SetLocalPlayerPosition>(0.5f);
			clip.targetPos = new Vector3(1, 2, 3);
			// The clip covers 0.5 to 1.5: sampling 1 lands inside it, and 2 lands after it.
			clip.length = 1;
			cutscene.Sample(1);
			Assert.Equal(new Vector3(1, 2, 3), player.transform.position);
			cutscene.Sample(2);
			// After the clip the player is back at its starting position (5, 0, 0), and rewinding
			// to 0 restores it too.
			Assert.Equal(new Vector3(5, 0, 0), player.transform.position);
			cutscene.Sample(1);
			Assert.Equal(new Vector3(1, 2, 3), player.transform.position);
			cutscene.Sample(0);
			Assert.Equal(new Vector3(5, 0, 0), player.transform.position);
		}

		[Fact]
		public void FakeShadowClipHidesTheShadowForItsLengthAndRewinds()
		{
			EngineHost.Reset();
			var actor = new GameObject("actor");
			var body = new GameObject("body");
			body.transform.SetParent(actor.transform, false);
			// The shadow sits on a child of the actor, and the clip still reaches it.
			var shadow = body.AddComponent<RENVEVIK.FakeShadowsBehaviour>();
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var clip = Group<ActorGroup>(cutscene, actor).AddAction<SetFakeShadowActiveState>(0.5f);
			clip.activeState = ActiveState.Disable;
			clip.length = 1;
			cutscene.Sample(1);
			Assert.False(shadow.enabled);
			cutscene.Sample(2);
			Assert.True(shadow.enabled);
			cutscene.Sample(1);
			Assert.False(shadow.enabled);
			cutscene.Sample(0);
			Assert.True(shadow.enabled);
		}

		static PostProcessingProfile Profile()
		{
			var profile = new PostProcessingProfile();
			// The clips act on this static profile, so each test sets its own fresh one here.
			PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile = profile;
			return profile;
		}

		[Fact]
		public void AnimateClipsEaseTheProfileAndRestoreIt()
		{
			EngineHost.Reset();
			var p = Profile();
			p.depthOfField.settings.focusLength = 0.3f;
			p.depthOfField.settings.focusDistance = 10;
			p.radialBlur.settings.blurFactor = p.userLut.settings.contribution = p.vignette.settings.opacity = 0.5f;
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var group = Group<ActorGroup>(cutscene, null);
			group.AddAction<AnimateDepthOfFieldFocusParameters>(0.5f).focusDistance = 20;
			group.AddAction<AnimateRadialBlurParameters>(0.5f).blurFactor = 0;
			group.AddAction<AnimateUserLutParameters>(0.5f).contribution = 0;
			group.AddAction<AnimateVignetteParameters>(0.5f).opacity = 0;
			// A one-second blend-in from 0.5 puts sample time 1 halfway through each ease.
			foreach (var clip in group.clips) clip.blendIn = 1;
			cutscene.Sample(1);
			// Halfway, focus distance goes from 10 to 15 on its way to 20, and the other three go
			// from 0.5 to 0.25 on their way to 0. Focus length stays at 0.3.
			Assert.Equal(new[] { 0.3, 15, 0.25, 0.25, 0.25 }, Values(p));
			cutscene.Sample(2);
			Assert.Equal(new[] { 0.3, 20, 0, 0, 0 }, Values(p));
			cutscene.Sample(0);
			Assert.Equal(new[] { 0.3, 10, 0.5, 0.5, 0.5 }, Values(p));
		}

		static double[] Values(PostProcessingProfile p)
		{
			var v = new double[] { p.depthOfField.settings.focusLength, p.depthOfField.settings.focusDistance, p.radialBlur.settings.blurFactor,
				p.userLut.settings.contribution, p.vignette.settings.opacity };
			// The float fields are widened to double and rounded to three places, so the array
			// compares exactly against the expected literals.
			return System.Array.ConvertAll(v, x => System.Math.Round(x, 3));
		}

		[Fact]
		public void StateClipsSwitchEffectsForTheirLengthAndRewind()
		{
			EngineHost.Reset();
			var p = Profile();
			p.vignette.enabled = true;
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var group = Group<ActorGroup>(cutscene, null);
			group.AddAction<SetDepthOfFieldState>(0.5f).length = 1;
			group.AddAction<SetRadialBlurState>(0.5f).length = 1;
			group.AddAction<SetUserLutState>(0.5f).length = 1;
			var vignette = group.AddAction<SetVignetteState>(0.5f);
			vignette.activeState = ActiveState.Toggle;
			System.Func<string> states = () => string.Join(",", p.depthOfField.enabled, p.radialBlur.enabled, p.userLut.enabled, p.vignette.enabled);
			cutscene.Sample(1);
			// The three clips with no state set switch their effects on, while the Toggle clip
			// turns the vignette, which starts on, off.
			Assert.Equal("True,True,True,False", states());
			cutscene.Sample(2);
			Assert.Equal("False,False,False,False", states());
			cutscene.Sample(1);
			Assert.Equal("True,True,True,False", states());
			cutscene.Sample(0);
			// Rewinding to 0 puts every effect back, leaving only the vignette on.
			Assert.Equal("False,False,False,True", states());
		}

		[Fact]
		public void SwapClipsSetTheProfileObjectsAndPutBackTheOldOnes()
		{
			EngineHost.Reset();
			var p = Profile();
			var oldLut = new Texture2D(2, 2, TextureFormat.RGBA32, false);
			p.userLut.settings.lut = oldLut;
			var focus = new GameObject("focus");
			var lut = new Texture2D(2, 2, TextureFormat.RGBA32, false);
			var mask = new Texture2D(2, 2, TextureFormat.RGBA32, false);
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			var group = Group<ActorGroup>(cutscene, null);
			group.AddAction<SetDepthOfFieldAutoFocusObject>(0.5f).targetObject = focus;
			group.AddAction<SetUserLutTexture>(0.5f).texture = lut;
			group.AddAction<SetVignetteMaskTexture>(0.5f).texture = mask;
			cutscene.Sample(2);
			Assert.Same(focus, p.depthOfField.settings.autoFocusObject);
			Assert.Same(lut, p.userLut.settings.lut);
			Assert.Same(mask, p.vignette.settings.mask);
			// Sampling 0 puts back the values from before the clips: null for the focus object and
			// mask, and the old LUT.
			cutscene.Sample(0);
			Assert.Null(p.depthOfField.settings.autoFocusObject);
			Assert.Same(oldLut, p.userLut.settings.lut);
			Assert.Null(p.vignette.settings.mask);
		}

		[Fact]
		public void UIVignetteMaskClipShowsTheMaskThroughLua()
		{
			StartLua(@"visible = false
				pkgCinematicMgr = {
					setUIVignetteMaskVisible = function(v) visible = v end,
					getUIVignetteMaskVisible = function() return visible end,
				}");
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			Group<ActorGroup>(cutscene, null).AddAction<SetUIVignetteMask>(0.5f).length = 1;
			cutscene.Sample(1);
			// G reads the Lua global visible, which the mask setter in pkgCinematicMgr changes.
			Assert.Equal(true, G("visible"));
			cutscene.Sample(2);
			Assert.Equal(false, G("visible"));
			cutscene.Sample(1);
			Assert.Equal(true, G("visible"));
			cutscene.Sample(0);
			Assert.Equal(false, G("visible"));
		}

		[Fact]
		public void PlayCutsceneOnStartPlaysAndCallsOnFinishAtTheEnd()
		{
			EngineHost.Reset();
			var actor = new GameObject("actor");
			var ps = Particles("fx", actor.transform);
			var cutscene = new GameObject("cutscene").AddComponent<Cutscene>();
			cutscene.length = 1;
			Group<ActorGroup>(cutscene, actor).AddAction<SetParticleSystemsPlayState>(0).length = 0.5f;
			// Create returns a GameObject that carries the starter component, and the cutscene is
			// attached to it before any frame runs.
			var starter = PlayCutsceneOnStart.Create().GetComponent<PlayCutsceneOnStart>();
			starter.cutscene = cutscene;
			int finished = 0;
			starter.onFinish = new UnityEvent();
			starter.onFinish.AddListener(() => finished++);
			EngineHost.Frame(0.25f);
			// The first quarter-second frame starts the cutscene, and the particle clip, covering
			// 0 to 0.5, is playing.
			Assert.True(ps.isPlaying);
			Assert.Equal(0, finished);
			// Four more frames take the time to 1.25 seconds, past the one-second length. The
			// particle clip has ended by then, and onFinish has fired once.
			for (int i = 0; i < 4; i++) EngineHost.Frame(0.25f);
			Assert.False(ps.isPlaying);
			Assert.Equal(1, finished);
		}
	}
}
