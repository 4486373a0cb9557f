/*
 * Registers a Lua library named ObjectUtil whose CheckDestroyed reports whether a value is a
 * destroyed or missing Unity object; New raises a Lua error.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ObjectUtilWrap
{
	public static LuaMethod[] regs = new LuaMethod[] {
		new LuaMethod("CheckDestroyed", CheckDestroyed),
		new LuaMethod("New", _CreateObjectUtil),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateObjectUtil(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ObjectUtil class does not have a constructor function");
		return 0;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ObjectUtil", regs);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckDestroyed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// True for non-Unity values too, since the failed cast gives null; Unity's == also treats
		// destroyed objects as null.
		LuaScriptMgr.Push(L, LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object == null);
		return 1;
	}
}
