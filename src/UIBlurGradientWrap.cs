/*
 * Binds the UIBlurGradient component's two blur-start methods for Lua, registered with
 * MonoBehaviour as its base. Scripts call them on a component they already hold, with the
 * component in stack slot 1. New raises a Lua error instead of constructing an instance.
 */
using System;
using LuaInterface;

public class UIBlurGradientWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("BlurAppearStart", BlurAppearStart),
		new LuaMethod("BlurDisappearStart", BlurDisappearStart),
		new LuaMethod("New", _CreateUIBlurGradient),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUIBlurGradient(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIBlurGradient class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIBlurGradient));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIBlurGradient", typeof(UIBlurGradient), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BlurAppearStart(IntPtr L)
	{
		// Expects three values: the component plus two numbers, each narrowed from double to
		// float.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIBlurGradient obj = LuaScriptMgr.GetUnityObject<UIBlurGradient>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.BlurAppearStart(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BlurDisappearStart(IntPtr L)
	{
		// Unlike the appear call, disappear takes a single float after the component.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIBlurGradient obj = LuaScriptMgr.GetUnityObject<UIBlurGradient>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.BlurDisappearStart(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Equality goes through UnityEngine.Object's == after an as-cast, so a value that is not a
		// UnityEngine.Object becomes null, and a destroyed component compares equal to null.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
