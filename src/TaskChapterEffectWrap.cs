/*
 * Binds the TaskChapterEffect component to Lua. Scripts can call Play, read and write EffectMat,
 * StartTime and EndTime as fields, and compare two instances with ==. New always fails, so
 * instances must reach Lua from C#. Field getters find the object in stack slot 1. Setters find
 * the object in slot 1 and the new value in slot 3, following Lua's (object, key, value) order for
 * assignments. Each callback returns the number of values it pushed.
 */
using System;
using LuaInterface;

public class TaskChapterEffectWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Play", Play),
		new LuaMethod("New", _CreateTaskChapterEffect),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("EffectMat", get_EffectMat, set_EffectMat),
		new LuaField("StartTime", get_StartTime, set_StartTime),
		new LuaField("EndTime", get_EndTime, set_EndTime),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTaskChapterEffect(IntPtr L)
	{
		// luaL_error does not return normally, so the return value below is never seen by Lua.
		LuaDLL.luaL_error(L, "TaskChapterEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TaskChapterEffect));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "TaskChapterEffect", typeof(TaskChapterEffect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EffectMat(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TaskChapterEffect obj = (TaskChapterEffect)o;

		// A null object stops with a Lua error before the member is read. A table in slot 1 is
		// reported as an unknown member name; any other value is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes tt = LuaDLL.lua_type(L, 1);

			if (tt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EffectMat");
			else
				LuaDLL.luaL_error(L, "attempt to index EffectMat on a nil value");
		}

		LuaScriptMgr.Push(L, obj.EffectMat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TaskChapterEffect obj = (TaskChapterEffect)o;

		if (obj == null)
		{
			LuaTypes tt = LuaDLL.lua_type(L, 1);

			if (tt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StartTime");
			else
				LuaDLL.luaL_error(L, "attempt to index StartTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.StartTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TaskChapterEffect obj = (TaskChapterEffect)o;

		if (obj == null)
		{
			LuaTypes tt = LuaDLL.lua_type(L, 1);

			if (tt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EndTime");
			else
				LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.EndTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EffectMat(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TaskChapterEffect obj = (TaskChapterEffect)o;

		if (obj == null)
		{
			LuaTypes tt = LuaDLL.lua_type(L, 1);

			if (tt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EffectMat");
			else
				LuaDLL.luaL_error(L, "attempt to index EffectMat on a nil value");
		}

		// The new material is read from slot 3, since slot 2 holds the field name.
		obj.EffectMat = LuaScriptMgr.GetUnityObject<UnityEngine.Material>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TaskChapterEffect obj = (TaskChapterEffect)o;

		if (obj == null)
		{
			LuaTypes tt = LuaDLL.lua_type(L, 1);

			if (tt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StartTime");
			else
				LuaDLL.luaL_error(L, "attempt to index StartTime on a nil value");
		}

		// The Lua number is a double and is narrowed to float here.
		obj.StartTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TaskChapterEffect obj = (TaskChapterEffect)o;

		if (obj == null)
		{
			LuaTypes tt = LuaDLL.lua_type(L, 1);

			if (tt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EndTime");
			else
				LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
		}

		obj.EndTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The component is the only argument, as in obj:Play() from Lua.
		TaskChapterEffect obj = LuaScriptMgr.GetUnityObject<TaskChapterEffect>(L, 1);
		obj.Play();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Each operand is converted with as, so a value that is not a UnityEngine.Object becomes
		// null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded ==, so a destroyed object compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
