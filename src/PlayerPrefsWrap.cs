/*
 * Exposes UnityEngine.PlayerPrefs to Lua as a library of two functions: New, which fails, and
 * GetClassType, which pushes the System.Type object for PlayerPrefs.
 */
using System;
using LuaInterface;

public class PlayerPrefsWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreatePlayerPrefs),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlayerPrefs(IntPtr L)
	{
		// Raises a Lua error with this message, so Lua code cannot create a PlayerPrefs through
		// New.
		LuaDLL.luaL_error(L, "PlayerPrefs class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.PlayerPrefs));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.PlayerPrefs", regs);
	}
}
