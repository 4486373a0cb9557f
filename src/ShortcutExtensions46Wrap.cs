/*
 * Exposes the static class DG.Tweening.ShortcutExtensions46 to Lua with only two entries: New,
 * which always errors, and GetClassType, which pushes the managed type.
 */
using System;
using LuaInterface;

public class ShortcutExtensions46Wrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateShortcutExtensions46),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShortcutExtensions46(IntPtr L)
	{
		// A static class has no instances, so New only raises a Lua error.
		LuaDLL.luaL_error(L, "ShortcutExtensions46 class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(DG.Tweening.ShortcutExtensions46));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.ShortcutExtensions46", regs);
	}
}
