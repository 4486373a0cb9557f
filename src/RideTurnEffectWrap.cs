/*
 * Lets Lua scripts read and write the public members of a RideTurnEffect component and call its
 * Tick and Reset methods. Getters and setters are listed in fields, and methods in regs. Every
 * accessor first gets the target object from stack index 1, then picks one of two error messages
 * when that object is missing. Setters take the new value from stack index 3. Lua cannot create
 * instances, because the constructor always raises an error, so a script must get a component that
 * already exists. Equality in Lua goes through Lua_Eq, which uses UnityEngine.Object comparison.
 */
using System;
using LuaInterface;

public class RideTurnEffectWrap
{
	/// <summary>
	/// Method table for the class. "__eq" is placed here as a metamethod, so the Lua == operator on
	/// two wrapped values calls Lua_Eq instead of comparing references.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Tick", Tick),
		new LuaMethod("Reset", Reset),
		new LuaMethod("New", _CreateRideTurnEffect),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a Lua member name with a getter and a setter. angularName has a null
	/// getter, so Lua can assign it but cannot read it back. Every other member listed here is
	/// readable and writable.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("useTurn", get_useTurn, set_useTurn),
		new LuaField("runActionName", get_runActionName, set_runActionName),
		new LuaField("runLeftActionName", get_runLeftActionName, set_runLeftActionName),
		new LuaField("runRightActionName", get_runRightActionName, set_runRightActionName),
		new LuaField("flyActionName", get_flyActionName, set_flyActionName),
		new LuaField("flyLeftActionName", get_flyLeftActionName, set_flyLeftActionName),
		new LuaField("flyRightActionName", get_flyRightActionName, set_flyRightActionName),
		new LuaField("angularResponeseTime", get_angularResponeseTime, set_angularResponeseTime),
		new LuaField("angularName", null, set_angularName),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRideTurnEffect(IntPtr L)
	{
		// The call always fails, so a script must get a RideTurnEffect through some other exposed
		// call and cannot build one itself.
		LuaDLL.luaL_error(L, "RideTurnEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(RideTurnEffect));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Passing MonoBehaviour as the base type lets members not listed here be resolved through
		// the base type's registration.
		LuaScriptMgr.RegisterLib(L, "RideTurnEffect", typeof(RideTurnEffect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useTurn(IntPtr L)
	{
		// Index 1 holds the object being indexed, which is what Lua passes first when it reads a
		// field as obj.field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		// A null result splits into two cases. A table at index 1 means the name was looked up on
		// the class table rather than on an instance, so it is reported as an unknown member. Any
		// other value is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useTurn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useTurn on a nil value");
			}
		}

		// Pushes the current value as one Lua result. The same code shape repeats in each getter
		// below, with only the member name changing.
		LuaScriptMgr.Push(L, obj.useTurn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runActionName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.runActionName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runLeftActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runLeftActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runLeftActionName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.runLeftActionName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runRightActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runRightActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runRightActionName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.runRightActionName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flyActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyActionName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.flyActionName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flyLeftActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyLeftActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyLeftActionName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.flyLeftActionName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flyRightActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyRightActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyRightActionName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.flyRightActionName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_angularResponeseTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name angularResponeseTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index angularResponeseTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.angularResponeseTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useTurn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useTurn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useTurn on a nil value");
			}
		}

		// Field assignment in Lua passes the object, the key and the value, so the value is at
		// index 3 and the key at index 2 is not read. Every setter in this class follows the same
		// layout.
		obj.useTurn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runActionName on a nil value");
			}
		}

		obj.runActionName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runLeftActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runLeftActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runLeftActionName on a nil value");
			}
		}

		obj.runLeftActionName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runRightActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name runRightActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index runRightActionName on a nil value");
			}
		}

		obj.runRightActionName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flyActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyActionName on a nil value");
			}
		}

		obj.flyActionName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flyLeftActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyLeftActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyLeftActionName on a nil value");
			}
		}

		obj.flyLeftActionName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flyRightActionName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyRightActionName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyRightActionName on a nil value");
			}
		}

		obj.flyRightActionName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_angularResponeseTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name angularResponeseTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index angularResponeseTime on a nil value");
			}
		}

		// The Lua double is narrowed to float, so a value such as 0.1 is stored with float
		// precision.
		obj.angularResponeseTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_angularName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RideTurnEffect obj = (RideTurnEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name angularName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index angularName on a nil value");
			}
		}

		// The value is stored as a string, and since the field has no getter, Lua has no way to
		// read it back.
		obj.angularName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Tick(IntPtr L)
	{
		// Expects the component at index 1 and a number at index 2, so a method-style call such as
		// effect:Tick(dt) from Lua meets the count of 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		RideTurnEffect obj = LuaScriptMgr.GetUnityObject<RideTurnEffect>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Tick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only the component is passed, so the Lua call looks like effect:Reset() with no other
		// arguments.
		RideTurnEffect obj = LuaScriptMgr.GetUnityObject<RideTurnEffect>(L, 1);
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any non-Unity value into null instead of throwing. If neither argument
		// is a UnityEngine.Object, both sides are null and the comparison yields true.
		UnityEngine.Object lhs = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's equality operator, so a component that has been destroyed
		// compares equal to null. Two references to the same live component give true.
		bool o = lhs == rhs;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
