/*
 * Binds the static AssetManager calls MountResource and Clone to Lua under the name AssetManager
 * with MonoBehaviour as the base type. Lua cannot construct the class, and equality between
 * wrapped values goes through the __eq metamethod.
 */
using UnityEngine;
using LuaInterface;
using System;
public class AssetManagerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("MountResource", MountResource),
		new LuaMethod("Clone", Clone),
		new LuaMethod("New", _CreateAssetManager),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "AssetManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(AssetManager));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AssetManager", typeof(AssetManager), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MountResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject arg0 = LuaScriptMgr.GetUnityObject<GameObject>(L, 1);
		AssetManager.MountResource(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject arg0 = LuaScriptMgr.GetUnityObject<GameObject>(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		// The bool from slot 2 goes straight to Clone's second parameter, and the GameObject it
		// returns is pushed as the single result.
		GameObject o = AssetManager.Clone(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// The as casts turn any value that is not a UnityEngine.Object into null before Unity's ==
		// compares them, so two plain Lua numbers both become null and compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
