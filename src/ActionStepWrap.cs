/*
 * Binds ActionStep to Lua, registered with UnityEngine.MonoBehaviour as its base type. regs holds
 * callable methods, and fields holds four properties read and written through get_/set_ pairs.
 * Each callback takes the ActionStep from stack slot 1, then either pushes one result and returns
 * 1 or stores a value and returns 0. Property access resolves the object through GetLuaObject with
 * an explicit null check, while method calls check the argument count and use GetUnityObject. New
 * only raises an error, and __eq compares two values as UnityEngine.Object references.
 */
using System;
using LuaInterface;

public class ActionStepWrap
{
	/// <summary>
	/// __eq is installed under its metamethod name, so Lua's == on two ActionStep values runs
	/// Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetStepName", GetStepName),
		new LuaMethod("GetStepEvents", GetStepEvents),
		new LuaMethod("GetTriggerParaName", GetTriggerParaName),
		new LuaMethod("GetActionStepIndex", GetActionStepIndex),
		new LuaMethod("GetActionStepLoopCount", GetActionStepLoopCount),
		new LuaMethod("GetActionGroupId", GetActionGroupId),
		new LuaMethod("GetActionGroupLoopCount", GetActionGroupLoopCount),
		new LuaMethod("New", _CreateActionStep),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a Lua property name with its getter and setter; reading obj.groupId in Lua
	/// calls get_groupId and assigning to it calls set_groupId.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("stepName", get_stepName, set_stepName),
		new LuaField("triggerParaName", get_triggerParaName, set_triggerParaName),
		new LuaField("groupId", get_groupId, set_groupId),
		new LuaField("groupLoopCount", get_groupLoopCount, set_groupLoopCount),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateActionStep(IntPtr L)
	{
		// Any ActionStep.New() call from Lua fails with this message.
		LuaDLL.luaL_error(L, "ActionStep class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ActionStep));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Unlike the static-only library form, this overload also takes the ActionStep type, the
		// fields table and typeof(UnityEngine.MonoBehaviour) as the base type.
		LuaScriptMgr.RegisterLib(L, "ActionStep", typeof(ActionStep), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stepName(IntPtr L)
	{
		// Slot 1 holds the value being indexed; a null result stays null through the cast, and the
		// check below turns it into a Lua error.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			// The message depends on what was indexed: a Lua table means the name is not a known
			// member, while anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name stepName");
			else
				LuaDLL.luaL_error(L, "attempt to index stepName on a nil value");
		}

		LuaScriptMgr.Push(L, obj.stepName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerParaName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name triggerParaName");
			else
				LuaDLL.luaL_error(L, "attempt to index triggerParaName on a nil value");
		}

		LuaScriptMgr.Push(L, obj.triggerParaName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_groupId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name groupId");
			else
				LuaDLL.luaL_error(L, "attempt to index groupId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.groupId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_groupLoopCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name groupLoopCount");
			else
				LuaDLL.luaL_error(L, "attempt to index groupLoopCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.groupLoopCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stepName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name stepName");
			else
				LuaDLL.luaL_error(L, "attempt to index stepName on a nil value");
		}

		// In a property assignment the stack holds the object, the key and the new value, so the
		// value is read from slot 3 rather than slot 2.
		obj.stepName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_triggerParaName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name triggerParaName");
			else
				LuaDLL.luaL_error(L, "attempt to index triggerParaName on a nil value");
		}

		obj.triggerParaName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_groupId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name groupId");
			else
				LuaDLL.luaL_error(L, "attempt to index groupId on a nil value");
		}

		// The new number is truncated toward zero, so assigning 3.7 stores 3 and assigning -1.5
		// stores -1.
		obj.groupId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_groupLoopCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionStep obj = (ActionStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name groupLoopCount");
			else
				LuaDLL.luaL_error(L, "attempt to index groupLoopCount on a nil value");
		}

		obj.groupLoopCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStepName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Method calls resolve obj as a Unity object from slot 1, and the colon-call self argument
		// is the one argument CheckArgsCount expects, so obj:GetStepName() passes the check.
		ActionStep obj = LuaScriptMgr.GetUnityObject<ActionStep>(L, 1);
		string o = obj.GetStepName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStepEvents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionStep obj = LuaScriptMgr.GetUnityObject<ActionStep>(L, 1);
		StepEventBase[] o = obj.GetStepEvents();
		// PushArray hands the whole StepEventBase array to Lua as one return value.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTriggerParaName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionStep obj = LuaScriptMgr.GetUnityObject<ActionStep>(L, 1);
		string o = obj.GetTriggerParaName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActionStepIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionStep obj = LuaScriptMgr.GetUnityObject<ActionStep>(L, 1);
		int o = obj.GetActionStepIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActionStepLoopCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionStep obj = LuaScriptMgr.GetUnityObject<ActionStep>(L, 1);
		int o = obj.GetActionStepLoopCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActionGroupId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionStep obj = LuaScriptMgr.GetUnityObject<ActionStep>(L, 1);
		int o = obj.GetActionGroupId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActionGroupLoopCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionStep obj = LuaScriptMgr.GetUnityObject<ActionStep>(L, 1);
		int o = obj.GetActionGroupLoopCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, and the
		// comparison uses UnityEngine.Object's == operator, so the same component reached through
		// two references compares true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool b = obj1 == obj2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
