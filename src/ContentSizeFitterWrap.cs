/*
 * Binds Unity UI's ContentSizeFitter component to Lua: RegisterLib publishes two methods, a
 * constructor stub, a type query and an equality metamethod, plus horizontalFit and verticalFit as
 * getter/setter pairs. Each callback receives the Lua state, reads its arguments from stack slots
 * starting at 1 (the component), and returns how many results it pushed. The property accessors
 * share one guard: when slot 1 does not resolve to a component, they raise a Lua error whose text
 * depends on whether slot 1 held a table or something else.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
public class ContentSizeFitterWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetLayoutHorizontal", SetLayoutHorizontal),
		new LuaMethod("SetLayoutVertical", SetLayoutVertical),
		new LuaMethod("New", _CreateContentSizeFitter),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a Lua-visible property name with its getter and setter callbacks.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("horizontalFit", get_horizontalFit, set_horizontalFit),
		new LuaField("verticalFit", get_verticalFit, set_verticalFit),
	};

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateContentSizeFitter(IntPtr L)
	{
		// Scripts cannot create this component with New; calling it raises a Lua error instead.
		LuaDLL.luaL_error(L, "ContentSizeFitter class does not have a constructor function");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.UI.ContentSizeFitter));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// UIBehaviour is passed as the base type, alongside the regs and fields tables.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ContentSizeFitter", typeof(UnityEngine.UI.ContentSizeFitter), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_horizontalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		// A null result picks the error text by slot 1's Lua type: a table gets "unknown member
		// name", any other value gets "attempt to index ... on a nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name horizontalFit");
			else
				LuaDLL.luaL_error(L, "attempt to index horizontalFit on a nil value");
		}

		LuaScriptMgr.Push(L, obj.horizontalFit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_verticalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name verticalFit");
			else
				LuaDLL.luaL_error(L, "attempt to index verticalFit on a nil value");
		}

		LuaScriptMgr.Push(L, obj.verticalFit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_horizontalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name horizontalFit");
			else
				LuaDLL.luaL_error(L, "attempt to index horizontalFit on a nil value");
		}

		// The new value is read from slot 3, after the object in slot 1 and the member key in slot
		// 2, then converted to FitMode.
		obj.horizontalFit = LuaScriptMgr.GetNetObject<UnityEngine.UI.ContentSizeFitter.FitMode>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_verticalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name verticalFit");
			else
				LuaDLL.luaL_error(L, "attempt to index verticalFit on a nil value");
		}

		obj.verticalFit = LuaScriptMgr.GetNetObject<UnityEngine.UI.ContentSizeFitter.FitMode>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutHorizontal(IntPtr L)
	{
		// Exactly one argument is required, the component itself, because the Unity method takes
		// no parameters.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = LuaScriptMgr.GetUnityObject<UnityEngine.UI.ContentSizeFitter>(L, 1);
		obj.SetLayoutHorizontal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = LuaScriptMgr.GetUnityObject<UnityEngine.UI.ContentSizeFitter>(L, 1);
		obj.SetLayoutVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through the as cast.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator, so two null operands compare equal and the
		// Boolean result is pushed as the single return value.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
