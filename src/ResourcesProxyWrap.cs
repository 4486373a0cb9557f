/*
 * Exposes static resource-loading, recycling and load-queue calls to Lua scripts through one
 * wrapper per call. Each wrapper checks the exact argument count, reads arguments from the Lua
 * stack starting at index 1, and forwards them to the matching static method on
 * TalnoRa.Proxy.ResourcesProxy. It returns the number of values it pushed back: one for loaders,
 * the class type, the constructor and the queue count, and none for the rest. Register must run
 * with a live Lua state before scripts can reach any entry in regs, and regs and fields are the
 * only state the wrappers share.
 */
using System;
using LuaInterface;

public class ResourcesProxyWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its wrapper, so a name can differ from the C# method only if
	/// this table says so. "New" and "GetClassType" are entries of this same table, not of the
	/// proxy class.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("LoadSingleTexture", LoadSingleTexture),
		new LuaMethod("LoadTextureSprite", LoadTextureSprite),
		new LuaMethod("LoadBundleLevelAsset", LoadBundleLevelAsset),
		new LuaMethod("LoadBundleAsset", LoadBundleAsset),
		new LuaMethod("UnBundledRecycle", UnBundledRecycle),
		new LuaMethod("BundledRecycleTextureSprite", BundledRecycleTextureSprite),
		new LuaMethod("BundledRecycle", BundledRecycle),
		new LuaMethod("SynLoadMat", SynLoadMat),
		new LuaMethod("SynLoadController", SynLoadController),
		new LuaMethod("SynLoadShader", SynLoadShader),
		new LuaMethod("SynLoadText", SynLoadText),
		new LuaMethod("HoldBattleEffectRes", HoldBattleEffectRes),
		new LuaMethod("ClearBattleEffect", ClearBattleEffect),
		new LuaMethod("GetCollectByID", GetCollectByID),
		new LuaMethod("RecycleCollect", RecycleCollect),
		new LuaMethod("LoadLevelAsset", LoadLevelAsset),
		new LuaMethod("RecycleLevelAsset", RecycleLevelAsset),
		new LuaMethod("SetIsLimitTaskPerFrame", SetIsLimitTaskPerFrame),
		new LuaMethod("GetCurrentLoadQueneCount", GetCurrentLoadQueneCount),
		new LuaMethod("New", _CreateResourcesProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// No properties are exposed, so Lua can only call the entries in regs and cannot read or write
	/// any fields.
	/// </summary>
	static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResourcesProxy(IntPtr L)
	{
		// Counts the values on the Lua stack, so only a call with no arguments builds an instance.
		// Something like New(1) reaches luaL_error with the message below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.Proxy.ResourcesProxy obj = new TalnoRa.Proxy.ResourcesProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ResourcesProxy.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself rather than an instance, so Lua gets a type object it can
		// pass back to C# calls that expect one.
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.ResourcesProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Registers the methods under the dotted Lua name given here, with System.Object as the
		// base type for member lookup. Any script that calls these functions must run after this
		// registration.
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.ResourcesProxy", typeof(TalnoRa.Proxy.ResourcesProxy), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSingleTexture(IntPtr L)
	{
		// Each wrapper demands an exact count, so a Lua call with a missing or extra argument is
		// rejected before any argument is read. The arguments are then read by stack position: 1,
		// 2, 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 3.9 becomes 3
		// and -3.9 becomes -3.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		TalnoRa.Proxy.ResourcesProxy.LoadSingleTexture(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadTextureSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		TalnoRa.Proxy.ResourcesProxy.LoadTextureSprite(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadBundleLevelAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		TalnoRa.Proxy.ResourcesProxy.LoadBundleLevelAsset(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadBundleAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		TalnoRa.Proxy.ResourcesProxy.LoadBundleAsset(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnBundledRecycle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetVarObject accepts any Lua value here. BundledRecycle, by contrast, asks for a
		// UnityEngine.Object, so the two recycle calls accept different kinds of argument.
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		TalnoRa.Proxy.ResourcesProxy.UnBundledRecycle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BundledRecycleTextureSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		TalnoRa.Proxy.ResourcesProxy.BundledRecycleTextureSprite(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BundledRecycle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Object>(L, 1);
		TalnoRa.Proxy.ResourcesProxy.BundledRecycle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SynLoadMat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Object o = TalnoRa.Proxy.ResourcesProxy.SynLoadMat(arg0);
		// The loaded object goes back to Lua as the single return value, which is why this wrapper
		// returns 1 instead of 0.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SynLoadController(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Object o = TalnoRa.Proxy.ResourcesProxy.SynLoadController(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SynLoadShader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Shader o = TalnoRa.Proxy.ResourcesProxy.SynLoadShader(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SynLoadText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = TalnoRa.Proxy.ResourcesProxy.SynLoadText(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HoldBattleEffectRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads the first argument as a boolean for the hold flag. Nothing is pushed back, so the
		// Lua call yields no result.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		TalnoRa.Proxy.ResourcesProxy.HoldBattleEffectRes(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearBattleEffect(IntPtr L)
	{
		// Takes no arguments at all, so even one extra value passed from Lua makes the argument
		// check fail.
		LuaScriptMgr.CheckArgsCount(L, 0);
		TalnoRa.Proxy.ResourcesProxy.ClearBattleEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCollectByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The ID comes first and the string second. No result is pushed, so whatever the call
		// produces stays on the C# side.
		TalnoRa.Proxy.ResourcesProxy.GetCollectByID(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleCollect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		TalnoRa.Proxy.ResourcesProxy.RecycleCollect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadLevelAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		TalnoRa.Proxy.ResourcesProxy.LoadLevelAsset(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleLevelAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		TalnoRa.Proxy.ResourcesProxy.RecycleLevelAsset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsLimitTaskPerFrame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		TalnoRa.Proxy.ResourcesProxy.SetIsLimitTaskPerFrame(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentLoadQueneCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the pending count as a Lua number, the only value this wrapper returns.
		int o = TalnoRa.Proxy.ResourcesProxy.GetCurrentLoadQueneCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
