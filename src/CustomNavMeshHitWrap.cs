/*
 * Exposes CustomNavMeshHit to Lua with object as base type: New builds an instance only when
 * called with no arguments, and GetClassType pushes the System.Type.
 */
using System;
using LuaInterface;

public class CustomNavMeshHitWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateCustomNavMeshHit),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCustomNavMeshHit(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Any argument count but zero falls through to the Lua error below.
		if (count == 0)
		{
			CustomNavMeshHit obj = new CustomNavMeshHit();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CustomNavMeshHit.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(CustomNavMeshHit));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CustomNavMeshHit", typeof(CustomNavMeshHit), regs, fields, typeof(object));
	}
}
