/*
 * Exposes the UnityEngine.CollisionDetectionMode2D enum to Lua. Each named member is a function
 * that pushes its value, and IntToEnum turns a number into the enum.
 */
using System;
using LuaInterface;

public class CollisionDetectionMode2DWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Discrete", GetDiscrete),
		new LuaMethod("Continuous", GetContinuous),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.CollisionDetectionMode2D", typeof(UnityEngine.CollisionDetectionMode2D), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDiscrete(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CollisionDetectionMode2D.Discrete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetContinuous(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.CollisionDetectionMode2D.Continuous);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number argument reads as 0, and a fraction truncates toward zero, so 1.9 becomes
		// 1. The enum cast does not check that a member exists for the value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.CollisionDetectionMode2D o = (UnityEngine.CollisionDetectionMode2D)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
