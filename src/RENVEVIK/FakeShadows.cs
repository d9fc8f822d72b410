/*
 * Keeps one shared command buffer attached to a camera at BeforeImageEffects, and rebuilds it from
 * every registered shadow unit whenever units are added, removed or the camera changes. The buffer
 * is attached when the first unit is added and detached when the last one is removed. The camera
 * falls back to Camera.main when none is set.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System.Collections.Generic;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	public static class FakeShadows
	{
		private static CommandBuffer _commandBuffer;
		private static Camera curCamera;
		/// <summary>
		/// Units appear here only after their AddFakeShadow succeeded, so each one has a material
		/// and a renderer list.
		/// </summary>
		private static List<FakeShadowRenderUnit> _renderUnitList = new List<FakeShadowRenderUnit>();

		public static Camera getCurCamera()
		{
			return _getCamera();
		}

		public static void ChangeCamera(Camera camera)
		{
			// The buffer is detached from the old camera first, because stopping uses curCamera.
			_StopCommandBuffer();
			if(camera!=null)
				curCamera = camera;
			else
				curCamera = Camera.main;
			_StartCommandBuffer();
			_RefreshCommandBuffer();
		}

		public static void AddFakeShadows(GameObject go,FakeShadowRenderUnit unit)
		{
			// Attaching the buffer when the list is empty means it is attached before the first
			// unit's draws are recorded.
			if(_renderUnitList.Count<=0)
				_StartCommandBuffer();

			if(unit.AddFakeShadow(go))
				_renderUnitList.Add(unit);

			// Rebuilds the buffer even when the unit failed to register.
			_RefreshCommandBuffer();
		}

		public static void RemoveFakeShadow(GameObject go,FakeShadowRenderUnit unit)
		{
			if(unit==null)
				return;

			_renderUnitList.Remove(unit);
			unit.DisposeUnit();

			// When the last unit leaves, the buffer is detached and cleared instead of rebuilt.
			if(_renderUnitList.Count<=0)
			{
				_StopCommandBuffer();
				return;
			}
			_RefreshCommandBuffer();
		}

		public static void RemoveAllFakeShadows()
		{
			if(_renderUnitList.Count<=0)
				return;

			_renderUnitList.Clear();
			_StopCommandBuffer();
		}

		public static void RefreshCommandBuffer()
		{
			_RefreshCommandBuffer();
		}

		private static void _RefreshCommandBuffer()
		{
			var cb = _GetCommandBuffer();
			cb.Clear();
			for(int i=0;i<_renderUnitList.Count;++i)
			{
				var unit = _renderUnitList[i];
				unit.RefreshCommandBuffer(cb);
			}
		}

		private static void _StartCommandBuffer()
		{
			var cb = _GetCommandBuffer();
			// Removing before adding keeps the buffer from being attached to the same camera
			// twice.
			_getCamera().RemoveCommandBuffer(CameraEvent.BeforeImageEffects,cb);
			_getCamera().AddCommandBuffer(CameraEvent.BeforeImageEffects,cb);
		}

		private static void _StopCommandBuffer()
		{
			// With no camera ever chosen, there is nothing to detach from.
			if(curCamera==null)
				return;

			var cb = _GetCommandBuffer();
			_getCamera().RemoveCommandBuffer(CameraEvent.BeforeImageEffects,cb);
			cb.Clear();
		}

		private static CommandBuffer _GetCommandBuffer()
		{
			if(_commandBuffer==null)
			{
				_commandBuffer = new CommandBuffer();
				_commandBuffer.name = "FakeCommandBuffer";
			}
			return _commandBuffer;
		}

		private static Camera _getCamera()
		{
			if(curCamera==null)
				curCamera = Camera.main;
			return curCamera;
		}
	}

}
