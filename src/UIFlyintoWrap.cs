/*
 * Exposes the UIFlyinto component to Lua, with the methods in regs and two GameObject fields, obj
 * and goal. Each field has its own getter and setter callback. Method callbacks check the argument
 * count and take the instance from stack index 1 and the remaining arguments from the next
 * indices. They then forward these to the same-named UIFlyinto method. Field callbacks follow
 * Lua's indexing order: the instance at index 1, the key at index 2 and, for writes, the new value
 * at index 3. New raises an error, so scripts work only with components that already exist.
 */
using System;
using LuaInterface;

public class UIFlyintoWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetFlyPath", SetFlyPath),
		new LuaMethod("SetTime", SetTime),
		new LuaMethod("FlyInToBag", FlyInToBag),
		new LuaMethod("FlyIntoPosition", FlyIntoPosition),
		new LuaMethod("QiXiaZhuanFly", QiXiaZhuanFly),
		new LuaMethod("New", _CreateUIFlyinto),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Pairs each Lua field name with its getter and setter; reading f.obj in Lua runs get_obj, and
	/// assigning f.goal = g runs set_goal.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("obj", get_obj, set_obj),
		new LuaField("goal", get_goal, set_goal),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIFlyinto(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIFlyinto class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIFlyinto));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIFlyinto", typeof(UIFlyinto), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_obj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast expects index 1 to hold a UIFlyinto or nothing at all.
		UIFlyinto obj = (UIFlyinto)o;

		// When no instance is found, the error text tells a plain Lua table, which simply lacks
		// the member, apart from nil or another value being indexed.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obj on a nil value");
			}
		}

		// One value, the obj GameObject, goes back to Lua, hence the return of 1.
		LuaScriptMgr.Push(L, obj.obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_goal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIFlyinto obj = (UIFlyinto)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name goal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index goal on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.goal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_obj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIFlyinto obj = (UIFlyinto)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obj on a nil value");
			}
		}

		// Index 2 holds the key name, so the assigned GameObject is read from index 3.
		obj.obj = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_goal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIFlyinto obj = (UIFlyinto)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name goal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index goal on a nil value");
			}
		}

		obj.goal = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFlyPath(IntPtr L)
	{
		// Two values: the instance and one Vector3 read from index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIFlyinto obj = LuaScriptMgr.GetUnityObject<UIFlyinto>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetFlyPath(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIFlyinto obj = LuaScriptMgr.GetUnityObject<UIFlyinto>(L, 1);
		// Lua numbers arrive as doubles and are narrowed to float here, so the time values keep
		// only float precision.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SetTime(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlyInToBag(IntPtr L)
	{
		// Four values: the instance, two GameObjects and a string, as in f:FlyInToBag(a, b, s).
		LuaScriptMgr.CheckArgsCount(L, 4);
		UIFlyinto obj = LuaScriptMgr.GetUnityObject<UIFlyinto>(L, 1);
		UnityEngine.GameObject arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 2);
		UnityEngine.GameObject arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.FlyInToBag(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlyIntoPosition(IntPtr L)
	{
		// Takes the same argument shape as FlyInToBag, in the same order, but forwards to
		// FlyIntoPosition.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UIFlyinto obj = LuaScriptMgr.GetUnityObject<UIFlyinto>(L, 1);
		UnityEngine.GameObject arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 2);
		UnityEngine.GameObject arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.FlyIntoPosition(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QiXiaZhuanFly(IntPtr L)
	{
		// Only the instance is expected, since QiXiaZhuanFly takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIFlyinto obj = LuaScriptMgr.GetUnityObject<UIFlyinto>(L, 1);
		obj.QiXiaZhuanFly();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null through the as cast. Unity's
		// overloaded == then also treats a destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
