/*
 * Publishes the UIDialogBgType members Blur, Black, Transparent and None to Lua under that name.
 * Each getter pushes one fixed member, and IntToEnum maps a Lua number to a member.
 */
using System;
using LuaInterface;

public class UIDialogBgTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Blur", GetBlur),
		new LuaMethod("Black", GetBlack),
		new LuaMethod("Transparent", GetTransparent),
		new LuaMethod("None", GetNone),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIDialogBgType", typeof(UIDialogBgType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBlur(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogBgType.Blur);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBlack(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogBgType.Black);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTransparent(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogBgType.Transparent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogBgType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a value that is not a number, and the int cast drops any
		// fraction. A number with no named member still gives an enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIDialogBgType o = (UIDialogBgType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
