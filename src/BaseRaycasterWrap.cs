/*
 * Exposes UnityEngine.EventSystems.BaseRaycaster to Lua with UIBehaviour as its parent type. Lua
 * gets Raycast and ToString as methods, three read-only properties through the fields table, and
 * the __tostring and __eq metamethods. Each property read goes through a get_ callback that
 * fetches the object at stack slot 1. If that object is missing, the callback raises a descriptive
 * Lua error; otherwise it pushes the value. New is registered but only raises an error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

public class BaseRaycasterWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Raycast", Raycast),
		new LuaMethod("ToString", ToString),
		new LuaMethod("New", _CreateBaseRaycaster),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__tostring", Lua_ToString),
		new LuaMethod("__eq", Lua_Eq),
	};
	
	/// <summary>
	/// Each getter is paired with a null setter, so Lua can read these properties but cannot assign
	/// them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("eventCamera", get_eventCamera, null),
		new LuaField("sortOrderPriority", get_sortOrderPriority, null),
		new LuaField("renderOrderPriority", get_renderOrderPriority, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBaseRaycaster(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BaseRaycaster class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(BaseRaycaster));
		return 1;
	}
	
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.BaseRaycaster", typeof(BaseRaycaster), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eventCamera(IntPtr L)
	{
		// Slot 1 holds the object being indexed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseRaycaster obj = (BaseRaycaster)o;

		if (obj == null)
		{
			// The error text depends on what was indexed: a Lua table with no matching C# object
			// reports an unknown member, and anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name eventCamera");
			else
				LuaDLL.luaL_error(L, "attempt to index eventCamera on a nil value");
		}

		// This line is not reached when obj is null, because luaL_error does not return normally.
		LuaScriptMgr.Push(L, obj.eventCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortOrderPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseRaycaster obj = (BaseRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name sortOrderPriority");
			else
				LuaDLL.luaL_error(L, "attempt to index sortOrderPriority on a nil value");
		}

		// sortOrderPriority is an int on BaseRaycaster and is pushed to Lua as a number.
		LuaScriptMgr.Push(L, obj.sortOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderOrderPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseRaycaster obj = (BaseRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name renderOrderPriority");
			else
				LuaDLL.luaL_error(L, "attempt to index renderOrderPriority on a nil value");
		}

		LuaScriptMgr.Push(L, obj.renderOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj != null)
		{
			LuaScriptMgr.Push(L, obj.ToString());
		}
		else
		{
			// When slot 1 holds no C# object, for example a plain Lua table, a fixed type label is
			// returned instead of an error.
			LuaScriptMgr.Push(L, "Table: UnityEngine.EventSystems.BaseRaycaster");
		}

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Raycast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BaseRaycaster obj = LuaScriptMgr.GetUnityObject<BaseRaycaster>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		List<RaycastResult> arg1 = LuaScriptMgr.GetNetObject<List<RaycastResult>>(L, 3);
		// Nothing is pushed back to Lua; Raycast appends its hits to the list given as argument 3.
		obj.Raycast(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseRaycaster obj = LuaScriptMgr.GetUnityObject<BaseRaycaster>(L, 1);
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// If both slots hold the same raycaster, o is true; a raycaster that has been destroyed
		// also equals nil through Unity's null-aware ==.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
