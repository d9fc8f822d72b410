/*
 * Connects Slate cutscenes to a Lua-side manager table through SLua. Init looks up the global
 * table once a Lua state exists and caches it in a static field. Each wrapper then calls Init,
 * fetches a named function from that table, calls it and converts the result. When the state, the
 * table or the function is missing, a wrapper falls back to null, false, an empty string or a
 * default instead of throwing. A few members use no Lua at all: they register one-shot cutscene
 * listeners, toggle layers on the director camera, or pick the local player's actor from vocation
 * groups.
 */
using SLua;
using System;
using UnityEngine;

namespace Slate
{
    /// <summary>
    /// The SLua attribute exposes these static members to Lua scripts, so Lua can call back into
    /// this class as well as being called by it.
    /// </summary>
    [CustomLuaClass]
    public static class CinematicLuaHelper
    {
        /// <summary>
        /// Global Lua table name that Init looks up; if it is null or empty, Init does nothing and
        /// every wrapper returns its fallback.
        /// </summary>
        public static string pkgCinematicMgrLuaTableName = "pkgCinematicMgr";

        /// <summary>
        /// Null until a lookup succeeds; once set, nothing in this class clears or refreshes it.
        /// </summary>
        public static LuaTable pkgCinematicMgrLuaTable;

        public static void Init()
        {
            if (LuaSvr.Instance == null || LuaSvr.Instance.luaState == null)
                return;

            if (string.IsNullOrEmpty(pkgCinematicMgrLuaTableName))
                return;

            // Because of this early return, the getTable lookup runs again on each call only until
            // it succeeds once.
            if (pkgCinematicMgrLuaTable != null)
                return;

            // A zero native state pointer means Lua is not usable yet, so the lookup is left for a
            // later call.
            if (LuaSvr.Instance.luaState.rawL == IntPtr.Zero)
                return;

            pkgCinematicMgrLuaTable = LuaSvr.Instance.luaState.getTable(pkgCinematicMgrLuaTableName);
            if (pkgCinematicMgrLuaTable == null)
            {
                // The field stays null here, so the next wrapper call repeats the lookup and logs
                // this error again.
                Debug.LogError("LocalPlayerHelper.Init can not find lua table:" + pkgCinematicMgrLuaTableName);
                return;
            }
        }

        /// <summary>
        /// Returns whatever the Lua function returns, so a null result can mean either that the
        /// bridge was unavailable or that Lua returned nil.
        /// </summary>
        public static object SetLocalPlayerVisible(bool enable)
        {
            Init();

            if (pkgCinematicMgrLuaTable == null)
                return null;

            object method = pkgCinematicMgrLuaTable["setLocalPlayerVisible"];

            // The type test already rejects null; a table entry that is not a function is treated
            // like a missing one.
            if (method == null || !(method is LuaFunction))
                return null;

            LuaFunction luaFunction = (LuaFunction)method;
            return luaFunction.call(enable);
        }

        public static GameObject GetCloneLocalPlayerObject()
        {
            Init();

            if (pkgCinematicMgrLuaTable == null)
                return null;

            object method = pkgCinematicMgrLuaTable["getCloneLocalPlayerObject"];

            if (method == null || !(method is LuaFunction))
                return null;

            LuaFunction luaFunction = (LuaFunction)method;
            object ret = luaFunction.call();

            // A result that is not a GameObject is dropped and reported as null.
            if (ret != null && (ret is GameObject))
                return (GameObject)ret;

            return null;
        }

        public static string GetLocalPlayerName()
        {
            Init();

            if (pkgCinematicMgrLuaTable == null)
                return null;

            object method = pkgCinematicMgrLuaTable["getLocalPlayerRoleName"];

            if (method == null || !(method is LuaFunction))
                return null;

            LuaFunction luaFunction = (LuaFunction)method;
            object ret = luaFunction.call();

            // A null return from this method means the bridge or function was missing, while an
            // empty string means the Lua function returned nil.
            if (ret != null)
                return ret.ToString();

            return string.Empty;
        }

        public static LocalPlayerVocation GetLocalPlayerVocation()
        {
            // IsLuaEnvironmentAvailable runs Init itself, so the cached table is known to be
            // non-null past this check.
            if (!IsLuaEnvironmentAvailable())
            {
                return LocalPlayerVocation.Vocation1;
            }

            object method = pkgCinematicMgrLuaTable["getLocalPlayerVocation"];

            if (method == null || !(method is LuaFunction))
                return LocalPlayerVocation.Vocation1;

            LuaFunction luaFunction = (LuaFunction)method;
            object ret = luaFunction.call();

            if (ret == null)
                return LocalPlayerVocation.Vocation1;

            int vocation = 0;
            // The value is parsed from its text form, so a Lua number 3 becomes "3" and then enum
            // value 3; text such as "3.5" or a name fails to parse and gives Vocation1. The cast
            // does not check that the number is a defined enum member.
            if (int.TryParse(ret.ToString(), out vocation))
                return (LocalPlayerVocation)vocation;

            return LocalPlayerVocation.Vocation1;
        }

        public static bool SetLocalPlayerPosition(Vector3 pos)
        {
            Init();

            if (pkgCinematicMgrLuaTable == null)
                return false;

            object method = pkgCinematicMgrLuaTable["setLocalPlayerPosition"];

            if (method == null || !(method is LuaFunction))
                return false;

            LuaFunction luaFunction = (LuaFunction)method;
            // The Lua return value is ignored; true only reports that the function was found and
            // called.
            luaFunction.call(pos);

            return true;
        }

        public static GameObject GetLocalPlayerObject()
        {
            Init();

            if (pkgCinematicMgrLuaTable == null)
                return null;

            object method = pkgCinematicMgrLuaTable["getLocalPlayerObject"];

            if (method == null || !(method is LuaFunction))
                return null;

            LuaFunction luaFunction = (LuaFunction)method;
            return (GameObject)luaFunction.call();
        }

        public static string FormatToGameText(string rawText)
        {
            Init();
            // Outside play mode, such as an editor preview, the raw text is returned untouched
            // even if the table is cached.
            if (!Application.isPlaying || pkgCinematicMgrLuaTable == null)
                return rawText;

            try
            {
                object method = pkgCinematicMgrLuaTable["textFormatToGameText"];

                if (method == null || !(method is LuaFunction))
                    return rawText;

                LuaFunction luaFunction = (LuaFunction)method;

                object ret = luaFunction.call(rawText);
                if (ret != null)
                    return ret.ToString();

                return rawText;
            }
            catch (Exception)
            {
                // Any exception raised while calling into Lua is swallowed, and the unformatted
                // text is shown instead.
                return rawText;
            }
        }

        public static string GetSubtitleText(int subtitleId)
        {
            Init();
            // Every failure path returns an empty string, so callers cannot tell a missing
            // subtitle id from an unavailable bridge.
            if (!Application.isPlaying || pkgCinematicMgrLuaTable == null)
                return string.Empty;

            try
            {
                object method = pkgCinematicMgrLuaTable["getSubtitleText"];

                if (method == null || !(method is LuaFunction))
                    return string.Empty;

                LuaFunction luaFunction = (LuaFunction)method;

                object ret = luaFunction.call(subtitleId);
                if (ret != null)
                    return ret.ToString();

                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static void PlayCutscene(Cutscene cutScene)
        {
            Init();
            // A null cutscene is ignored before any Lua lookup is made.
            if (pkgCinematicMgrLuaTable == null || cutScene == null)
                return;

            object method = pkgCinematicMgrLuaTable["startPlayCutscene"];

            if (method == null || !(method is LuaFunction))
                return;

            LuaFunction luaFunction = (LuaFunction)method;

            // The Cutscene object itself is passed to Lua, unlike the name-based variants below.
            luaFunction.call(cutScene);
        }

        public static void PlayCutsceneWithName(string cutsceneName)
        {
            Init();
            // A null or empty name skips the Lua call entirely; the pause and stop variants below
            // keep the same rule.
            if (pkgCinematicMgrLuaTable == null || string.IsNullOrEmpty(cutsceneName))
                return;

            object method = pkgCinematicMgrLuaTable["startPlayCutsceneWithName"];

            if (method == null || !(method is LuaFunction))
                return;

            LuaFunction luaFunction = (LuaFunction)method;

            luaFunction.call(cutsceneName);
        }

        public static void PausePlayCutsceneWithName(string cutsceneName)
        {
            Init();
            if (pkgCinematicMgrLuaTable == null || string.IsNullOrEmpty(cutsceneName))
                return;

            object method = pkgCinematicMgrLuaTable["pausePlayCutsceneWithName"];

            if (method == null || !(method is LuaFunction))
                return;

            LuaFunction luaFunction = (LuaFunction)method;

            luaFunction.call(cutsceneName);
        }

        public static void StopPlayCutsceneWithName(string cutsceneName)
        {
            Init();
            if (pkgCinematicMgrLuaTable == null || string.IsNullOrEmpty(cutsceneName))
                return;

            object method = pkgCinematicMgrLuaTable["stopPlayCutsceneWithName"];

            if (method == null || !(method is LuaFunction))
                return;

            LuaFunction luaFunction = (LuaFunction)method;

            luaFunction.call(cutsceneName);
        }

        public static bool IsLuaEnvironmentAvailable()
        {
            // Init runs first, so a true result means the table is already cached and callers such
            // as GetLocalPlayerVocation can skip their own Init call.
            Init();
            if (LuaSvr.Instance == null || LuaSvr.Instance.luaState == null)
                return false;
            
            if (string.IsNullOrEmpty(pkgCinematicMgrLuaTableName))
                return false;

            if (pkgCinematicMgrLuaTable == null)
                return false;

            if (LuaSvr.Instance.luaState.L == IntPtr.Zero)
                return false;

            return true;
        }

        /// <summary>
        /// Registers a one-shot listener on the static Cutscene events: the first start or stop of
        /// any cutscene runs func once and removes the handler. Event types other than the two
        /// cases do nothing, and each call adds a separate handler.
        /// </summary>
        public static void SetCutsceneListener(CutsceneEventType eventType, LuaFunction func)
        {
            switch (eventType)
            {
                case CutsceneEventType.OnCutsceneStarted:
                    // Declared as null first so the lambda can refer to its own delegate when it
                    // unsubscribes.
                    Action<Cutscene> startCallback = null;
                    startCallback = cutscene =>
                    {
                        // The handler is removed before func runs, so if func starts another
                        // cutscene, that nested event does not reach this handler again.
                        Cutscene.OnCutsceneStarted -= startCallback;
                        func.call(cutscene);
                    };
                    Cutscene.OnCutsceneStarted += startCallback;
                    break;
                case CutsceneEventType.OnCutsceneStopped:
                    Action<Cutscene> stopCallback = null;
                    stopCallback = cutscene =>
                    {
                        Cutscene.OnCutsceneStopped -= stopCallback;
                        func.call(cutscene);
                    };
                    Cutscene.OnCutsceneStopped += stopCallback;
                    break;
            }
        }

        public static void SetCinematicCameraCullingMask(string layerName, bool show)
        {
            // NameToLayer maps the name to a layer index from 0 to 31.
            int layerValue = LayerMask.NameToLayer(layerName);
            // An unknown layer name gives -1, which would shift into bit 31.
            if (layerValue < 0 || DirectorCamera.current == null || DirectorCamera.current.cam == null)
                return;

            if (show)
            {
                // For layer 8 this sets bit 1 << 8 = 256 and leaves every other layer bit as it
                // was.
                DirectorCamera.current.cam.cullingMask |= 1 << layerValue;
            }
            else
            {
                // Clears only the same single bit; for layer 8 the mask is ANDed with ~256.
                DirectorCamera.current.cam.cullingMask &= ~(1 << layerValue);
            }
        }

        //获取对应身份的角色Actor
        public static GameObject GetCurrentLocalPlayerGroupActor(Cutscene cutscene)
        {
            // Walks all groups and returns the actor of a LocalPlayerGroup whose vocation matches
            // the local player. As a side effect, it deactivates non-Common groups for other
            // vocations. Common groups are neither matched nor deactivated.
            if (cutscene == null)
                return null;

            GameObject actorObj = null;

            foreach (CutsceneGroup group in cutscene.groups)
            {
                LocalPlayerGroup localPlayerGrounp = group as LocalPlayerGroup;
                if (group && localPlayerGrounp)
                {
                    // GetLocalPlayerVocation is called once per group, making one Lua call each
                    // time. A Common group never matches: its actor getter comes back here.
                    if (localPlayerGrounp.vocation != LocalPlayerVocation.Common && localPlayerGrounp.vocation == GetLocalPlayerVocation())
                    {
                        // The loop does not stop here, so if several groups match, the last one in
                        // the list wins.
                        actorObj = group.actor;
                    }
                    else if (localPlayerGrounp.vocation != LocalPlayerVocation.Common)
                    {
                        // This group then stays inactive for later playback, since nothing here
                        // turns it back on.
                        localPlayerGrounp.isActive = false;
                    }
                }
            }

            return actorObj;
        }

        public static Camera GetCinematicCamera()
        {
            // Returns null when no director camera is current, for example before any cutscene has
            // set one up.
            if (DirectorCamera.current == null)
                return null;

            return DirectorCamera.current.cam;
        }

        public static void SetUIVignetteMaskVisible(bool visible)
        {
            Init();

            if (pkgCinematicMgrLuaTable == null)
                return;

            object method = pkgCinematicMgrLuaTable["setUIVignetteMaskVisible"];

            if (method == null || !(method is LuaFunction))
                return;

            LuaFunction luaFunction = (LuaFunction)method;
            luaFunction.call(visible);
        }

        public static bool GetUIVignetteMaskVisible()
        {
            Init();

            if (pkgCinematicMgrLuaTable == null)
                return false;

            object method = pkgCinematicMgrLuaTable["getUIVignetteMaskVisible"];

            if (method == null || !(method is LuaFunction))
                return false;

            LuaFunction luaFunction = (LuaFunction)method;
            object ret = luaFunction.call();

            if (ret != null)
            {
                try
                {
                    // Unboxing throws if Lua returned something other than a boolean, such as a
                    // number; that is caught and reported as false.
                    return (bool)ret;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }
    }
}
