/*
 * Checks UI components and their Lua bindings. Each test builds a small RectTransform tree, steps
 * frames with fixed time steps through EngineHost.Frame, and sends pointer events with
 * ExecuteEvents. Every expected number comes from the sizes, spacings and steps chosen in the
 * test. The wrap-content tests share one scroll setup whose content's first child is the template,
 * so a slot's child index is its slot number plus one. Each test resets the engine host first,
 * either directly or through that shared setup.
 */
using System.Collections.Generic;
using System.Linq;
using RENVEVIK;
using RENVEVIK.Extension;
using SLua;
using Tayx.Graphy.Ram;
using Tayx.Graphy.Utils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Profiling;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class UITests : LuaTest
	{
		/// <summary>
		/// The RectTransform is added with the object so that sizeDelta can be set. Parenting with
		/// worldPositionStays false keeps local values as given.
		/// </summary>
		static GameObject UI(string name, Transform parent, float w = 100f, float h = 100f)
		{
			var go = new GameObject(name, typeof(RectTransform));
			if (parent != null) go.transform.SetParent(parent, false);
			((RectTransform)go.transform).sizeDelta = new Vector2(w, h);
			return go;
		}

		/// <summary>
		/// At the default step, four frames make one second, which is what the tween tests rely on.
		/// </summary>
		static void Frames(int n, float dt = 0.25f)
		{
			for (int i = 0; i < n; i++) EngineHost.Frame(dt);
		}

		static void Send<T>(GameObject go, ExecuteEvents.EventFunction<T> f) where T : IEventSystemHandler
		{
			ExecuteEvents.Execute(go, new PointerEventData(null), f);
		}

		[Fact]
		public void LongPressCallsTheLuaHandlerWithItsCodes()
		{
			EngineHost.Reset();
			Svr(Lua_XS_BattleUIPressBtn.reg, Lua_XS_FabaoBtnShow.reg);
			var press = new GameObject("press").AddComponent<BattleUIPressBtn>();
			var fabao = new GameObject("fabao").AddComponent<FabaoBtnShow>();
			// The chunk gets both components as its arguments and returns a closure that joins
			// every collected code:value pair. The test can then read the calls later.
			var got = (LuaFunction)Lua(@"local press, fabao = ...
				local got = {}
				press:setPressFunc(function(code, index) got[#got + 1] = code .. ':' .. index end, 7)
				fabao:setPressFunc(function(code, id) got[#got + 1] = code .. ':' .. id end, 9)
				return function() return table.concat(got, ' ') end", press, fabao);

			Send(press.gameObject, ExecuteEvents.pointerDownHandler);
			Send(fabao.gameObject, ExecuteEvents.pointerDownHandler);
			Frames(2);
			// Half a second held is not yet a long press.
			Assert.Equal("", got.call());
			Frames(3);
			Send(press.gameObject, ExecuteEvents.pointerUpHandler);
			Send(fabao.gameObject, ExecuteEvents.pointerExitHandler);
			Send(fabao.gameObject, ExecuteEvents.pointerUpHandler);
			// By 1.25 s both had reported code 1 with their value. Release then gives code 2 on
			// the press button, while the other reports 3 on exit and nothing on the later
			// release.
			Assert.Equal("1:7 1:9 2:7 3:9", got.call());
		}

		[Fact]
		public void IrregularButtonSetsItsHitThresholdAndCountsClicks()
		{
			EngineHost.Reset();
			var go = UI("btn", null);
			go.AddComponent<Image>();
			var text = UI("Text", go.transform).AddComponent<Text>();
			var btn = go.AddComponent<IrregularButton>();
			btn.text = text;
			go.AddComponent<Button>().onClick.AddListener(btn.OnButtonClicked);
			Send(go, ExecuteEvents.pointerClickHandler);
			Send(go, ExecuteEvents.pointerClickHandler);
			// The component sets the threshold, and the label shows the click count, 2 after two
			// clicks.
			Assert.Equal(0.1f, go.GetComponent<Image>().alphaHitTestMinimumThreshold);
			Assert.Equal("第2次按下按钮", text.text);
		}

		[Fact]
		public void ScrollViewCenterSnapsAfterADragAndScalesTheCentredCard()
		{
			EngineHost.Reset();
			var parent = UI("parent", null, 1000f, 600f);
			var scroll = UI("scroll", parent.transform, 1000f, 600f);
			var content = UI("content", scroll.transform).transform;
			var grid = content.gameObject.AddComponent<GridLayoutGroup>();
			grid.cellSize = new Vector2(300f, 400f);
			grid.spacing = new Vector2(40f, 0f);
			for (int i = 0; i < 3; i++) UI("card" + i, content);
			scroll.AddComponent<ScrollRect>().content = (RectTransform)content;
			var view = scroll.AddComponent<XSScrollViewCenter>();
			// One frame lets the grid place the cards. The step between cards is 300 plus 40,
			// which spaces the snap points 340 apart.
			Frames(1);

			// Snap points 350, 10, -330. A short drag from the first card lands on the second.
			view.setToIndexPos(1);
			// Indices here start at 1, so index 1 is the first card.
			Assert.Equal(350f, content.localPosition.x);
			// A 100-unit drag toward the second card is enough for the snap to pick it over the
			// first.
			view.OnBeginDrag(null);
			content.localPosition = new Vector3(250f, 0f, 0f);
			view.OnEndDrag(null);
			Frames(60, 1f / 30f);
			Assert.Equal(10f, content.localPosition.x, 1);
			// After two seconds of frames, the centred card has grown to 1.1 and its neighbours
			// have shrunk to 0.941.
			Assert.Equal(1.1f, content.GetChild(1).localScale.x, 3);
			Assert.Equal(0.941f, content.GetChild(0).localScale.x, 3);
			Assert.Equal(0.941f, content.GetChild(2).localScale.x, 3);

			// The last card has no next neighbour: it is still scaled when centred.
			view.setToIndexPos(3);
			Frames(1);
			Assert.Equal(-330f, content.localPosition.x);
			Assert.Equal(1.1f, content.GetChild(2).localScale.x, 3);
			Assert.Equal(0.941f, content.GetChild(1).localScale.x, 3);
		}

		// A 400x250 ScrollRect whose viewport and content are anchored at the top left, with a 100x100 template.
		static UIWrapContent WrapContent(out RectTransform content)
		{
			EngineHost.Reset();
			var scroll = UI("scroll", null, 400f, 250f);
			var viewport = UI("viewport", scroll.transform);
			((RectTransform)viewport.transform).pivot = new Vector2(0f, 1f);
			content = (RectTransform)UI("content", viewport.transform).transform;
			content.anchorMin = content.anchorMax = content.pivot = new Vector2(0f, 1f);
			content.anchoredPosition = Vector2.zero;
			// The template is the content's first child; the slots are added after it.
			UI("template", content);
			var rect = scroll.AddComponent<ScrollRect>();
			rect.viewport = (RectTransform)viewport.transform;
			rect.content = content;
			return content.gameObject.AddComponent<UIWrapContent>();
		}

		[Fact]
		public void WrapContentSizesPoolsAndRecyclesItsSlots()
		{
			var wrap = WrapContent(out var content);
			int inits = 0;
			var shown = new Dictionary<int, int>();
			// inits counts the slots made; shown keeps the last entry index shown in each slot.
			wrap.onItemInit = (go, slot) => inits++;
			wrap.onItemRefresh = (go, slot, real) => shown[slot] = real;
			wrap.itemCount = 25;
			wrap.sectionCount = 2;
			wrap.spacing = new Vector2(20f, 20f);
			wrap.padding = new RectOffset(10, 10, 60, 0);
			Frames(1);

			// 13 columns of 100 with 12 gaps of 20 and 20 of padding; (3 + 2) columns of 2 slots.
			Assert.Equal(1560f, content.sizeDelta.x);
			// Ten slots plus the template. Each slot is made once and first shows the entry with
			// its own index.
			Assert.Equal(11, content.childCount);
			Assert.Equal(10, inits);
			for (int i = 0; i < 10; i++) Assert.Equal(i, shown[i]);
			// Slots are named after the entry they show, so slot 1, at child 2, reads "1".
			Assert.Equal("1", content.GetChild(2).name);

			// Column 2 of entry 5 centred: 10 + 200 + 50 + 40 - 200.
			wrap.SetCenter(5);
			Assert.Equal(-100f, content.localPosition.x);

			// The viewport centre is at 450: column 0 (x 60) is more than 300 behind and jumps 600.
			content.localPosition = new Vector3(-250f, 0f, 0f);
			// A column span is 100 plus 20, and the pool holds five columns, so the jump is 600.
			// Column 0's slots land at x 660 and now show entries 10 and 11.
			Frames(1);
			Assert.Equal(660f, content.GetChild(1).localPosition.x);
			Assert.Equal("10", content.GetChild(1).name);
			Assert.Equal(11, shown[1]);
		}

		[Fact]
		public void WrapContentCentresAFarEntryAndHidesSlotsPastThePool()
		{
			var wrap = WrapContent(out var content);
			wrap.itemCount = 25;
			wrap.sectionCount = 2;
			wrap.spacing = new Vector2(20f, 20f);
			Frames(1);

			// Column 12 is ten columns on: each slot jumps as many spans as it takes, or up to the list's end.
			wrap.SetCenter(24);
			// Entry 24 sits alone in the last column, since 25 entries in sections of 2 leave one
			// over.
			var names = Enumerable.Range(1, 10).Select(i => content.GetChild(i).name).ToList();
			Assert.Contains("24", names);
			Assert.Contains("20", names);
			Assert.Contains("23", names);

			// A wider step leaves a pool of (2 + 2) columns of 2: the two slots past it are hidden.
			wrap.spacing = new Vector2(100f, 20f);
			// The pool shrinks but no slot is destroyed: the count stays 11, and slot 7 is the
			// last one shown.
			Frames(1);
			Assert.Equal(11, content.childCount);
			Assert.Equal(new[] { true, false, false }, new[] { 8, 9, 10 }.Select(i => content.GetChild(i).gameObject.activeSelf));
		}

		[Fact]
		public void WrapContentVerticalRecyclesByRowAndHidesSpareSlots()
		{
			var wrap = WrapContent(out var content);
			// Vertical mode recycles by row. This size and padding give four slots, as the child
			// count of 5 shows.
			wrap.direction = UIWrapContent.Direction.Vertical;
			wrap.itemCount = 10;
			wrap.padding = new RectOffset(0, 0, 60, 0);
			Frames(1);
			Assert.Equal(5, content.childCount);
			Assert.Equal("3", content.GetChild(4).name);

			// The viewport centre is at y -425: row 0 (y -110) is more than 200 above and drops 400.
			content.localPosition = new Vector3(0f, 300f, 0f);
			Frames(1);
			// Row 0's slot now sits 400 lower and shows entry 4, one pool height further on.
			Assert.Equal(-510f, content.GetChild(1).localPosition.y);
			Assert.Equal("4", content.GetChild(1).name);

			// With only two entries, the slots past the count are hidden, not removed.
			wrap.itemCount = 2;
			Frames(1);
			Assert.Equal(new[] { true, true, false, false }, new[] { 1, 2, 3, 4 }.Select(i => content.GetChild(i).gameObject.activeSelf));
		}

		[Fact]
		public void CircleAnimationTurnsEachFrameUntilPaused()
		{
			EngineHost.Reset();
			var go = UI("spinner", null);
			go.transform.eulerAngles = new Vector3(0f, 0f, 350f);
			var anim = go.AddComponent<UGUICircleAnimation>();
			anim.angleAdd = 5;
			Frames(4);
			// The turn is per frame, not per second: four frames of 5 take 350 to 370, which reads
			// as 10.
			Assert.Equal(10f, go.transform.eulerAngles.z, 3);
			anim.Pause();
			// While paused, the two frames add nothing; one more frame after Resume gives 15.
			Frames(2);
			anim.Resume();
			Frames(1);
			Assert.Equal(15f, go.transform.eulerAngles.z, 3);
		}

		[Fact]
		public void NonBreakingSpaceTextReplacesSpaces()
		{
			EngineHost.Reset();
			var go = UI("label", null);
			var text = go.AddComponent<Text>();
			go.AddComponent<NonBreakingSpaceTextComponent>();
			text.text = "a b c";
			// The text is rewritten as soon as it is set, with each space turned into a no-break
			// space.
			Assert.Equal("a\u00A0b\u00A0c", text.text);
		}

		[Fact]
		public void GraphyHelpersSwitchObjectsAndReadMegabytes()
		{
			EngineHost.Reset();
			var images = new List<Image>();
			for (int i = 0; i < 3; i++) images.Add(UI("img" + i, null).AddComponent<Image>());
			// Only index 1 stays active.
			images.SetOneActive(1);
			Assert.Equal(new[] { false, true, false }, images.ConvertAll(x => x.gameObject.activeSelf));
			images.ConvertAll(x => x.gameObject).SetAllActive(true);
			Assert.True(images.TrueForAll(x => x.gameObject.activeSelf));

			var ram = new GameObject("ram").AddComponent<G_RamMonitor>();
			Frames(1);
			float mb = Profiler.GetTotalAllocatedMemoryLong() / 1048576f;
			// The monitor reports megabytes of 1048576 bytes. The 2 MB margin allows for
			// allocation between its read and this one.
			Assert.InRange(ram.AllocatedRam, mb - 2f, mb + 2f);
		}

		[Fact]
		public void TweenerPlaysOnceWithDelayThenStopsAndCallsOnFinished()
		{
			EngineHost.Reset();
			var go = new GameObject("t");
			var tw = TweenPosition.Begin(go, 1f, new Vector3(100f, 0f, 0f));
			tw.delay = 0.5f;
			var done = new List<UITweener>();
			tw.onFinished = t => done.Add(t);
			Frames(2);
			// During the 0.5 s delay, the tween holds its start value.
			Assert.Equal(0f, go.transform.localPosition.x);
			Frames(2);
			// One second in, which is half a second past the delay, the tween is halfway.
			Assert.Equal(50f, go.transform.localPosition.x, 3);
			Frames(4);
			// At 2 s it has passed its end: it holds 100, turns itself off and calls onFinished
			// exactly once.
			Assert.Equal(100f, go.transform.localPosition.x, 3);
			Assert.False(tw.enabled);
			Assert.Equal(new[] { (UITweener)tw }, done);
		}

		[Fact]
		public void TweenerEasesLoopsPingPongsAndPlaysBack()
		{
			EngineHost.Reset();
			var loop = TweenFill.Begin(UI("a", null).AddComponent<Image>().gameObject, 1f, 0f);
			loop.from = 0f;
			loop.to = 1f;
			loop.style = UITweener.Style.Loop;
			var ping = TweenFOV.Begin(new GameObject("b").AddComponent<Camera>().gameObject, 1f, 100f);
			ping.style = UITweener.Style.PingPong;
			var ease = TweenVolume.Begin(new GameObject("c").AddComponent<AudioSource>().gameObject, 1f, 0f);
			ease.method = UITweener.Method.EaseIn;
			Frames(2);
			// After 0.5 s, a linear tween from 1 to 0 would be at 0.5; ease-in stays nearer the
			// start.
			Assert.Equal(0.75f, ease.value, 3);
			Frames(3);
			// Loop wraps at 1 s, so 1.25 s gives 0.25.
			Assert.Equal(0.25f, loop.value, 3);
			// Ping-pong turns back at 1 s. Going from 60 to 100, 1.25 s sits three quarters of the
			// way along, at 90.
			Assert.Equal(90f, ping.value, 3);
			ping.Play(false);
			Frames(1);
			// Played backward, one frame of 0.25 takes it 10 lower.
			Assert.Equal(80f, ping.value, 3);
			ping.Toggle();
			ping.ResetToBeginning();
			// Resetting puts the value back at its start, 60.
			Assert.Equal(60f, ping.value, 3);
		}

		[Fact]
		public void EachTweenMovesItsTargetOverTheDuration()
		{
			EngineHost.Reset();
			var ui = UI("ui", null, 100f, 50f);
			var image = ui.AddComponent<Image>();
			var cam = new GameObject("cam").AddComponent<Camera>();
			cam.orthographicSize = 5f;
			var from = new GameObject("from").transform;
			var to = new GameObject("to").transform;
			to.position = new Vector3(0f, 10f, 0f);
			to.localScale = new Vector3(3f, 3f, 3f);
			var mover = new GameObject("mover");
			var mat = new GameObject("mat").AddComponent<MeshRenderer>();
			mat.sharedMaterial = new Material((Shader)null);
			mat.material.SetFloat("_DissolveRatio", 1f);
			TweenWidth.Begin((RectTransform)ui.transform, 1f, 300);
			TweenHeight.Begin((RectTransform)ui.transform, 1f, 150);
			var label = UI("label", null).AddComponent<Text>();
			TweenAlpha.Begin(label.gameObject, 1f, 0f);
			TweenColor.Begin(ui, 1f, new Color(1f, 0f, 1f, 0f));
			TweenFill.Begin(ui, 1f, 0f);
			TweenFOV.Begin(cam.gameObject, 1f, 100f);
			TweenOrthoSize.Begin(cam.gameObject, 1f, 15f);
			TweenTransform.Begin(mover, 1f, from, to);
			TweenMaterialDissolveRatio.Begin(mat.gameObject, 1f, 0f);
			var rot = new GameObject("rot");
			TweenRotation.Begin(rot, 1f, Quaternion.Euler(0f, 0f, 90f));
			TweenScale.Begin(rot, 1f, new Vector3(2f, 2f, 2f));
			// Two frames are half the duration, so each target is halfway from its start to its
			// end. For example, width 100 to 300 gives 200, size 5 to 15 gives 10, and a 0 to 90
			// turn gives 45.
			Frames(2);
			Assert.Equal(new Vector2(200f, 100f), ((RectTransform)ui.transform).sizeDelta);
			Assert.Equal(new Color(1f, 0.5f, 1f, 0.5f), image.color);
			Assert.Equal(new Color(1f, 1f, 1f, 0.5f), label.color);
			Assert.Equal(0.5f, image.fillAmount);
			Assert.Equal(80f, cam.fieldOfView, 3);
			Assert.Equal(10f, cam.orthographicSize, 3);
			Assert.Equal(5f, mover.transform.position.y, 3);
			Assert.Equal(2f, mover.transform.localScale.x, 3);
			Assert.Equal(0.5f, mat.material.GetFloat("_DissolveRatio"), 3);
			Assert.Equal(45f, rot.transform.localEulerAngles.z, 3);
			Assert.Equal(1.5f, rot.transform.localScale.x, 3);

			// Four frames reach the end values.
			Frames(2);
			Assert.Equal(new Color(1f, 0f, 1f, 0f), image.color);
			Assert.Equal(90f, rot.transform.localEulerAngles.z, 3);
			Assert.Equal(0f, mat.material.GetFloat("_DissolveRatio"), 3);

			// No duration: the end value at once.
			var tv = TweenVolume.Begin(new GameObject("v").AddComponent<AudioSource>().gameObject, 0f, 0.2f);
			Assert.Equal(0.2f, tv.audioSource.volume);
			// It also turns itself off at once.
			Assert.False(tv.enabled);
		}

		[Fact]
		public void PlayTweenEnablesPlaysAndDisablesAfterReverse()
		{
			EngineHost.Reset();
			var target = new GameObject("target");
			var tw = target.AddComponent<TweenScale>();
			tw.from = Vector3.one;
			tw.to = new Vector3(2f, 2f, 2f);
			tw.enabled = false;
			target.SetActive(false);
			var play = new GameObject("play").AddComponent<UIPlayTween>();
			play.tweenTarget = target;
			play.ifDisabledOnPlay = EnableCondition.EnableThenPlay;
			play.disableWhenFinished = DisableCondition.DisableAfterReverse;
			// EnableThenPlay turns the inactive target on and plays forward, reaching scale 2 in
			// one second.
			play.Play();
			Frames(4);
			Assert.True(target.activeSelf);
			Assert.Equal(2f, target.transform.localScale.x, 3);
			play.playDirection = Direction.Reverse;
			// After the reverse play brings the scale back to 1, DisableAfterReverse turns the
			// target off.
			play.Play();
			Frames(4);
			Assert.Equal(1f, target.transform.localScale.x, 3);
			Assert.False(target.activeSelf);
		}

		[Fact]
		public void CenterOnChildSpringsAChildToTheMiddle()
		{
			EngineHost.Reset();
			var view = UI("view", null, 400f, 200f);
			var content = UI("content", view.transform).transform;
			// Items sit 150 apart, so centring item n moves the content to -150 n.
			for (int i = 0; i < 4; i++) UI("item" + i, content).transform.localPosition = new Vector3(150f * i, 0f, 0f);
			var rect = view.AddComponent<ScrollRect>();
			rect.content = (RectTransform)content;
			rect.vertical = false;
			rect.movementType = ScrollRect.MovementType.Unrestricted;
			var center = content.gameObject.AddComponent<UICenterOnChild>();
			var centred = new List<GameObject>();
			int finished = 0;
			center.onCenter = go => centred.Add(go);
			center.onFinished = () => finished++;

			center.CenterOn(2);
			Frames(60, 1f / 30f);
			Assert.Equal(-300f, content.localPosition.x);
			// onFinished fires once, when the spring settles on item 2.
			Assert.Equal(1, finished);
			Assert.Same(content.GetChild(2).gameObject, center.centeredObject);

			// Released nearer item 3: the end of the drag centres it.
			center.OnBeginDrag(null);
			// -420 is 30 from item 3's -450 and 120 from item 2's -300.
			content.localPosition = new Vector3(-420f, 0f, 0f);
			center.OnEndDrag(null);
			Frames(60, 1f / 30f);
			Assert.Equal(-450f, content.localPosition.x);

			content.GetChild(1).gameObject.AddComponent<UICenterOnClick>();
			// Clicking a child that has UICenterOnClick centres that child.
			Send(content.GetChild(1).gameObject, ExecuteEvents.pointerClickHandler);
			Frames(60, 1f / 30f);
			Assert.Equal(-150f, content.localPosition.x);
			// onCenter received each centred child in order.
			Assert.Equal(new[] { "item2", "item3", "item1" }, centred.ConvertAll(g => g.name));
		}
	}
}
