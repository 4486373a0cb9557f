/*
 * Exposes the TrailControl component to Lua, with MonoBehaviour as its base. It has one method,
 * CancelTrail, and two array fields, AllTrails and TrailTimes, reached through getter and setter
 * callbacks. The getters read the object at stack index 1 and push the array. The setters take the
 * new array from index 3. Every field callback first checks the object for null and raises a Lua
 * error whose wording depends on whether index 1 holds a table. New always errors, so only
 * existing components can be used.
 */
using System;
using UnityEngine;
using LuaInterface;

public class TrailControlWrap 
{
	public TrailControlWrap()
	{
	}

    public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("CancelTrail", CancelTrail),
		new LuaMethod("New", _CreateTrailControl),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

    /// <summary>
    /// Each LuaField pairs a Lua-visible field name with its getter and setter callbacks, so
    /// reading or assigning TrailControl.AllTrails in Lua runs them.
    /// </summary>
    static LuaField[] fields = new LuaField[]
    {
        new LuaField("AllTrails", get_AllTrails, set_AllTrails),
		new LuaField("TrailTimes", get_TrailTimes, set_TrailTimes),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTrailControl(IntPtr L)
	{
		LuaDLL.luaL_error(L, "TrailControl class does not have a constructor function");
		return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TrailControl));
		return 1;
	}

	public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "TrailControl", typeof(TrailControl), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllTrails(IntPtr L)
	{
		// Index 1 holds the indexed value, and the cast to TrailControl is what the field access
		// relies on.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TrailControl obj = (TrailControl)o;

		// A null here has two causes. A table at index 1 means the class table itself was indexed,
		// giving the message about an unknown member name. Anything else means a nil receiver.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllTrails");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllTrails on a nil value");
			}
		}

		// luaL_error does not return normally, so execution reaches this push only when obj is
		// non-null.
		LuaScriptMgr.PushArray(L, obj.AllTrails);
        return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TrailTimes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TrailControl obj = (TrailControl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TrailTimes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TrailTimes on a nil value");
			}
		}

		// TrailTimes goes back as a Lua array of numbers, in the same way as AllTrails.
		LuaScriptMgr.PushArray(L, obj.TrailTimes);
        return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AllTrails(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TrailControl obj = (TrailControl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllTrails");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllTrails on a nil value");
			}
		}

		// An assignment passes object, key and value, so the new TrailRenderer array sits at index
		// 3, not 2.
		obj.AllTrails = LuaScriptMgr.GetNetObject<TrailRenderer[]>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TrailTimes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TrailControl obj = (TrailControl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TrailTimes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TrailTimes on a nil value");
			}
		}

		// The value at index 3 must convert to a float array, and it replaces the field as a
		// whole.
		obj.TrailTimes = LuaScriptMgr.GetNetObject<float[]>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelTrail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
        // Unlike the field callbacks, CancelTrail checks the argument count and fetches the object
        // with GetUnityObject.
        TrailControl obj = LuaScriptMgr.GetUnityObject<TrailControl>(L, 1);
		obj.CancelTrail();
		return 0;
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        // Values that are not Unity objects become null before this comparison, and Unity's ==
        // treats destroyed objects as null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
