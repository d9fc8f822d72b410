using System;
using System.IO;
using System.Reflection;
using RENVEVIK;
using RENVEVIK.PostProcessing;
using Slate;
using SLua;
using UnityEngine;

// The tests' way into the game's Lua side: a VM with the wrappers bound and chunks run in it. After each test
// the process-wide things that side sets are put back: the VM, its error handler, the asset folder, the tables
// and the implementer assembly the game keeps.
public abstract class LuaTest : IDisposable
{
	static readonly string scriptDir = Directory.CreateTempSubdirectory("lua-tests").FullName;
	static int scripts;
	readonly string assets = EngineHost.AssetsPath;

	// A new VM, which becomes LuaSvr.Instance, with these wrappers bound.
	protected static LuaSvr Svr(params Action<IntPtr>[] binds)
	{
		var svr = new LuaSvr();
		foreach (var reg in binds) reg(svr.luaState.L);
		return svr;
	}

	// Runs the chunk in LuaSvr.Instance with args as its "..." and answers its first result.
	protected static object Lua(string code, params object[] args)
	{
		return ((LuaFunction)((LuaFunction)G("load")).call(code)).call(args);
	}

	protected static object G(string name)
	{
		return LuaSvr.Instance.luaState.getTable("_G")[name];
	}

	// Runs the code as a script of its own from Resources, as LuaSvr.xsStart runs the game's, and answers its first result.
	protected static object Script(string code)
	{
		string name = "script" + ++scripts, was = EngineHost.AssetsPath;
		Directory.CreateDirectory(Path.Combine(scriptDir, "Resources"));
		File.WriteAllText(Path.Combine(scriptDir, "Resources", name + ".lua"), code);
		EngineHost.AssetsPath = scriptDir;
		try { return LuaSvr.Instance.xsStart(name); }
		finally { EngineHost.AssetsPath = was; }
	}

	public virtual void Dispose()
	{
		EngineHost.AssetsPath = assets;
		LuaSvr.Instance = null;
		LuaState.errorDelegate = null;
		LuaAssetBundleLoader.loaderLuaTable = null;
		LuaAssetBundleLoader.loaderLuaFunctions = null;
		CinematicLuaHelper.pkgCinematicMgrLuaTable = null;
		PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile = null;
		MonoBridgeImplementData.assembly = null;
		MonoBridgeImplementData.implementCreatorTypeName = MonoBridgeImplementData.implementCreatorCreateFunctionName = string.Empty;
		foreach (var name in new[] { "implementCreatorType", "implementCreatorCreateFunction" })
			typeof(MonoBridgeImplementData).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
	}
}
