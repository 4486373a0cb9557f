/*
 * Gives Lua the HitEffectType enum: six named getters, each pushing one value, and IntToEnum for
 * numbers; Register passes the enum type with this table only.
 */
using System;
using LuaInterface;

public class HitEffectTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("DEFAULT", GetDEFAULT),
		new LuaMethod("BRICK", GetBRICK),
		new LuaMethod("GRASS", GetGRASS),
		new LuaMethod("WATER", GetWATER),
		new LuaMethod("SNOW", GetSNOW),
		new LuaMethod("MAGMA", GetMAGMA),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "HitEffectType", typeof(HitEffectType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDEFAULT(IntPtr L)
	{
		// Each getter takes no arguments and returns exactly one value.
		LuaScriptMgr.Push(L, HitEffectType.DEFAULT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBRICK(IntPtr L)
	{
		LuaScriptMgr.Push(L, HitEffectType.BRICK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGRASS(IntPtr L)
	{
		LuaScriptMgr.Push(L, HitEffectType.GRASS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWATER(IntPtr L)
	{
		LuaScriptMgr.Push(L, HitEffectType.WATER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSNOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, HitEffectType.SNOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMAGMA(IntPtr L)
	{
		LuaScriptMgr.Push(L, HitEffectType.MAGMA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero, so 3.7 becomes 3 and -0.5 becomes 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Any integer is cast, even one that matches none of the six named values.
		HitEffectType o = (HitEffectType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
