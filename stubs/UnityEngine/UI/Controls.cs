// Stand-in of the Unity engine for this project: the UI controls (Selectable, Button, InputField, ScrollRect) and GridLayoutGroup as data, with their events.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
		public virtual bool IsInteractable() { return interactable; }
	}

	public class Button : Selectable, IPointerClickHandler
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable()) return;
			onClick.Invoke();
		}
	}

	public class InputField : Selectable
	{
		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		string txt = "";
		public OnValidateInput onValidateInput { get; set; }

		// A set text goes through onValidateInput a character at a time too.
		public string text { get { return txt; } set { txt = ""; foreach (char c in value ?? "") Append(c); } }

		// A character that onValidateInput turns into '\0' is dropped.
		void Append(char c)
		{
			if (onValidateInput != null) c = onValidateInput(txt, txt.Length, c);
			if (c != 0) txt += c;
		}
	}

	// Moves its content by drag and inertia, keeps it within the view by its movement type in LateUpdate,
	// and invokes onValueChanged there when the content or the view moved.
	[RequireComponent(typeof(RectTransform))]
	public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
		[Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

		const float elasticity = 0.1f, decelerationRate = 0.135f;

		public RectTransform content { get; set; }
		public RectTransform viewport { get; set; }
		public bool horizontal { get; set; } = true;
		public bool vertical { get; set; } = true;
		public MovementType movementType { get; set; } = MovementType.Elastic;
		public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

		Rect view, bounds, prevView, prevBounds;
		Vector2 velocity, prevPosition, pointerStart, contentStart;
		bool dragging, laidOut;

		RectTransform viewRect { get { return viewport != null ? viewport : (RectTransform)transform; } }

		public void StopMovement() { velocity = Vector2.zero; }

		// Per axis, how far the view has scrolled through the content: 0 at its start (left, bottom), 1 at its end.
		public Vector2 normalizedPosition
		{
			get
			{
				UpdateBounds();
				var p = Vector2.zero;
				for (int axis = 0; axis < 2; axis++)
				{
					float hidden = bounds.size[axis] - view.size[axis];
					if (hidden <= 0f || Mathf.Approximately(hidden, 0f)) p[axis] = view.min[axis] > bounds.min[axis] ? 1f : 0f;
					else p[axis] = (view.min[axis] - bounds.min[axis]) / hidden;
				}
				return p;
			}
		}

		// The view's rect and the content's, both in the view's space; a content smaller than the view counts
		// as the view's size, grown about its pivot.
		void UpdateBounds()
		{
			view = viewRect.rect;
			if (content == null) { bounds = new Rect(); return; }
			var corners = new Vector3[4];
			content.GetWorldCorners(corners);
			Vector2 min = new Vector2(float.MaxValue, float.MaxValue), max = new Vector2(float.MinValue, float.MinValue);
			foreach (var c in corners)
			{
				Vector2 p = viewRect.InverseTransformPoint(c);
				min = Vector2.Min(min, p);
				max = Vector2.Max(max, p);
			}
			bounds = Rect.MinMaxRect(min.x, min.y, max.x, max.y);
			for (int axis = 0; axis < 2; axis++)
			{
				float excess = view.size[axis] - bounds.size[axis];
				if (excess <= 0f) continue;
				var pos = bounds.position; pos[axis] -= excess * content.pivot[axis]; bounds.position = pos;
				var size = bounds.size; size[axis] = view.size[axis]; bounds.size = size;
			}
		}

		// How far the content moved by delta is off the view, along the axes that scroll.
		Vector2 CalculateOffset(Vector2 delta)
		{
			var offset = Vector2.zero;
			if (movementType == MovementType.Unrestricted) return offset;
			Vector2 min = bounds.min + delta, max = bounds.max + delta;
			if (horizontal)
			{
				if (min.x > view.xMin) offset.x = view.xMin - min.x;
				else if (max.x < view.xMax) offset.x = view.xMax - max.x;
			}
			if (vertical)
			{
				if (max.y < view.yMax) offset.y = view.yMax - max.y;
				else if (min.y > view.yMin) offset.y = view.yMin - min.y;
			}
			return offset;
		}

		void SetContentAnchoredPosition(Vector2 position)
		{
			if (!horizontal) position.x = content.anchoredPosition.x;
			if (!vertical) position.y = content.anchoredPosition.y;
			if (position == content.anchoredPosition) return;
			content.anchoredPosition = position;
			UpdateBounds();
		}

		void UpdatePrevData()
		{
			prevPosition = content.anchoredPosition;
			prevView = view;
			prevBounds = bounds;
		}

		protected override void OnEnable() { base.OnEnable(); laidOut = false; }
		protected override void OnDisable() { dragging = false; velocity = Vector2.zero; base.OnDisable(); }

		protected virtual void LateUpdate()
		{
			if (content == null) return;
			UpdateBounds();
			// The first pass after enabling only takes the layout in, as the engine's layout rebuild does.
			if (!laidOut) { laidOut = true; UpdatePrevData(); }
			float dt = Time.deltaTime;
			var offset = CalculateOffset(Vector2.zero);
			if (!dragging && (offset != Vector2.zero || velocity != Vector2.zero))
			{
				var position = content.anchoredPosition;
				for (int axis = 0; axis < 2; axis++)
				{
					if (movementType == MovementType.Elastic && offset[axis] != 0f)
					{
						float speed = velocity[axis];
						position[axis] = SmoothDamp(position[axis], position[axis] + offset[axis], ref speed, elasticity, dt);
						velocity[axis] = Mathf.Abs(speed) < 1f ? 0f : speed;
					}
					else
					{
						velocity[axis] *= Mathf.Pow(decelerationRate, dt);
						if (Mathf.Abs(velocity[axis]) < 1f) velocity[axis] = 0f;
						position[axis] += velocity[axis] * dt;
					}
				}
				if (movementType == MovementType.Clamped) position += CalculateOffset(position - content.anchoredPosition);
				SetContentAnchoredPosition(position);
			}
			if (dragging && dt > 0f)
				velocity = Vector2.Lerp(velocity, (content.anchoredPosition - prevPosition) / dt, dt * 10f);
			if (!Same(view, prevView) || !Same(bounds, prevBounds) || content.anchoredPosition != prevPosition)
			{
				onValueChanged.Invoke(normalizedPosition);
				UpdatePrevData();
			}
		}

		// Compared as the engine compares bounds, within a small epsilon.
		static bool Same(Rect a, Rect b) { return a.min == b.min && a.max == b.max; }

		// A critically damped spring towards target that reaches it in about smoothTime.
		static float SmoothDamp(float current, float target, ref float speed, float smoothTime, float dt)
		{
			float omega = 2f / smoothTime, x = omega * dt;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (speed + omega * change) * dt;
			speed = (speed - omega * temp) * exp;
			return target + (change + temp) * exp;
		}

		// Past the edge an elastic content follows the pointer less the further it is pulled.
		static float RubberDelta(float overStretching, float viewSize)
		{
			return (1f - 1f / (Mathf.Abs(overStretching) * 0.55f / viewSize + 1f)) * viewSize * Mathf.Sign(overStretching);
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
			UpdateBounds();
			RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out pointerStart);
			contentStart = content.anchoredPosition;
			velocity = Vector2.zero;
			dragging = true;
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
			Vector2 cursor;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out cursor)) return;
			UpdateBounds();
			var position = contentStart + cursor - pointerStart;
			var offset = CalculateOffset(position - content.anchoredPosition);
			position += offset;
			if (movementType == MovementType.Elastic)
			{
				if (offset.x != 0f) position.x -= RubberDelta(offset.x, view.width);
				if (offset.y != 0f) position.y -= RubberDelta(offset.y, view.height);
			}
			SetContentAnchoredPosition(position);
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			if (eventData.button == PointerEventData.InputButton.Left) dragging = false;
		}
	}

	[RequireComponent(typeof(RectTransform))]
	public abstract class LayoutGroup : UIBehaviour { }

	public class GridLayoutGroup : LayoutGroup
	{
		public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
		public Vector2 spacing { get; set; }
	}
}
