/*
 * Exposes SceneViewObject to Lua as a MonoBehaviour-derived class with one script method,
 * SetRoleID, plus a type query and Unity-aware equality. It has no fields and cannot be created
 * from Lua.
 */
using System;
using UnityEngine;
using LuaInterface;

public class SceneViewObjectWrap {
	public SceneViewObjectWrap() {
	}

	public static LuaMethod[] regs = new LuaMethod[] {
		new LuaMethod("SetRoleID", SetRoleID),
		new LuaMethod("New", _CreateSceneViewObject),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq)
	};

	private static LuaField[] fields = new LuaField[] {};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSceneViewObject(IntPtr L) {
		LuaDLL.luaL_error(L,"SceneViewObject class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, typeof(SceneViewObject));
		return 1;
	}

	public static void Register(IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "SceneViewObject", typeof(SceneViewObject), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRoleID(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneViewObject obj = (SceneViewObject)LuaScriptMgr.GetUnityObject<SceneViewObject>(L, 1);
		// The role ID arrives as a Lua number, which is a double, and is truncated to long.
		// Integers above 2^53, such as 9007199254740993, may not arrive intact.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.SetRoleID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both sides are compared as UnityEngine.Object, so Unity's == overload applies, and under
		// it a destroyed object equals null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
