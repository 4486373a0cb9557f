/*
 * Exposes UnityEngine.GameObject to Lua: Find, GetComponent and AddComponent, a no-argument New,
 * equality, and the fields transform, tag and name. Field getters and setters find the GameObject
 * through Self, and Register gives UnityEngine.Object as base type.
 */
using System;
using LuaInterface;

public class GameObjectWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Find", Find),
		new LuaMethod("GetComponent", GetComponent),
		new LuaMethod("AddComponent", AddComponent),
		new LuaMethod("New", _CreateGameObject),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("transform", get_transform, null),
		new LuaField("tag", get_tag, set_tag),
		new LuaField("name", get_name, set_name),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameObject(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.GameObject obj = new UnityEngine.GameObject();
			// The new GameObject is pushed with Push, not PushObject; New accepts no arguments.
			LuaScriptMgr.Push(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.GameObject));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.GameObject", typeof(UnityEngine.GameObject), regs, fields, typeof(UnityEngine.Object));
	}

	static UnityEngine.GameObject Self(IntPtr L, string name)
	{
		// The field name goes with the state to LuaWrapSelf.Get, which supplies the GameObject the
		// field is read on or written to.
		return LuaWrapSelf.Get<UnityEngine.GameObject>(L, name);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "transform").transform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tag(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "tag").tag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "name").name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tag(IntPtr L)
	{
		// The new value is taken as a string from stack position 3.
		Self(L, "tag").tag = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		Self(L, "name").name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// GameObject.Find searches active objects by name or path and gives null when none
		// matches.
		UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two overloads, both with the GameObject at position 1: a component type name as string
		// is tried first, then a System.Type; any other count or types raise a Lua error.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string)))
		{
			UnityEngine.GameObject obj = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 1);
			string arg0 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(Type)))
		{
			UnityEngine.GameObject obj = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 1);
			Type arg0 = LuaScriptMgr.GetNetObject<Type>(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GameObject.GetComponent");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		// Needs exactly the GameObject and a System.Type; the new component is pushed as the one
		// result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 1);
		Type arg0 = LuaScriptMgr.GetNetObject<Type>(L, 2);
		UnityEngine.Component o = obj.AddComponent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == makes a destroyed GameObject equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
