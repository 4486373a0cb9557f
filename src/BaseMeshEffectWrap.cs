/*
 * Exposes UnityEngine.UI.BaseMeshEffect to Lua under that same name, with UIBehaviour as its
 * parent type. Lua gets ModifyMesh, which picks an overload from the types of its two arguments,
 * plus an equality metamethod for Unity objects and a New that only raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class BaseMeshEffectWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("ModifyMesh", ModifyMesh),
		new LuaMethod("New", _CreateBaseMeshEffect),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};
	
	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBaseMeshEffect(IntPtr L)
	{
		// Calling New from Lua always fails, so this wrapper offers no way to construct the class
		// from Lua.
		LuaDLL.luaL_error(L, "BaseMeshEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(BaseMeshEffect));
		return 1;
	}
	
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.BaseMeshEffect", typeof(BaseMeshEffect), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyMesh(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The VertexHelper overload is tried before the Mesh one. Argument 2 is read with
		// GetNetObject here because VertexHelper is a plain .NET class, while the Mesh branch
		// reads it with GetUnityObject.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseMeshEffect), typeof(UnityEngine.UI.VertexHelper)))
		{
			BaseMeshEffect obj = LuaScriptMgr.GetUnityObject<BaseMeshEffect>(L, 1);
			UnityEngine.UI.VertexHelper arg0 = LuaScriptMgr.GetNetObject<UnityEngine.UI.VertexHelper>(L, 2);
			obj.ModifyMesh(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseMeshEffect), typeof(Mesh)))
		{
			BaseMeshEffect obj = LuaScriptMgr.GetUnityObject<BaseMeshEffect>(L, 1);
			Mesh arg0 = LuaScriptMgr.GetUnityObject<Mesh>(L, 2);
			obj.ModifyMesh(arg0);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: BaseMeshEffect.ModifyMesh");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// The as casts turn non-Unity values into null, and UnityEngine.Object's == treats a
		// destroyed object as equal to null. So two plain Lua values compare true, and so does a
		// destroyed effect compared with nil.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
