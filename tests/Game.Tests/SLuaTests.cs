/*
 * Checks the game's SLua wrapper classes from both sides. Each test registers only the wrapper
 * tables it needs through Svr and runs a Lua chunk that receives C# objects as its varargs. It
 * then reads the chunk's result, or the objects the chunk changed, back in C#. Tests that build
 * scene objects call EngineHost.Reset before making them.
 */
using System.Linq;
using RENVEVIK.Extension;
using SLua;
using UnityEngine;
using Xunit;

// The game's wrappers driven from real Lua, as Init starts them: a LuaSvr, the bind functions, then Lua code.
public class SLuaTests : LuaTest
{
	/// <summary>
	/// Builds a GameObject with an AudioSource at the given volume and starts a TweenVolume on it
	/// from Lua towards 0.8. It runs body with the tween in the local tw and returns the tween so
	/// the test can assert on its fields.
	/// </summary>
	static TweenVolume Tween(string body, float volume = 0.25f)
	{
		var go = new GameObject("tween");
		go.AddComponent<AudioSource>().volume = volume;
		return (TweenVolume)Lua("local go = ... local tw = XS.Extension.TweenVolume.Begin(go, 1, 0.8) " + body + " return tw", go);
	}

	[Fact]
	public void LuaCallsStaticAndInstanceMembers()
	{
		EngineHost.Reset();
		Svr(Lua_XS_CurveData.reg, Lua_XS_Extension_TweenVolume.reg);
		// The expected 2.3125 matches an ease with flat tangents from 2 to 4, a quarter of the way
		// along: 2 + 2 × (3·0.25² − 2·0.25³) = 2.3125. The [2] is Lua's one-based index, so this
		// reads the second of the two curves.
		var v = (double)Lua("local c = XS.CurveData.CreateAnimationCurve({0, 2, 0, 0, 1, 4, 0, 0}) return XS.CurveData.Evaluate({c, c}, 0.25)[2]");
		Assert.Equal(2.3125, v, 4);
		// With the source at 0.6, SetStartToCurrentValue moves from to 0.6, while to keeps the 0.8
		// passed to Begin.
		var tw = Tween("tw:SetStartToCurrentValue()", 0.6f);
		Assert.Equal(0.6f, tw.from);
		Assert.Equal(0.8f, tw.to);
	}

	[Fact]
	public void PropertySetFromLuaReachesTheObject()
	{
		EngineHost.Reset();
		Svr(Lua_XS_Extension_TweenVolume.reg);
		// from holds the source's starting volume of 0.25, so value becomes 0.125. The volume
		// assert shows that the value setter writes through to the AudioSource.
		var tw = Tween("tw.to = 0.5 tw.value = tw.from / 2");
		Assert.Equal(0.5f, tw.to);
		Assert.Equal(0.125f, tw.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void WrongArgumentIsALuaErrorWithTraceback()
	{
		EngineHost.Reset();
		Svr(Lua_XS_CurveData.reg);
		string msg = null;
		LuaState.errorDelegate = m => msg = m;
		Assert.Null(Lua("local v = XS.CurveData.Evaluate('curves', 0.5)\nreturn v"));
		Assert.Contains(":1: expect AnimationCurve[] at argument 1, got String", msg);
		Assert.Contains("stack traceback", msg);
	}

	[Fact]
	public void EnumAndNestedTypeTablesAreReachable()
	{
		Svr(Lua_XS_Extension_Direction.reg, Lua_XS_SceneConfigData.reg, Lua_XS_SceneConfigData_SmallMapData.reg);
		// Lua numbers are doubles, so the enum member comes back as a double of its int value.
		Assert.Equal((double)(int)Direction.Forward, Lua("return XS.Extension.Direction.Forward"));
		Assert.Equal(true, Lua("return type(XS.SceneConfigData.SmallMapData) == 'table'"));
	}

	// Value types are boxed userdata: a nested struct is made and changed in place, and colours pass the ref setters.
	[Fact]
	public void ValueTypesPassBetweenLuaAndCSharp()
	{
		EngineHost.Reset();
		Svr(Lua_XS_SceneConfigData.reg, Lua_XS_SceneConfigData_SmallMapData.reg);
		var cfg = new GameObject("scene").AddComponent<RENVEVIK.SceneConfigData>();
		cfg.smallMapCutWindowSize = new Vector2(3, 4);
		cfg.globalColor = Color.red;
		// The struct is built and filled in Lua and then assigned to the component's field. The
		// asserts read each value back from the C# object.
		Lua(@"local cfg = ...
			local d = XS.SceneConfigData.SmallMapData()
			d.smallMapCameraSize = 7
			d.smallMapCutSize = cfg.smallMapCutWindowSize
			cfg.smallMapData_nav = d
			cfg.heightFogColor = cfg.globalColor", cfg);
		Assert.Equal(7f, cfg.smallMapData_nav.smallMapCameraSize);
		Assert.Equal(new Vector2(3, 4), cfg.smallMapData_nav.smallMapCutSize);
		Assert.Equal(Color.red, cfg.heightFogColor);
	}

	// The same Lua function gives the same delegate, so it can be removed again.
	[Fact]
	public void LuaFunctionsJoinAndLeaveADelegate()
	{
		Svr(Lua_System_Net_WebRequest.reg, Lua_System_Net_HttpWebRequest.reg);
		var req = System.Net.WebRequest.CreateHttp("http://localhost/");
		// a joins, b is added with the '+=' table form and a is taken out with '-=', so only b
		// stays. The table is returned so C# can read out after invoking the delegate with 100.
		var t = (LuaTable)Lua(@"local req = ...
			local t = {out = ''}
			local a = function(code) t.out = t.out .. 'a' .. code end
			req.ContinueDelegate = a
			req.ContinueDelegate = {'+=', function(code) t.out = t.out .. 'b' .. code end}
			req.ContinueDelegate = {'-=', a}
			return t", req);
		req.ContinueDelegate(100, new System.Net.WebHeaderCollection());
		Assert.Equal("b100", t["out"]);
	}

	[Fact]
	public void ScriptFindsTheBoundTables()
	{
		// The three bind lists are registered together, so the script sees tables from the game,
		// UnityEngine and System at once.
		Svr(BindUnity.GetBindList().Concat(BindUnityUI.GetBindList()).Concat(BindCustom.GetBindList()).ToArray());
		Assert.Equal(true, Script("return type(XS.CurveData) == 'table' and type(UnityEngine.Camera) == 'table' and type(System.String) == 'table'"));
	}
}
