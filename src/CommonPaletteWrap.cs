/*
 * Exposes the CommonPalette type to Lua scripts: Register installs it under a library name with
 * three static functions, and each function reads arguments from the Lua stack, pushes its results
 * and returns the count of values pushed.
 */
using TalnoRa;
using LuaInterface;
using System;
using UnityEngine;

public class CommonPaletteWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("StringToColor", new LuaCSFunction(StringToColor)),
		new LuaMethod("New", new LuaCSFunction(_CreateCommonPalette)),
		new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
	};

	private static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCommonPalette(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		// New takes no arguments; if any argument is present it raises a Lua error instead of
		// constructing a palette.
		if (num == 0)
		{
			TalnoRa.CommonPalette obj = new TalnoRa.CommonPalette();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CommonPalette.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.CommonPalette));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.CommonPalette", typeof(TalnoRa.CommonPalette), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StringToColor(IntPtr L)
	{
		// Exactly one argument is required; it is read as a string, and the converted Color is the
		// single return value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string stringColor = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Color obj = TalnoRa.CommonPalette.StringToColor(stringColor);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}
}
