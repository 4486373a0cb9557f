/*
 * Binds the static AssetsUpdateCheck methods to Lua under the name AssetsUpdateCheck, with
 * MonoBehaviour as the base type. CheckUpdate takes no argument and each download handler takes
 * one bool. None of the three returns a value to Lua.
 */
using UnityEngine;
using LuaInterface;
using System;
public class AssetsUpdateCheckWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("CheckUpdate", CheckUpdate),
		new LuaMethod("downloadVerMD5Handler", downloadVerMD5Handler),
		new LuaMethod("downloadVerHandler", downloadVerHandler),
		new LuaMethod("New", _CreateAssetsUpdateCheck),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetsUpdateCheck(IntPtr L)
	{
		// Lua cannot create an AssetsUpdateCheck through New; this raises a Lua error instead.
		LuaDLL.luaL_error(L, "AssetsUpdateCheck class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(AssetsUpdateCheck));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AssetsUpdateCheck", typeof(AssetsUpdateCheck), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssetsUpdateCheck.CheckUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downloadVerMD5Handler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The handler's only input is the bool in slot 1, forwarded unchanged; nothing is pushed
		// back.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		AssetsUpdateCheck.downloadVerMD5Handler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downloadVerHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		AssetsUpdateCheck.downloadVerHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Values that are not UnityEngine.Object become null through the as casts, so comparing
		// two such values yields true; Unity's overloaded == decides every other case.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
