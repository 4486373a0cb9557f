/*
 * Lets Lua reach UnityEngine.Random as a library: GetClassType pushes its System.Type, and New
 * raises an error.
 */
using System;
using LuaInterface;

public class RandomWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateRandom),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRandom(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Random class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Random));
		// The returned count tells Lua how many pushed values are results, here only the type.
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Random", regs);
	}
}
