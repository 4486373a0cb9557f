/*
 * Routes Lua logging to Debugger.Log, LogWarning and LogError: the first Lua value is the message
 * and every later one is gathered by Args as a format argument. Register passes only the method
 * table, with no type or fields.
 */
using System;
using LuaInterface;

public class DebuggerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Log", Log),
		new LuaMethod("LogWarning", LogWarning),
		new LuaMethod("LogError", LogError),
		new LuaMethod("New", _CreateDebugger),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDebugger(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Debugger class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(Debugger));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Debugger", regs);
	}

	// The message, then the format arguments, each as its Lua value.
	static object[] Args(IntPtr L, int count)
	{
		// One slot per value after the message; with three values on the stack, the array holds
		// the values at positions 2 and 3.
		object[] args = new object[count - 1];

		for (int i = 0; i < args.Length; i++)
		{
			args[i] = LuaScriptMgr.GetVarObject(L, i + 2);
		}

		return args;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		// No argument-count check here; the count from lua_gettop only sizes the format-argument
		// array.
		int count = LuaDLL.lua_gettop(L);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Debugger.Log(arg0, Args(L, count));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Debugger.LogWarning(arg0, Args(L, count));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Debugger.LogError(arg0, Args(L, count));
		return 0;
	}
}
