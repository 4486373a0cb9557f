/*
 * Binds the WeltevelLiveManager component to Lua. Each of its seven instance callbacks takes the
 * component from slot 1 and converts any following Lua numbers, booleans or strings to the C#
 * parameter types. It then makes the call and pushes nothing back. Register gives MonoBehaviour as
 * the base type, GetClassType hands scripts the System.Type, and __eq compares two wrapped objects
 * with Unity's equality.
 */
using System;
using LuaInterface;

public class WeltevelLiveManagerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("ExecuteAndroidCpu", ExecuteAndroidCpu),
		new LuaMethod("ExecuteLiveInit", ExecuteLiveInit),
		new LuaMethod("ExecuteLiveAction", ExecuteLiveAction),
		new LuaMethod("ExeWeltevelLiveFrame", ExeWeltevelLiveFrame),
		new LuaMethod("CheckLiveFrame", CheckLiveFrame),
		new LuaMethod("ExeWeltevelSetScale", ExeWeltevelSetScale),
		new LuaMethod("SetLiveRegion", SetLiveRegion),
		new LuaMethod("New", _CreateWeltevelLiveManager),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWeltevelLiveManager(IntPtr L)
	{
		// WeltevelLiveManager is a MonoBehaviour and cannot be constructed with new, so New always
		// raises a Lua error.
		LuaDLL.luaL_error(L, "WeltevelLiveManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object and returns 1, the number of results Lua receives.
		LuaScriptMgr.Push(L, typeof(WeltevelLiveManager));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "WeltevelLiveManager", typeof(WeltevelLiveManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecuteAndroidCpu(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WeltevelLiveManager obj = LuaScriptMgr.GetUnityObject<WeltevelLiveManager>(L, 1);
		obj.ExecuteAndroidCpu();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecuteLiveInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WeltevelLiveManager obj = LuaScriptMgr.GetUnityObject<WeltevelLiveManager>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The flag comes from slot 3, after the string in slot 2, matching the order of
		// ExecuteLiveInit's parameters.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ExecuteLiveInit(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecuteLiveAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WeltevelLiveManager obj = LuaScriptMgr.GetUnityObject<WeltevelLiveManager>(L, 1);
		// The Lua number is a double, and the cast truncates toward zero, so 2.9 becomes 2 and
		// -2.9 becomes -2 before ExecuteLiveAction sees it.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ExecuteLiveAction(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExeWeltevelLiveFrame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		WeltevelLiveManager obj = LuaScriptMgr.GetUnityObject<WeltevelLiveManager>(L, 1);
		// Each double from Lua is narrowed to float and keeps only about seven significant digits,
		// so 0.1 arrives as the nearest float value.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.ExeWeltevelLiveFrame(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckLiveFrame(IntPtr L)
	{
		// The count of 6 is the component plus five numbers, as in m:CheckLiveFrame(a, b, c, d,
		// e).
		LuaScriptMgr.CheckArgsCount(L, 6);
		WeltevelLiveManager obj = LuaScriptMgr.GetUnityObject<WeltevelLiveManager>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		obj.CheckLiveFrame(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExeWeltevelSetScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WeltevelLiveManager obj = LuaScriptMgr.GetUnityObject<WeltevelLiveManager>(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ExeWeltevelSetScale(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLiveRegion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WeltevelLiveManager obj = LuaScriptMgr.GetUnityObject<WeltevelLiveManager>(L, 1);
		// The same truncation as in ExecuteLiveAction applies to the region number, so 3.7 becomes
		// 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLiveRegion(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// A destroyed component counts as null under Unity's ==, so it compares equal to a value
		// that is not a UnityEngine.Object.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
