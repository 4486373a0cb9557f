/*
 * Exposes UnityEngine.ParticleSystem to Lua by its full name, with Component as the base type,
 * offering GetClassType, an __eq handler and a New that only raises an error.
 */
using System;
using LuaInterface;

public class ParticleSystemWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateParticleSystem),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateParticleSystem(IntPtr L)
	{
		// No instance is made, whatever the arguments.
		LuaDLL.luaL_error(L, "ParticleSystem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.ParticleSystem));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleSystem", typeof(UnityEngine.ParticleSystem), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Unity's == is used, so a destroyed particle system compares equal to null, and
		// non-Object arguments become null through the as cast.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
