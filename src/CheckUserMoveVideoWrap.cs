/*
 * Exposes the MonoBehaviour CheckUserMoveVideo to Lua with only a type query and an equality
 * metamethod. Lua cannot construct it; "New" raises an error.
 */
using System;
using LuaInterface;
using TalnoRa.Cheaper;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CheckUserMoveVideoWrap
{
	public CheckUserMoveVideoWrap()
	{
	}

	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateCheckUserMoveVideo),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};


	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCheckUserMoveVideo(IntPtr L)
	{
		// A MonoBehaviour is created by adding it as a component to a GameObject, so construction
		// from Lua always fails here.
		LuaDLL.luaL_error(L, "CheckUserMoveVideo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(CheckUserMoveVideo));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheckUserMoveVideo", typeof(CheckUserMoveVideo), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null through the as cast, so two such
		// values compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded equality, so a destroyed object compares equal to
		// null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
