/*
 * Exposes UnityEngine.CanvasGroup to Lua with Behaviour as the base. Register passes the method
 * table and an empty field table, so scripts gain only type lookup and equality.
 */
using System;
using LuaInterface;

public class CanvasGroupWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateCanvasGroup),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCanvasGroup(IntPtr L)
	{
		LuaDLL.luaL_error(L, "CanvasGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself, which Lua can then pass where a Type is expected, for
		// example to Component.GetComponent.
		LuaScriptMgr.Push(L, typeof(UnityEngine.CanvasGroup));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.CanvasGroup", typeof(UnityEngine.CanvasGroup), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any non-object argument instead of throwing.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
