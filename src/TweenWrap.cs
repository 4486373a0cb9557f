/*
 * Registers DG.Tweening.Tween for Lua with object as its base and an empty field table, so Lua
 * gets only GetClassType and a New that raises an error. TweenerWrap names this type as Tweener's
 * base.
 */
using System;
using LuaInterface;

public class TweenWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateTween),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTween(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Tween class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(DG.Tweening.Tween));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.Tween", typeof(DG.Tweening.Tween), regs, fields, typeof(object));
	}
}
