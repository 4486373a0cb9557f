/*
 * Exposes UnityEngine.SceneManagement.SceneManager to Lua as a static library with only two
 * entries: New, which always raises a Lua error, and GetClassType, which pushes the managed type.
 */
using System;
using LuaInterface;

public class SceneManagerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateSceneManager),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneManager(IntPtr L)
	{
		// Raises a Lua error, so Lua code cannot build an instance of this static class.
		LuaDLL.luaL_error(L, "SceneManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.SceneManagement.SceneManager));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SceneManagement.SceneManager", regs);
	}
}
