/*
 * Exposes SceneCollider to Lua as a MonoBehaviour-derived class with a readable and writable area
 * member, a type query and Unity-aware equality. Register installs the regs and fields tables, and
 * each callback reads its arguments from the Lua stack and returns how many values it pushed.
 */
using System;
using UnityEngine;
using LuaInterface;

public class SceneColliderWrap {
	public SceneColliderWrap() {
	}

	public static LuaMethod[] regs = new LuaMethod[] {
		new LuaMethod("New", _CreateSceneCollider), 
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq)
	};

	private static LuaField[] fields = new LuaField[] {
		new LuaField("area", get_area, set_area), 
	};

	/// <summary>
	/// Lua scripts cannot create instances through New, and calling it raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSceneCollider(IntPtr L) {
		LuaDLL.luaL_error(L,"SceneCollider class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, typeof(SceneCollider));
		return 1;
	}

	public static void Register(IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "SceneCollider", typeof(SceneCollider), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_area(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneCollider obj = (SceneCollider)o;
		// A null object produces a Lua error rather than a C# NullReferenceException, and the
		// message depends on whether slot 1 held a table or some other value.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name area");
			} else {
				LuaDLL.luaL_error(L, "attempt to index area on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.area);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_area(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneCollider obj = (SceneCollider)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name area");
			} else {
				LuaDLL.luaL_error(L, "attempt to index area on a nil value");
			}
		}
		// The new value is read from stack slot 3, after the object in slot 1, and must be a
		// CameraZoneLimit.
		obj.area = (CameraZoneLimit)LuaScriptMgr.GetUnityObject<CameraZoneLimit>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not a UnityEngine.Object become null through as, so two such arguments
		// compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
