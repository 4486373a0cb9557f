/*
 * Publishes AnimatorOverrideController to Lua with RuntimeAnimatorController as its base. New
 * builds an empty controller, GetClassType hands back the C# type, and __eq compares two engine
 * objects.
 */
using System;
using LuaInterface;

public class AnimatorOverrideControllerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateAnimatorOverrideController),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimatorOverrideController(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the constructor without arguments is bound. New(x), where lua_gettop gives 1, falls
		// through to the Lua error below.
		if (count == 0)
		{
			UnityEngine.AnimatorOverrideController obj = new UnityEngine.AnimatorOverrideController();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AnimatorOverrideController.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.AnimatorOverrideController));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimatorOverrideController", typeof(UnityEngine.AnimatorOverrideController), regs, fields, typeof(UnityEngine.RuntimeAnimatorController));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Both sides are typed UnityEngine.Object, so == is that type's overloaded operator. A
		// value that is not an engine object becomes null through the as cast.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
