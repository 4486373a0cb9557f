/*
 * Exposes FiveSealPointTrigger to Lua as a MonoBehaviour-derived type with one instance method,
 * InitFiveSealData. It also registers the type lookup, the equality metamethod and a New that
 * raises an error.
 */
using System;
using LuaInterface;

public class FiveSealPointTriggerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("InitFiveSealData", InitFiveSealData),
		new LuaMethod("New", _CreateFiveSealPointTrigger),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFiveSealPointTrigger(IntPtr L)
	{
		LuaDLL.luaL_error(L, "FiveSealPointTrigger class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object, and the returned 1 tells Lua that one result is on the
		// stack.
		LuaScriptMgr.Push(L, typeof(FiveSealPointTrigger));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "FiveSealPointTrigger", typeof(FiveSealPointTrigger), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitFiveSealData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is the trigger component and slot 2 its single string, so the call from Lua is
		// t:InitFiveSealData(s), and the checked count of 2 includes the component.
		FiveSealPointTrigger obj = LuaScriptMgr.GetUnityObject<FiveSealPointTrigger>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.InitFiveSealData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
