/*
 * Drives the game's bridge classes from real Lua through their SLua wrappers, while each test
 * plays the engine with EngineHost.Frame, SetActive, SendMessage and similar calls. Each test
 * first builds a fresh scene and VM with Svr, passes C# objects to a Lua chunk as its varargs
 * through Lua, and reads results back from Lua globals with G. The HTTP tests share a loopback
 * echo server from Serve and the setup in HttpSvr. Pump runs frames while worker threads finish,
 * so callbacks queued off the main thread reach Lua between frames. Static fields such as
 * Creator.calls and LuaAssetBundleLoader.loaderLuaTable outlive a test, and the tests that use
 * them clear them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RENVEVIK;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

// The classes the game's Lua drives, called from real Lua through their wrappers; the test plays the engine.
public class BridgeTests : LuaTest
{
	// A fresh scene and a new VM with these wrappers bound.
	new static LuaSvr Svr(params Action<IntPtr>[] binds)
	{
		EngineHost.Reset();
		return LuaTest.Svr(binds);
	}

	// Runs frames until done, for five seconds at most: worker threads answer in between.
	static void Pump(Func<bool> done)
	{
		// The condition is checked before each frame, so one that is already true runs no frame.
		// When 500 rounds pass without it, the method simply returns and the test's asserts report
		// the failure.
		for (int i = 0; i < 500 && !done(); i++)
		{
			// The frame runs the callbacks queued so far; the sleep then gives the worker threads
			// and the listener time to finish the next ones.
			EngineHost.Frame();
			Thread.Sleep(10);
		}
	}

	// A server on a free loopback port answering "METHOD /path body", or 404 for a path holding "missing".
	static HttpListener Serve(out string url)
	{
		// Port 0 has the system choose a free port, which is read back and released so the
		// HttpListener can take it; a listener prefix must end with a slash.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		var http = new HttpListener();
		http.Prefixes.Add(url);
		http.Start();
		// The accept loop runs off the test thread. Disposing the listener at the end of a test's
		// using makes GetContext throw, which ends the loop.
		Task.Run(() =>
		{
			while (http.IsListening)
			{
				HttpListenerContext c;
				try { c = http.GetContext(); }
				catch (Exception) { return; }
				// A GET sends no body, so its reply ends in a space: a GET to /get answers "GET
				// /get ".
				string body = new StreamReader(c.Request.InputStream).ReadToEnd();
				// The status is set before any byte is written, and the echo is still sent with a
				// 404.
				if (c.Request.Url.AbsolutePath.Contains("missing")) c.Response.StatusCode = 404;
				byte[] b = Encoding.UTF8.GetBytes(c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath + " " + body);
				c.Response.OutputStream.Write(b, 0, b.Length);
				c.Response.Close();
			}
		});
		return http;
	}

	static LuaSvr HttpSvr()
	{
		// The ThreadCallbackHandler object is made after Svr, whose reset would otherwise clear
		// it. The HTTP tests expect worker-thread callbacks only once frames run with this object
		// in the scene.
		var svr = Svr(Lua_XS_CustomHttpRequest.reg, Lua_XS_CustomHttpDownload.reg, Lua_System_Net_HttpWebRequest.reg, Lua_System_Net_WebResponse.reg, Lua_System_Net_WebRequest.reg);
		new GameObject("pump").AddComponent<ThreadCallbackHandler>();
		return svr;
	}

	/// <summary>
	/// MonoBridgeImplementData finds this class from the type name 'BridgeTests+Creator', the form
	/// reflection uses for a nested type, and from the method name 'Create'. Create is private, so
	/// that lookup is the only way it is reached.
	/// </summary>
	public static class Creator
	{
		/// <summary>
		/// Static, so it outlives each test; the test that reads it clears it first.
		/// </summary>
		public static List<string> calls = new List<string>();
		static void Create(MonoBridgeImplementData data, string moment) { calls.Add(data.name + " " + moment); }
	}

	/// <summary>
	/// Records each handler call in order, so a test can check which ExecuteEvents calls reached
	/// it.
	/// </summary>
	class Pointer : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
	{
		public List<string> got = new List<string>();
		public void OnPointerClick(PointerEventData e) { got.Add("click"); }
		public void OnPointerDown(PointerEventData e) { got.Add("down"); }
		public void OnPointerUp(PointerEventData e) { got.Add("up"); }
		public void OnPointerExit(PointerEventData e) { got.Add("exit"); }
	}

	[Fact]
	public void LuaTableGetsEveryEngineMessageWithItselfAndTheComponent()
	{
		Svr(Lua_XS_LuaMonoBehaviour.reg);
		// The Camera lets OnPreRender reach the object, since the engine sends that message to
		// camera objects.
		var go = new GameObject("npc", typeof(Camera));
		var names = "Awake OnEnable Start OnDisable OnPreRender OnGUI Update LateUpdate FixedUpdate OnDestroy OnClick OnTriggerEnter OnTriggerExit OnTriggerStay OnApplicationPause OnApplicationQuit OnValidate OnDrawGizmos OnMessageReceived OnTriggerEnter2D OnTriggerExit2D OnTriggerStay2D";
		// Each handler stores '' (or 'x' when its first argument is not Npc itself) followed by
		// the argument count including that first one. So Start=4 means Start got the table plus
		// three values.
		Lua(@"local go, names = ...
			seen, Npc = {}, {}
			for n in names:gmatch('%S+') do Npc[n] = function(t, ...) seen[n] = (t == Npc and '' or 'x') .. select('#', t, ...) end end
			RENVEVIK.LuaMonoBehaviour.Bind(go, Npc, 'p')", go, names);
		// Each step below raises its own messages: a frame, switching the object off and on, a
		// pause, direct SendMessage calls, a quit followed by a frame, and an Unbind followed by a
		// frame.
		EngineHost.Frame();
		go.SetActive(false);
		go.SetActive(true);
		EngineHost.Pause(true);
		foreach (var m in "OnClick OnTriggerEnter OnTriggerExit OnTriggerStay OnValidate OnDrawGizmos OnMessageReceived OnTriggerEnter2D OnTriggerExit2D OnTriggerStay2D".Split(' '))
			go.SendMessage(m);
		Application.Quit();
		EngineHost.Frame();
		Lua("RENVEVIK.LuaMonoBehaviour.Unbind(...)", go, G("Npc"));
		EngineHost.Frame();
		Assert.Null(go.GetComponent<LuaMonoBehaviour>());
		// A handler that was never called shows as nil here, since tostring(nil) is 'nil'.
		var got = (string)Lua("local names = ... local s = '' for n in names:gmatch('%S+') do s = s .. n .. '=' .. tostring(seen[n]) .. ' ' end return s", names);
		Assert.Equal("Awake=3 OnEnable=3 Start=4 OnDisable=3 OnPreRender=3 OnGUI=3 Update=4 LateUpdate=3 FixedUpdate=4 OnDestroy=3 OnClick=3 OnTriggerEnter=4 OnTriggerExit=4 "
			+ "OnTriggerStay=4 OnApplicationPause=4 OnApplicationQuit=3 OnValidate=3 OnDrawGizmos=3 OnMessageReceived=4 OnTriggerEnter2D=4 OnTriggerExit2D=4 OnTriggerStay2D=4 ", got);
	}

	[Fact]
	public void LuaBehaviourBoundByTableNameGetsItsParametersAndSelf()
	{
		Svr(Lua_XS_LuaMonoBehaviour.reg);
		var go = new GameObject("npc");
		var idle = new GameObject("idle");
		// The object is inactive before Add, so its Awake waits for SetActive(true) below. The
		// expression woke = woke or go keeps the first object seen until woke is cleared.
		idle.SetActive(false);
		Lua(@"local go, idle = ...
			Game = {Npc = {
				Awake = function(go, p) woke = woke or go awakeParam = p end,
				Update = function(go, p, self) updated = self end,
				OnDestroy = function(go) destroyed = go end}}
			bound = RENVEVIK.LuaMonoBehaviour.Bind(go, 'Game.Npc', {hp = 5})
			RENVEVIK.LuaMonoBehaviour.Add(idle, 'Game.Npc')", go, idle);
		// Awake gets the object and the parameter table. Lua numbers come back as double, hence
		// 5.0.
		Assert.Same(go, G("woke"));
		Assert.Equal(5.0, ((LuaTable)G("awakeParam"))["hp"]);
		EngineHost.Frame();
		// Update's third argument is the LuaMonoBehaviour component itself.
		Assert.Same(go.GetComponent<LuaMonoBehaviour>(), G("updated"));
		Lua("woke = nil");
		idle.SetActive(true);
		Assert.Same(idle, G("woke"));
		Lua("RENVEVIK.LuaMonoBehaviour.Unbind(..., 'Other') RENVEVIK.LuaMonoBehaviour.Unbind(..., 'Game.Npc')", go);
		EngineHost.Frame();
		Assert.Same(go, G("destroyed"));
		Assert.Null(go.GetComponent<LuaMonoBehaviour>());
	}

	[Fact]
	public void LuaBehaviourOnAnActiveObjectGetsAwakeThenOnEnable()
	{
		Svr(Lua_XS_LuaMonoBehaviour.reg);
		Lua(@"local added, bound = ...
			calls = ''
			Npc = {Awake = function() calls = calls .. 'Awake ' end, OnEnable = function() calls = calls .. 'OnEnable ' end}
			RENVEVIK.LuaMonoBehaviour.Add(added, 'Npc')
			Pet = {Awake = function(t) calls = calls .. 'Pet.Awake ' end, OnEnable = function(t) calls = calls .. 'Pet.OnEnable ' end}
			RENVEVIK.LuaMonoBehaviour.Bind(bound, Pet)", new GameObject("added"), new GameObject("bound"));
		// Both calls run inside the Lua chunk with no frame, so Awake and then OnEnable run during
		// Add and during Bind.
		Assert.Equal("Awake OnEnable Pet.Awake Pet.OnEnable ", G("calls"));
	}

	[Fact]
	public void BindingAMissingTableLogsItAndCallsNothing()
	{
		Svr(Lua_XS_LuaMonoBehaviour.reg);
		var errors = new List<string>();
		Application.logMessageReceived += (m, s, t) => errors.Add(m);
		var go = new GameObject("npc");
		// The name matches no global table. The component is still added, and only the log records
		// the failure.
		Lua("RENVEVIK.LuaMonoBehaviour.Bind(..., 'Nowhere')", go);
		EngineHost.Frame();
		Assert.Contains("LuaMonoBehaviour.Init can not find lua table:Nowhere", errors);
		Assert.NotNull(go.GetComponent<LuaMonoBehaviour>());
	}

	[Fact]
	public void CreatorNamedFromLuaIsCalledAtAwakeAndStart()
	{
		Svr(Lua_XS_MonoBridgeImplementData.reg);
		Creator.calls.Clear();
		// These are assigned on the class from Lua, so they are static settings read by the
		// component added below.
		Lua(@"local M = RENVEVIK.MonoBridgeImplementData
			M.assembly = ...
			M.implementCreatorTypeName = 'BridgeTests+Creator'
			M.implementCreatorCreateFunctionName = 'Create'", typeof(BridgeTests).Assembly);
		new GameObject("node").AddComponent<MonoBridgeImplementData>();
		// Start waits for this frame. Create is called with the data and each moment's name,
		// giving 'node Awake' then 'node Start'.
		EngineHost.Frame();
		Assert.Equal(new[] { "node Awake", "node Start" }, Creator.calls);
	}

	[Fact]
	public void AdditionDataIsReadAndWrittenFromLua()
	{
		Svr(Lua_XS_MonoBridgeAdditionData.reg);
		var go = new GameObject("node");
		var data = go.AddComponent<MonoBridgeAdditionData>();
		data.id = 7;
		data.source = go.AddComponent<MonoBridgeImplementData>();
		var info = new MonoBridgeAdditionData.DataInfo { dataName = "speed", dataType = MonoBridgeAdditionData.DataType.String, commonData = "2.5" };
		data.datas.Add(info);
		// From Lua the int id reads as a number, and the write converts 7 + 1 back into the int 8.
		// datas is the same List object, indexed from 0.
		Lua("local d = ... id, source, datas = d.id, d.source, d.datas d.id = d.id + 1", data);
		// The enum field arrives as its number, 1 for DataType.String here, and '..' joins it as
		// text.
		Assert.Equal("1 speed 1 2.5", Lua("local e = datas[0] return datas.Count .. ' ' .. e.dataName .. ' ' .. e.dataType .. ' ' .. e.commonData"));
		Assert.Equal(7.0, G("id"));
		Assert.Same(data.source, G("source"));
		Assert.Same(data.datas, G("datas"));
		Assert.Equal(8, data.id);
	}

	[Fact]
	public void AssetBundleLoaderAsksPkgLoaderMgrAndFallsBack()
	{
		Svr();
		// The field is static and outlives the VM, so it is cleared here and again before the last
		// call so that pkgLoaderMgr is looked up afresh. With no pkgLoaderMgr, IsUseSimulate
		// answers true and LoadSceneAsset answers null.
		LuaAssetBundleLoader.loaderLuaTable = null;
		Assert.True(LuaAssetBundleLoader.IsUseSimulate("role"));
		Assert.Null(LuaAssetBundleLoader.LoadSceneAsset("scene", "sky"));
		Lua("pkgLoaderMgr = {isUseSimulate = function(dir) return dir == 'scene' end}");
		Assert.False(LuaAssetBundleLoader.IsUseSimulate("role"));
		Assert.True(LuaAssetBundleLoader.IsUseSimulate("scene"));
		// isUseSimulate alone is not enough: without a loadSceneAsset function the answer stays
		// null.
		Assert.Null(LuaAssetBundleLoader.LoadSceneAsset("scene", "sky"));
		Lua("pkgLoaderMgr.loadSceneAsset = function(ab, name) return ab .. '/' .. name end");
		LuaAssetBundleLoader.loaderLuaTable = null;
		Assert.Equal("scene/sky", LuaAssetBundleLoader.LoadSceneAsset("scene", "sky"));
	}

	[Fact]
	public void AssetBundleUtilsCallsLuaBackWhenTheLoadsAreDone()
	{
		Svr(Lua_AssetBundles_AssetBundleUtils.reg);
		var panel = new GameObject("Panel");
		// Bundles are found by their path under streamingAssetsPath. 'none' is never registered,
		// so its callback never runs.
		AssetBundle.Register(Path.Combine(Application.streamingAssetsPath, "ui"), panel);
		AssetBundle.Register(Path.Combine(Application.streamingAssetsPath, "town"));
		Lua(@"local U = AssetBundles.AssetBundleUtils.Instance
			U:LoadAssetAsync('ui', 'panel', function(o) asset = o end)
			U:LoadLevelAsync('town', 'Town', false, function() level = true end)
			U:LoadAssetAsync('none', 'panel', function(o) missing = true end)");
		// Nothing is delivered inside the Lua call; both callbacks come with the next frame.
		Assert.Null(G("asset"));
		EngineHost.Frame();
		Assert.Same(panel, G("asset"));
		Assert.Equal(true, G("level"));
		Assert.Equal("Town", SceneManager.GetActiveScene().name);
		Assert.Null(G("missing"));
		Assert.NotNull(GameObject.Find("_AssetBundleUtils_"));
	}

	[Fact]
	public void AssetLoaderLoadsFromTheBundleByNameAndType()
	{
		Svr(Lua_XS_AssetLoader.reg);
		var icon = new GameObject("icon");
		AssetBundle.Register(Path.Combine(Application.streamingAssetsPath, "icons"), icon);
		Lua(@"local A = XS.AssetLoader
			asset, wrongType = A.LoadAssetAsync('icons', 'icon'), A.LoadAssetAsync('icons', 'icon', 'UnityEngine.Material')
			exists, absent = A.IsAssetExists('icons', 'icon'), A.IsAssetExists('icons', 'other')
			scene, noBundle = A.LoadSceneAsync('icons', 'Town', false), A.LoadSceneAsync('none', 'Town', false)");
		Assert.Same(icon, G("asset"));
		// The type name 'UnityEngine.Material' does not match the GameObject asset, so the typed
		// load gives nil.
		Assert.Null(G("wrongType"));
		Assert.Equal(true, G("exists"));
		Assert.Equal(false, G("absent"));
		Assert.Null(G("noBundle"));
		EngineHost.Frame();
		// The scene load is an AsyncOperation that completes with the frame.
		Assert.True(((AsyncOperation)G("scene")).isDone);
		Assert.Equal("Town", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void HttpRequestCallsLuaBackOnThePumpForGetAndPost()
	{
		using var server = Serve(out string url);
		HttpSvr();
		Lua(@"local url = ...
			XS.CustomHttpRequest.HttpRequest(System.Net.WebRequest.Create(url .. 'get'), function(resp, body) got = body end, nil)
			local post = System.Net.WebRequest.Create(url .. 'post')
			post.Method = 'POST'
			XS.CustomHttpRequest.HttpRequest(post, function(resp, body) posted = body end, 'a=1')", url);
		// Without frames the Lua callbacks wait, so after 200 ms with no frame, got must still be
		// nil.
		Thread.Sleep(200);
		Assert.Null(G("got"));
		Pump(() => G("got") != null && G("posted") != null);
		Assert.Equal("GET /get ", G("got"));
		Assert.Equal("POST /post a=1", G("posted"));
	}

	[Fact]
	public void UploadSendsTheFileAsAFormField()
	{
		using var server = Serve(out string url);
		HttpSvr();
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "crash log");
		// The upload is a multipart form POST, and the server echoes the whole body. The asserts
		// read the field name, the part's content type, a blank line, the file text and the next
		// boundary.
		Lua("local url, file = ... XS.CustomHttpRequest.HttpUploadFile(url, file, 'log', 'text/plain', function(resp, body) uploaded = body end)", url + "upload", file);
		Pump(() => G("uploaded") != null);
		var body = (string)G("uploaded");
		Assert.StartsWith("POST /upload ", body);
		Assert.Contains("name=\"log\"", body);
		Assert.Contains("Content-Type: text/plain\r\n\r\ncrash log\r\n--", body);

		// A missing file still sends the form, with an empty file field, and calls back.
		Lua("local url, file = ... XS.CustomHttpRequest.HttpUploadFile(url, file, 'log', 'text/plain', function(resp, body) missing = body end)", url + "upload", file + ".none");
		Pump(() => G("missing") != null);
		// The part keeps the file name ending in .none and has nothing between its blank line and
		// the boundary.
		Assert.Contains(".none\"\r\nContent-Type: text/plain\r\n\r\n\r\n--", (string)G("missing"));
	}

	[Fact]
	public void ErrorStatusIsLoggedAndTheNextRequestStillAnswers()
	{
		using var server = Serve(out string url);
		HttpSvr();
		var errors = new List<string>();
		// Only errors are kept, so errors[0] is the log line for the 404.
		Application.logMessageReceived += (m, s, t) => { if (t == LogType.Error) errors.Add(m); };
		Lua(@"local missing, get = ...
			XS.CustomHttpRequest.HttpRequest(missing, function(resp, body) failed = body == nil end, nil)
			XS.CustomHttpRequest.HttpRequest(get, function(resp, body) got = body end, nil)",
			WebRequest.CreateHttp(url + "missing"), WebRequest.CreateHttp(url + "get"));
		Pump(() => G("got") != null && G("failed") != null);
		// A 404 calls back with a nil body.
		Assert.Equal(true, G("failed"));
		Assert.Contains("404", errors[0]);
		Assert.Equal("GET /get ", G("got"));

		// A callback that throws is not run again on the next frames.
		var thrown = new List<string>();
		Application.logMessageReceived += (m, s, t) => { if (t == LogType.Exception) thrown.Add(m); };
		// This is a C# handler passed straight from the test; its exception is logged as an
		// Exception line of the form 'Type: message'.
		CustomHttpRequest.HttpRequest(WebRequest.CreateHttp(url + "get"), (resp, body) => throw new InvalidOperationException("handler"), null);
		Pump(() => thrown.Count > 0);
		// After three more frames, the list must still hold only the one exception.
		for (int i = 0; i < 3; i++) EngineHost.Frame();
		Assert.Equal(new[] { "InvalidOperationException: handler" }, thrown);
	}

	[Fact]
	public void DownloadAndStreamReadCallLuaBackOnThePump()
	{
		using var server = Serve(out string url);
		HttpSvr();
		Lua(@"local req = ...
			XS.CustomHttpDownload.DownloadAsync(req, function(iar)
				local stream = req:EndGetResponse(iar):GetResponseStream()
				XS.CustomHttpDownload.ReadStreamAsync(stream, 64, function(iar, bytes) chunk = string.char(table.unpack(bytes)) end)
			end)", WebRequest.CreateHttp(url + "file"));
		Pump(() => G("chunk") != null);
		// The read hands back the whole 64-byte buffer: the 10-byte echo 'GET /file ' followed by
		// 54 zero bytes.
		Assert.Equal("GET /file ".PadRight(64, '\0'), G("chunk"));

		// A callback that throws is not run again on the next frames.
		int calls = 0;
		CustomHttpDownload.DownloadAsync(WebRequest.CreateHttp(url + "file"), iar => { calls++; throw new InvalidOperationException("handler"); });
		Pump(() => calls > 0);
		for (int i = 0; i < 3; i++) EngineHost.Frame();
		Assert.Equal(1, calls);
	}

	[Fact]
	public void DownloadHandlerHandsLuaEachBlockAndTheEnd()
	{
		Svr(Lua_XS_CustomDownloadHandlerFile.reg);
		// The handler is built in Lua with 16. The first callback gets each block's data, its
		// length and the total; the second callback marks the end.
		var handler = (CustomDownloadHandlerFile)Lua(@"blocks = ''
			local h = XS.CustomDownloadHandlerFile(16)
			h:InitCallback(function(data, length, total) blocks = blocks .. length .. '/' .. total .. ' ' end, function() completed = true end)
			return h");
		// The engine's web request feeds the handler.
		Action<string, object[]> feed = (m, a) => typeof(CustomDownloadHandlerFile).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handler, a);
		// These methods are non-public, so reflection plays the web request: a total of 20 bytes,
		// then a full 16-byte block, then a block carrying 4 of its 16 bytes.
		feed("ReceiveContentLength", new object[] { 20 });
		feed("ReceiveData", new object[] { new byte[16], 16 });
		feed("ReceiveData", new object[] { new byte[16], 4 });
		Assert.Null(G("completed"));
		// Completion is reported only here, even though all 20 bytes arrived earlier.
		feed("CompleteContent", new object[0]);
		Assert.Equal("16/20 4/20 ", G("blocks"));
		Assert.Equal(true, G("completed"));
	}

	[Fact]
	public void VideoEventsReachLuaUntilRemoved()
	{
		Svr(Lua_XS_VideoPlayerEventsWrap.reg);
		var player = new GameObject("video").AddComponent<VideoPlayer>();
		Lua(@"local p = ...
			local V = XS.VideoPlayerEventsWrap
			loops = 0
			local function loop(source) loops = loops + 1 end
			V.AddLoopPointReached(p, loop)
			V.AddPrepareCompleted(p, function(source) prepared = source end)
			V.AddErrorReceived(p, function(source, message) failed = message end)
			player = p
			stop = function() V.RemoveLoopPointReached(p, loop) end", player);
		// Removing needs the same function value, loop; the raise after stop() leaves loops at 1.
		player.RaiseLoopPointReached();
		player.RaisePrepareCompleted();
		player.RaiseErrorReceived("no codec");
		((LuaFunction)G("stop")).call();
		player.RaiseLoopPointReached();
		Assert.Equal(1.0, G("loops"));
		Assert.Same(player, G("prepared"));
		Assert.Equal("no codec", G("failed"));
	}

	[Fact]
	public void PointerEventsFromLuaReachTheHandlers()
	{
		Svr(Lua_XS_ExecuteEventsWrap.reg);
		var target = new GameObject("button").AddComponent<Pointer>();
		Lua(@"local go, empty, ev = ...
			local E = XS.ExecuteEventsWrap
			handled = E.ExecuteDownHandler(go, ev, E.pointerDownHandler) and E.ExecuteUpHandler(go, ev, E.pointerUpHandler)
				and E.ExecuteClickHandler(go, ev, E.pointerClickHandler) and E.ExecuteExitHandler(go, ev, E.pointerExitHandler)
			unhandled = E.ExecuteClickHandler(empty, ev, E.pointerClickHandler)", target.gameObject, new GameObject("empty"), new PointerEventData(null));
		// The and chain runs the four calls in order only while each returns true. ExecuteEvents
		// answers false for an object with no handler of that kind.
		Assert.Equal(new[] { "down", "up", "click", "exit" }, target.got);
		Assert.Equal(true, G("handled"));
		Assert.Equal(false, G("unhandled"));
	}

	[Fact]
	public void FindTransformSearchesDepthFirstAndInputDropsEmoji()
	{
		Svr(Lua_XS_GameUtility.reg);
		var root = new GameObject("root").transform;
		var first = new GameObject("a").transform;
		first.SetParent(root);
		var deep = new GameObject("hit").transform;
		deep.SetParent(first);
		// A second 'hit' directly under root comes after 'a' in child order, so a depth-first
		// search finds the one under 'a' first.
		new GameObject("hit").transform.SetParent(root);
		var field = new GameObject("input").AddComponent<InputField>();
		Lua(@"local root, field = ...
			found, itself = XS.GameUtility.findTransform(root, 'hit'), XS.GameUtility.findTransform(root, 'root')
			XS.GameUtility.AddValidateInput(field)", root, field);
		Assert.Same(deep, G("found"));
		// The root's own name is not matched, only the names below it.
		Assert.Null(G("itself"));
		// The emoji is one code point outside the basic plane, two UTF-16 chars. The validator
		// drops it and keeps the '!'.
		field.text = "ok\U0001F600!";
		Assert.Equal("ok!", field.text);
	}

	[Fact]
	public void TypeHelperMakesListsAndLoadsAssemblies()
	{
		Svr(Lua_XS_TypeHelper.reg);
		Lua(@"list, assembly, none = XS.TypeHelper.MakeListT('System.Int32'), XS.TypeHelper.LoadAssembly(...), XS.TypeHelper.LoadAssembly(nil)",
			File.ReadAllBytes(typeof(BridgeTests).Assembly.Location));
		Assert.IsType<List<int>>(G("list"));
		// The assembly is loaded from this test DLL's bytes, so its nested Creator type is found
		// by its '+' name.
		Assert.NotNull(((Assembly)G("assembly")).GetType("BridgeTests+Creator"));
		Assert.Null(G("none"));
	}

	[Fact]
	public void DebugUIKeepsTheLastThousandLogLines()
	{
		// No Lua is used here, so only the engine is reset.
		EngineHost.Reset();
		var ui = new GameObject("debug").AddComponent<DebugUI>();
		var lines = (LinkedList<string>)typeof(DebugUI).GetField("mLogList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
		Debug.Log("hello");
		Debug.LogError("boom");
		// An error adds a call stack header line after its own line.
		Assert.Equal(new[] { "[Log] hello", "[Error] boom", "-------------------Call Stack:------------------" }, new List<string>(lines).GetRange(0, 3));
		for (int i = 0; i < 1000; i++) Debug.Log("line " + i);
		Assert.Equal(1000, lines.Count);
		Assert.Equal("[Log] line 0", lines.First.Value);
	}
}
