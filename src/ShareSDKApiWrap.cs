/*
 * Registers the ShareSDKApi MonoBehaviour with Lua. InitShareSDK is the one method it exposes, New
 * always errors, and __eq compares Unity objects.
 */
using System;
using LuaInterface;

public class ShareSDKApiWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("InitShareSDK", InitShareSDK),
		new LuaMethod("New", _CreateShareSDKApi),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShareSDKApi(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ShareSDKApi class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ShareSDKApi));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ShareSDKApi", typeof(ShareSDKApi), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitShareSDK(IntPtr L)
	{
		// Requires exactly four arguments, each read with GetLuaString where ShareProxyWrap uses
		// GetString; the call returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		ShareSDKApi.InitShareSDK(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Casting both to UnityEngine.Object makes this Unity's == operator, under which a
		// destroyed object equals null and non-Unity arguments are null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
