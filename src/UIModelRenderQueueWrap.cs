/*
 * Exposes UIModelRenderQueue to Lua with one method, SetSortingOreder, and two fields: the integer
 * _sortingOrder and the m_skinMeshes array of SkinnedMeshRenderer. Register installs these under
 * the name UIModelRenderQueue with MonoBehaviour as the base type. The field getters and setters
 * take the instance from stack index 1. The setters read the new value from index 3 and convert it
 * to the field's C# type. Writing _sortingOrder only stores the number in the field, while
 * SetSortingOreder forwards the value to the component's own method.
 */
using System;
using LuaInterface;

public class UIModelRenderQueueWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetSortingOreder", SetSortingOreder),
		new LuaMethod("New", _CreateUIModelRenderQueue),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry binds one Lua field name to the getter and setter below that reach the same-named
	/// component field.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("_sortingOrder", get__sortingOrder, set__sortingOrder),
		new LuaField("m_skinMeshes", get_m_skinMeshes, set_m_skinMeshes),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIModelRenderQueue(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIModelRenderQueue class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIModelRenderQueue));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIModelRenderQueue", typeof(UIModelRenderQueue), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__sortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelRenderQueue obj = (UIModelRenderQueue)o;

		// When index 1 holds no UIModelRenderQueue, the error text depends on whether a plain Lua
		// table or another value was indexed.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _sortingOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _sortingOrder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._sortingOrder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_skinMeshes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelRenderQueue obj = (UIModelRenderQueue)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_skinMeshes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_skinMeshes on a nil value");
			}
		}

		// PushArray is used because the field is an array; it still counts as one value returned
		// to Lua.
		LuaScriptMgr.PushArray(L, obj.m_skinMeshes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__sortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelRenderQueue obj = (UIModelRenderQueue)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _sortingOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _sortingOrder on a nil value");
			}
		}

		// The cast truncates toward zero, so 3.7 stores 3 and -2.5 stores -2.
		obj._sortingOrder = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_skinMeshes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIModelRenderQueue obj = (UIModelRenderQueue)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_skinMeshes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_skinMeshes on a nil value");
			}
		}

		// GetNetObject is used rather than GetUnityObject because an array is a plain .NET object,
		// not a UnityEngine.Object.
		obj.m_skinMeshes = LuaScriptMgr.GetNetObject<UnityEngine.SkinnedMeshRenderer[]>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSortingOreder(IntPtr L)
	{
		// The instance plus one number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIModelRenderQueue obj = LuaScriptMgr.GetUnityObject<UIModelRenderQueue>(L, 1);
		// Uses the same truncation as the field setter, so 10.9 passes 10.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetSortingOreder(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A non-Unity value becomes null through the as cast. Unity's overloaded == also counts a
		// destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
