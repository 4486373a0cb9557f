/*
 * Gives Lua a DG.Tweening.TweenExtensions library holding only GetClassType and a New that raises
 * a Lua error. Unlike the class wrappers, it registers no type, fields or base.
 */
using System;
using LuaInterface;

public class TweenExtensionsWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateTweenExtensions),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTweenExtensions(IntPtr L)
	{
		LuaDLL.luaL_error(L, "TweenExtensions class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(DG.Tweening.TweenExtensions));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.TweenExtensions", regs);
	}
}
