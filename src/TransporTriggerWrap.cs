/*
 * Exposes the Unity component TransporTrigger to Lua in the same way. Register installs a library
 * of static callbacks, and New is refused with a Lua error. The two instance methods take the
 * component itself as the first stack argument, followed by their parameters.
 */
using System;
using LuaInterface;

public class TransporTriggerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("InitTransforPointTriggerData", InitTransforPointTriggerData),
		new LuaMethod("SetBoxSize", SetBoxSize),
		new LuaMethod("New", _CreateTransporTrigger),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	private static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateTransporTrigger(IntPtr L)
	{
		LuaDLL.luaL_error(L, "TransporTrigger class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TransporTrigger));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "TransporTrigger", typeof(TransporTrigger), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitTransforPointTriggerData(IntPtr L)
	{
		// The component is at index 1, a string at index 2 and a Vector3 at index 3, and the
		// argument count is checked before any of them is read.
		LuaScriptMgr.CheckArgsCount(L, 3);
		TransporTrigger obj = LuaScriptMgr.GetUnityObject<TransporTrigger>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		obj.InitTransforPointTriggerData(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBoxSize(IntPtr L)
	{
		// Index 1 holds the component and index 2 the size vector passed on to SetBoxSize; nothing
		// is pushed back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TransporTrigger obj = LuaScriptMgr.GetUnityObject<TransporTrigger>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetBoxSize(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Values that are not UnityEngine.Object become null through the cast, so any two of them
		// compare as equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
