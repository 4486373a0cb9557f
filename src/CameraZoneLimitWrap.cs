/*
 * Exposes CameraZoneLimit to Lua. Register passes the method table and the two field accessors to
 * LuaScriptMgr under the name CameraZoneLimit, with MonoBehaviour as its base. Scripts can read
 * and write DectRangeX and DectRangeZ as numbers, compare two instances with ==, and fetch the
 * System.Type, but they cannot construct an instance.
 */
using System;
using LuaInterface;

public class CameraZoneLimitWrap
{
	/// <summary>
	/// Each entry binds a Lua-visible name to a static callback; "__eq" is the Lua metamethod
	/// behind the == operator.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateCameraZoneLimit),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each field pairs a getter and a setter that Lua calls when the member is read or assigned.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("DectRangeX", get_DectRangeX, set_DectRangeX),
		new LuaField("DectRangeZ", get_DectRangeZ, set_DectRangeZ),
	};

	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCameraZoneLimit(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so New always fails.
		LuaDLL.luaL_error(L, "CameraZoneLimit class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(CameraZoneLimit));
		return 1;
	}
	
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CameraZoneLimit", typeof(CameraZoneLimit), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DectRangeX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraZoneLimit obj = (CameraZoneLimit)o;

		// A table in slot 1 gets the unknown-member message, and any other value is reported as
		// nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DectRangeX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DectRangeX on a nil value");
			}
		}

        // Reached only with a non-null obj, because luaL_error never returns.
        LuaScriptMgr.Push(L, obj.DectRangeX);
        return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DectRangeZ(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraZoneLimit obj = (CameraZoneLimit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DectRangeZ");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DectRangeZ on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.DectRangeZ);
        return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DectRangeX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraZoneLimit obj = (CameraZoneLimit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DectRangeX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DectRangeX on a nil value");
			}
		}

        // The new value is read from stack slot 3, and slot 2 is not read here.
        obj.DectRangeX = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DectRangeZ(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CameraZoneLimit obj = (CameraZoneLimit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DectRangeZ");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DectRangeZ on a nil value");
			}
		}

        obj.DectRangeZ = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback (typeof (LuaCSFunction))]
	static int Lua_Eq (IntPtr L) {
		LuaScriptMgr.CheckArgsCount (L, 2);
		// The as-cast gives null for values that are not Unity objects, and Unity's == treats a
		// destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject (L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject (L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push (L, o);
		return 1;
	}
}
