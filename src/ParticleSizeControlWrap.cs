/*
 * Exposes the ParticleSizeControl component to Lua through three instance methods, each forwarding
 * to the component taken from stack index 1. Every wrapper first checks for an exact argument
 * count and narrows any numeric argument to float before calling C#. New always raises an error
 * and the field table is empty, so Lua can only call methods on existing instances.
 */
using System;
using LuaInterface;

public class ParticleSizeControlWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("FitSize", FitSize),
		new LuaMethod("SetSpriteSize", SetSpriteSize),
		new LuaMethod("FitByProportion", FitByProportion),
		new LuaMethod("New", _CreateParticleSizeControl),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateParticleSizeControl(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ParticleSizeControl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ParticleSizeControl));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Registered under the bare class name with MonoBehaviour as its base type.
		LuaScriptMgr.RegisterLib(L, "ParticleSizeControl", typeof(ParticleSizeControl), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FitSize(IntPtr L)
	{
		// The count includes the instance itself, so a Lua call obj:FitSize() passes exactly one
		// argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ParticleSizeControl obj = LuaScriptMgr.GetUnityObject<ParticleSizeControl>(L, 1);
		obj.FitSize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpriteSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ParticleSizeControl obj = LuaScriptMgr.GetUnityObject<ParticleSizeControl>(L, 1);
		// Lua numbers arrive as double, so digits beyond float precision are dropped here.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetSpriteSize(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FitByProportion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ParticleSizeControl obj = LuaScriptMgr.GetUnityObject<ParticleSizeControl>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.FitByProportion(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded equality is used, so a destroyed component compares equal to nil.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
