/*
 * Publishes the AnimatorStateInfo struct to Lua with System.ValueType as its base. It has no __eq
 * entry and no fields, only New and GetClassType.
 */
using System;
using LuaInterface;

public class AnimatorStateInfoWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateAnimatorStateInfo),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimatorStateInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.AnimatorStateInfo obj = new UnityEngine.AnimatorStateInfo();
			// The struct comes from new with no arguments, so every field holds its default value.
			// It is pushed with PushObject, where the engine-object wrappers use Push.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AnimatorStateInfo.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.AnimatorStateInfo));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimatorStateInfo", typeof(UnityEngine.AnimatorStateInfo), regs, fields, typeof(System.ValueType));
	}
}
