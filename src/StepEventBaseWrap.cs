/*
 * Binds StepEventBase to Lua under its own name, with CdTimeBase as the registered base type. Each
 * method in regs checks for a single argument, reads the instance from stack slot 1 as a Unity
 * object, calls the matching instance method and pushes any result. The two fields get accessors
 * that read the instance from slot 1, and the setters also read the new value from slot 3. New
 * always raises an error, so scripts can only use instances that reach Lua from C#.
 */
using System;
using LuaInterface;

public class StepEventBaseWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Awake", Awake),
		new LuaMethod("Dispath", Dispath),
		new LuaMethod("GetStepEventType", GetStepEventType),
		new LuaMethod("GetId", GetId),
		new LuaMethod("GetPercent", GetPercent),
		new LuaMethod("GetObj", GetObj),
		new LuaMethod("New", _CreateStepEventBase),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("eventType", get_eventType, set_eventType),
		new LuaField("Id", get_Id, set_Id),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateStepEventBase(IntPtr L)
	{
		// Raised on every call, whatever the arguments, so New never produces an object.
		LuaDLL.luaL_error(L, "StepEventBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(StepEventBase));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "StepEventBase", typeof(StepEventBase), regs, fields, typeof(CdTimeBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eventType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEventBase obj = (StepEventBase)o;

		// A missing instance is reported in two ways: a Lua table in slot 1 gives the
		// unknown-member message, and any other value gives the index-on-nil message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eventType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eventType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.eventType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEventBase obj = (StepEventBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_eventType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEventBase obj = (StepEventBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eventType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eventType on a nil value");
			}
		}

		// The new value is taken from slot 3; slot 1 holds the instance and slot 2 is not read.
		obj.eventType = (FXEventType)LuaScriptMgr.GetNetObject<FXEventType>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEventBase obj = (StepEventBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
			}
		}

		// The number is cast to int, so a fractional value such as 2.7 is stored as 2.
		obj.Id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StepEventBase obj = LuaScriptMgr.GetUnityObject<StepEventBase>(L, 1);
		obj.Awake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StepEventBase obj = LuaScriptMgr.GetUnityObject<StepEventBase>(L, 1);
		// The bool result of Dispath is pushed as the single return value; a call with other than
		// one argument fails in CheckArgsCount before the instance is read.
		bool o = obj.Dispath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStepEventType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StepEventBase obj = LuaScriptMgr.GetUnityObject<StepEventBase>(L, 1);
		int o = obj.GetStepEventType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StepEventBase obj = LuaScriptMgr.GetUnityObject<StepEventBase>(L, 1);
		int o = obj.GetId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPercent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StepEventBase obj = LuaScriptMgr.GetUnityObject<StepEventBase>(L, 1);
		string o = obj.GetPercent();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StepEventBase obj = LuaScriptMgr.GetUnityObject<StepEventBase>(L, 1);
		// The GameObject returned by GetObj is pushed as the only result.
		UnityEngine.GameObject o = obj.GetObj();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are cast with as, so any value that is not a UnityEngine.Object becomes
		// null before Unity's == compares them; two such values therefore compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
