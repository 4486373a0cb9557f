/*
 * Binds the LongPressItemScript component for Lua. Scripts can read and write its cKey, forward
 * pointer down, up and exit events to it, and compare two instances with ==. New always raises an
 * error, so scripts can only work with components that already exist.
 */
using System;
using LuaInterface;

public class LongPressItemScriptWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("OnPointerDown", OnPointerDown),
		new LuaMethod("OnPointerUp", OnPointerUp),
		new LuaMethod("OnPointerExit", OnPointerExit),
		new LuaMethod("New", _CreateLongPressItemScript),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("cKey", get_cKey, set_cKey),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLongPressItemScript(IntPtr L)
	{
		// A MonoBehaviour component is added to a GameObject rather than built with new, so New
		// only reports an error.
		LuaDLL.luaL_error(L, "LongPressItemScript class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(LongPressItemScript));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "LongPressItemScript", typeof(LongPressItemScript), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cKey(IntPtr L)
	{
		// The object is taken from slot 1. If it comes back null, the error message depends on the
		// Lua type in that slot: a table gets "unknown member", and anything else gets the
		// nil-value message.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LongPressItemScript obj = (LongPressItemScript)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cKey on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LongPressItemScript obj = (LongPressItemScript)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cKey on a nil value");
			}
		}

		// The assigned value is in slot 3, after the object and the key name.
		obj.cKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		// The two arguments are the component and the PointerEventData, so Lua calls take the form
		// item:OnPointerDown(eventData). The up and exit wrappers below follow the same pattern.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LongPressItemScript obj = LuaScriptMgr.GetUnityObject<LongPressItemScript>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LongPressItemScript obj = LuaScriptMgr.GetUnityObject<LongPressItemScript>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerUp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LongPressItemScript obj = LuaScriptMgr.GetUnityObject<LongPressItemScript>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerExit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both sides are cast with as, so a value that is not a UnityEngine.Object becomes null.
		// == then uses UnityEngine.Object equality, which also treats a destroyed object as equal
		// to null. Two non-Unity values therefore compare as equal, because both become null.
		UnityEngine.Object o1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object o2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = o1 == o2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
