/*
 * Exposes UnityEngine.RectTransformUtility to Lua as a library. GetClassType pushes its
 * System.Type, and New raises an error.
 */
using System;
using LuaInterface;

public class RectTransformUtilityWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateRectTransformUtility),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRectTransformUtility(IntPtr L)
	{
		// Raises a Lua error, so RectTransformUtility.New cannot be used from Lua.
		LuaDLL.luaL_error(L, "RectTransformUtility class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.RectTransformUtility));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectTransformUtility", regs);
	}
}
