using System;
using LuaInterface;

public class AreaColliderWrap
{
	/// <summary>
	/// Lua-visible methods of the AreaCollider table. Register hands them to RegisterLib together
	/// with an empty field list.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateAreaCollider),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};


	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAreaCollider(IntPtr L)
	{
		// Calling New from Lua raises a Lua error, so scripts cannot create AreaCollider
		// instances.
		LuaDLL.luaL_error(L, "AreaCollider class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(AreaCollider));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// MonoBehaviour is registered as the base type.
		LuaScriptMgr.RegisterLib(L, "AreaCollider", typeof(AreaCollider), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object equality. Arguments that are not Objects become null
		// through the as casts.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
