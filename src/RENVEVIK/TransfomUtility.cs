/*
 * Lua helpers for world-space positions and for placing a UI widget over a world object. Positions
 * are passed as separate floats. A null transform is left unchanged on set and reads as zeros on
 * get.
 */
using UnityEngine;
using SLua;


namespace RENVEVIK
{
	[CustomLuaClass]
	public static class TransfomUtility
	{
		public static void SetTransformPosition(Transform transform, float x, float y, float z)
		{
			if (transform != null)
			{
				Vector3 pos = transform.position;
				pos.x = x;
				pos.y = y;
				pos.z = z;

				transform.position = pos;
			}

		}

		public static void GetTransformPosition(Transform transform, out float x, out float y, out float z)
		{
			// Outputs are zeroed first because out parameters must be assigned on every path,
			// including a null transform.
			x = 0;
			y = 0;
			z = 0;
			if (transform != null)
			{
				Vector3 pos = transform.position;
				x = pos.x;
				y = pos.y;
				z = pos.z;
			}
		}


		public static void GameObjectPosMapToUIWidgetPos(GameObject sourceObject, float offsetY, GameObject uiCanvasObject, Camera uiCamera, GameObject targetWidgetObject)
		{
			Camera cameraMain = Camera.main;

			if (cameraMain == null || sourceObject == null || uiCanvasObject == null || uiCamera == null || targetWidgetObject == null)
			{
				return;
			}

			Vector3 sourceWorldPos = sourceObject.transform.position;

			sourceWorldPos.y += offsetY;

			// The world point, raised by offsetY, is projected through Camera.main to screen
			// pixels. It is then mapped into the canvas rect's local space via uiCamera.
			Vector3 sourceScreenPos = cameraMain.WorldToScreenPoint(sourceWorldPos);

			RectTransform uiCanvasRect = uiCanvasObject.GetComponent<RectTransform>();

			if(uiCanvasRect == null)
			{
				return;
			}

			Vector2 uiPos = Vector2.zero;

			// If the screen point can't be mapped, the call returns false and the widget keeps its
			// position.
			if (RectTransformUtility.ScreenPointToLocalPointInRectangle(uiCanvasRect, sourceScreenPos, uiCamera, out uiPos))
			{
				RectTransform targetWidgetRect = targetWidgetObject.GetComponent<RectTransform>();

				if (targetWidgetRect!= null)
				{
					targetWidgetRect.anchoredPosition = uiPos;
				}
			}

		}
	}
}
