/*
 * Gives Lua the UnityEngine.Application type only as a name: New raises an error, and GetClassType
 * returns the type.
 */
using System;
using LuaInterface;

public class ApplicationWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateApplication),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateApplication(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Application class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Application));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// This RegisterLib overload receives only the name and the methods, with no type, field
		// table or base.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Application", regs);
	}
}
