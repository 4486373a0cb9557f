/*
 * Exposes the Unity component BattleCameraSystem to Lua scripts through the LuaInterface binding
 * layer. The regs table maps Lua-visible method names to static callbacks, and the fields table
 * maps four Transform members to getter and setter pairs. Register hands both tables to
 * LuaScriptMgr.RegisterLib under the global name BattleCameraSystem. The instance callbacks read
 * the component from stack slot 1 and their other values from the slots after it, act on the
 * component, push any result, and return the number of values pushed, as the Lua C-function
 * convention requires. Lua cannot construct the class, so instances have to come from the C# side.
 */
using UnityEngine;
using System;
using LuaInterface;


public class BattleCameraSystemWrap
{
	/// <summary>
	/// Scripts call these string names, not the C# method names, and __eq is the Lua metamethod run
	/// for the == operator. Renaming an entry breaks any script that uses the old name.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("EnableBattleSceneMask", EnableBattleSceneMask),
		new LuaMethod("DisableBattleSceneMask", DisableBattleSceneMask),
		new LuaMethod("IsBattleSceneMaskEnabled", IsBattleSceneMaskEnabled),
		new LuaMethod("SetDistance", SetDistance),
		new LuaMethod("SetCameraRotation", SetCameraRotation),
		new LuaMethod("SetCameraPosition", SetCameraPosition),
		new LuaMethod("SetRotation", SetRotation),
		new LuaMethod("SetPosition", SetPosition),
		new LuaMethod("SetCameraFieldOfView", SetCameraFieldOfView),
		new LuaMethod("GetBattleCenter", GetBattleCenter),
		new LuaMethod("SaveCameraTransform", SaveCameraTransform),
		new LuaMethod("RestroeCamera", RestroeCamera),
		new LuaMethod("WorldPosToViewPortPos", WorldPosToViewPortPos),
		new LuaMethod("OverShow", OverShow),
		new LuaMethod("RotateToTarger", RotateToTarger),
		new LuaMethod("RotateToTargerLerp", RotateToTargerLerp),
		new LuaMethod("MoveToTarger", MoveToTarger),
		new LuaMethod("DistanceToTarger", DistanceToTarger),
		new LuaMethod("New", _CreateBattleCameraSystem),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a getter and a setter for a Transform field of the component, and both
	/// receive the instance in slot 1.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("friendCenter", get_friendCenter, set_friendCenter),
		new LuaField("enemyCenter", get_enemyCenter, set_enemyCenter),
		new LuaField("battleCenter", get_battleCenter, set_battleCenter),
		new LuaField("battleSceneMask", get_battleSceneMask, set_battleSceneMask),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattleCameraSystem(IntPtr L)
	{
		// luaL_error raises a Lua error in the calling script, so New always fails; the return
		// value is there only to satisfy the delegate signature.
		LuaDLL.luaL_error(L, "BattleCameraSystem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object itself and returns 1, the count of values left on the Lua
		// stack.
		LuaScriptMgr.Push(L, typeof(BattleCameraSystem));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Registers under the global name BattleCameraSystem and passes MonoBehaviour as the base
		// type for the binding.
		LuaScriptMgr.RegisterLib(L, "BattleCameraSystem", typeof(BattleCameraSystem), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_friendCenter(IntPtr L)
	{
		// Slot 1 holds the object being indexed. The explicit cast throws InvalidCastException if
		// that object is of another type, and a null result passes through the cast as null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 with no mapped component is reported as an unknown member name,
			// and any other type, such as nil, is reported as indexing a nil value. In both cases
			// luaL_error ends the callback before v is dereferenced.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name friendCenter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index friendCenter on a nil value");
			}
		}

		// The cast to UnityEngine.Object selects the Push overload for Unity objects rather than
		// another overload, and returning 1 tells Lua that one value was pushed.
		LuaScriptMgr.Push(L, (UnityEngine.Object)v.friendCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enemyCenter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enemyCenter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enemyCenter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (UnityEngine.Object)v.enemyCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleCenter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battleCenter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battleCenter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (UnityEngine.Object)v.battleCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleSceneMask(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battleSceneMask");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battleSceneMask on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (UnityEngine.Object)v.battleSceneMask);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_friendCenter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name friendCenter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index friendCenter on a nil value");
			}
		}

		// The setter reads the new Transform from slot 3, after the object in slot 1 and,
		// following the Lua __newindex layout, the key in slot 2. It returns 0 because it pushes
		// no result.
		v.friendCenter = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enemyCenter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enemyCenter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enemyCenter on a nil value");
			}
		}

		v.enemyCenter = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleCenter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battleCenter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battleCenter on a nil value");
			}
		}

		v.battleCenter = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleSceneMask(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraSystem v = (BattleCameraSystem)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battleSceneMask");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battleSceneMask on a nil value");
			}
		}

		v.battleSceneMask = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableBattleSceneMask(IntPtr L)
	{
		// The count includes the instance in slot 1, so a count of 1 means the script passes no
		// other arguments, as in obj:EnableBattleSceneMask().
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		obj.EnableBattleSceneMask();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableBattleSceneMask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		obj.DisableBattleSceneMask();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBattleSceneMaskEnabled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		bool ret = obj.IsBattleSceneMaskEnabled();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDistance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		// The Lua number is narrowed to float, so precision beyond float is lost; for example, a
		// distance of 0.1 arrives as the nearest float, 0.100000001.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetDistance(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetCameraRotation(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetCameraPosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetRotation(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.SetPosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraFieldOfView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetCameraFieldOfView(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleCenter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Transform ret = obj.GetBattleCenter();
		// The cast to UnityEngine.Object lets the Unity-object Push overload handle the returned
		// Transform, as in the field getters.
		LuaScriptMgr.Push(L, (UnityEngine.Object)ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveCameraTransform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		obj.SaveCameraTransform();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RestroeCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		obj.RestroeCamera();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldPosToViewPortPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 ret = obj.WorldPosToViewPortPos(arg0);
		// The viewport Vector3 is pushed as a single Lua value, so the callback returns 1.
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OverShow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		obj.OverShow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RotateToTarger(IntPtr L)
	{
		// Five slots hold the instance, two Vector3 values, a number narrowed to float and a
		// string, matching the four parameters of RotateToTarger in that order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.RotateToTarger(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RotateToTargerLerp(IntPtr L)
	{
		// Four slots hold the instance, one Vector3, a number narrowed to float and a string.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.RotateToTargerLerp(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToTarger(IntPtr L)
	{
		// The slot layout is the same as in RotateToTarger: the instance, two Vector3 values, a
		// float and a string.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.MoveToTarger(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DistanceToTarger(IntPtr L)
	{
		// There are five slots again, but here the three after the instance are all numbers, each
		// narrowed to float, followed by a string in slot 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BattleCameraSystem obj = LuaScriptMgr.GetUnityObject<BattleCameraSystem>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.DistanceToTarger(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null instead of throwing for any value that is not a
		// UnityEngine.Object.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == operator is used here, so it compares object identity and treats
		// a destroyed object as equal to null. The boolean is pushed as the result of the Lua ==
		// operator.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
