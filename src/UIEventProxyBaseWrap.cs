/*
 * Exposes the UIEventProxyBase component to Lua. Register installs a library under that name,
 * built from the regs table of method callbacks and an empty field table, with MonoBehaviour as
 * the base type. Each method callback takes the instance from stack index 1 and its arguments from
 * the next indices, then forwards them to the same-named UIEventProxyBase method. The callback
 * returns how many values it pushed back. New only raises an error, so scripts must get an
 * existing component some other way.
 */
using System;
using LuaInterface;

public class UIEventProxyBaseWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its static callback; the __eq entry sends Lua's == on these
	/// objects to Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Bind", Bind),
		new LuaMethod("Unbind", Unbind),
		new LuaMethod("AddEvent", AddEvent),
		new LuaMethod("RemoveEvent", RemoveEvent),
		new LuaMethod("ClearEvent", ClearEvent),
		new LuaMethod("New", _CreateUIEventProxyBase),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Empty, so only the methods in regs are added for this type.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIEventProxyBase(IntPtr L)
	{
		// Any call to New raises a Lua error instead of creating an instance.
		LuaDLL.luaL_error(L, "UIEventProxyBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIEventProxyBase));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIEventProxyBase", typeof(UIEventProxyBase), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Bind(IntPtr L)
	{
		// The count includes the instance, so obj:Bind(a, b) in Lua supplies three values.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIEventProxyBase obj = LuaScriptMgr.GetUnityObject<UIEventProxyBase>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.Bind(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unbind(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventProxyBase obj = LuaScriptMgr.GetUnityObject<UIEventProxyBase>(L, 1);
		obj.Unbind();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventProxyBase obj = LuaScriptMgr.GetUnityObject<UIEventProxyBase>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.AddEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventProxyBase obj = LuaScriptMgr.GetUnityObject<UIEventProxyBase>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.RemoveEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventProxyBase obj = LuaScriptMgr.GetUnityObject<UIEventProxyBase>(L, 1);
		obj.ClearEvent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Any value that is not a UnityEngine.Object becomes null through the as cast.
		// UnityEngine.Object's overloaded == then also counts a destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
