/*
 * Lets Lua create UnityEngine.NavMeshPath objects and get their type. It registers with object as
 * the base type and, unlike the component wrappers, has no __eq entry.
 */
using System;
using LuaInterface;

public class NavMeshPathWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateNavMeshPath),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNavMeshPath(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A path is built only when New gets no arguments; any arguments lead to the Lua error
		// below, and nothing is pushed.
		if (count == 0)
		{
			UnityEngine.NavMeshPath obj = new UnityEngine.NavMeshPath();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NavMeshPath.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.NavMeshPath));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.NavMeshPath", typeof(UnityEngine.NavMeshPath), regs, fields, typeof(object));
	}
}
