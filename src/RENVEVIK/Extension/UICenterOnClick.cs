using UnityEngine;
using UnityEngine.EventSystems;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Sits on a child of a UICenterOnChild and centres that child when clicked.
	/// </summary>
	public class UICenterOnClick : MonoBehaviour, IPointerClickHandler
	{
		public void OnPointerClick(PointerEventData eventData)
		{
			UICenterOnChild center = GetComponentInParent<UICenterOnChild>();
			if (center != null)
			{
				center.CenterOn(transform);
			}
		}
	}
}
