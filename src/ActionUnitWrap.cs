/*
 * Exposes the ActionUnit component to Lua through LuaInterface. The regs table maps Lua method
 * names to static callbacks, the fields table maps member names to getter and setter callbacks,
 * and Register hands both to LuaScriptMgr.RegisterLib. Each callback receives the Lua state
 * pointer, reads its arguments from numbered stack slots and returns how many values it pushed
 * back. Field accessors read and write ActionUnit members directly and use their own nil handling,
 * while the method wrappers check the argument count first. Register must run on a state before
 * Lua scripts can use the ActionUnit name.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ActionUnitWrap
{
	/// <summary>
	/// Method table for the ActionUnit library: "New" is bound to a callback that only raises an
	/// error, and "__eq" installs the equality metamethod so Lua == on two wrapped objects runs
	/// Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetCanMove", GetCanMove),
		new LuaMethod("GetCanFace", GetCanFace),
		new LuaMethod("GetActionUnitId", GetActionUnitId),
		new LuaMethod("GetRecoverPos", GetRecoverPos),
		new LuaMethod("GetRecoverParaName", GetRecoverParaName),
		new LuaMethod("GetGameObj", GetGameObj),
		new LuaMethod("New", _CreateActionUnit),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a getter and a setter for one ActionUnit member of the same name; the
	/// setters decide how the Lua value is converted (number truncated to int, boolean, string or
	/// ActionStep).
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("actionUnitId", get_actionUnitId, set_actionUnitId),
		new LuaField("recoverPos", get_recoverPos, set_recoverPos),
		new LuaField("recoverAnimPara", get_recoverAnimPara, set_recoverAnimPara),
		new LuaField("auCanMove", get_auCanMove, set_auCanMove),
		new LuaField("auCanFace", get_auCanFace, set_auCanFace),
		new LuaField("playAnimClips", get_playAnimClips, set_playAnimClips),
		new LuaField("WARN", get_WARN, set_WARN),
		new LuaField("currentStep", get_currentStep, set_currentStep),
		new LuaField("InterruptType", get_InterruptType, set_InterruptType),
		new LuaField("currentStepLoop", get_currentStepLoop, set_currentStepLoop),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateActionUnit(IntPtr L)
	{
		// luaL_error raises a Lua error and does not come back, so scripts cannot construct an
		// ActionUnit from Lua; the return only satisfies the delegate signature.
		LuaDLL.luaL_error(L, "ActionUnit class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type for ActionUnit as the single return value.
		LuaScriptMgr.Push(L, typeof(ActionUnit));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Registers under the global name "ActionUnit", passing MonoBehaviour as the base type
		// alongside the method and field tables.
		LuaScriptMgr.RegisterLib(L, "ActionUnit", typeof(ActionUnit), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actionUnitId(IntPtr L)
	{
		// Slot 1 holds the object being indexed; the cast throws InvalidCastException if it is
		// some other non-null type, and yields null when nothing was found.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			// The error text depends on what was indexed: a plain Lua table gives "unknown member
			// name", while nil or any other non-table value, such as a number, gives the "nil
			// value" message.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name actionUnitId");
			else
				LuaDLL.luaL_error(L, "attempt to index actionUnitId on a nil value");
		}

		// Reached only with a non-null obj, because luaL_error above does not return.
		LuaScriptMgr.Push(L, obj.actionUnitId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_recoverPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name recoverPos");
			else
				LuaDLL.luaL_error(L, "attempt to index recoverPos on a nil value");
		}

		// recoverPos is a bool, matching GetBoolean in its setter.
		LuaScriptMgr.Push(L, obj.recoverPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_recoverAnimPara(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name recoverAnimPara");
			else
				LuaDLL.luaL_error(L, "attempt to index recoverAnimPara on a nil value");
		}

		// recoverAnimPara is a string, pushed as a Lua string.
		LuaScriptMgr.Push(L, obj.recoverAnimPara);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_auCanMove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name auCanMove");
			else
				LuaDLL.luaL_error(L, "attempt to index auCanMove on a nil value");
		}

		LuaScriptMgr.Push(L, obj.auCanMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_auCanFace(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name auCanFace");
			else
				LuaDLL.luaL_error(L, "attempt to index auCanFace on a nil value");
		}

		LuaScriptMgr.Push(L, obj.auCanFace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playAnimClips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playAnimClips");
			else
				LuaDLL.luaL_error(L, "attempt to index playAnimClips on a nil value");
		}

		// playAnimClips is a string, like WARN below.
		LuaScriptMgr.Push(L, obj.playAnimClips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WARN(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WARN");
			else
				LuaDLL.luaL_error(L, "attempt to index WARN on a nil value");
		}

		LuaScriptMgr.Push(L, obj.WARN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentStep(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currentStep");
			else
				LuaDLL.luaL_error(L, "attempt to index currentStep on a nil value");
		}

		// currentStep holds an ActionStep, which the setter fetches as a Unity object.
		LuaScriptMgr.Push(L, obj.currentStep);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InterruptType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name InterruptType");
			else
				LuaDLL.luaL_error(L, "attempt to index InterruptType on a nil value");
		}

		// InterruptType is an int, pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.InterruptType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentStepLoop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currentStepLoop");
			else
				LuaDLL.luaL_error(L, "attempt to index currentStepLoop on a nil value");
		}

		LuaScriptMgr.Push(L, obj.currentStepLoop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actionUnitId(IntPtr L)
	{
		// A Lua field assignment calls the setter with the object in slot 1, the key in slot 2 and
		// the new value in slot 3, so only slots 1 and 3 are read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name actionUnitId");
			else
				LuaDLL.luaL_error(L, "attempt to index actionUnitId on a nil value");
		}

		// The cast truncates toward zero, so assigning 2.7 stores 2 and -2.7 stores -2.
		obj.actionUnitId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_recoverPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name recoverPos");
			else
				LuaDLL.luaL_error(L, "attempt to index recoverPos on a nil value");
		}

		// The new value is read from slot 3 as a boolean.
		obj.recoverPos = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_recoverAnimPara(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name recoverAnimPara");
			else
				LuaDLL.luaL_error(L, "attempt to index recoverAnimPara on a nil value");
		}

		// Takes the Lua value in slot 3 as a string.
		obj.recoverAnimPara = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_auCanMove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name auCanMove");
			else
				LuaDLL.luaL_error(L, "attempt to index auCanMove on a nil value");
		}

		obj.auCanMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_auCanFace(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name auCanFace");
			else
				LuaDLL.luaL_error(L, "attempt to index auCanFace on a nil value");
		}

		obj.auCanFace = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playAnimClips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playAnimClips");
			else
				LuaDLL.luaL_error(L, "attempt to index playAnimClips on a nil value");
		}

		// Same string conversion as recoverAnimPara.
		obj.playAnimClips = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WARN(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WARN");
			else
				LuaDLL.luaL_error(L, "attempt to index WARN on a nil value");
		}

		obj.WARN = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currentStep(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currentStep");
			else
				LuaDLL.luaL_error(L, "attempt to index currentStep on a nil value");
		}

		// GetUnityObject fetches slot 3 as an ActionStep before the cast stores it.
		obj.currentStep = (ActionStep)LuaScriptMgr.GetUnityObject(L, 3, typeof(ActionStep));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InterruptType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name InterruptType");
			else
				LuaDLL.luaL_error(L, "attempt to index InterruptType on a nil value");
		}

		// Truncated like actionUnitId, so 3.9 becomes 3.
		obj.InterruptType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currentStepLoop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ActionUnit obj = (ActionUnit)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currentStepLoop");
			else
				LuaDLL.luaL_error(L, "attempt to index currentStepLoop on a nil value");
		}

		// Same truncation toward zero as the other int fields.
		obj.currentStepLoop = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCanMove(IntPtr L)
	{
		// Exactly one argument is expected, the instance itself, which a colon call such as
		// au:GetCanMove() supplies.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the field accessors, the instance is fetched with a type check against ActionUnit
		// instead of a plain cast.
		ActionUnit obj = (ActionUnit)LuaScriptMgr.GetUnityObject(L, 1, typeof(ActionUnit));
		bool o = obj.GetCanMove();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCanFace(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionUnit obj = (ActionUnit)LuaScriptMgr.GetUnityObject(L, 1, typeof(ActionUnit));
		bool o = obj.GetCanFace();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActionUnitId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionUnit obj = (ActionUnit)LuaScriptMgr.GetUnityObject(L, 1, typeof(ActionUnit));
		// The int result is pushed back as a Lua number.
		int o = obj.GetActionUnitId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRecoverPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionUnit obj = (ActionUnit)LuaScriptMgr.GetUnityObject(L, 1, typeof(ActionUnit));
		bool o = obj.GetRecoverPos();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRecoverParaName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionUnit obj = (ActionUnit)LuaScriptMgr.GetUnityObject(L, 1, typeof(ActionUnit));
		// The string result goes back to Lua as a string.
		string o = obj.GetRecoverParaName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActionUnit obj = (ActionUnit)LuaScriptMgr.GetUnityObject(L, 1, typeof(ActionUnit));
		// Returns the GameObject reported by the component, pushed as a wrapped Unity object.
		UnityEngine.GameObject o = obj.GetGameObj();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		// The __eq metamethod receives both operands, so exactly two arguments are required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as conversion gives null for values that are not UnityEngine.Object, and the
		// comparison below uses Unity's overloaded ==, which treats a destroyed object as equal to
		// null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
