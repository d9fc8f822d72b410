// Stand-in of the Unity engine for this project: the UI graphics (Graphic, Text, Image) as data with their dirty-vertices callbacks, and Canvas, Font and TextAnchor.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		Color col = Color.white;
		UnityAction onDirtyVertices;

		public virtual Color color { get { return col; } set { if (!col.Equals(value)) { col = value; SetVerticesDirty(); } } }

		// The callbacks run at once while the graphic is active and enabled, where the engine marks it for rebuild.
		public virtual void SetVerticesDirty() { if (IsActive()) onDirtyVertices?.Invoke(); }
		public void RegisterDirtyVerticesCallback(UnityAction action) { onDirtyVertices += action; }
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		string txt = "";

		public virtual string text
		{
			get { return txt; }
			set
			{
				if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(txt) || txt == value) return;
				txt = value ?? "";
				SetVerticesDirty();
			}
		}
	}

	public class Image : MaskableGraphic
	{
		float fill = 1f;

		public float fillAmount { get { return fill; } set { value = Mathf.Clamp01(value); if (fill != value) { fill = value; SetVerticesDirty(); } } }
		public float alphaHitTestMinimumThreshold { get; set; }
	}
}

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }

	public sealed class Font : Object { }

	public sealed class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }
	}
}
