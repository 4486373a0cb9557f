/*
 * Exposes Unity's Selectable.Transition enum to Lua: Register binds a library whose getters each
 * push one enum value, plus IntToEnum, which turns a Lua number into that enum.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using System;

public class SelectableTransitionWrap
{
    public SelectableTransitionWrap() {}

	/// <summary>
	/// Name-to-callback table handed to RegisterLib; each name becomes an entry of the Lua-side
	/// library.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("ColorTint", GetColorTint),
		new LuaMethod("SpriteSwap", GetSpriteSwap),
		new LuaMethod("Animation", GetAnimation),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Selectable.Transition", typeof(UnityEngine.UI.Selectable.Transition), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.None);
		// Lua reads the returned int as the count of results pushed, here the single enum value.
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetColorTint(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.ColorTint);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpriteSwap(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.SpriteSwap);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnimation(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.Selectable.Transition.Animation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a double and truncated toward zero, so 2.9 becomes 2, which is
		// SpriteSwap.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.Selectable.Transition o = (UnityEngine.UI.Selectable.Transition)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
    }
}
