/*
 * Exposes StepDetectProxy to Lua. Register installs the callbacks in regs under the name
 * CheapUtil.Proxy.StepDetectProxy, with object as the base type. Through these callbacks, scripts
 * can create an instance, get the Type, or pass a GameObject to the class's static Regist and
 * UnRegist.
 */
using System;
using LuaInterface;

public class StepDetectProxyWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Regist", Regist),
		new LuaMethod("UnRegist", UnRegist),
		new LuaMethod("New", _CreateStepDetectProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateStepDetectProxy(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds and pushes an instance; any argument count other
		// than zero raises a Lua error.
		if (count == 0)
		{
			TalnoRa.Proxy.StepDetectProxy obj = new TalnoRa.Proxy.StepDetectProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: StepDetectProxy.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.StepDetectProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.StepDetectProxy", typeof(TalnoRa.Proxy.StepDetectProxy), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Regist(IntPtr L)
	{
		// Exactly one argument is required; the GameObject in stack slot 1 is forwarded and no
		// value is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 1);
		TalnoRa.Proxy.StepDetectProxy.Regist(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 1);
		TalnoRa.Proxy.StepDetectProxy.UnRegist(arg0);
		return 0;
	}
}
