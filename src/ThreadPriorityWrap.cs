/*
 * Publishes the five System.Threading.ThreadPriority members to Lua under that name. Each getter
 * pushes one fixed member with no argument checks, and IntToEnum turns a Lua number into a member.
 * Register must run on the Lua state before scripts read these names.
 */
using System;
using LuaInterface;

public class ThreadPriorityWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Lowest", GetLowest),
		new LuaMethod("BelowNormal", GetBelowNormal),
		new LuaMethod("Normal", GetNormal),
		new LuaMethod("AboveNormal", GetAboveNormal),
		new LuaMethod("Highest", GetHighest),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.Threading.ThreadPriority", typeof(System.Threading.ThreadPriority), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLowest(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Threading.ThreadPriority.Lowest);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBelowNormal(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Threading.ThreadPriority.BelowNormal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNormal(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Threading.ThreadPriority.Normal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAboveNormal(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Threading.ThreadPriority.AboveNormal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHighest(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Threading.ThreadPriority.Highest);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a value that is not a number, and the int cast truncates toward
		// zero, so 2.9 becomes 2, which is Normal. A number with no named member still gives an
		// enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		System.Threading.ThreadPriority o = (System.Threading.ThreadPriority)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
