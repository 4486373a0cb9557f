/*
 * Exposes TalnoRa.Proxy.ShareProxy to Lua under the name CheapUtil.Proxy.ShareProxy, with object
 * as its base. Its three static methods forward their Lua arguments after a strict count check,
 * and capturePath is readable but not writable (its setter is null). Unlike most wraps here, New
 * really builds an instance, but only when called with no arguments.
 */
using System;
using LuaInterface;

public class ShareProxyWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("CaptureAndShare", CaptureAndShare),
		new LuaMethod("Capture", Capture),
		new LuaMethod("ClearTexture", ClearTexture),
		new LuaMethod("New", _CreateShareProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("capturePath", get_capturePath, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShareProxy(IntPtr L)
	{
		// lua_gettop gives the number of arguments on the Lua stack; any argument at all falls
		// through to the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.Proxy.ShareProxy obj = new TalnoRa.Proxy.ShareProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: ShareProxy.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.ShareProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.ShareProxy", typeof(TalnoRa.Proxy.ShareProxy), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_capturePath(IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.Proxy.ShareProxy.capturePath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaptureAndShare(IntPtr L)
	{
		// Exactly three arguments: a number cast to int (a fraction is truncated), then two
		// strings; the bool result goes back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetString(L, 2);
		string arg2 = LuaScriptMgr.GetString(L, 3);
		bool o = TalnoRa.Proxy.ShareProxy.CaptureAndShare(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Capture(IntPtr L)
	{
		// Takes exactly one string; nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetString(L, 1);
		TalnoRa.Proxy.ShareProxy.Capture(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		TalnoRa.Proxy.ShareProxy.ClearTexture();
		return 0;
	}
}
