/*
 * Exposes UnityEngine.SystemInfo to Lua with just New, which raises a Lua error, and GetClassType.
 */
using System;
using LuaInterface;

public class SystemInfoWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateSystemInfo),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystemInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "SystemInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.SystemInfo));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// This call passes only the name and method table, so no fields or base type are
		// registered.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SystemInfo", regs);
	}
}
