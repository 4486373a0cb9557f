/*
 * Gives Lua the SetIndex and Select calls on UIToggleGroupEventProxy plus __eq. Register adds them
 * through LuaScriptMgr.RegisterLib, with UIEventProxyBase as the base type argument. No fields are
 * exposed, and New only raises a Lua error, so scripts work with proxies obtained elsewhere.
 */
using System;
using LuaInterface;

public class UIToggleGroupEventProxyWrap
{
	public UIToggleGroupEventProxyWrap()
	{
	}

	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetIndex", SetIndex),
		new LuaMethod("Select", Select),
		new LuaMethod("New", _CreateUIToggleGroupEventProxy),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIToggleGroupEventProxy(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIToggleGroupEventProxy class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIToggleGroupEventProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIToggleGroupEventProxy", typeof(UIToggleGroupEventProxy), regs, fields, typeof(UIEventProxyBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIndex(IntPtr L)
	{
		// Two slots are expected: the proxy in slot 1 and the index in slot 2, as in
		// group:SetIndex(3).
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIToggleGroupEventProxy obj = LuaScriptMgr.GetUnityObject<UIToggleGroupEventProxy>(L, 1);
		// The cast truncates toward zero, so a Lua number of 2.9 becomes index 2 and -1.5 becomes
		// -1.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetIndex(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Select(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIToggleGroupEventProxy obj = LuaScriptMgr.GetUnityObject<UIToggleGroupEventProxy>(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Select(arg0);
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);

		// Non-Unity values become null through as, so comparing two of them yields true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
