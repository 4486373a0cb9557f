/*
 * Lets Lua make and identify System.DateTime values; registered with System.ValueType as base type
 * and no fields.
 */
using System;
using LuaInterface;

public class DateTimeWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateDateTime),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDateTime(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// With no arguments this is the default DateTime, zero ticks; any other argument count
			// is an error.
			System.DateTime obj = new System.DateTime();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: DateTime.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(System.DateTime));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.DateTime", typeof(System.DateTime), regs, fields, typeof(System.ValueType));
	}
}
