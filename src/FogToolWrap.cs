/*
 * Binds the plain class FogTool to Lua with System.Object as the base type. New builds an instance
 * only when called with no arguments, and set forwards to a static method.
 */
using System;
using LuaInterface;

public class FogToolWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("set", set),
		new LuaMethod("New", _CreateFogTool),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFogTool(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// lua_gettop gives the number of values passed, so FogTool.New() constructs an instance
		// and FogTool.New(1) reaches the error branch.
		if (count == 0)
		{
			FogTool obj = new FogTool();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: FogTool.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(FogTool));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "FogTool", typeof(FogTool), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// set is static, so its string starts at slot 1. A colon call would add the table as a
		// fourth value and not match the count of 3.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		FogTool.set(arg0, arg1, arg2);
		return 0;
	}
}
