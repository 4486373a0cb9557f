/*
 * Exposes MoveEffect to Lua: Register installs a library named "MoveEffect" whose table maps Lua
 * names to the static callbacks below. Each getter requires exactly one argument, reads the
 * MoveEffect from stack slot 1, calls the same-named C# method and pushes its single result. Lua
 * cannot create instances, because "New" only raises an error.
 */
using System;
using LuaInterface;

public class MoveEffectWrap {
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetMoveEffectType", GetMoveEffectType),
		new LuaMethod("GetMoveArrivePointType", GetMoveArrivePointType),
		new LuaMethod("GetOffsetXishu", GetOffsetXishu),
		new LuaMethod("GetMoveTimelalaa", GetMoveTimelalaa),
		new LuaMethod("New", _CreateMoveEffect),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// No fields or properties are exposed, only the methods in regs.
	/// </summary>
	static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMoveEffect(IntPtr L) {
		// This raises a Lua error for any Lua call to MoveEffect.New.
		LuaDLL.luaL_error(L, "MoveEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, typeof(MoveEffect));
		// Each callback returns the number of values it pushed onto the Lua stack.
		return 1;
	}

	public static void Register(IntPtr L) {
		// MonoBehaviour is passed as the base type, so Lua can reach inherited members through
		// that type's table.
		LuaScriptMgr.RegisterLib(L, "MoveEffect", typeof(MoveEffect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoveEffectType(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		MoveEffect obj = LuaScriptMgr.GetUnityObject<MoveEffect>(L, 1);
		int o = obj.GetMoveEffectType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoveArrivePointType(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		MoveEffect obj = LuaScriptMgr.GetUnityObject<MoveEffect>(L, 1);
		int o = obj.GetMoveArrivePointType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOffsetXishu(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		MoveEffect obj = LuaScriptMgr.GetUnityObject<MoveEffect>(L, 1);
		float o = obj.GetOffsetXishu();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoveTimelalaa(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		MoveEffect obj = LuaScriptMgr.GetUnityObject<MoveEffect>(L, 1);
		float o = obj.GetMoveTimelalaa();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so a destroyed object equals nil. Two
		// values that are not Unity objects both become null and compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
