/*
 * Lets Lua build a Global with New, only when given no arguments, and get its System.Type; it is
 * registered with object as base type and no fields.
 */
using System;
using LuaInterface;

public class GlobalWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateGlobal),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGlobal(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			Global obj = new Global();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Reached with one or more arguments.
		LuaDLL.luaL_error(L, "invalid arguments to method: Global.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(Global));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Global", typeof(Global), regs, fields, typeof(object));
	}
}
