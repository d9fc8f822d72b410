/*
 * Tests for the curve, spline, pool and transform helpers. Each test builds its object directly,
 * feeds it times or positions and checks what it answers or writes through its callback. Curve
 * values are caught through the wrapper callback, either as the last array or as tagged strings
 * whose order shows which wrapper ran when. Tests that touch cameras or transforms first call
 * EngineHost.Reset.
 */
using System;
using System.Collections.Generic;
using RENVEVIK;
using UnityEngine;
using Xunit;

public class CurveTests
{
	// A one-channel wrapper from (0, a) to (1, b) whose values are written to log, tagged with id.
	static CurveWrapper Wrapper(int id, float a, float b, List<string> log)
	{
		var w = new CurveWrapper(1, v => log.Add(id + ":" + v[0]));
		w.addLinearKeyFrame(0, new[] { a });
		w.addLinearKeyFrame(1, new[] { b });
		return w;
	}

	[Fact]
	public void CurveDataEvaluatesEachCurveAtTheTime()
	{
		// The results fit each array as two keys of time, value, in tangent and out tangent: this
		// one is a slope-1 line from 0 to 1, and the next rises from 2 to 4 with flat tangents.
		var linear = CurveData.CreateAnimationCurve(new float[] { 0, 0, 1, 1, 1, 1, 1, 1 });
		var eased = CurveData.CreateAnimationCurve(new float[] { 0, 2, 0, 0, 1, 4, 0, 0 });
		Assert.Equal(new[] { 0.5f, 3f }, CurveData.Evaluate(new[] { linear, eased }, 0.5f));
		// Flat tangents ease in: a quarter of the way in time gives 0.15625 of the rise.
		Assert.Equal(2.3125f, CurveData.Evaluate(new[] { eased }, 0.25f)[0], 4);
	}

	[Fact]
	public void CurveWrapperLinearKeysGiveValuesOnTheLine()
	{
		float[] got = null;
		var w = new CurveWrapper(2, v => got = v);
		w.addLinearKeyFrame(0, new float[] { 0, 10 });
		w.addLinearKeyFrame(1, new float[] { 1, 20 });
		// Channel 1 at 0.5 is 10 + 0.5 × 10 = 15.
		w.SetValue(0.5f);
		Assert.Equal(new[] { 0.5f, 15f }, got);
		w.SetValue(0.25f);
		Assert.Equal(new[] { 0.25f, 12.5f }, got);
	}

	[Fact]
	public void CurveWrapperRepeatLoopsTheCurve()
	{
		float[] got = null;
		var w = new CurveWrapper(1, v => got = v);
		w.addLinearKeyFrame(0, new float[] { 0 });
		w.addLinearKeyFrame(1, new float[] { 10 });
		// Two repeats double the one-second length, so 1.5 folds back to 0.5 of a pass, giving 5.
		w.SetRepeat(2);
		Assert.Equal(2f, w.dDuration);
		w.SetValue(1.5f);
		Assert.Equal(5f, got[0], 4);
	}

	[Fact]
	public void CurveWrapperDeltaKeysFollowTheLastKey()
	{
		float[] got = null;
		var w = new CurveWrapper(1, v => got = v);
		// Times here are gaps after the previous key while values stay absolute, so the keys fall
		// at 1, 2 and 4.
		w.addKeyFrame_d(1, new float[] { 0 });
		w.addKeyFrame_d(1, new float[] { 1 });
		w.addLinearKeyFrame_d(2, new float[] { 3 });
		Assert.Equal(4f, w.dOneDuration);
		// 1.25 is a quarter into the eased span from (1, 0) to (2, 1), giving 0.15625 as above; 3
		// is halfway along the line to (4, 3), giving 2.
		w.SetValue(1.25f);
		Assert.Equal(0.15625f, got[0], 4);
		w.SetValue(3f);
		Assert.Equal(2f, got[0], 4);
	}

	[Fact]
	public void SequenceCurvePlaysTheWrappersInTurnForEachRepeat()
	{
		var log = new List<string>();
		int done = 0;
		// Two one-second wrappers repeated twice make four legs. Each update of 1 finishes one
		// leg, so only end values are logged and the callback waits for the fourth.
		var seq = new SequenceCurve(new[] { Wrapper(0, 0, 1, log), Wrapper(1, 0, 1, log) }, () => done++, 2);
		for (int i = 0; i < 3; i++)
			seq.OnSequenceUpdate(1);
		Assert.Equal(0, done);
		seq.OnSequenceUpdate(1);
		Assert.Equal(new[] { "0:1", "1:1", "0:1", "1:1" }, log);
		Assert.Equal(1, done);
	}

	[Fact]
	public void SpawnCurveDrivesAllWrappersUntilTheLongestEnds()
	{
		var log = new List<string>();
		int done = 0;
		var longer = new CurveWrapper(1, v => log.Add("1:" + v[0]));
		longer.addLinearKeyFrame(0, new float[] { 0 });
		longer.addLinearKeyFrame(2, new float[] { 4 });
		var spawn = new SpawnCurve(new[] { Wrapper(0, 0, 1, log), longer }, () => done++);
		// At 1.5 the one-second wrapper is held at its end, 1, while the two-second one reads 3;
		// at 2.5 the longer one ends at 4 and the callback runs.
		spawn.OnSpawnUpdate(1.5f);
		Assert.Equal(0, done);
		spawn.OnSpawnUpdate(1f);
		Assert.Equal(new[] { "0:1", "1:3", "0:1", "1:4" }, log);
		Assert.Equal(1, done);
	}

	// Points at distances 0, 3 and 5 along x, with alphas 1, 1 and 0.
	static CRSpline Spline()
	{
		var s = new CRSpline();
		s.Resize(3);
		float[] xs = { 0, 3, 5 }, alphas = { 1, 1, 0 };
		for (int i = 0; i < 3; i++)
		{
			s[i].position = new Vector3(xs[i], 0, 0);
			s[i].normal = Vector3.up;
			s[i].alpha = alphas[i];
		}
		s.Refresh();
		return s;
	}

	[Fact]
	public void CRSplineInterpolatesAlongTheChordLength()
	{
		Vector3 pos, normal;
		float alpha;
		var s = Spline();
		// t = 0.8 is distance 4: halfway along the span from x = 3 to x = 5.
		s.Interpolate(0.8f, out pos, out normal, out alpha);
		// 4.1875 matches a uniform Catmull-Rom segment from 3 to 5 at local 0.5, with 0 before it
		// and 5 repeated after it; alpha runs straight from 1 to 0.
		Assert.Equal(4.1875f, pos.x, 4);
		Assert.Equal(Vector3.up, normal);
		Assert.Equal(0.5f, alpha, 4);
		s.Interpolate(0f, out pos, out normal, out alpha);
		Assert.Equal(Vector3.zero, pos);
		s.Interpolate(1f, out pos, out normal, out alpha);
		Assert.Equal(new Vector3(5, 0, 0), pos);
		Assert.Equal(0f, alpha, 4);
	}

	[Fact]
	public void CRSplineShrunkKeepsOnlyItsPoints()
	{
		var s = Spline();
		// Shrunk to two points, the curve ends at x = 3, and t = 0.5 is distance 1.5 of its single
		// 3-long chord.
		s.Resize(2);
		s.Refresh();
		Assert.Null(s[2]);
		Assert.Equal(new Vector3(3, 0, 0), s.InterpolatePosition(1f));
		Assert.Equal(1.5f, s.InterpolatePosition(0.5f).x, 4);
	}

	[Fact]
	public void CRSplineBuiltByAddPointCountsItsPoints()
	{
		var s = new CRSpline();
		s.AddPoint(new Vector3(0, 0, 0), Vector3.up);
		s.AddPoint(new Vector3(3, 0, 0), Vector3.up);
		s.Refresh();
		Assert.Equal(2, s.Count);
		Assert.Equal(1.5f, s.InterpolatePosition(0.5f).x, 4);

		// After a shrink the added point takes the first slot past the logical size.
		s = Spline();
		s.Resize(1);
		var p = s.AddPoint(new Vector3(-2, 0, 0), Vector3.up);
		s.Refresh();
		Assert.Same(p, s[1]);
		Assert.Null(s[2]);
		Assert.Equal(new Vector3(-2, 0, 0), s.InterpolatePosition(1f));
	}

	[Fact]
	public void ObjectPoolRentsLastReturnedAndExpandsWhenEmpty()
	{
		int made = 0;
		// The counts fit one object made up front and two more when the pool runs dry: the first
		// rent empties it, and the second makes two and hands out one, leaving 1.
		var pool = new ObjectPool<object>(1, 2, () => { made++; return new object(); });
		object a, b, c;
		Assert.True(pool.Rent(out a));
		Assert.True(pool.Rent(out b));
		Assert.Equal(3, made);
		Assert.Equal(1, pool.Count);
		pool.Return(a);
		pool.Rent(out c);
		Assert.Same(a, c);
		// Assert.Throws matches the exact type, so this must be a plain Exception.
		Assert.Throws<Exception>(() => pool.Return(null));
	}

	[Fact]
	public void TransfomUtilitySetsAndGetsWorldPosition()
	{
		EngineHost.Reset();
		var parent = new GameObject("parent");
		parent.transform.position = new Vector3(10, 0, 0);
		var child = new GameObject("child");
		child.transform.SetParent(parent.transform, false);
		// The utility writes a world position: world (1, 2, 3) under a parent at x = 10 is local
		// (-9, 2, 3), and reading back gives the world values.
		TransfomUtility.SetTransformPosition(child.transform, 1, 2, 3);
		Assert.Equal(new Vector3(-9, 2, 3), child.transform.localPosition);
		float x, y, z;
		TransfomUtility.GetTransformPosition(child.transform, out x, out y, out z);
		Assert.Equal(new[] { 1f, 2f, 3f }, new[] { x, y, z });
	}

	[Fact]
	public void TransfomUtilityPlacesTheWidgetOverTheObject()
	{
		EngineHost.Reset();
		var main = new GameObject("main").AddComponent<Camera>();
		main.gameObject.tag = "MainCamera";
		main.transform.position = new Vector3(0, 0, -10);
		main.fieldOfView = 90;
		var ui = new GameObject("ui").AddComponent<Camera>();
		ui.orthographic = true;
		ui.orthographicSize = 540;
		ui.transform.position = new Vector3(0, 0, -10);
		var canvas = new GameObject("canvas").AddComponent<RectTransform>();
		var widget = new GameObject("widget").AddComponent<RectTransform>();
		widget.SetParent(canvas, false);
		var source = new GameObject("source");
		source.transform.position = new Vector3(1, -1, 0);
		// Lifted to (1, 2, 0), 10 in front of a 90° camera on a 1920x1080 screen: 54 and 108 pixels
		// off the centre, which the pixel-sized ortho camera maps to canvas units.
		TransfomUtility.GameObjectPosMapToUIWidgetPos(source, 3, canvas.gameObject, ui, widget.gameObject);
		// For y, 2 over the half-height of 10 is 0.2 of 540 pixels; for x, 1 over the half-width
		// 10 × 1920/1080 is 0.05625 of 960. The 540 ortho size makes one canvas unit one pixel.
		Assert.Equal(54f, widget.anchoredPosition.x, 3);
		Assert.Equal(108f, widget.anchoredPosition.y, 3);
	}

	[Fact]
	public void CameraHelperIntersectsFrustumPlanesAtTheCorners()
	{
		EngineHost.Reset();
		var cam = new GameObject("cam").AddComponent<Camera>();
		cam.fieldOfView = 90;
		cam.aspect = 1;
		cam.nearClipPlane = 1;
		cam.farClipPlane = 10;
		var p = GeometryUtility.CalculateFrustumPlanes(cam);
		// With Unity's plane order of left, right, bottom, top, near and far, near-left-bottom
		// meets at (-1, -1, 1), since a 90° field at distance 1 reaches 1 each way, and
		// far-right-top meets at (10, 10, 10).
		Assert.True((CameraHelper.Plane3Intersect(p[4], p[0], p[2]) - new Vector3(-1, -1, 1)).magnitude < 1e-4f);
		Assert.True((CameraHelper.Plane3Intersect(p[5], p[1], p[3]) - new Vector3(10, 10, 10)).magnitude < 1e-3f);
	}

	[Fact]
	public void MathUtilityScaleBiasMapsClipSpaceToUV()
	{
		EngineHost.Reset();
		// Each axis is halved and shifted by 0.5, taking -1..1 to 0..1.
		var p = MathUtility.MatrixScaleBias.MultiplyPoint(new Vector3(-1, 1, -1));
		Assert.Equal(new Vector3(0, 1, 0), p);
		Assert.Equal(new Vector3(0.5f, 0.75f, 1), MathUtility.MatrixScaleBias.MultiplyPoint(new Vector3(0, 0.5f, 1)));
	}
}
