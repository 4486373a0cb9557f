/*
 * Exposes UIToggleEventProxy to Lua. Register hands the method table regs and the field table
 * fields to LuaScriptMgr.RegisterLib, and Lua calls then land in the static callbacks below. Each
 * callback reads its arguments from the Lua stack, calls into the proxy, pushes any result and
 * returns the number of values it pushed. New only raises a Lua error, so scripts work with
 * proxies obtained elsewhere.
 */
using System;
using LuaInterface;

public class UIToggleEventProxyWrap
{
	public UIToggleEventProxyWrap()
	{
	}

	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("EnableToggle", EnableToggle),
		new LuaMethod("New", _CreateUIToggleEventProxy),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("isOn", get_isOn, set_isOn),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIToggleEventProxy(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIToggleEventProxy class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIToggleEventProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIToggleEventProxy", typeof(UIToggleEventProxy), regs, fields, typeof(UIEventProxyBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOn(IntPtr L)
	{
		// Slot 1 holds the object being indexed. If the lookup yields null, the two messages
		// distinguish an unknown member on a Lua table from indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIToggleEventProxy v = (UIToggleEventProxy)o;
		if (v == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOn on a nil value");
			}
		}
        LuaScriptMgr.Push(L, v.isOn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIToggleEventProxy v = (UIToggleEventProxy)o;

		if (v == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOn on a nil value");
			}
		}
		// The new value is read from slot 3, while slot 1 holds the proxy and slot 2 is left
		// unread.
		v.isOn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableToggle(IntPtr L)
	{
		// The count of two includes the proxy itself, so proxy:EnableToggle(true) fills both
		// slots.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIToggleEventProxy obj = LuaScriptMgr.GetUnityObject<UIToggleEventProxy>(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.EnableToggle(arg0);
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);

		// Values that are not a UnityEngine.Object become null through as, and Unity's overloaded
		// == then decides, so two such values compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
