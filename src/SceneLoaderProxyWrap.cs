/*
 * Binds SceneLoaderProxy for Lua as a plain object type: New builds an instance from no arguments,
 * two static path helpers each take a string, and the other entries forward to instance methods.
 * Each instance wrapper expects the proxy itself in stack slot 1, so Lua calls them with colon
 * syntax, and CheckArgsCount counts that slot. Numeric arguments arrive as Lua numbers and are
 * narrowed to float or int. Wrappers that return 1 leave one result on the stack, and those that
 * return 0 push nothing.
 */
using System;
using LuaInterface;

public class SceneLoaderProxyWrap {
	public SceneLoaderProxyWrap() {
	}

	public static LuaMethod[] regs = new LuaMethod[] {
		new LuaMethod("GetGroundPath", GetGroundPath),
		new LuaMethod("GetPkPath", GetPkPath),
		new LuaMethod("Load", Load),
		new LuaMethod("CheckBound", CheckBound),
		new LuaMethod("CheckLoadChildForCameraMatrix", CheckLoadChildForCameraMatrix),
		new LuaMethod("LoadPK", LoadPK),
		new LuaMethod("LoadAll", LoadAll),
		new LuaMethod("UnloadAll", UnloadAll),
		new LuaMethod("AutoLoadNode", AutoLoadNode),
		new LuaMethod("Clear", Clear),
		new LuaMethod("GetWidthPect", GetWidthPect),
		new LuaMethod("New", _CreateSceneLoaderProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// No fields are exposed, so Lua sees only the methods listed in regs.
	/// </summary>
	private static LuaField[] fields = new LuaField[] {
	};

	/// <summary>
	/// Only an empty stack creates a proxy, and passing any argument, even an explicit nil, raises
	/// a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSceneLoaderProxy(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			SceneLoaderProxy obj = new SceneLoaderProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		} else {
			LuaDLL.luaL_error(L, "invalid arguments to method: SceneLoaderProxy.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, typeof(SceneLoaderProxy));
		return 1;
	}

	public static void Register(IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "SceneLoaderProxy", typeof(SceneLoaderProxy), regs, fields, typeof(object));
	}

	/// <summary>
	/// This is a static helper: slot 1 holds the string itself and no proxy, so Lua calls it with
	/// dot syntax.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGroundPath(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = SceneLoaderProxy.GetGroundPath(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPkPath(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = SceneLoaderProxy.GetPkPath(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Load(IntPtr L) {
		// Nine slots are needed: the proxy plus eight arguments. Slot 5 passes through as an
		// untyped object, and slots 6 to 9 are narrowed from double to float.
		LuaScriptMgr.CheckArgsCount(L, 9);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		object arg3 = LuaScriptMgr.GetVarObject(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 9);
		obj.Load(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckBound(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 7);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		// The sixth argument is cast to int, which truncates toward zero, so a Lua value of 2.7
		// arrives as 2 and -2.7 arrives as -2.
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 7);
		bool o = obj.CheckBound(arg0, arg1, arg2, arg3, arg4, arg5);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckLoadChildForCameraMatrix(IntPtr L) {
		// Two slots are needed: the proxy and a Unity Camera object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 2);
		bool o = obj.CheckLoadChildForCameraMatrix(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadPK(IntPtr L) {
		// A count of 1 here covers only the proxy itself, so no further arguments are accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		obj.LoadPK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAll(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		obj.LoadAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAll(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		obj.UnloadAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AutoLoadNode(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		// The boolean from AutoLoadNode is pushed back, and the Lua caller receives it as the
		// return value.
		bool o = obj.AutoLoadNode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWidthPect(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneLoaderProxy obj = (SceneLoaderProxy)LuaScriptMgr.GetNetObject<SceneLoaderProxy>(L, 1);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 2);
		// The float result goes back to Lua as a number.
		float o = obj.GetWidthPect(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
