/*
 * Binds the EnvironmentParticle component to Lua. Register hands the regs and empty fields arrays
 * to LuaScriptMgr.RegisterLib, with MonoBehaviour as the base type. Each entry is a callback that
 * reads its arguments off the Lua stack, calls the matching instance method and returns how many
 * results it pushed. Instance calls find the component in slot 1, so scripts use colon syntax, for
 * example p:Reset().
 */
using System;
using LuaInterface;

public class EnvironmentParticleWrap
{
	/// <summary>
	/// These are the Lua-visible names. "New" maps to a callback that only raises an error, and
	/// "__eq" is the Lua equality metamethod, used when a script compares two wrapped objects with
	/// ==.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("RevokeEffect", RevokeEffect),
		new LuaMethod("GetResByPath", GetResByPath),
		new LuaMethod("SetData", SetData),
		new LuaMethod("Reset", Reset),
		new LuaMethod("SetInstance", SetInstance),
		new LuaMethod("New", _CreateEnvironmentParticle),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEnvironmentParticle(IntPtr L)
	{
		// There is no way to construct one from Lua, so any call to EnvironmentParticle.New ends
		// in a Lua error.
		LuaDLL.luaL_error(L, "EnvironmentParticle class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(EnvironmentParticle));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "EnvironmentParticle", typeof(EnvironmentParticle), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RevokeEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The checked count is 3 because slot 1 holds the component itself, so
		// p:RevokeEffect(true, "x") fills slots 1 to 3.
		EnvironmentParticle obj = LuaScriptMgr.GetUnityObject<EnvironmentParticle>(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.RevokeEffect(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResByPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnvironmentParticle obj = LuaScriptMgr.GetUnityObject<EnvironmentParticle>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.GetResByPath(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		EnvironmentParticle obj = LuaScriptMgr.GetUnityObject<EnvironmentParticle>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		obj.SetData(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EnvironmentParticle obj = LuaScriptMgr.GetUnityObject<EnvironmentParticle>(L, 1);
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EnvironmentParticle obj = LuaScriptMgr.GetUnityObject<EnvironmentParticle>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetInstance(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Any argument that is not a UnityEngine.Object becomes null through the as cast, and
		// Unity's overloaded == then decides, so two non-Unity values compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
