/*
 * Registers Lua bindings for Unity engine types, Unity UI types and project or .NET types into one
 * Lua state, passed as a raw IntPtr, by calling reg delegates that each take that pointer. Three
 * fixed lists hold the delegates that BindAtPatch runs. BindAtGame then runs the SLua-provided
 * bind arrays, skipping any delegate already in the matching fixed list, so the pair does not run
 * a fixed-list delegate twice. BindAll instead runs the full SLua arrays in one pass. Two static
 * flags are shared by all three entry points, so each does its work at most once, and BindAll
 * refuses to run after either of the others.
 */
using System;
using System.Collections.Generic;

namespace RENVEVIK
{
    /// <summary>
    /// Static entry points that Lua state setup code calls with the native Lua state pointer; the
    /// three list fields and two flags are class-wide, so every call sees the same registration
    /// history.
    /// </summary>
    public class Bind2Lua
    {
        /// <summary>
        /// Has an empty body; instances carry no state, and all binding goes through the static
        /// methods.
        /// </summary>
        public Bind2Lua()
        {
        }

        /// <summary>
        /// Has an empty body, so calling it registers nothing and leaves both bind flags unchanged.
        /// </summary>
        public static void BindInit()
        {
        }

        //==========================================================================================
        // 此处保证了调用顺序 
        //==========================================================================================
        private static List<Action<IntPtr>> _bindUnityList = new List<Action<IntPtr>>
        {
            Lua_UnityEngine_NetworkReachability.reg,
            Lua_UnityEngine_Application.reg,
            Lua_UnityEngine_AsyncOperation.reg,
            Lua_UnityEngine_AssetBundleCreateRequest.reg,
            Lua_UnityEngine_AssetBundleRequest.reg,
            Lua_UnityEngine_Object.reg,
            Lua_UnityEngine_AssetBundle.reg,
            Lua_UnityEngine_AssetBundleManifest.reg,
            Lua_UnityEngine_SystemInfo.reg,
            Lua_UnityEngine_ScriptableObject.reg,
            Lua_UnityEngine_Component.reg,
            Lua_UnityEngine_Behaviour.reg,
            Lua_UnityEngine_BillboardAsset.reg,
            Lua_UnityEngine_Renderer.reg,
            Lua_UnityEngine_Camera.reg,
            Lua_UnityEngine_Camera_StereoscopicEye.reg,
            Lua_UnityEngine_Camera_MonoOrStereoscopicEye.reg,
            Lua_UnityEngine_ColorUtility.reg,
            Lua_UnityEngine_CrashReport.reg,
            Lua_UnityEngine_BoundingSphere.reg,
            Lua_UnityEngine_Debug.reg,
            Lua_UnityEngine_Display.reg,
            Lua_UnityEngine_ExposedPropertyResolver.reg,
            Lua_UnityEngine_FlareLayer.reg,
            Lua_UnityEngine_GameObject.reg,
            Lua_UnityEngine_RenderSettings.reg,
            Lua_UnityEngine_QualitySettings.reg,
            Lua_UnityEngine_Screen.reg,
            Lua_UnityEngine_SleepTimeout.reg,
            Lua_UnityEngine_GL.reg,
            Lua_UnityEngine_MeshRenderer.reg,
            Lua_UnityEngine_RectOffset.reg,
            Lua_UnityEngine_GUIElement.reg,
            Lua_UnityEngine_GUITexture.reg,
            Lua_UnityEngine_GUILayer.reg,
            Lua_UnityEngine_Input.reg,
            Lua_UnityEngine_Vector3.reg,
            Lua_UnityEngine_Quaternion.reg,
            Lua_UnityEngine_Matrix4x4.reg,
            Lua_UnityEngine_Bounds.reg,
            Lua_UnityEngine_Mathf.reg,
            Lua_UnityEngine_Keyframe.reg,
            Lua_UnityEngine_WrapMode.reg,
            Lua_UnityEngine_AnimationCurve.reg,
            Lua_UnityEngine_Mesh.reg,
            Lua_UnityEngine_MonoBehaviour.reg,
            Lua_UnityEngine_Random.reg,
            Lua_UnityEngine_Random_State.reg,
            Lua_UnityEngine_ReflectionProbe.reg,
            Lua_UnityEngine_Rendering_GraphicsSettings.reg,
            Lua_UnityEngine_Rendering_CommandBuffer.reg,
            Lua_UnityEngine_ResourceRequest.reg,
            Lua_UnityEngine_Resources.reg,
            Lua_UnityEngine_Security.reg,
            Lua_UnityEngine_Shader.reg,
            Lua_UnityEngine_Material.reg,
            Lua_UnityEngine_SortingLayer.reg,
            Lua_UnityEngine_Rendering_SphericalHarmonicsL2.reg,
            Lua_UnityEngine_Rendering_SplashScreen.reg,
            Lua_UnityEngine_SpriteAlignment.reg,
            Lua_UnityEngine_SpritePackingMode.reg,
            Lua_UnityEngine_SpritePackingRotation.reg,
            Lua_UnityEngine_SpriteMeshType.reg,
            Lua_UnityEngine_SpriteDrawMode.reg,
            Lua_UnityEngine_SpriteTileMode.reg,
            Lua_UnityEngine_Sprite.reg,
            Lua_UnityEngine_SpriteRenderer.reg,
            Lua_UnityEngine_Sprites_DataUtility.reg,
            Lua_UnityEngine_Texture.reg,
            Lua_UnityEngine_ProceduralTexture.reg,
            Lua_UnityEngine_TextAsset.reg,
            Lua_UnityEngine_Texture2D.reg,
            Lua_UnityEngine_Texture2D_EXRFlags.reg,
            Lua_UnityEngine_Cubemap.reg,
            Lua_UnityEngine_Texture3D.reg,
            Lua_UnityEngine_Texture2DArray.reg,
            Lua_UnityEngine_CubemapArray.reg,
            Lua_UnityEngine_SparseTexture.reg,
            Lua_UnityEngine_RenderTexture.reg,
            Lua_UnityEngine_Time.reg,
            Lua_UnityEngine_SceneManagement_Scene.reg,
            Lua_UnityEngine_SceneManagement_LoadSceneMode.reg,
            Lua_UnityEngine_SceneManagement_SceneManager.reg,
            Lua_UnityEngine_SceneManagement_SceneUtility.reg,
            Lua_UnityEngine_Transform.reg,
            Lua_UnityEngine_RectTransform.reg,
            Lua_UnityEngine_RectTransform_Edge.reg,
            Lua_UnityEngine_RectTransform_Axis.reg,
            Lua_UnityEngine_TextGenerationSettings.reg,
            Lua_UnityEngine_TextAnchor.reg,
            Lua_UnityEngine_HorizontalWrapMode.reg,
            Lua_UnityEngine_VerticalWrapMode.reg,
            Lua_UnityEngine_GUIText.reg,
            Lua_UnityEngine_TextMesh.reg,
            Lua_UnityEngine_CharacterInfo.reg,
            Lua_UnityEngine_Font.reg,
            Lua_UnityEngine_UICharInfo.reg,
            Lua_UnityEngine_UILineInfo.reg,
            Lua_UnityEngine_UIVertex.reg,
            Lua_UnityEngine_RectTransformUtility.reg,
            Lua_UnityEngine_RenderMode.reg,
            Lua_UnityEngine_AdditionalCanvasShaderChannels.reg,
            Lua_UnityEngine_Canvas.reg,
            Lua_UnityEngine_CanvasGroup.reg,
            Lua_UnityEngine_CanvasRenderer.reg,
            Lua_UnityEngine_Event.reg,
            Lua_UnityEngine_GUI.reg,
            Lua_UnityEngine_GUI_Scope.reg,
            Lua_UnityEngine_GUI_GroupScope.reg,
            Lua_UnityEngine_GUI_ScrollViewScope.reg,
            Lua_UnityEngine_GUI_ClipScope.reg,
            Lua_UnityEngine_GUIContent.reg,
            Lua_UnityEngine_ScaleMode.reg,
            Lua_UnityEngine_FocusType.reg,
            Lua_UnityEngine_GUILayout.reg,
            Lua_UnityEngine_GUILayout_HorizontalScope.reg,
            Lua_UnityEngine_GUILayout_VerticalScope.reg,
            Lua_UnityEngine_GUILayout_AreaScope.reg,
            Lua_UnityEngine_GUILayout_ScrollViewScope.reg,
            Lua_UnityEngine_GUILayoutOption.reg,
            Lua_UnityEngine_GUILayoutUtility.reg,
            Lua_UnityEngine_GUISettings.reg,
            Lua_UnityEngine_GUISkin.reg,
            Lua_UnityEngine_GUIStyleState.reg,
            Lua_UnityEngine_ImagePosition.reg,
            Lua_UnityEngine_GUIStyle.reg,
            Lua_UnityEngine_ExitGUIException.reg,
            Lua_UnityEngine_GUIUtility.reg,
            Lua_UnityEngine_Video_VideoRenderMode.reg,
            Lua_UnityEngine_Video_VideoAspectRatio.reg,
            Lua_UnityEngine_Video_VideoTimeSource.reg,
            Lua_UnityEngine_Video_VideoSource.reg,
            Lua_UnityEngine_Video_VideoAudioOutputMode.reg,
            Lua_UnityEngine_Video_VideoPlayer.reg,
            Lua_UnityEngine_Video_VideoClip.reg,
            Lua_UnityEngine_RuntimePlatform.reg,
            Lua_UnityEngine_Color.reg,
            Lua_UnityEngine_Color32.reg,
            Lua_UnityEngine_Resolution.reg,
            Lua_UnityEngine_KeyCode.reg,
            Lua_UnityEngine_BoneWeight.reg,
            Lua_UnityEngine_CombineInstance.reg,
            Lua_UnityEngine_Plane.reg,
            Lua_UnityEngine_PropertyName.reg,
            Lua_UnityEngine_RangeInt.reg,
            Lua_UnityEngine_Ray.reg,
            Lua_UnityEngine_Ray2D.reg,
            Lua_UnityEngine_Rect.reg,
            Lua_UnityEngine_RuntimeInitializeLoadType.reg,
            Lua_UnityEngine_PreferBinarySerialization.reg,
            Lua_UnityEngine_StackTraceUtility.reg,
            Lua_UnityEngine_UnityException.reg,
            Lua_UnityEngine_MissingComponentException.reg,
            Lua_UnityEngine_UnassignedReferenceException.reg,
            Lua_UnityEngine_MissingReferenceException.reg,
            Lua_UnityEngine_Events_PersistentListenerMode.reg,
            Lua_UnityEngine_Events_UnityEventCallState.reg,
            Lua_UnityEngine_Events_UnityEventBase.reg,
            Lua_UnityEngine_Events_UnityEvent.reg,
            Lua_UnityEngine_Vector2.reg,
            Lua_UnityEngine_Vector4.reg,
        };

        /// <summary>
        /// Unity UI and EventSystems registrations, which BindAtPatch runs after every entry of the
        /// engine list. As in that list, base types such as UIBehaviour, BaseEventData, Selectable
        /// and Graphic come ahead of types like EventSystem, PointerEventData, Button and
        /// MaskableGraphic. BindAtGame uses this list to decide which entries of the SLua UI array
        /// it skips.
        /// </summary>
        private static List<Action<IntPtr>> _bindUnityUIList = new List<Action<IntPtr>>
        {
            Lua_UnityEngine_EventSystems_EventHandle.reg,
            Lua_UnityEngine_EventSystems_UIBehaviour.reg,
            Lua_UnityEngine_EventSystems_EventSystem.reg,
            Lua_UnityEngine_EventSystems_EventTrigger.reg,
            Lua_UnityEngine_EventSystems_EventTrigger_TriggerEvent.reg,
            Lua_UnityEngine_EventSystems_EventTrigger_Entry.reg,
            Lua_UnityEngine_EventSystems_EventTriggerType.reg,
            Lua_UnityEngine_EventSystems_ExecuteEvents.reg,
            Lua_UnityEngine_EventSystems_MoveDirection.reg,
            Lua_UnityEngine_EventSystems_RaycastResult.reg,
            Lua_UnityEngine_EventSystems_AbstractEventData.reg,
            Lua_UnityEngine_EventSystems_BaseEventData.reg,
            Lua_UnityEngine_EventSystems_AxisEventData.reg,
            Lua_UnityEngine_EventSystems_PointerEventData.reg,
            Lua_UnityEngine_EventSystems_PointerEventData_InputButton.reg,
            Lua_UnityEngine_EventSystems_PointerEventData_FramePressState.reg,
            Lua_UnityEngine_EventSystems_BaseInput.reg,
            Lua_UnityEngine_EventSystems_BaseInputModule.reg,
            Lua_UnityEngine_EventSystems_PointerInputModule.reg,
            Lua_UnityEngine_EventSystems_PointerInputModule_MouseButtonEventData.reg,
            Lua_UnityEngine_EventSystems_StandaloneInputModule.reg,
            Lua_UnityEngine_EventSystems_BaseRaycaster.reg,
            Lua_UnityEngine_EventSystems_PhysicsRaycaster.reg,
            Lua_UnityEngine_EventSystems_Physics2DRaycaster.reg,
            Lua_UnityEngine_UI_AnimationTriggers.reg,
            Lua_UnityEngine_UI_Selectable.reg,
            Lua_UnityEngine_UI_Button.reg,
            Lua_UnityEngine_UI_Button_ButtonClickedEvent.reg,
            Lua_UnityEngine_UI_CanvasUpdate.reg,
            Lua_UnityEngine_UI_CanvasUpdateRegistry.reg,
            Lua_UnityEngine_UI_Graphic.reg,
            Lua_UnityEngine_UI_GraphicRaycaster.reg,
            Lua_UnityEngine_UI_GraphicRaycaster_BlockingObjects.reg,
            Lua_UnityEngine_UI_GraphicRegistry.reg,
            Lua_UnityEngine_UI_MaskableGraphic.reg,
            Lua_UnityEngine_UI_Image.reg,
            Lua_UnityEngine_UI_Image_Type.reg,
            Lua_UnityEngine_UI_Image_FillMethod.reg,
            Lua_UnityEngine_UI_Image_OriginHorizontal.reg,
            Lua_UnityEngine_UI_Image_OriginVertical.reg,
            Lua_UnityEngine_UI_Image_Origin90.reg,
            Lua_UnityEngine_UI_Image_Origin180.reg,
            Lua_UnityEngine_UI_Image_Origin360.reg,
            Lua_UnityEngine_UI_RawImage.reg,
            Lua_UnityEngine_UI_Slider.reg,
            Lua_UnityEngine_UI_Slider_Direction.reg,
            Lua_UnityEngine_UI_Slider_SliderEvent.reg,
            Lua_UnityEngine_UI_Text.reg,
            Lua_UnityEngine_UI_AspectRatioFitter.reg,
            Lua_UnityEngine_UI_AspectRatioFitter_AspectMode.reg,
            Lua_UnityEngine_UI_CanvasScaler.reg,
            Lua_UnityEngine_UI_CanvasScaler_ScaleMode.reg,
            Lua_UnityEngine_UI_CanvasScaler_ScreenMatchMode.reg,
            Lua_UnityEngine_UI_CanvasScaler_Unit.reg,
            Lua_UnityEngine_UI_ContentSizeFitter.reg,
            Lua_UnityEngine_UI_ContentSizeFitter_FitMode.reg,
        };

        /// <summary>
        /// Project and .NET registrations, which BindAtPatch runs last. They include generic
        /// instantiations such as List&lt;int&gt; and Dictionary&lt;int,string&gt;, each registered
        /// through its own generated class. BindAtGame compares the delegates from SLua.BindCustom
        /// against this list so that it does not register them a second time.
        /// </summary>
        private static List<Action<IntPtr>> _bindCustomList = new List<Action<IntPtr>>()
        {
            Lua_AssetBundles_AssetBundleUtils.reg,
            Lua_XS_AssNative.reg,
            Lua_XS_AssetLoader.reg,
            Lua_XS_ExportUtils.reg,
            Lua_XS_MonoBridgeImplementData.reg,
            Lua_XS_LuaMonoBehaviour.reg,
            Lua_XS_ThreadCallbackHandler.reg,
            Lua_XS_CustomFile.reg,
            Lua_XS_GameUtility.reg,
            Lua_XS_NativeiOSUtil.reg,
            Lua_XS_JavaMethodClass.reg,
            Lua_XS_RendererSortingOrder.reg,
            Lua_XS_TypeHelper.reg,
            Lua_XS_ConsoleSvr.reg,
            Lua_System_Collections_Generic_List_1_int.reg,
            Lua_System_Collections_Generic_Dictionary_2_int_string.reg,
            Lua_System_String.reg,
            Lua_System_Net_WebRequest.reg,
            Lua_System_Net_HttpWebRequest.reg,
            Lua_System_Net_WebResponse.reg,
            Lua_System_Text_RegularExpressions_Regex.reg,
            Lua_System_GC.reg,
            Lua_Slate_CutsceneEventType.reg,
            Lua_XS_VideoPlayerEventsWrap.reg,
            Lua_XS_HeadsetDetector.reg,
        };

        /// <summary>
        /// Set by BindAtPatch and also by BindAll; once it is true, BindAtPatch returns at once and
        /// BindAll refuses to run.
        /// </summary>
        static bool _isBindPatch = false;
        /// <summary>
        /// Set by BindAtGame and by BindAll; once it is true, BindAtGame returns at once and
        /// BindAll refuses to run. Neither flag is reset anywhere in this class, so a later call
        /// with a different L still returns without registering anything.
        /// </summary>
        static bool _isBindGame = false;

        //==========================================================================================
        //
        // 这个函数调用是在LuaSvr中，是Patch的解释器的创建点在unity中勾选了Patch和Base Lib工程， 需要在unity中选择Slua/GenerateAll
        //
        //==========================================================================================
        public static void BindAtPatch(IntPtr L)
        {
            // The flag is set before any reg runs, so if a reg throws partway through, a retry
            // returns at once and the remaining entries stay unregistered.
            if (_isBindPatch) return;
            _isBindPatch = true;

            // Engine types go first, then UI, then custom. The UI list holds types such as
            // UIBehaviour and Button whose bases, like MonoBehaviour and Behaviour, are in the
            // engine list, so that sequence keeps base types ahead of derived ones across lists.
            for (var i = 0; i < _bindUnityList.Count; i++)
            {
                var action = _bindUnityList[i];
                // Each reg receives the same state pointer L, so all three lists populate one Lua
                // state.
                action(L);
            }

            for (var i = 0; i < _bindUnityUIList.Count; i++)
            {
                var action = _bindUnityUIList[i];
                action(L);
            }

            for (var i = 0; i < _bindCustomList.Count; i++)
            {
                var action = _bindCustomList[i];
                action(L);
            }
        }

        //==========================================================================================
        // 这个函数调用是在LuaSvr中，游戏的Lua解释器的创建点 需要在unity中选择Slua/GenerateGameOnly
        //==========================================================================================
        public static void BindAtGame(IntPtr L)
        {
            // Same early return as in BindAtPatch; the flag is set before the loops, so an
            // exception from one reg leaves the rest of this pass unrun and not retried.
            if (_isBindGame) return;
            _isBindGame = true;

            // Each GetBindList call yields the generated reg delegates for its group; all three
            // are fetched before any registration starts.
            var unityArray = SLua.BindUnity.GetBindList();
            var unityUIArray = SLua.BindUnityUI.GetBindList();
            var customArray = SLua.BindCustom.GetBindList();

            for (var i = 0; i < unityArray.Length; i++)
            {
                var action = unityArray[i];
                // List.Contains compares delegates with Delegate.Equals, which treats two
                // delegates to the same static method as equal, so an entry here matches the one
                // in _bindUnityList even when they are distinct delegate instances. For example,
                // if the SLua array held 200 entries and 160 of them appear in the fixed list,
                // only 40 reg calls happen. The skip does not check _isBindPatch, so if
                // BindAtPatch never ran on this state, the skipped types are not registered by
                // this method at all.
                if (_bindUnityList.Contains(action))
                    continue;

                action(L);
            }

            for (var i = 0; i < unityUIArray.Length; i++)
            {
                var action = unityUIArray[i];
                // Same rule against the UI fixed list. Each array is checked only against its own
                // list, so a UI delegate that appeared only in the engine fixed list would not be
                // skipped here.
                if (_bindUnityUIList.Contains(action))
                    continue;

                action(L);
            }

            for (var i = 0; i < customArray.Length; i++)
            {
                var action = customArray[i];
                // Custom entries are checked only against _bindCustomList, finishing the pass that
                // adds whatever BindAtPatch did not register.
                if (_bindCustomList.Contains(action))
                    continue;

                action(L);
            }
        }

        //==========================================================================================
        // 这个函数调用在SluaUnityGame下 在unity中不要勾选Patch和Base lib
        //==========================================================================================
        public static void BindAll(IntPtr L)
        {
            // Returns if either partial bind has already run, so BindAll never registers on top of
            // BindAtPatch or BindAtGame. Calling BindAll first likewise makes both of those
            // methods return immediately afterwards.
            if (_isBindGame || _isBindPatch) return;

            // Both flags are set before any reg runs, so, as in the other methods, a reg that
            // throws leaves the rest unregistered and a retry returns at once.
            _isBindPatch = true;
            _isBindGame = true;

            var unityArray = SLua.BindUnity.GetBindList();
            var unityUIArray = SLua.BindUnityUI.GetBindList();
            var customArray = SLua.BindCustom.GetBindList();

            // Runs the full SLua arrays in engine, UI, custom order with no filtering, so the
            // fixed lists above play no part here and types that also appear in them are
            // registered by these loops.
            for (var i = 0; i < unityArray.Length; i++)
            {
                var action = unityArray[i];
                action(L);
            }

            for (var i = 0; i < unityUIArray.Length; i++)
            {
                var action = unityUIArray[i];
                action(L);
            }

            for (var i = 0; i < customArray.Length; i++)
            {
                var action = customArray[i];
                action(L);
            }
        }
    };
}
