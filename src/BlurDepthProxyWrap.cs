/*
 * Lets Lua create a BlurDepthProxy with a no-argument New and call its static EnableBlur, which
 * takes a camera, a transform and a flag read from the Lua stack in that order.
 */
using System;
using LuaInterface;

public class BlurDepthProxyWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("EnableBlur", EnableBlur),
		new LuaMethod("New", _CreateBlurDepthProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBlurDepthProxy(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form is accepted; passing any argument makes New raise a Lua
		// error.
		if (count == 0)
		{
			BlurDepthProxy obj = new BlurDepthProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BlurDepthProxy.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(BlurDepthProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "BlurDepthProxy", typeof(BlurDepthProxy), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableBlur(IntPtr L)
	{
		// EnableBlur is static, so slot 1 holds the camera rather than a receiver, and the boolean
		// comes from slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Camera arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 1);
		UnityEngine.Transform arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		BlurDepthProxy.EnableBlur(arg0, arg1, arg2);
		return 0;
	}
}
