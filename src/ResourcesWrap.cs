using System;
using LuaInterface;

/// <summary>
/// Exposes UnityEngine.Resources to Lua as a library: GetClassType pushes its System.Type, and New
/// fails.
/// </summary>
public class ResourcesWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateResources),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResources(IntPtr L)
	{
		// Raises a Lua error with this message, so Lua cannot make a Resources instance.
		LuaDLL.luaL_error(L, "Resources class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Resources));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Resources", regs);
	}
}
