/*
 * Exposes the static GameObjectUtil.SetLayer helper to Lua and lets scripts create GameObjectUtil
 * instances. Register installs the regs table under the name GameObjectUtil with no property
 * fields and object as the base type.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GameObjectUtilWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetLayer", new LuaCSFunction(GameObjectUtilWrap.SetLayer)),
		new LuaMethod("New", new LuaCSFunction(GameObjectUtilWrap._CreateGameObjectUtil)),
		new LuaMethod("GetClassType", new LuaCSFunction(GameObjectUtilWrap.GetClassType))
	};

	/// <summary>
	/// Empty: GameObjectUtil exposes no properties to Lua.
	/// </summary>
	private static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGameObjectUtil(IntPtr L)
	{
		// lua_gettop gives the argument count. New succeeds only when called with none, so
		// GameObjectUtil.New(x) raises an error.
		int num = LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			GameObjectUtil o = new GameObjectUtil();
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: GameObjectUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(GameObjectUtil));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "GameObjectUtil", typeof(GameObjectUtil), GameObjectUtilWrap.regs, GameObjectUtilWrap.fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayer(IntPtr L)
	{
		// Static call with the GameObject at index 1 and the layer at index 2, truncated to int,
		// so 5.0 becomes 5.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject unityObject = LuaScriptMgr.GetUnityObject<GameObject>(L, 1);
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		GameObjectUtil.SetLayer(unityObject, number);
		return 0;
	}
}
