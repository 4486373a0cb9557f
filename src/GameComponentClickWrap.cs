/*
 * Binds the GameComponentClick component to Lua. Four instance methods are forwarded with the
 * component in slot 1. One field, cKey, is exposed through a getter and setter pair in the fields
 * array. The accessors look up the wrapped object themselves and raise a Lua error naming cKey
 * when slot 1 holds no GameComponentClick.
 */
using System;
using LuaInterface;

public class GameComponentClickWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("AddClick", AddClick),
		new LuaMethod("MapUIChildren", MapUIChildren),
		new LuaMethod("RemoveClick", RemoveClick),
		new LuaMethod("ClearClick", ClearClick),
		new LuaMethod("New", _CreateGameComponentClick),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each LuaField pairs a Lua-visible name with its get and set callbacks; cKey is the only
	/// bound field.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("cKey", get_cKey, set_cKey),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameComponentClick(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GameComponentClick class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(GameComponentClick));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "GameComponentClick", typeof(GameComponentClick), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameComponentClick obj = (GameComponentClick)o;

		// A null here means slot 1 did not resolve to an object. The message tells a Lua table
		// that lacks the member apart from any other value, such as nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cKey on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameComponentClick obj = (GameComponentClick)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cKey on a nil value");
			}
		}

		// The new value is read from slot 3, with slot 2 skipped, and assigned as the string that
		// GetString returns.
		obj.cKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameComponentClick obj = LuaScriptMgr.GetUnityObject<GameComponentClick>(L, 1);
		obj.AddClick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MapUIChildren(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameComponentClick obj = LuaScriptMgr.GetUnityObject<GameComponentClick>(L, 1);
		obj.MapUIChildren();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveClick(IntPtr L)
	{
		// RemoveClick takes one string after the component, so the checked count is 2, as in
		// c:RemoveClick(name).
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameComponentClick obj = LuaScriptMgr.GetUnityObject<GameComponentClick>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.RemoveClick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameComponentClick obj = LuaScriptMgr.GetUnityObject<GameComponentClick>(L, 1);
		obj.ClearClick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// As in the other bindings, non-Unity values turn into null and Unity's == compares what
		// is left.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
