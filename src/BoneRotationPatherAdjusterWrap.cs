/*
 * Exposes BoneRotationPatherAdjuster to Lua under its full namespace path and forwards two
 * instance methods. Lua cannot construct it, and equality compares wrapped Unity objects.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;
using Assets.Src.Framework.CheapUtil.Pather;

public class BoneRotationPatherAdjusterWrap
{
	/// <summary>
	/// "ReSetScale" and "FixUIModelScale" forward to the component's own methods; "__eq" is Lua's
	/// equality metamethod key.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]{
	new LuaMethod("ReSetScale", ReSetScale),
	new LuaMethod("FixUIModelScale", FixUIModelScale),
	new LuaMethod("New", _CreateBoneRotationPatherAdjuster),
	new LuaMethod("GetClassType", GetClassType),
	new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Empty: no members are exposed as fields.
	/// </summary>
	static LuaField[] fields =new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBoneRotationPatherAdjuster(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BoneRotationPatherAdjuster class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(BoneRotationPatherAdjuster));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Assets.Src.Framework.CheapUtil.Pather.BoneRotationPatherAdjuster", typeof(BoneRotationPatherAdjuster), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReSetScale(IntPtr L)
	{
		// Expects the component in slot 1 and a boolean in slot 2. The count is checked before any
		// conversion.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BoneRotationPatherAdjuster obj = LuaScriptMgr.GetUnityObject<BoneRotationPatherAdjuster>(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ReSetScale(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixUIModelScale(IntPtr L)
	{
		// Only the component itself, in slot 1, is passed; nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BoneRotationPatherAdjuster obj = LuaScriptMgr.GetUnityObject<BoneRotationPatherAdjuster>(L, 1);
		obj.FixUIModelScale();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Same comparison as in Body's wrapper: UnityEngine.Object ==, so a destroyed component
		// equals nil.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
