// Stand-in of the Unity engine for this project: RectTransform with its rect worked out from the parent's rect and anchors, RectTransformUtility and RectOffset.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		Vector2 aMin = new Vector2(0.5f, 0.5f), aMax = new Vector2(0.5f, 0.5f), piv = new Vector2(0.5f, 0.5f), size = new Vector2(100f, 100f);

		// The stored values are the anchored ones, as in the engine: a change of anchors, pivot or size keeps
		// the anchoredPosition of this rect and of the rects under it, and moves their localPosition.
		public Vector2 anchorMin { get { return aMin; } set { Keep(() => aMin = value); } }
		public Vector2 anchorMax { get { return aMax; } set { Keep(() => aMax = value); } }
		public Vector2 pivot { get { return piv; } set { Keep(() => piv = value); } }
		public Vector2 sizeDelta { get { return size; } set { Keep(() => size = value); } }

		void Keep(Action change)
		{
			var kept = new List<KeyValuePair<RectTransform, Vector2>>();
			Collect(this, kept);
			change();
			foreach (var k in kept) k.Key.anchoredPosition = k.Value;
		}
		static void Collect(Transform t, List<KeyValuePair<RectTransform, Vector2>> into)
		{
			if (t is RectTransform r) into.Add(new KeyValuePair<RectTransform, Vector2>(r, r.anchoredPosition));
			foreach (var c in t.children) Collect(c, into);
		}

		Rect parentRect { get { var p = parent as RectTransform; return p != null ? p.rect : new Rect(); } }

		public Rect rect
		{
			get
			{
				var s = Vector2.Scale(parentRect.size, aMax - aMin) + size;
				return new Rect(-piv.x * s.x, -piv.y * s.y, s.x, s.y);
			}
		}

		// The pivot's place relative to the reference point that the anchors give in the parent's rect.
		public Vector2 anchoredPosition
		{
			get { return (Vector2)localPosition - anchorReference; }
			set { var r = anchorReference; localPosition = new Vector3(r.x + value.x, r.y + value.y, localPosition.z); }
		}
		Vector2 anchorReference
		{
			get { var p = parentRect; return p.position + Vector2.Scale(p.size, aMin + Vector2.Scale(aMax - aMin, piv)); }
		}

		// Bottom left, top left, top right, bottom right.
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			var r = rect;
			fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0f));
			fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0f));
			fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0f));
			fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0f));
		}
	}

	public static class RectTransformUtility
	{
		// Casts the screen point from the camera (or straight into the screen without one) onto the rect's plane.
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			var ray = cam != null ? cam.ScreenPointToRay(screenPoint) : new Ray(new Vector3(screenPoint.x, screenPoint.y, -100f), Vector3.forward);
			float enter;
			if (!new Plane(rect.rotation * Vector3.back, rect.position).Raycast(ray, out enter)) return false;
			localPoint = rect.InverseTransformPoint(ray.GetPoint(enter));
			return true;
		}
	}

	public class RectOffset
	{
		public int left, right, top, bottom;

		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }

		public int horizontal { get { return left + right; } }
		public int vertical { get { return top + bottom; } }
	}
}
