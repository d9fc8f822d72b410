/*
 * Runs the game's start the way the engine would. Each test builds the start scene around an Init
 * component, steps frames through EngineHost, and checks what the start leaves behind: the Lua VM
 * in LuaSvr.Instance, the patch folder, the recorded Java calls and the crash reports. The
 * constructor and Dispose reset the process-wide state the start touches, so each test begins as a
 * new launch. That state is the persistent data path, the original revision and the two Bind2Lua
 * flags. Answers set through AndroidJavaObject.SetAnswer choose which branch of the start runs.
 */
using System;
using System.IO;
using System.Reflection;
using RENVEVIK;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The start as the engine runs it: the start scene with Init, then frames.
public class StartTests : LuaTest
{
	/// <summary>
	/// Read before any test swaps EngineHost.AssetsPath, so a test with its own assets folder can
	/// still copy the real startup.lua from here.
	/// </summary>
	readonly string assets = EngineHost.AssetsPath;
	/// <summary>
	/// Kept so Dispose can put the shared persistent data path back.
	/// </summary>
	readonly string persistent = Application.persistentDataPath;

	public StartTests()
	{
		EngineHost.Reset();
		// A fresh folder per test keeps one test's patch folder from being seen by the next.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
	}

	// Bind2Lua binds once a process, as the game has one VM; each start here is a new game.
	static void BindFlag(string flag, bool value)
	{
		// The flags are private statics, so reflection sets them with a null target.
		typeof(Bind2Lua).GetField(flag, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
	}

	public override void Dispose()
	{
		base.Dispose();
		Application.persistentDataPath = persistent;
		// The patch tests change the original revision. Zeroing it and clearing both binding flags
		// lets the next test compare and bind from scratch.
		AppStartupCheck.e_originalRevision = 0;
		BindFlag("_isBindPatch", false);
		BindFlag("_isBindGame", false);
		EngineHost.Reset();
	}

	/// <summary>
	/// Builds the least the start needs: the loading text, a button with a child named Text that
	/// the settings test looks up, and Init wired to both. The key asset is set only when a key
	/// text is given.
	/// </summary>
	static Init Scene(string publicKey = null)
	{
		var txt = new GameObject("txtLoadingObb").AddComponent<Text>();
		var btn = new GameObject("btnGo").AddComponent<Button>();
		new GameObject("Text").AddComponent<Text>().transform.SetParent(btn.transform, false);
		var init = new GameObject("Init").AddComponent<Init>();
		init.txtLoadingObb = txt;
		init.btnGo = btn;
		if (publicKey != null) init.publicKeyTextAsset = new TextAsset(publicKey);
		return init;
	}

	[Fact]
	public void NormalStartRunsTheStartupScriptOnThePatchBindings()
	{
		string patch = Path.Combine(Application.persistentDataPath, "patch");
		Directory.CreateDirectory(patch);
		// Revision 0 is not newer than the original revision of 0, so the start removes the patch
		// folder.
		File.WriteAllText(Path.Combine(patch, "revision.txt"), "0");
		var before = LuaSvr.Instance;
		Scene();
		EngineHost.Frame();
		// After one frame the startup script has not yet defined its traceback handler; it is
		// there after the second frame.
		Assert.Null(G("__G_traceback_from_csharp__"));
		EngineHost.Frame();

		Assert.False(Directory.Exists(patch));
		// The start replaces the VM that existed before it with a new one.
		Assert.NotSame(before, LuaSvr.Instance);
		Assert.IsAssignableFrom<LuaFunction>(G("__G_traceback_from_csharp__"));
		// Each term gives 1 when its binding table exists, so "1111" means all four are bound. The
		// next line shows that the game-time bindings are not yet there.
		Assert.Equal("1111", Lua("return (XS.CustomFile and 1 or 0) .. (RENVEVIK.LuaMonoBehaviour and 1 or 0) .. (UnityEngine.GameObject and 1 or 0) .. (Slate.CutsceneEventType and 1 or 0)"));
		Assert.Equal(true, Lua("return XS.SmoothFollow == nil"));
		// After a normal start, an error log is passed on to the crash reporter.
		Debug.LogError("after start");
		Assert.Contains("after start", CrashSdkImpl.reports);
		Assert.NotNull(GameObject.Find("Init").GetComponent<ThreadCallbackHandler>());
	}

	[Fact]
	public void ANewerPatchStaysAtStart()
	{
		string patch = Path.Combine(Application.persistentDataPath, "patch");
		Directory.CreateDirectory(patch);
		File.WriteAllText(Path.Combine(patch, "revision.txt"), "7");
		// Revision 7 is newer than 6, so the folder survives the first frame.
		AppStartupCheck.e_originalRevision = 6;
		Scene();
		EngineHost.Frame();
		Assert.True(Directory.Exists(patch));
	}

	[Fact]
	public void OverseasStartWaitsForThePermissionAndContinuesOnce()
	{
		var init = Scene("msg|hai_wai|x");
		EngineHost.Frame();
		// With no answer set for the permission warning, the start stops after calling it: there
		// is no VM, and both loading widgets are hidden.
		Assert.Contains(AndroidJavaObject.calls, c => c.className == "com.xs.zys.ZysPermissionsMgr" && c.method == "showStoragePermissionWarning");
		Assert.Null(LuaSvr.Instance);
		Assert.False(init.txtLoadingObb.gameObject.activeSelf);
		Assert.False(init.btnGo.gameObject.activeSelf);

		// Only a granted result starts the VM, and a second grant does not start another one.
		init.OnPermissionGranted("storage_denied");
		Assert.Null(LuaSvr.Instance);
		init.OnPermissionGranted("storage_granted");
		var started = LuaSvr.Instance;
		Assert.NotNull(started);
		init.OnPermissionGranted("storage_granted");
		Assert.Same(started, LuaSvr.Instance);
		Debug.LogError("overseas");
		// On this path, error logs are not forwarded to the crash reporter.
		Assert.Empty(CrashSdkImpl.reports);
	}

	[Fact]
	public void ObbModeShowsTheLoadingTextUntilTheExpansionFileIsThere()
	{
		// The three answers pass the permission warning, obb mode and the native init. The start
		// then waits on the expansion file and shows the first field of the key text.
		AndroidJavaObject.SetAnswer("com.xs.zys.ZysPermissionsMgr", "showStoragePermissionWarning", true);
		AndroidJavaObject.SetAnswer("com.xs.zys.jni.ZysJniHelper", "isObbMode", true);
		AndroidJavaObject.SetAnswer("com.xs.zys.jni.ZysJniHelper", "initNavtiveSetContext", true);
		var init = Scene("loading obb|hai_wai|x");
		EngineHost.Frame();
		Assert.True(init.txtLoadingObb.gameObject.activeSelf);
		Assert.False(init.btnGo.gameObject.activeSelf);
		Assert.Equal("loading obb", init.txtLoadingObb.text);
		Assert.Null(LuaSvr.Instance);
	}

	[Fact]
	public void AFailedNativeInitSendsTheUserToTheSettings()
	{
		AndroidJavaObject.SetAnswer("com.xs.zys.ZysPermissionsMgr", "showStoragePermissionWarning", true);
		AndroidJavaObject.SetAnswer("com.xs.zys.jni.ZysJniHelper", "isObbMode", true);
		// Without an answer for the native init, it fails. The button is then shown so the user
		// can open the app settings, which the click below asks the Java side for.
		var init = Scene("msg|hai_wai|x");
		EngineHost.Frame();
		Assert.True(init.txtLoadingObb.gameObject.activeSelf);
		Assert.True(init.btnGo.gameObject.activeSelf);
		Assert.Equal("去設置", init.btnGo.transform.Find("Text").GetComponent<Text>().text);
		ExecuteEvents.Execute(init.btnGo.gameObject, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
		Assert.Contains(AndroidJavaObject.calls, c => c.method == "showAppDetailSettingIntent");
		Assert.Null(LuaSvr.Instance);
	}

	[Fact]
	public void TheExpansionFileRevisionIsReadBeforeTheStart()
	{
		// A throwaway assets folder holding the real startup.lua and a StreamingAssets revision of
		// 4021. The obb path answer below lets the expansion file be found.
		string dir = Path.Combine(Path.GetTempPath(), "start-assets-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "Resources"));
		Directory.CreateDirectory(Path.Combine(dir, "StreamingAssets"));
		File.Copy(Path.Combine(assets, "Resources", "startup.lua"), Path.Combine(dir, "Resources", "startup.lua"));
		File.WriteAllText(Path.Combine(dir, "StreamingAssets", "revision.txt"), "4021");
		EngineHost.AssetsPath = dir;
		AndroidJavaObject.SetAnswer("com.xs.zys.ZysPermissionsMgr", "showStoragePermissionWarning", true);
		AndroidJavaObject.SetAnswer("com.xs.zys.jni.ZysJniHelper", "isObbMode", true);
		AndroidJavaObject.SetAnswer("com.xs.zys.jni.ZysJniHelper", "initNavtiveSetContext", true);
		AndroidJavaObject.SetAnswer("com.xs.zys.jni.ZysJniHelper", "getObbMainPath", "/sdcard/main.obb");
		var init = Scene("msg|hai_wai|x");
		// Steps up to three frames, stopping as soon as a VM exists.
		for (int i = 0; i < 3 && LuaSvr.Instance == null; i++) EngineHost.Frame();

		Assert.Equal(4021, AppStartupCheck.e_originalRevision);
		Assert.NotNull(LuaSvr.Instance);
		Assert.False(init.txtLoadingObb.gameObject.activeSelf);
		Debug.LogError("obb");
		Assert.Empty(CrashSdkImpl.reports);
	}

	[Fact]
	public void AnErrorInTheStartupScriptReachesItsHandler()
	{
		string dir = Path.Combine(Path.GetTempPath(), "start-assets-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "Resources"));
		// The script sets its own handler before failing, so the error thrown during the start is
		// handed to it.
		File.WriteAllText(Path.Combine(dir, "Resources", "startup.lua"), "function __G_traceback_from_csharp__(msg) caught = msg end\nerror('bad start')");
		EngineHost.AssetsPath = dir;
		Scene();
		EngineHost.Frame();
		EngineHost.Frame();
		Assert.Contains("bad start", (string)G("caught"));
	}

	[Fact]
	public void ALuaErrorReachesTheLuaTracebackHandler()
	{
		Scene();
		EngineHost.Frame();
		// The handler is swapped for one that stores the message. Both a failing call into a bound
		// C# method and a plain Lua error land there.
		Lua("__G_traceback_from_csharp__ = function(msg) caught = msg end");
		Lua("XS.CustomFile.SetHasObb()");
		Assert.Contains("SetHasObb", (string)G("caught"));
		Lua("error('boom')");
		Assert.Contains("boom", (string)G("caught"));
	}

	[Fact]
	public void BindAtGameFromLuaBindsTheRestOnce()
	{
		Scene();
		EngineHost.Frame();
		// The first call in this process binds the game-time types into the started VM.
		Lua("XS.ExportUtils.BindAtGame()");
		Assert.Equal(true, Lua("return XS.SmoothFollow ~= nil and UnityEngine.Camera ~= nil and XS.Extension.TweenAlpha ~= nil"));
		// Once a process: a later VM gets nothing from it.
		Svr(Lua_XS_ExportUtils.reg);
		Lua("XS.ExportUtils.BindAtGame()");
		Assert.Equal(true, Lua("return XS.SmoothFollow == nil"));
		// It leaves out what BindAtPatch binds.
		BindFlag("_isBindGame", false);
		Lua("XS.ExportUtils.BindAtGame()");
		Assert.Equal(true, Lua("return XS.SmoothFollow ~= nil and XS.AssetLoader == nil"));
	}

	[Fact]
	public void BindAllBindsEverythingOnceAndOnlyOnAFreshVM()
	{
		// A VM made directly, outside the start, receives every binding from BindAll.
		var svr = new LuaSvr();
		Bind2Lua.BindAll(svr.luaState.L);
		Assert.Equal(true, Lua("return XS.SmoothFollow ~= nil and XS.CustomFile ~= nil and UnityEngine.UI.Text ~= nil"));
		var second = new LuaSvr();
		// BindAll and BindAtPatch both bind nothing on a second VM, so the check on it finds no XS
		// table at all.
		Bind2Lua.BindAll(second.luaState.L);
		Bind2Lua.BindAtPatch(second.luaState.L);
		Assert.Equal(true, Lua("return XS == nil"));
	}
}
