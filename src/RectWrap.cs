/*
 * Registers the UnityEngine.Rect struct with Lua, with System.ValueType as its base type. New with
 * no arguments pushes a default Rect, and GetClassType pushes the type.
 */
using System;
using LuaInterface;

public class RectWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateRect),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRect(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// A struct's default constructor leaves x, y, width and height at 0, so Rect.New()
			// gives an empty rect at the origin. A call such as Rect.New(0, 0, 10, 10) raises the
			// error below.
			UnityEngine.Rect obj = new UnityEngine.Rect();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Rect.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Rect));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Rect", typeof(UnityEngine.Rect), regs, fields, typeof(System.ValueType));
	}
}
