/*
 * Gives Lua the ILayoutElement interface Type through GetClassType; New always raises an error,
 * and there is no __eq entry.
 */
using System;
using LuaInterface;

public class ILayoutElementWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateILayoutElement),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateILayoutElement(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ILayoutElement class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.UI.ILayoutElement));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// A null base type and an empty fields array leave this library with just its two
		// functions.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ILayoutElement", typeof(UnityEngine.UI.ILayoutElement), regs, fields, null);
	}
}
