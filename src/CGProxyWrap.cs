/*
 * Exposes CGProxy to Lua under the name CGProxy, with System.Object as its base. New builds a
 * plain instance, and the three static play methods are forwarded with no arguments and no
 * results.
 */
using System;
using LuaInterface;

public class CGProxyWrap
{
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("PlayBeginCG", PlayBeginCG),
        new LuaMethod("TriggerPlayCG", TriggerPlayCG),
        new LuaMethod("PlayVibrate", PlayVibrate),
        new LuaMethod("New", _CreateCGProxy),
        new LuaMethod("GetClassType", GetClassType),
    };

    static LuaField[] fields = new LuaField[]
    {
    };

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCGProxy(IntPtr L)
	{
		// A CGProxy is created only when the call has no arguments. CGProxy.New() sees a count of
		// 0 and pushes the new object, while CGProxy.New(1) sees 1 and raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CGProxy obj = new CGProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CGProxy.New");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, typeof(CGProxy));
        return 1;
    }

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CGProxy", typeof(CGProxy), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBeginCG(IntPtr L)
	{
		// Zero arguments are required because the target is static. Lua must call
		// CGProxy.PlayBeginCG() with a dot, since a colon call passes a self value and fails the
		// count check.
		LuaScriptMgr.CheckArgsCount(L, 0); 
		CGProxy.PlayBeginCG();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerPlayCG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0); 
		CGProxy.TriggerPlayCG();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayVibrate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0); 
		CGProxy.PlayVibrate();
		return 0;
	}
}
