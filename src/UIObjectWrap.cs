/*
 * Exposes UIObject to Lua with one field, ObjList, plus the New, GetClassType and __eq entries.
 * Reading ObjList gives Lua an array built from the list. Writing it expects a List of
 * UnityEngine.Object at stack index 3.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class UIObjectWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateUIObject),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("ObjList", get_ObjList, set_ObjList),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIObject(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIObject class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIObject));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIObject", typeof(UIObject), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ObjList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIObject obj = (UIObject)o;

		// The error text tells a plain Lua table apart from a nil or other value when no UIObject
		// is at index 1.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ObjList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ObjList on a nil value");
			}
		}

		// ToArray copies the elements into a new array, so changing that array in Lua leaves
		// ObjList unchanged. An empty list gives an empty array.
		LuaScriptMgr.PushArray(L, obj.ObjList.ToArray());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ObjList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIObject obj = (UIObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ObjList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ObjList on a nil value");
			}
		}

		// Expects a List object at index 3, not the array the getter hands out. The field then
		// refers to that List itself.
		obj.ObjList = LuaScriptMgr.GetNetObject<System.Collections.Generic.List<UnityEngine.Object>>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A non-Unity value becomes null through the as cast. Unity's == also counts a destroyed
		// object as null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
