using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Sits on a ScrollRect's content and springs the content along the scrolled axes until a
	/// child sits at the centre of the content's parent (the viewport). The drag handlers are
	/// meant for an EventTrigger: a drag stops the spring, its end centres the nearest child.
	/// </summary>
	public class UICenterOnChild : MonoBehaviour
	{
		public delegate void OnCenterCallback(GameObject centeredObject);

		public float springStrength = 8f;
		public SpringPosition.OnFinished onFinished;
		public OnCenterCallback onCenter;

		GameObject mCenteredObject;

		public GameObject centeredObject { get { return mCenteredObject; } }

		/// <summary>
		/// Centres the active child that needs the shortest move.
		/// </summary>
		public void Recenter()
		{
			Transform nearest = null;
			float min = float.MaxValue;
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				float dist = (ContentPosFor(child) - transform.localPosition).sqrMagnitude;
				if (child.gameObject.activeSelf && dist < min)
				{
					min = dist;
					nearest = child;
				}
			}
			if (nearest != null)
			{
				CenterOn(nearest);
			}
		}

		public void CenterOn(int index)
		{
			CenterOn(transform.GetChild(index));
		}

		public void CenterOn(Transform target)
		{
			GetComponentInParent<ScrollRect>().StopMovement();
			mCenteredObject = target.gameObject;
			SpringPosition.Begin(gameObject, ContentPosFor(target), springStrength).onFinished = onFinished;
			if (onCenter != null)
			{
				onCenter(mCenteredObject);
			}
		}

		public void OnBeginDrag(BaseEventData eventData)
		{
			SpringPosition sp = GetComponent<SpringPosition>();
			if (sp != null)
			{
				sp.enabled = false;
			}
		}

		public void OnEndDrag(BaseEventData eventData)
		{
			Recenter();
		}

		/// <summary>
		/// The content position that puts child at the viewport's centre. An axis the ScrollRect
		/// does not scroll keeps its place.
		/// </summary>
		Vector3 ContentPosFor(Transform child)
		{
			ScrollRect scrollRect = GetComponentInParent<ScrollRect>();
			Vector3 pos = (Vector3)(transform.parent as RectTransform).rect.center - child.localPosition;
			Vector3 cur = transform.localPosition;
			return new Vector3(scrollRect.horizontal ? pos.x : cur.x, scrollRect.vertical ? pos.y : cur.y, cur.z);
		}
	}
}
