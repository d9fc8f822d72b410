using System;
using System.IO;
using System.Linq;
using RENVEVIK.Extension;
using SLua;
using UnityEngine;
using Xunit;

// The game's wrappers driven from real Lua, as Init starts them: a LuaSvr, the bind functions, then a script from Resources.
public class SLuaTests
{
	static int scripts;

	static LuaSvr Server(params Action<IntPtr>[] binds)
	{
		var svr = new LuaSvr();
		LuaObject.init(svr.luaState.L);
		foreach (var reg in binds) reg(svr.luaState.L);
		return svr;
	}

	// Runs the code as a script of its own in Resources and answers its first result.
	static object Run(LuaSvr svr, string code)
	{
		string dir = Path.Combine(Path.GetTempPath(), "slua-tests"), name = "script" + ++scripts, assets = EngineHost.AssetsPath;
		Directory.CreateDirectory(Path.Combine(dir, "Resources"));
		File.WriteAllText(Path.Combine(dir, "Resources", name + ".lua"), code);
		EngineHost.AssetsPath = dir;
		try { return svr.xsStart(name); }
		finally { EngineHost.AssetsPath = assets; }
	}

	static TweenVolume Tween(LuaSvr svr, string body, float volume = 0.25f)
	{
		var go = new GameObject("tween");
		go.AddComponent<AudioSource>().volume = volume;
		var f = (LuaFunction)Run(svr, "return function(go) local tw = XS.Extension.TweenVolume.Begin(go, 1, 0.8) " + body + " return tw end");
		return (TweenVolume)f.call(go);
	}

	[Fact]
	public void LuaCallsStaticAndInstanceMembers()
	{
		EngineHost.Reset();
		var svr = Server(Lua_XS_CurveData.reg, Lua_XS_Extension_TweenVolume.reg);
		var v = (double)Run(svr, "local c = XS.CurveData.CreateAnimationCurve({0, 2, 0, 0, 1, 4, 0, 0}) return XS.CurveData.Evaluate({c, c}, 0.25)[2]");
		Assert.Equal(2.3125, v, 4);
		var tw = Tween(svr, "tw:SetStartToCurrentValue()", 0.6f);
		Assert.Equal(0.6f, tw.from);
		Assert.Equal(0.8f, tw.to);
	}

	[Fact]
	public void PropertySetFromLuaReachesTheObject()
	{
		EngineHost.Reset();
		var svr = Server(Lua_XS_Extension_TweenVolume.reg);
		var tw = Tween(svr, "tw.to = 0.5 tw.value = tw.from / 2");
		Assert.Equal(0.5f, tw.to);
		Assert.Equal(0.125f, tw.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void WrongArgumentIsALuaErrorWithTraceback()
	{
		EngineHost.Reset();
		var svr = Server(Lua_XS_CurveData.reg);
		string msg = null;
		LuaState.errorDelegate = m => msg = m;
		try { Assert.Null(Run(svr, "local v = XS.CurveData.Evaluate('curves', 0.5)\nreturn v")); }
		finally { LuaState.errorDelegate = null; }
		Assert.Contains(":1: expect AnimationCurve[] at argument 1, got String", msg);
		Assert.Contains("stack traceback", msg);
	}

	[Fact]
	public void EnumAndNestedTypeTablesAreReachable()
	{
		var svr = Server(Lua_XS_Extension_Direction.reg, Lua_XS_SceneConfigData.reg, Lua_XS_SceneConfigData_SmallMapData.reg);
		Assert.Equal((double)(int)Direction.Forward, Run(svr, "return XS.Extension.Direction.Forward"));
		Assert.Equal(true, Run(svr, "return type(XS.SceneConfigData.SmallMapData) == 'table'"));
	}

	// Value types are boxed userdata: a nested struct is made and changed in place, and colours pass the ref setters.
	[Fact]
	public void ValueTypesPassBetweenLuaAndCSharp()
	{
		EngineHost.Reset();
		var svr = Server(Lua_XS_SceneConfigData.reg, Lua_XS_SceneConfigData_SmallMapData.reg);
		var cfg = new GameObject("scene").AddComponent<RENVEVIK.SceneConfigData>();
		cfg.smallMapCutWindowSize = new Vector2(3, 4);
		cfg.globalColor = Color.red;
		var f = (LuaFunction)Run(svr, @"return function(cfg)
			local d = XS.SceneConfigData.SmallMapData()
			d.smallMapCameraSize = 7
			d.smallMapCutSize = cfg.smallMapCutWindowSize
			cfg.smallMapData_nav = d
			cfg.heightFogColor = cfg.globalColor
		end");
		f.call(cfg);
		Assert.Equal(7f, cfg.smallMapData_nav.smallMapCameraSize);
		Assert.Equal(new Vector2(3, 4), cfg.smallMapData_nav.smallMapCutSize);
		Assert.Equal(Color.red, cfg.heightFogColor);
	}

	// The same Lua function gives the same delegate, so it can be removed again.
	[Fact]
	public void LuaFunctionsJoinAndLeaveADelegate()
	{
		var svr = Server(Lua_System_Net_WebRequest.reg, Lua_System_Net_HttpWebRequest.reg);
		var req = System.Net.WebRequest.CreateHttp("http://localhost/");
		var f = (LuaFunction)Run(svr, @"return function(req)
			local t = {out = ''}
			local a = function(code) t.out = t.out .. 'a' .. code end
			req.ContinueDelegate = a
			req.ContinueDelegate = {'+=', function(code) t.out = t.out .. 'b' .. code end}
			req.ContinueDelegate = {'-=', a}
			return t
		end");
		var t = (LuaTable)f.call(req);
		req.ContinueDelegate(100, new System.Net.WebHeaderCollection());
		Assert.Equal("b100", t["out"]);
	}

	[Fact]
	public void ScriptFindsTheBoundTables()
	{
		var svr = Server(BindUnity.GetBindList());
		foreach (var reg in BindUnityUI.GetBindList().Concat(BindCustom.GetBindList())) reg(svr.luaState.L);
		Assert.Equal(true, Run(svr, "return type(XS.CurveData) == 'table' and type(UnityEngine.Camera) == 'table' and type(System.String) == 'table'"));
	}
}
