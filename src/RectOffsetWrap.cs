/*
 * Registers UnityEngine.RectOffset with Lua, with object as its base type. New builds a RectOffset
 * only when it is called with no arguments.
 */
using System;
using LuaInterface;

public class RectOffsetWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateRectOffset),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRectOffset(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the call with no arguments is handled: RectOffset.New() pushes a new instance,
		// while RectOffset.New(1) or any other argument count falls through to the error below.
		if (count == 0)
		{
			UnityEngine.RectOffset obj = new UnityEngine.RectOffset();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: RectOffset.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.RectOffset));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectOffset", typeof(UnityEngine.RectOffset), regs, fields, typeof(object));
	}
}
