/*
 * Lets Lua scripts drive an existing UIAnimationEventProxy component. Register installs the method
 * table under the name UIAnimationEventProxy, with no fields and MonoBehaviour as its base, so
 * scripts call the methods on a component they already hold. Each instance method first checks
 * that exactly two values were passed, then reads the component from stack slot 1 and its argument
 * from slot 2. New always raises a Lua error, so instances cannot be created from script.
 */
using System;
using LuaInterface;

public class UIAnimationEventProxyWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetCallBackData", SetCallBackData),
		new LuaMethod("AnimCallBack", AnimCallBack),
		new LuaMethod("New", _CreateUIAnimationEventProxy),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUIAnimationEventProxy(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIAnimationEventProxy class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIAnimationEventProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIAnimationEventProxy", typeof(UIAnimationEventProxy), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCallBackData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAnimationEventProxy obj = LuaScriptMgr.GetUnityObject<UIAnimationEventProxy>(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetCallBackData(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AnimCallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAnimationEventProxy obj = LuaScriptMgr.GetUnityObject<UIAnimationEventProxy>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.AnimCallBack(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not a UnityEngine.Object become null through the as-cast, so two such
		// values compare equal; Unity's == also treats a destroyed object as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
