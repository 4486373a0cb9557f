/*
 * Publishes the InputField.LineType enum to Lua as a table with one getter per member, plus
 * IntToEnum for turning a number back into the enum. Unlike the class wrappers, it registers no
 * fields, no constructor and no base type.
 */
using System;
using LuaInterface;

public class InputFieldLineTypeWrap
{
	public InputFieldLineTypeWrap() {}

	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("SingleLine", GetSingleLine),
		new LuaMethod("MultiLineSubmit", GetMultiLineSubmit),
		new LuaMethod("MultiLineNewline", GetMultiLineNewline),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.LineType", typeof(UnityEngine.UI.InputField.LineType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSingleLine(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.LineType.SingleLine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultiLineSubmit(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.LineType.MultiLineSubmit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultiLineNewline(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.InputField.LineType.MultiLineNewline);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated to int, so 1.9 becomes 1. The cast then accepts any int,
		// including values no named member has.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.InputField.LineType o = (UnityEngine.UI.InputField.LineType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
