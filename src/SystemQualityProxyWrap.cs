/*
 * Makes the static SetWWWLoadingMaxCount of SystemQualityProxy callable from Lua, together with a
 * no-argument constructor and a type query. Register adds them as one Lua library. Each callback
 * reads its arguments from the Lua stack, calls the managed member and returns how many values it
 * pushed back.
 */
using System;
using LuaInterface;

public class SystemQualityProxyWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetWWWLoadingMaxCount", SetWWWLoadingMaxCount),
		new LuaMethod("New", _CreateSystemQualityProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystemQualityProxy(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds an instance; any argument raises a Lua error
		// instead.
		if (count == 0)
		{
			TalnoRa.Proxy.SystemQualityProxy obj = new TalnoRa.Proxy.SystemQualityProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: SystemQualityProxy.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.SystemQualityProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Lua scripts reach this class under the library name given here, not under its C#
		// namespace.
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.SystemQualityProxy", typeof(TalnoRa.Proxy.SystemQualityProxy), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWWWLoadingMaxCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua numbers arrive as double; the cast truncates toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		TalnoRa.Proxy.SystemQualityProxy.SetWWWLoadingMaxCount(arg0);
		return 0;
	}
}
