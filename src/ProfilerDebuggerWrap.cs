/*
 * Registers ProfilerDebugger with Lua as a MonoBehaviour-based type with no fields, no usable
 * constructor, and only the type query and equality as members.
 */
using System;
using LuaInterface;

public class ProfilerDebuggerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateProfilerDebugger),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	/// <summary>
	/// Always raises a Lua error, so scripts only receive instances created in C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateProfilerDebugger(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ProfilerDebugger class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ProfilerDebugger));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ProfilerDebugger", typeof(ProfilerDebugger), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Non-Unity operands become null before Unity's == compares them, and one boolean is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
