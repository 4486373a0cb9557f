/*
 * Exposes the three members of Unity UI's ContentSizeFitter.FitMode enum to Lua as getter
 * functions, plus an IntToEnum converter that turns a Lua number into the enum. Register must run
 * on a Lua state before scripts can reach these values by the dotted library name.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using LuaInterface;

public class ContentSizeFitterFitModeWrap
{
	/// <summary>
	/// Name-to-callback table handed to RegisterLib; each callback pushes one value and returns 1.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Unconstrained", GetUnconstrained),
		new LuaMethod("MinSize", GetMinSize),
		new LuaMethod("PreferredSize", GetPreferredSize),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ContentSizeFitter.FitMode", typeof(UnityEngine.UI.ContentSizeFitter.FitMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnconstrained(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.Unconstrained);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMinSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.MinSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPreferredSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.ContentSizeFitter.FitMode.PreferredSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast truncates it, so a script passing 2.7
		// gets the enum with underlying value 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.ContentSizeFitter.FitMode o = (UnityEngine.UI.ContentSizeFitter.FitMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
