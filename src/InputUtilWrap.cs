/*
 * Exposes InputUtil to Lua mainly for reading its static isInputting flag through a read-only
 * field. New raises an error, and __eq compares Unity objects.
 */
using System;
using LuaInterface;

public class InputUtilWrap
{
	public InputUtilWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateInputUtil),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("isInputting", get_isInputting, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateInputUtil(IntPtr L)
	{
		LuaDLL.luaL_error(L, "InputUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(InputUtil));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "InputUtil", typeof(InputUtil), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInputting(IntPtr L)
	{
		// The static flag is read on every access, so Lua gets its current value rather than a
		// snapshot from registration time. No setter is registered, so Lua cannot change it.
		LuaScriptMgr.Push(L, InputUtil.isInputting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
