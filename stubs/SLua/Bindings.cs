// Stand-in of SLua (the Lua binding library) for this project: the generated bindings of outside types, each registering its type's table under the full name, with no members.
using System;
using SLua;

namespace SLua
{
	/// <summary>
	/// A generated SLua binding adds each method, property and constructor of its type before it
	/// closes the metatable. This stub only registers an empty type table under the type's full
	/// name. A '+' in a nested type's name becomes '.', so
	/// UnityEngine.EventSystems.EventTrigger+Entry is registered as
	/// UnityEngine.EventSystems.EventTrigger.Entry.
	/// </summary>
	public class LuaBind<T>
	{
		public static void reg(IntPtr l) { LuaBind.reg(l, typeof(T).FullName.Replace('+', '.'), typeof(T)); }
	}

	public static class LuaBind
	{
		// A type that the engine stand-in does not hold gets its table by name alone.
		public static void reg(IntPtr l, string name, Type t = null)
		{
			// A generated SLua enum binding adds one member per enum value to the table from
			// getEnumTable before it pops it. Here the table is popped empty. Classes and structs
			// registered by name alone, such as UnityEngine.GUIContent, also take this path,
			// though in SLua they would get a type table and metatable with their members.
			if (t == null) { LuaObject.getEnumTable(l, name); LuaDLL.lua_pop(l, 1); return; }
			LuaObject.getTypeTable(l, name);
			// No constructor and no base type are passed, whereas SLua's generated code passes the
			// type's constructor and its parent type. As a result, Lua cannot construct the type
			// through this table, and it gets no members from a parent.
			LuaObject.createTypeMetatable(l, null, t);
		}
	}

	public class BindUnity
	{
		public static Action<IntPtr>[] GetBindList()
		{
			return new Action<IntPtr>[] {
				Lua_UnityEngine_NetworkReachability.reg, Lua_UnityEngine_Application.reg, Lua_UnityEngine_AsyncOperation.reg, Lua_UnityEngine_AssetBundleCreateRequest.reg,
				Lua_UnityEngine_AssetBundleRequest.reg, Lua_UnityEngine_Object.reg, Lua_UnityEngine_AssetBundle.reg, Lua_UnityEngine_AssetBundleManifest.reg,
				Lua_UnityEngine_SystemInfo.reg, Lua_UnityEngine_ScriptableObject.reg, Lua_UnityEngine_Component.reg, Lua_UnityEngine_Behaviour.reg,
				Lua_UnityEngine_BillboardAsset.reg, Lua_UnityEngine_Renderer.reg, Lua_UnityEngine_Camera.reg, Lua_UnityEngine_Camera_StereoscopicEye.reg,
				Lua_UnityEngine_Camera_MonoOrStereoscopicEye.reg, Lua_UnityEngine_ColorUtility.reg, Lua_UnityEngine_CrashReport.reg, Lua_UnityEngine_BoundingSphere.reg,
				Lua_UnityEngine_Debug.reg, Lua_UnityEngine_Display.reg, Lua_UnityEngine_ExposedPropertyResolver.reg, Lua_UnityEngine_FlareLayer.reg,
				Lua_UnityEngine_GameObject.reg, Lua_UnityEngine_RenderSettings.reg, Lua_UnityEngine_QualitySettings.reg, Lua_UnityEngine_Screen.reg,
				Lua_UnityEngine_SleepTimeout.reg, Lua_UnityEngine_GL.reg, Lua_UnityEngine_MeshRenderer.reg, Lua_UnityEngine_RectOffset.reg,
				Lua_UnityEngine_GUIElement.reg, Lua_UnityEngine_GUITexture.reg, Lua_UnityEngine_GUILayer.reg, Lua_UnityEngine_Input.reg,
				Lua_UnityEngine_Vector3.reg, Lua_UnityEngine_Quaternion.reg, Lua_UnityEngine_Matrix4x4.reg, Lua_UnityEngine_Bounds.reg,
				Lua_UnityEngine_Mathf.reg, Lua_UnityEngine_Keyframe.reg, Lua_UnityEngine_WrapMode.reg, Lua_UnityEngine_AnimationCurve.reg,
				Lua_UnityEngine_Mesh.reg, Lua_UnityEngine_MonoBehaviour.reg, Lua_UnityEngine_Random.reg, Lua_UnityEngine_Random_State.reg,
				Lua_UnityEngine_ReflectionProbe.reg, Lua_UnityEngine_Rendering_GraphicsSettings.reg, Lua_UnityEngine_Rendering_CommandBuffer.reg, Lua_UnityEngine_ResourceRequest.reg,
				Lua_UnityEngine_Resources.reg, Lua_UnityEngine_Security.reg, Lua_UnityEngine_Shader.reg, Lua_UnityEngine_Material.reg,
				Lua_UnityEngine_SortingLayer.reg, Lua_UnityEngine_Rendering_SphericalHarmonicsL2.reg, Lua_UnityEngine_Rendering_SplashScreen.reg, Lua_UnityEngine_SpriteAlignment.reg,
				Lua_UnityEngine_SpritePackingMode.reg, Lua_UnityEngine_SpritePackingRotation.reg, Lua_UnityEngine_SpriteMeshType.reg, Lua_UnityEngine_SpriteDrawMode.reg,
				Lua_UnityEngine_SpriteTileMode.reg, Lua_UnityEngine_Sprite.reg, Lua_UnityEngine_SpriteRenderer.reg, Lua_UnityEngine_Sprites_DataUtility.reg,
				Lua_UnityEngine_Texture.reg, Lua_UnityEngine_ProceduralTexture.reg, Lua_UnityEngine_TextAsset.reg, Lua_UnityEngine_Texture2D.reg,
				Lua_UnityEngine_Texture2D_EXRFlags.reg, Lua_UnityEngine_Cubemap.reg, Lua_UnityEngine_Texture3D.reg, Lua_UnityEngine_Texture2DArray.reg,
				Lua_UnityEngine_CubemapArray.reg, Lua_UnityEngine_SparseTexture.reg, Lua_UnityEngine_RenderTexture.reg, Lua_UnityEngine_Time.reg,
				Lua_UnityEngine_SceneManagement_Scene.reg, Lua_UnityEngine_SceneManagement_LoadSceneMode.reg, Lua_UnityEngine_SceneManagement_SceneManager.reg, Lua_UnityEngine_SceneManagement_SceneUtility.reg,
				Lua_UnityEngine_Transform.reg, Lua_UnityEngine_RectTransform.reg, Lua_UnityEngine_RectTransform_Edge.reg, Lua_UnityEngine_RectTransform_Axis.reg,
				Lua_UnityEngine_TextGenerationSettings.reg, Lua_UnityEngine_TextAnchor.reg, Lua_UnityEngine_HorizontalWrapMode.reg, Lua_UnityEngine_VerticalWrapMode.reg,
				Lua_UnityEngine_GUIText.reg, Lua_UnityEngine_TextMesh.reg, Lua_UnityEngine_CharacterInfo.reg, Lua_UnityEngine_Font.reg,
				Lua_UnityEngine_UICharInfo.reg, Lua_UnityEngine_UILineInfo.reg, Lua_UnityEngine_UIVertex.reg, Lua_UnityEngine_RectTransformUtility.reg,
				Lua_UnityEngine_RenderMode.reg, Lua_UnityEngine_AdditionalCanvasShaderChannels.reg, Lua_UnityEngine_Canvas.reg, Lua_UnityEngine_CanvasGroup.reg,
				Lua_UnityEngine_CanvasRenderer.reg, Lua_UnityEngine_Event.reg, Lua_UnityEngine_GUI.reg, Lua_UnityEngine_GUI_Scope.reg,
				Lua_UnityEngine_GUI_GroupScope.reg, Lua_UnityEngine_GUI_ScrollViewScope.reg, Lua_UnityEngine_GUI_ClipScope.reg, Lua_UnityEngine_GUIContent.reg,
				Lua_UnityEngine_ScaleMode.reg, Lua_UnityEngine_FocusType.reg, Lua_UnityEngine_GUILayout.reg, Lua_UnityEngine_GUILayout_HorizontalScope.reg,
				Lua_UnityEngine_GUILayout_VerticalScope.reg, Lua_UnityEngine_GUILayout_AreaScope.reg, Lua_UnityEngine_GUILayout_ScrollViewScope.reg, Lua_UnityEngine_GUILayoutOption.reg,
				Lua_UnityEngine_GUILayoutUtility.reg, Lua_UnityEngine_GUISettings.reg, Lua_UnityEngine_GUISkin.reg, Lua_UnityEngine_GUIStyleState.reg,
				Lua_UnityEngine_ImagePosition.reg, Lua_UnityEngine_GUIStyle.reg, Lua_UnityEngine_ExitGUIException.reg, Lua_UnityEngine_GUIUtility.reg,
				Lua_UnityEngine_Video_VideoRenderMode.reg, Lua_UnityEngine_Video_VideoAspectRatio.reg, Lua_UnityEngine_Video_VideoTimeSource.reg, Lua_UnityEngine_Video_VideoSource.reg,
				Lua_UnityEngine_Video_VideoAudioOutputMode.reg, Lua_UnityEngine_Video_VideoPlayer.reg, Lua_UnityEngine_Video_VideoClip.reg, Lua_UnityEngine_RuntimePlatform.reg,
				Lua_UnityEngine_Color.reg, Lua_UnityEngine_Color32.reg, Lua_UnityEngine_Resolution.reg, Lua_UnityEngine_KeyCode.reg,
				Lua_UnityEngine_BoneWeight.reg, Lua_UnityEngine_CombineInstance.reg, Lua_UnityEngine_Plane.reg, Lua_UnityEngine_PropertyName.reg,
				Lua_UnityEngine_RangeInt.reg, Lua_UnityEngine_Ray.reg, Lua_UnityEngine_Ray2D.reg, Lua_UnityEngine_Rect.reg,
				Lua_UnityEngine_RuntimeInitializeLoadType.reg, Lua_UnityEngine_PreferBinarySerialization.reg, Lua_UnityEngine_StackTraceUtility.reg, Lua_UnityEngine_UnityException.reg,
				Lua_UnityEngine_MissingComponentException.reg, Lua_UnityEngine_UnassignedReferenceException.reg, Lua_UnityEngine_MissingReferenceException.reg, Lua_UnityEngine_Events_PersistentListenerMode.reg,
				Lua_UnityEngine_Events_UnityEventCallState.reg, Lua_UnityEngine_Events_UnityEventBase.reg, Lua_UnityEngine_Events_UnityEvent.reg, Lua_UnityEngine_Vector2.reg,
				Lua_UnityEngine_Vector4.reg,
			};
		}
	}

	public class BindUnityUI
	{
		public static Action<IntPtr>[] GetBindList()
		{
			return new Action<IntPtr>[] {
				Lua_UnityEngine_EventSystems_EventHandle.reg, Lua_UnityEngine_EventSystems_UIBehaviour.reg, Lua_UnityEngine_EventSystems_EventSystem.reg, Lua_UnityEngine_EventSystems_EventTrigger.reg,
				Lua_UnityEngine_EventSystems_EventTrigger_TriggerEvent.reg, Lua_UnityEngine_EventSystems_EventTrigger_Entry.reg, Lua_UnityEngine_EventSystems_EventTriggerType.reg, Lua_UnityEngine_EventSystems_ExecuteEvents.reg,
				Lua_UnityEngine_EventSystems_MoveDirection.reg, Lua_UnityEngine_EventSystems_RaycastResult.reg, Lua_UnityEngine_EventSystems_AbstractEventData.reg, Lua_UnityEngine_EventSystems_BaseEventData.reg,
				Lua_UnityEngine_EventSystems_AxisEventData.reg, Lua_UnityEngine_EventSystems_PointerEventData.reg, Lua_UnityEngine_EventSystems_PointerEventData_InputButton.reg, Lua_UnityEngine_EventSystems_PointerEventData_FramePressState.reg,
				Lua_UnityEngine_EventSystems_BaseInput.reg, Lua_UnityEngine_EventSystems_BaseInputModule.reg, Lua_UnityEngine_EventSystems_PointerInputModule.reg, Lua_UnityEngine_EventSystems_PointerInputModule_MouseButtonEventData.reg,
				Lua_UnityEngine_EventSystems_StandaloneInputModule.reg, Lua_UnityEngine_EventSystems_BaseRaycaster.reg, Lua_UnityEngine_EventSystems_PhysicsRaycaster.reg, Lua_UnityEngine_EventSystems_Physics2DRaycaster.reg,
				Lua_UnityEngine_UI_AnimationTriggers.reg, Lua_UnityEngine_UI_Selectable.reg, Lua_UnityEngine_UI_Button.reg, Lua_UnityEngine_UI_Button_ButtonClickedEvent.reg,
				Lua_UnityEngine_UI_CanvasUpdate.reg, Lua_UnityEngine_UI_CanvasUpdateRegistry.reg, Lua_UnityEngine_UI_Graphic.reg, Lua_UnityEngine_UI_GraphicRaycaster.reg,
				Lua_UnityEngine_UI_GraphicRaycaster_BlockingObjects.reg, Lua_UnityEngine_UI_GraphicRegistry.reg, Lua_UnityEngine_UI_MaskableGraphic.reg, Lua_UnityEngine_UI_Image.reg,
				Lua_UnityEngine_UI_Image_Type.reg, Lua_UnityEngine_UI_Image_FillMethod.reg, Lua_UnityEngine_UI_Image_OriginHorizontal.reg, Lua_UnityEngine_UI_Image_OriginVertical.reg,
				Lua_UnityEngine_UI_Image_Origin90.reg, Lua_UnityEngine_UI_Image_Origin180.reg, Lua_UnityEngine_UI_Image_Origin360.reg, Lua_UnityEngine_UI_RawImage.reg,
				Lua_UnityEngine_UI_Slider.reg, Lua_UnityEngine_UI_Slider_Direction.reg, Lua_UnityEngine_UI_Slider_SliderEvent.reg, Lua_UnityEngine_UI_Text.reg,
				Lua_UnityEngine_UI_AspectRatioFitter.reg, Lua_UnityEngine_UI_AspectRatioFitter_AspectMode.reg, Lua_UnityEngine_UI_CanvasScaler.reg, Lua_UnityEngine_UI_CanvasScaler_ScaleMode.reg,
				Lua_UnityEngine_UI_CanvasScaler_ScreenMatchMode.reg, Lua_UnityEngine_UI_CanvasScaler_Unit.reg, Lua_UnityEngine_UI_ContentSizeFitter.reg, Lua_UnityEngine_UI_ContentSizeFitter_FitMode.reg,
			};
		}
	}
}

public class Lua_System_Collections_Generic_Dictionary_2_int_string{public static void reg(IntPtr l)=>LuaBind.reg(l,"System.Collections.Generic.Dictionary_2_int_string",typeof(System.Collections.Generic.Dictionary<int,string>));}
public class Lua_System_Collections_Generic_List_1_int{public static void reg(IntPtr l)=>LuaBind.reg(l,"System.Collections.Generic.List_1_int",typeof(System.Collections.Generic.List<int>));}
public class Lua_System_GC{public static void reg(IntPtr l)=>LuaBind.reg(l,"System.GC",typeof(System.GC));}
public class Lua_System_String:LuaBind<System.String>{}
public class Lua_System_Text_RegularExpressions_Regex:LuaBind<System.Text.RegularExpressions.Regex>{}
public class Lua_UnityEngine_AdditionalCanvasShaderChannels{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.AdditionalCanvasShaderChannels");}
public class Lua_UnityEngine_AnimationCurve:LuaBind<UnityEngine.AnimationCurve>{}
public class Lua_UnityEngine_Application:LuaBind<UnityEngine.Application>{}
public class Lua_UnityEngine_AssetBundle:LuaBind<UnityEngine.AssetBundle>{}
public class Lua_UnityEngine_AssetBundleCreateRequest:LuaBind<UnityEngine.AssetBundleCreateRequest>{}
public class Lua_UnityEngine_AssetBundleManifest{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.AssetBundleManifest");}
public class Lua_UnityEngine_AssetBundleRequest:LuaBind<UnityEngine.AssetBundleRequest>{}
public class Lua_UnityEngine_AsyncOperation:LuaBind<UnityEngine.AsyncOperation>{}
public class Lua_UnityEngine_Behaviour:LuaBind<UnityEngine.Behaviour>{}
public class Lua_UnityEngine_BillboardAsset{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.BillboardAsset");}
public class Lua_UnityEngine_BoneWeight{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.BoneWeight");}
public class Lua_UnityEngine_BoundingSphere{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.BoundingSphere");}
public class Lua_UnityEngine_Bounds:LuaBind<UnityEngine.Bounds>{}
public class Lua_UnityEngine_Camera:LuaBind<UnityEngine.Camera>{}
public class Lua_UnityEngine_Camera_MonoOrStereoscopicEye{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Camera.MonoOrStereoscopicEye");}
public class Lua_UnityEngine_Camera_StereoscopicEye{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Camera.StereoscopicEye");}
public class Lua_UnityEngine_Canvas:LuaBind<UnityEngine.Canvas>{}
public class Lua_UnityEngine_CanvasGroup{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.CanvasGroup");}
public class Lua_UnityEngine_CanvasRenderer{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.CanvasRenderer");}
public class Lua_UnityEngine_CharacterInfo{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.CharacterInfo");}
public class Lua_UnityEngine_Color:LuaBind<UnityEngine.Color>{}
public class Lua_UnityEngine_Color32:LuaBind<UnityEngine.Color32>{}
public class Lua_UnityEngine_ColorUtility{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ColorUtility");}
public class Lua_UnityEngine_CombineInstance{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.CombineInstance");}
public class Lua_UnityEngine_Component:LuaBind<UnityEngine.Component>{}
public class Lua_UnityEngine_CrashReport{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.CrashReport");}
public class Lua_UnityEngine_Cubemap{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Cubemap");}
public class Lua_UnityEngine_CubemapArray{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.CubemapArray");}
public class Lua_UnityEngine_Debug:LuaBind<UnityEngine.Debug>{}
public class Lua_UnityEngine_Display{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Display");}
public class Lua_UnityEngine_Event{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Event");}
public class Lua_UnityEngine_EventSystems_AbstractEventData{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.AbstractEventData");}
public class Lua_UnityEngine_EventSystems_AxisEventData{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.AxisEventData");}
public class Lua_UnityEngine_EventSystems_BaseEventData:LuaBind<UnityEngine.EventSystems.BaseEventData>{}
public class Lua_UnityEngine_EventSystems_BaseInput{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.BaseInput");}
public class Lua_UnityEngine_EventSystems_BaseInputModule{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.BaseInputModule");}
public class Lua_UnityEngine_EventSystems_BaseRaycaster:LuaBind<UnityEngine.EventSystems.BaseRaycaster>{}
public class Lua_UnityEngine_EventSystems_EventHandle{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.EventHandle");}
public class Lua_UnityEngine_EventSystems_EventSystem:LuaBind<UnityEngine.EventSystems.EventSystem>{}
public class Lua_UnityEngine_EventSystems_EventTrigger:LuaBind<UnityEngine.EventSystems.EventTrigger>{}
/// <summary>
/// EventTriggerType is an enum, which SLua's generated code registers through getEnumTable, with
/// one entry for each value. Through LuaBind&lt;T&gt; it gets a type table and metatable instead,
/// and neither holds any values.
/// </summary>
public class Lua_UnityEngine_EventSystems_EventTriggerType:LuaBind<UnityEngine.EventSystems.EventTriggerType>{}
public class Lua_UnityEngine_EventSystems_EventTrigger_Entry:LuaBind<UnityEngine.EventSystems.EventTrigger.Entry>{}
public class Lua_UnityEngine_EventSystems_EventTrigger_TriggerEvent:LuaBind<UnityEngine.EventSystems.EventTrigger.TriggerEvent>{}
public class Lua_UnityEngine_EventSystems_ExecuteEvents{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.ExecuteEvents",typeof(UnityEngine.EventSystems.ExecuteEvents));}
public class Lua_UnityEngine_EventSystems_MoveDirection{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.MoveDirection");}
public class Lua_UnityEngine_EventSystems_Physics2DRaycaster{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.Physics2DRaycaster");}
public class Lua_UnityEngine_EventSystems_PhysicsRaycaster:LuaBind<UnityEngine.EventSystems.PhysicsRaycaster>{}
public class Lua_UnityEngine_EventSystems_PointerEventData:LuaBind<UnityEngine.EventSystems.PointerEventData>{}
public class Lua_UnityEngine_EventSystems_PointerEventData_FramePressState{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.PointerEventData.FramePressState");}
/// <summary>
/// InputButton is an enum, but like EventTriggerType it gets a memberless type table here rather
/// than SLua's enum table of values.
/// </summary>
public class Lua_UnityEngine_EventSystems_PointerEventData_InputButton:LuaBind<UnityEngine.EventSystems.PointerEventData.InputButton>{}
public class Lua_UnityEngine_EventSystems_PointerInputModule{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.PointerInputModule");}
public class Lua_UnityEngine_EventSystems_PointerInputModule_MouseButtonEventData{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.PointerInputModule.MouseButtonEventData");}
public class Lua_UnityEngine_EventSystems_RaycastResult:LuaBind<UnityEngine.EventSystems.RaycastResult>{}
public class Lua_UnityEngine_EventSystems_StandaloneInputModule{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.EventSystems.StandaloneInputModule");}
public class Lua_UnityEngine_EventSystems_UIBehaviour:LuaBind<UnityEngine.EventSystems.UIBehaviour>{}
public class Lua_UnityEngine_Events_PersistentListenerMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Events.PersistentListenerMode");}
public class Lua_UnityEngine_Events_UnityEvent:LuaBind<UnityEngine.Events.UnityEvent>{}
public class Lua_UnityEngine_Events_UnityEventBase:LuaBind<UnityEngine.Events.UnityEventBase>{}
public class Lua_UnityEngine_Events_UnityEventCallState{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Events.UnityEventCallState");}
public class Lua_UnityEngine_ExitGUIException{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ExitGUIException");}
public class Lua_UnityEngine_ExposedPropertyResolver{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ExposedPropertyResolver");}
public class Lua_UnityEngine_FlareLayer{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.FlareLayer");}
public class Lua_UnityEngine_FocusType{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.FocusType");}
public class Lua_UnityEngine_Font:LuaBind<UnityEngine.Font>{}
public class Lua_UnityEngine_GL{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GL",typeof(UnityEngine.GL));}
public class Lua_UnityEngine_GUI{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUI",typeof(UnityEngine.GUI));}
public class Lua_UnityEngine_GUIContent{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUIContent");}
public class Lua_UnityEngine_GUIElement:LuaBind<UnityEngine.GUIElement>{}
public class Lua_UnityEngine_GUILayer:LuaBind<UnityEngine.GUILayer>{}
public class Lua_UnityEngine_GUILayout{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUILayout");}
public class Lua_UnityEngine_GUILayoutOption{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUILayoutOption");}
public class Lua_UnityEngine_GUILayoutUtility{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUILayoutUtility");}
public class Lua_UnityEngine_GUILayout_AreaScope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUILayout.AreaScope");}
public class Lua_UnityEngine_GUILayout_HorizontalScope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUILayout.HorizontalScope");}
public class Lua_UnityEngine_GUILayout_ScrollViewScope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUILayout.ScrollViewScope");}
public class Lua_UnityEngine_GUILayout_VerticalScope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUILayout.VerticalScope");}
public class Lua_UnityEngine_GUISettings{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUISettings");}
public class Lua_UnityEngine_GUISkin:LuaBind<UnityEngine.GUISkin>{}
public class Lua_UnityEngine_GUIStyle:LuaBind<UnityEngine.GUIStyle>{}
public class Lua_UnityEngine_GUIStyleState:LuaBind<UnityEngine.GUIStyleState>{}
public class Lua_UnityEngine_GUIText{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUIText");}
public class Lua_UnityEngine_GUITexture:LuaBind<UnityEngine.GUITexture>{}
public class Lua_UnityEngine_GUIUtility{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUIUtility");}
public class Lua_UnityEngine_GUI_ClipScope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUI.ClipScope");}
public class Lua_UnityEngine_GUI_GroupScope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUI.GroupScope");}
public class Lua_UnityEngine_GUI_Scope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUI.Scope");}
public class Lua_UnityEngine_GUI_ScrollViewScope{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.GUI.ScrollViewScope");}
public class Lua_UnityEngine_GameObject:LuaBind<UnityEngine.GameObject>{}
public class Lua_UnityEngine_HorizontalWrapMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.HorizontalWrapMode");}
public class Lua_UnityEngine_ImagePosition{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ImagePosition");}
public class Lua_UnityEngine_Input:LuaBind<UnityEngine.Input>{}
/// <summary>
/// KeyCode is an enum, so in SLua its table would list every key value by name. Here it gets a type
/// table and metatable with no values, so a Lua lookup of any key name finds nothing.
/// </summary>
public class Lua_UnityEngine_KeyCode:LuaBind<UnityEngine.KeyCode>{}
public class Lua_UnityEngine_Keyframe:LuaBind<UnityEngine.Keyframe>{}
public class Lua_UnityEngine_Material:LuaBind<UnityEngine.Material>{}
public class Lua_UnityEngine_Mathf{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Mathf",typeof(UnityEngine.Mathf));}
public class Lua_UnityEngine_Matrix4x4:LuaBind<UnityEngine.Matrix4x4>{}
public class Lua_UnityEngine_Mesh:LuaBind<UnityEngine.Mesh>{}
public class Lua_UnityEngine_MeshRenderer:LuaBind<UnityEngine.MeshRenderer>{}
public class Lua_UnityEngine_MissingComponentException{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.MissingComponentException");}
public class Lua_UnityEngine_MissingReferenceException{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.MissingReferenceException");}
public class Lua_UnityEngine_MonoBehaviour:LuaBind<UnityEngine.MonoBehaviour>{}
public class Lua_UnityEngine_NetworkReachability{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.NetworkReachability");}
public class Lua_UnityEngine_Object:LuaBind<UnityEngine.Object>{}
public class Lua_UnityEngine_Plane:LuaBind<UnityEngine.Plane>{}
public class Lua_UnityEngine_Pose{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Pose");}
public class Lua_UnityEngine_PreferBinarySerialization{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.PreferBinarySerialization");}
public class Lua_UnityEngine_ProceduralTexture{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ProceduralTexture");}
public class Lua_UnityEngine_PropertyName{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.PropertyName");}
public class Lua_UnityEngine_QualitySettings{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.QualitySettings",typeof(UnityEngine.QualitySettings));}
public class Lua_UnityEngine_Quaternion:LuaBind<UnityEngine.Quaternion>{}
public class Lua_UnityEngine_Random{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Random",typeof(UnityEngine.Random));}
public class Lua_UnityEngine_Random_State{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Random.State");}
public class Lua_UnityEngine_RangeInt{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RangeInt");}
public class Lua_UnityEngine_Ray:LuaBind<UnityEngine.Ray>{}
public class Lua_UnityEngine_Ray2D{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Ray2D");}
public class Lua_UnityEngine_Rect:LuaBind<UnityEngine.Rect>{}
public class Lua_UnityEngine_RectOffset:LuaBind<UnityEngine.RectOffset>{}
public class Lua_UnityEngine_RectTransform:LuaBind<UnityEngine.RectTransform>{}
public class Lua_UnityEngine_RectTransformUtility{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RectTransformUtility",typeof(UnityEngine.RectTransformUtility));}
public class Lua_UnityEngine_RectTransform_Axis{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RectTransform.Axis");}
public class Lua_UnityEngine_RectTransform_Edge{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RectTransform.Edge");}
public class Lua_UnityEngine_ReflectionProbe{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ReflectionProbe");}
public class Lua_UnityEngine_RenderMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RenderMode");}
public class Lua_UnityEngine_RenderSettings{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RenderSettings",typeof(UnityEngine.RenderSettings));}
public class Lua_UnityEngine_RenderTexture:LuaBind<UnityEngine.RenderTexture>{}
public class Lua_UnityEngine_Renderer:LuaBind<UnityEngine.Renderer>{}
public class Lua_UnityEngine_Rendering_CommandBuffer:LuaBind<UnityEngine.Rendering.CommandBuffer>{}
public class Lua_UnityEngine_Rendering_GraphicsSettings{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Rendering.GraphicsSettings");}
public class Lua_UnityEngine_Rendering_SphericalHarmonicsL2{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Rendering.SphericalHarmonicsL2");}
public class Lua_UnityEngine_Rendering_SplashScreen{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Rendering.SplashScreen");}
public class Lua_UnityEngine_Resolution{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Resolution");}
public class Lua_UnityEngine_ResourceRequest{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ResourceRequest");}
public class Lua_UnityEngine_Resources:LuaBind<UnityEngine.Resources>{}
public class Lua_UnityEngine_RuntimeInitializeLoadType{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RuntimeInitializeLoadType");}
public class Lua_UnityEngine_RuntimePlatform{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.RuntimePlatform");}
public class Lua_UnityEngine_ScaleMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.ScaleMode");}
/// <summary>
/// LoadSceneMode is an enum, registered here as an empty type table, where SLua fills an enum table
/// with Single and Additive.
/// </summary>
public class Lua_UnityEngine_SceneManagement_LoadSceneMode:LuaBind<UnityEngine.SceneManagement.LoadSceneMode>{}
public class Lua_UnityEngine_SceneManagement_Scene:LuaBind<UnityEngine.SceneManagement.Scene>{}
public class Lua_UnityEngine_SceneManagement_SceneManager{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SceneManagement.SceneManager",typeof(UnityEngine.SceneManagement.SceneManager));}
public class Lua_UnityEngine_SceneManagement_SceneUtility{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SceneManagement.SceneUtility");}
public class Lua_UnityEngine_Screen:LuaBind<UnityEngine.Screen>{}
public class Lua_UnityEngine_ScriptableObject:LuaBind<UnityEngine.ScriptableObject>{}
public class Lua_UnityEngine_Security{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Security");}
public class Lua_UnityEngine_Shader:LuaBind<UnityEngine.Shader>{}
public class Lua_UnityEngine_SleepTimeout{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SleepTimeout");}
public class Lua_UnityEngine_SortingLayer{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SortingLayer");}
public class Lua_UnityEngine_SparseTexture{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SparseTexture");}
public class Lua_UnityEngine_Sprite{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Sprite");}
public class Lua_UnityEngine_SpriteAlignment{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SpriteAlignment");}
public class Lua_UnityEngine_SpriteDrawMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SpriteDrawMode");}
public class Lua_UnityEngine_SpriteMeshType{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SpriteMeshType");}
public class Lua_UnityEngine_SpritePackingMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SpritePackingMode");}
public class Lua_UnityEngine_SpritePackingRotation{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SpritePackingRotation");}
public class Lua_UnityEngine_SpriteRenderer{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SpriteRenderer");}
public class Lua_UnityEngine_SpriteTileMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.SpriteTileMode");}
public class Lua_UnityEngine_Sprites_DataUtility{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Sprites.DataUtility");}
public class Lua_UnityEngine_StackTraceUtility{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.StackTraceUtility");}
public class Lua_UnityEngine_SystemInfo:LuaBind<UnityEngine.SystemInfo>{}
/// <summary>
/// TextAnchor is an enum, which this stub registers as an empty type table rather than SLua's enum
/// table with one entry per anchor.
/// </summary>
public class Lua_UnityEngine_TextAnchor:LuaBind<UnityEngine.TextAnchor>{}
public class Lua_UnityEngine_TextAsset:LuaBind<UnityEngine.TextAsset>{}
public class Lua_UnityEngine_TextGenerationSettings{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.TextGenerationSettings");}
public class Lua_UnityEngine_TextMesh{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.TextMesh");}
public class Lua_UnityEngine_Texture:LuaBind<UnityEngine.Texture>{}
public class Lua_UnityEngine_Texture2D:LuaBind<UnityEngine.Texture2D>{}
public class Lua_UnityEngine_Texture2DArray{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Texture2DArray");}
public class Lua_UnityEngine_Texture2D_EXRFlags{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Texture2D.EXRFlags");}
public class Lua_UnityEngine_Texture3D{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Texture3D");}
public class Lua_UnityEngine_Time:LuaBind<UnityEngine.Time>{}
public class Lua_UnityEngine_Transform:LuaBind<UnityEngine.Transform>{}
public class Lua_UnityEngine_UICharInfo{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UICharInfo");}
public class Lua_UnityEngine_UILineInfo{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UILineInfo");}
public class Lua_UnityEngine_UIVertex{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UIVertex");}
public class Lua_UnityEngine_UI_AnimationTriggers{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.AnimationTriggers");}
public class Lua_UnityEngine_UI_AspectRatioFitter{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.AspectRatioFitter");}
public class Lua_UnityEngine_UI_AspectRatioFitter_AspectMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.AspectRatioFitter.AspectMode");}
public class Lua_UnityEngine_UI_Button:LuaBind<UnityEngine.UI.Button>{}
public class Lua_UnityEngine_UI_Button_ButtonClickedEvent:LuaBind<UnityEngine.UI.Button.ButtonClickedEvent>{}
public class Lua_UnityEngine_UI_CanvasScaler{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.CanvasScaler");}
public class Lua_UnityEngine_UI_CanvasScaler_ScaleMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.CanvasScaler.ScaleMode");}
public class Lua_UnityEngine_UI_CanvasScaler_ScreenMatchMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.CanvasScaler.ScreenMatchMode");}
public class Lua_UnityEngine_UI_CanvasScaler_Unit{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.CanvasScaler.Unit");}
public class Lua_UnityEngine_UI_CanvasUpdate{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.CanvasUpdate");}
public class Lua_UnityEngine_UI_CanvasUpdateRegistry{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.CanvasUpdateRegistry");}
public class Lua_UnityEngine_UI_ContentSizeFitter{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.ContentSizeFitter");}
public class Lua_UnityEngine_UI_ContentSizeFitter_FitMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.ContentSizeFitter.FitMode");}
public class Lua_UnityEngine_UI_Graphic:LuaBind<UnityEngine.UI.Graphic>{}
public class Lua_UnityEngine_UI_GraphicRaycaster{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.GraphicRaycaster");}
public class Lua_UnityEngine_UI_GraphicRaycaster_BlockingObjects{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.GraphicRaycaster.BlockingObjects");}
public class Lua_UnityEngine_UI_GraphicRegistry{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.GraphicRegistry");}
public class Lua_UnityEngine_UI_Image:LuaBind<UnityEngine.UI.Image>{}
public class Lua_UnityEngine_UI_Image_FillMethod{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Image.FillMethod");}
public class Lua_UnityEngine_UI_Image_Origin180{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Image.Origin180");}
public class Lua_UnityEngine_UI_Image_Origin360{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Image.Origin360");}
public class Lua_UnityEngine_UI_Image_Origin90{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Image.Origin90");}
public class Lua_UnityEngine_UI_Image_OriginHorizontal{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Image.OriginHorizontal");}
public class Lua_UnityEngine_UI_Image_OriginVertical{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Image.OriginVertical");}
public class Lua_UnityEngine_UI_Image_Type{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Image.Type");}
public class Lua_UnityEngine_UI_MaskableGraphic:LuaBind<UnityEngine.UI.MaskableGraphic>{}
public class Lua_UnityEngine_UI_RawImage{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.RawImage");}
public class Lua_UnityEngine_UI_Selectable:LuaBind<UnityEngine.UI.Selectable>{}
public class Lua_UnityEngine_UI_Slider{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Slider");}
public class Lua_UnityEngine_UI_Slider_Direction{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Slider.Direction");}
public class Lua_UnityEngine_UI_Slider_SliderEvent{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UI.Slider.SliderEvent");}
public class Lua_UnityEngine_UI_Text:LuaBind<UnityEngine.UI.Text>{}
public class Lua_UnityEngine_UnassignedReferenceException{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UnassignedReferenceException");}
public class Lua_UnityEngine_UnityException{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.UnityException");}
public class Lua_UnityEngine_Vector2:LuaBind<UnityEngine.Vector2>{}
public class Lua_UnityEngine_Vector3:LuaBind<UnityEngine.Vector3>{}
public class Lua_UnityEngine_Vector4:LuaBind<UnityEngine.Vector4>{}
public class Lua_UnityEngine_VerticalWrapMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.VerticalWrapMode");}
public class Lua_UnityEngine_Video_VideoAspectRatio{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Video.VideoAspectRatio");}
public class Lua_UnityEngine_Video_VideoAudioOutputMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Video.VideoAudioOutputMode");}
public class Lua_UnityEngine_Video_VideoClip{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Video.VideoClip");}
public class Lua_UnityEngine_Video_VideoPlayer:LuaBind<UnityEngine.Video.VideoPlayer>{}
public class Lua_UnityEngine_Video_VideoRenderMode{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Video.VideoRenderMode");}
public class Lua_UnityEngine_Video_VideoSource{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Video.VideoSource");}
public class Lua_UnityEngine_Video_VideoTimeSource{public static void reg(IntPtr l)=>LuaBind.reg(l,"UnityEngine.Video.VideoTimeSource");}
/// <summary>
/// WrapMode is an enum, and like the others above it goes through LuaBind&lt;T&gt;, so it gets a
/// type table with none of the values that SLua's enum binding would add.
/// </summary>
public class Lua_UnityEngine_WrapMode:LuaBind<UnityEngine.WrapMode>{}
