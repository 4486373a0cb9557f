/*
 * Gives Lua the AnimatorCullingMode enum: each named entry pushes one fixed value, and IntToEnum
 * turns a number back into the enum. Register passes only this table, with no field table or base
 * type.
 */
using System;
using LuaInterface;

public class AnimatorCullingModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("AlwaysAnimate", GetAlwaysAnimate),
		new LuaMethod("CullUpdateTransforms", GetCullUpdateTransforms),
		new LuaMethod("CullCompletely", GetCullCompletely),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimatorCullingMode", typeof(UnityEngine.AnimatorCullingMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlwaysAnimate(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimatorCullingMode.AlwaysAnimate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCullUpdateTransforms(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimatorCullingMode.CullUpdateTransforms);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCullCompletely(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.AnimatorCullingMode.CullCompletely);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a value that is not a number, and the cast truncates toward
		// zero, so 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check, so an integer outside the three named values passes
		// through as an unnamed value.
		UnityEngine.AnimatorCullingMode o = (UnityEngine.AnimatorCullingMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
