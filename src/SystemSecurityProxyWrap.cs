/*
 * Makes the static EnablePublicFile of SystemSecurityProxy callable from Lua, together with a
 * no-argument constructor and a type query. Register adds them as one Lua library. Each callback
 * reads its arguments from the Lua stack, calls the managed member and returns how many values it
 * pushed back.
 */
using System;
using LuaInterface;

public class SystemSecurityProxyWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("EnablePublicFile", EnablePublicFile),
		new LuaMethod("New", _CreateSystemSecurityProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystemSecurityProxy(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Passing any argument to New raises a Lua error rather than creating an object.
		if (count == 0)
		{
			TalnoRa.Proxy.SystemSecurityProxy obj = new TalnoRa.Proxy.SystemSecurityProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: SystemSecurityProxy.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.SystemSecurityProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.SystemSecurityProxy", typeof(TalnoRa.Proxy.SystemSecurityProxy), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnablePublicFile(IntPtr L)
	{
		// EnablePublicFile takes no arguments, so CheckArgsCount rejects a call that passes any.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = TalnoRa.Proxy.SystemSecurityProxy.EnablePublicFile();
		// The boolean result is the single value returned to Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
