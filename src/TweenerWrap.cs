/*
 * Registers DG.Tweening.Tweener for Lua with DG.Tweening.Tween as its base, matching the library
 * TweenWrap registers. It offers only GetClassType and a New that raises a Lua error, with no
 * fields of its own.
 */
using System;
using LuaInterface;

public class TweenerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateTweener),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTweener(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Tweener class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(DG.Tweening.Tweener));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.Tweener", typeof(DG.Tweening.Tweener), regs, fields, typeof(DG.Tweening.Tween));
	}
}
