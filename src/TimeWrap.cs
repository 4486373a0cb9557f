/*
 * Gives Lua a UnityEngine.Time library holding only GetClassType and a New that raises a Lua
 * error. This RegisterLib call receives just the name and the method table, with no type, fields
 * or base.
 */
using System;
using LuaInterface;

public class TimeWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateTime),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTime(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Time class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Time));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Time", regs);
	}
}
