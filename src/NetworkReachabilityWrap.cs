/*
 * Exposes UnityEngine.NetworkReachability to Lua as a table of getters, one per member, plus
 * IntToEnum for turning a number back into the enum. No constructor or type getter is registered.
 */
using System;
using LuaInterface;

public class NetworkReachabilityWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("NotReachable", GetNotReachable),
		new LuaMethod("ReachableViaCarrierDataNetwork", GetReachableViaCarrierDataNetwork),
		new LuaMethod("ReachableViaLocalAreaNetwork", GetReachableViaLocalAreaNetwork),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.NetworkReachability", typeof(UnityEngine.NetworkReachability), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNotReachable(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.NetworkReachability.NotReachable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReachableViaCarrierDataNetwork(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.NetworkReachability.ReachableViaCarrierDataNetwork);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReachableViaLocalAreaNetwork(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number argument yields 0 from lua_tonumber, and fractions truncate toward zero, so
		// 1.5 gives the member with value 1; out-of-range numbers are cast without a check.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.NetworkReachability o = (UnityEngine.NetworkReachability)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
