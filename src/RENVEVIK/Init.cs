/*
 * Starts the game once its preconditions are met. Start hides the loading UI, then checks the flag
 * in the second '|'-separated field of publicKeyTextAsset. If the flag is not set, it starts Lua
 * at once. If it is set, it goes through the Android storage-permission check and then
 * expansion-file (OBB) handling. In OBB mode, a missing main file leaves a waiting message, while
 * a present one leads a coroutine to read revision.txt before starting. StartUp builds the Lua
 * server, binds C# to it, runs "startup" and installs an error handler. The gameStarted and
 * obbStarted flags stop repeated permission callbacks from starting things twice.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using UnityEngine;
using SLua;
using UnityEngine.UI;

namespace RENVEVIK
{
    public class Init : MonoBehaviour
    {
        /// <summary>
        /// Holds the Lua server created in StartUp for the lifetime of this component.
        /// </summary>
        private LuaSvr l;
        private bool obbStarted = false;
        private bool gameStarted = false;
        /// <summary>
        /// Text split on '|' into exactly three fields: field 0 is shown while waiting for the OBB
        /// file, and field 1 is compared with "hai_wai".
        /// </summary>
        public TextAsset publicKeyTextAsset;
        public Text txtLoadingObb;
        public Button btnGo;

        private void SetupLuaError(IntPtr L) 
        {
            // Each Lua error message is forwarded to the Lua global "__G_traceback_from_csharp__",
            // called with one argument and no results.
            LuaState.OutputDelegate outF = delegate(String msg) {
                SLua.LuaDLL.lua_getglobal(L, "__G_traceback_from_csharp__");
                SLua.LuaDLL.lua_pushstring(L,msg);
                SLua.LuaDLL.lua_call(L, 1, 0);
            };
            LuaState.errorDelegate = outF;
        }

        private void Start()
        {
            txtLoadingObb.gameObject.SetActive(false);
            btnGo.gameObject.SetActive(false);
            // When the flag is not set, permission and OBB checks are skipped entirely and StartUp
            // gets false.
            if (IsHaiWaiFlag())
            {
                this.CheckAndroidPermission();
            }
            else
            {
                StartUp(false);
            }
        }

        // android权限
        public void CheckAndroidPermission()
        {
            AndroidJavaClass clsZysPermissionCheck = new AndroidJavaClass("com.xs.zys.ZysPermissionsMgr");
            bool result = clsZysPermissionCheck.CallStatic<bool>("showStoragePermissionWarning");
            // When the Java call returns false nothing more happens here; OnPermissionGranted can
            // resume the flow later.
            if (result)
            {
                CheckStartAPKExpansionFiles();
            }
        }

        public void OnPermissionGranted(string strResult)
        {
            if (strResult == "storage_granted")
            {
                Debug.Log("OnPermissionGranted storage_granted !!!!!");
                // Permission can be reported more than once, so a second grant must not start the
                // game again.
                if (gameStarted)
                    return;
                CheckStartAPKExpansionFiles();
            }
        }

        // check whether is haiwai
        private bool IsHaiWaiFlag()
        {
            bool isHaiWai = false;
            if (publicKeyTextAsset != null && publicKeyTextAsset.text != string.Empty)
            {
                var pubKeyList = publicKeyTextAsset.text.Split('|');
                // Any field count other than 3, a missing asset or empty text all give false;
                // "a|hai_wai|b" gives true.
                if (pubKeyList.Length == 3)
                {
                    isHaiWai = (pubKeyList[1] == "hai_wai");
                }
            }
            return isHaiWai;
        }

        //检测是否是OBB模式进入
        private void CheckStartAPKExpansionFiles()
        {
            string abPath = Application.streamingAssetsPath;
            Debug.Log("get current dir : " + abPath);
            if (CustomFile.IsObbMode())
            {
                Debug.Log("need to load obb file!!!");
                var mainPath = CustomFile.GetObbMainPath();
                // On failure InitNavtiveSetContext has already shown the settings prompt, so the
                // flow stops here.
                if (!InitNavtiveSetContext()) //判断是否已完成权限校验已经初始化assets路径
                    return;
                if (string.Empty == mainPath)
                {
                    Debug.Log("start to fetch obb file!!!");
                    // Shows field 0 as the waiting text; this branch does not start the game.
                    var pubKeyList = publicKeyTextAsset.text.Split('|');
                    txtLoadingObb.gameObject.SetActive(true);
                    btnGo.gameObject.SetActive(false);
                    txtLoadingObb.text = pubKeyList[0];
                }
                else
                {
                    Debug.Log("GetObbMainPath : " + mainPath);
                    WaitForFetchObb(mainPath);
                }
            }
            else
            {
                Debug.Log("no need to load obb file!!!");
                // Only this non-OBB path passes the real flag to StartUp; the path from Start
                // always passes false.
                var isHaiWai = IsHaiWaiFlag();
                StartUp(isHaiWai);
            }
        }

        //初始化接口 保证Android assets 可以正确被访问
        private bool InitNavtiveSetContext()
        {
            if (CustomFile.IsObbMode())
            {
                Debug.Log("initNavtiveSetContext is obb mode");
                AndroidJavaClass clsZysJniHelper = new AndroidJavaClass("com.xs.zys.jni.ZysJniHelper");
                bool result = clsZysJniHelper.CallStatic<bool>("initNavtiveSetContext");

                if (result)
                {
                    Debug.Log("[xs-zys unity] initNavtiveSetContext suc");
                    return result;
                }
                else
                {
                    txtLoadingObb.gameObject.SetActive(true);
                    btnGo.gameObject.SetActive(true);
                    txtLoadingObb.text = "檢測到存儲權限已被禁止，請至設定中=>應用程式資訊=>允許所有權限";
                    btnGo.onClick.AddListener(OnGotoSettingView);
                    Text btnGoText = btnGo.transform.Find("Text").gameObject.GetComponent<Text>();
                    btnGoText.text = "去設置";
                    return false;
                }
            }
            // Also reached outside OBB mode, where false likewise stops
            // CheckStartAPKExpansionFiles from continuing.
            return false;
        }

        private void OnGotoSettingView()
        {
            AndroidJavaClass clsZysPermissionsMgr = new AndroidJavaClass("com.xs.zys.ZysPermissionsMgr");
            clsZysPermissionsMgr.CallStatic<bool>("showAppDetailSettingIntent");
        }

        //需要进入obb模式，等待拉取文件
        private void WaitForFetchObb(string mainPath)
        {
            // Guards against a second coroutine when permission callbacks arrive more than once.
            if (!obbStarted)
            {
                obbStarted = true;
                txtLoadingObb.gameObject.SetActive(false);
                CustomFile.SetHasObb(true);
                Debug.Log("Application.dataPath path : " + Application.dataPath);
                StartCoroutine(WaitForFetchRevisionFile());
            }
        }

        private IEnumerator WaitForFetchRevisionFile()
        {
            string uri = @"" + Application.streamingAssetsPath + "/" + "revision.txt";
            using WWW www = new WWW(uri);
            Debug.Log("WaitForFetchRevisionFile path:" + uri);
            yield return www;
            if (www.error == null)
            {
                string strValue = www.text;
                Debug.Log("load revision ---  " + strValue);
                // int.Parse throws on text that is not an integer, which ends the coroutine
                // without calling StartUp.
                AppStartupCheck.e_originalRevision = int.Parse(strValue);
                StartUp(true);
            }
            else
            {
                Debug.Log("loading revision file error : " + www.error);
            }
        }

        private void StartUp(bool isHaiWai)
        {
            gameStarted = true;
            Debug.Log("StartUp suc !!!!!!!!!!!!!!!!!!!!!!!!");
            // Old patches are removed before the Lua server is created. LuaObject.init and
            // BindAtPatch run on the new state before l.init, and the error delegate is set after
            // it. The "startup" script runs in the init callback, where a true flag skips the
            // crash-log callback.
            AppStartupCheck.Check2DeleteOldPatch();
            l = new LuaSvr();
            gameObject.AddComponent<ThreadCallbackHandler>();
            LuaObject.init(l.luaState.L);
            Bind2Lua.BindAtPatch(l.luaState.L);
            l.init(null, () =>
            {
                if (!isHaiWai)
                {
                    Debug.Log("StartInitLogCallback");
                    CrashSdkImpl.StartInitLogCallback();
                }
                l.xsStart("startup");
            }, LuaSvrFlag.LSF_DEBUG);

            SetupLuaError(l.luaState.L);
        }
    }
}
