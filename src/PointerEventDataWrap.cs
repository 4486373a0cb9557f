/*
 * Registers UnityEngine.EventSystems.PointerEventData with Lua under its full name, with an empty
 * field table and BaseEventData named as its base type. New only raises an error, and GetClassType
 * pushes the type object.
 */
using System;
using LuaInterface;

public class PointerEventDataWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreatePointerEventData),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePointerEventData(IntPtr L)
	{
		LuaDLL.luaL_error(L, "PointerEventData class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.EventSystems.PointerEventData));
		// A Lua C function returns how many values it pushed, so Lua gets the one type object.
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.PointerEventData", typeof(UnityEngine.EventSystems.PointerEventData), regs, fields, typeof(UnityEngine.EventSystems.BaseEventData));
	}
}
