/*
 * Exposes SceneStaticPoint's static center helpers to Lua as a library of plain functions.
 * Register passes only regs, with no field table or base type. None of the wrappers take an
 * instance, so Lua calls them with dot syntax. The setters each take three Vector3 values and push
 * nothing, and the getters each push one Vector3.
 */
using System;
using UnityEngine;
using LuaInterface;

public class SceneStaticPointWrap {
	public SceneStaticPointWrap() {
	}

	public static LuaMethod[] regs = new LuaMethod[] {
		new LuaMethod("GetCenter", GetCenter),
		new LuaMethod("SetCenterData", SetCenterData),
		new LuaMethod("SetCenterRotationData", SetCenterRotationData),
		new LuaMethod("GetOurCenter", GetOurCenter),
		new LuaMethod("GetEnemyCenter", GetEnemyCenter), 
		new LuaMethod("New", _CreateSceneStaticPoint),
		new LuaMethod("GetClassType", GetClassType),
	};


	/// <summary>
	/// Lua cannot construct SceneStaticPoint, and New always raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSceneStaticPoint(IntPtr L) {
		LuaDLL.luaL_error(L,"SceneStaticPoint class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, typeof(SceneStaticPoint));
		return 1;
	}

	public static void Register(IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "SceneStaticPoint", regs);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCenter(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is fetched as a Pos_Type object and slot 2 as a boolean, and both are passed to
		// GetCenter unchanged.
		Pos_Type arg0 = (Pos_Type)LuaScriptMgr.GetNetObject<Pos_Type>(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.Vector3 o = SceneStaticPoint.GetCenter(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCenterData(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		SceneStaticPoint.SetCenterData(arg0, arg1, arg2);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCenterRotationData(IntPtr L) {
		// This uses the same three-Vector3 stack layout as SetCenterData and forwards the values
		// to SetCenterRotationData.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		SceneStaticPoint.SetCenterRotationData(arg0, arg1, arg2);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOurCenter(IntPtr L) {
		// A count of 0 means the call is rejected if it is given any argument, including a self
		// value passed by colon syntax.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Vector3 o = SceneStaticPoint.GetOurCenter();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnemyCenter(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Vector3 o = SceneStaticPoint.GetEnemyCenter();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
