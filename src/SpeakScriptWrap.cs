/*
 * Exposes SpeakScript to Lua. Register installs a Lua library named SpeakScript, with
 * MonoBehaviour as its base type, holding the New, GetClassType and __eq methods and a touchIndex
 * field accessor. Each callback reads its arguments from the Lua stack at L and returns the number
 * of values it pushed.
 */
using System;
using LuaInterface;
using UnityEngine;

public class SpeakScriptWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateSpeakScript),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq)
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("touchIndex", get_touchIndex, set_touchIndex),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSpeakScript(IntPtr L)
	{
		// Lua code cannot create instances, so calling New raises a Lua error.
		LuaDLL.luaL_error(L, "SpeakScript class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(SpeakScript));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SpeakScript", typeof(SpeakScript), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SpeakScript obj = (SpeakScript)o;

		// A table in slot 1 is reported as an unknown member. Any other value is reported as
		// indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name touchIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index touchIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.touchIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touchIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SpeakScript obj = (SpeakScript)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name touchIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index touchIndex on a nil value");
			}
		}

		// In a setter, slot 3 holds the assigned value. The cast truncates it, so 2.7 is stored as
		// 2.
		obj.touchIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Arguments that are not UnityEngine.Object become null, so two such arguments compare
		// equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
