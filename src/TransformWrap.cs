/*
 * Exposes UnityEngine.Transform to Lua with Component as its base: the methods SetParent and Find,
 * and parent, position and localPosition as fields with a getter and a setter each. Field
 * accessors find their target through Self, while the methods read the Transform from stack slot
 * 1. New raises a Lua error, so Lua cannot build a Transform here.
 */
using System;
using LuaInterface;

public class TransformWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetParent", SetParent),
		new LuaMethod("Find", Find),
		new LuaMethod("New", _CreateTransform),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each field pairs a getter that pushes one value with a setter that reads the new value from
	/// stack slot 3.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("parent", get_parent, set_parent),
		new LuaField("position", get_position, set_position),
		new LuaField("localPosition", get_localPosition, set_localPosition),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTransform(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Transform class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Transform));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Transform", typeof(UnityEngine.Transform), regs, fields, typeof(UnityEngine.Component));
	}

	/// <summary>
	/// Getters and setters both pass their own field name to LuaWrapSelf.Get, together with the
	/// state, to fetch the Transform they act on.
	/// </summary>
	static UnityEngine.Transform Self(IntPtr L, string name)
	{
		return LuaWrapSelf.Get<UnityEngine.Transform>(L, name);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parent(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "parent").parent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "position").position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localPosition(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "localPosition").localPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parent(IntPtr L)
	{
		// If slot 3 yields null, Unity detaches the object and moves it to the scene root.
		Self(L, "parent").parent = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		Self(L, "position").position = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localPosition(IntPtr L)
	{
		Self(L, "localPosition").localPosition = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		// The argument count picks the overload. Two arguments call SetParent(parent), three add
		// worldPositionStays, and any other count falls through to a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.Transform obj = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 2);
			obj.SetParent(arg0);
			return 0;
		}
		else if (count == 3)
		{
			UnityEngine.Transform obj = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 2);
			// Called as t:SetParent(p, false), Unity keeps the local position, rotation and scale
			// instead of the world ones.
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.SetParent(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Transform.SetParent");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform obj = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Transform.Find searches the children by name or by a slash-separated path and gives null
		// when nothing matches; that result is pushed as is.
		UnityEngine.Transform o = obj.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
