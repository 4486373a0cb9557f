/*
 * Publishes the UITextFitter enum to Lua. None, Horizontal, Vertical and Both are each a function
 * that pushes that value, and IntToEnum converts a number.
 */
using System;
using LuaInterface;

public class UITextFitterWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("Horizontal", GetHorizontal),
		new LuaMethod("Vertical", GetVertical),
		new LuaMethod("Both", GetBoth),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// This overload takes only the enums table, without fields or a base type.
		LuaScriptMgr.RegisterLib(L, "UITextFitter", typeof(UITextFitter), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITextFitter.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHorizontal(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITextFitter.Horizontal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVertical(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITextFitter.Vertical);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBoth(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITextFitter.Both);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// A non-number reads as 0, and a fraction is truncated, so 1.9 becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UITextFitter o = (UITextFitter)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
