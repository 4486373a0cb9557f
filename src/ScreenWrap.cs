/*
 * Exposes UnityEngine.Screen to Lua as a static library with only New, which always errors, and
 * GetClassType.
 */
using System;
using LuaInterface;

public class ScreenWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateScreen),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateScreen(IntPtr L)
	{
		// Screen cannot be built from Lua; this raises a Lua error.
		LuaDLL.luaL_error(L, "Screen class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Screen));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Screen", regs);
	}
}
