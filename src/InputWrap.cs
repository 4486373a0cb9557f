/*
 * Registers only New, which always errors, and GetClassType for UnityEngine.Input; this
 * RegisterLib call gets just the name and regs, with no type, fields or base.
 */
using System;
using LuaInterface;

public class InputWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateInput),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateInput(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Input class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Input));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// This shorter RegisterLib form receives neither the Type nor a fields array, unlike every
		// other wrapper here.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Input", regs);
	}
}
