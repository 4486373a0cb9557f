/*
 * Exposes the DG.Tweening.ScrambleMode enum to Lua as a table with one getter per member plus
 * IntToEnum. Each getter takes no arguments and pushes its member through LuaScriptMgr.Push,
 * returning one value.
 */
using System;
using LuaInterface;

public class ScrambleModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("All", GetAll),
		new LuaMethod("Uppercase", GetUppercase),
		new LuaMethod("Lowercase", GetLowercase),
		new LuaMethod("Numerals", GetNumerals),
		new LuaMethod("Custom", GetCustom),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.ScrambleMode", typeof(DG.Tweening.ScrambleMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.ScrambleMode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAll(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.ScrambleMode.All);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUppercase(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.ScrambleMode.Uppercase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLowercase(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.ScrambleMode.Lowercase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNumerals(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.ScrambleMode.Numerals);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCustom(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.ScrambleMode.Custom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double that the int cast truncates toward zero, so 2.9 becomes 2;
		// an argument that is not a number gives 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast checks nothing, so a number that matches no member still yields an enum value
		// that holds that number.
		DG.Tweening.ScrambleMode o = (DG.Tweening.ScrambleMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
