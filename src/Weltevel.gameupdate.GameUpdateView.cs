/*
 * Binds the GameUpdateView MonoBehaviour to Lua in the same pattern, with Register passing regs
 * and fields to LuaScriptMgr.RegisterLib and MonoBehaviour as the base type. The per-instance
 * members isInstalling, Ins_index, Ins_TextTick and ShowFreeSizeEnd need the instance in stack
 * slot 1. Instance, stateCache, Init, ChangeState, Destroy and loginInitText work on static
 * members and never read an instance. Setters take their value from slot 3 and push nothing, and
 * the shared Instance field can be both read and replaced from Lua.
 */
using System;
using LuaInterface;

public class GameUpdateViewWrap
{
	/// <summary>
	/// The first five entries forward to GameUpdateView itself; New, GetClassType and __eq follow
	/// the common wrapper pattern.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Init", Init),
		new LuaMethod("ChangeState", ChangeState),
		new LuaMethod("Destroy", Destroy),
		new LuaMethod("loginInitText", loginInitText),
		new LuaMethod("ShowFreeSizeEnd", ShowFreeSizeEnd),
		new LuaMethod("New", _CreateGameUpdateView),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Every property here has both a getter and a setter, so all five are writable from Lua.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("isInstalling", get_isInstalling, set_isInstalling),
		new LuaField("Instance", get_Instance, set_Instance),
		new LuaField("Ins_index", get_Ins_index, set_Ins_index),
		new LuaField("Ins_TextTick", get_Ins_TextTick, set_Ins_TextTick),
		new LuaField("stateCache", get_stateCache, set_stateCache),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameUpdateView(IntPtr L)
	{
		// Raises a Lua error, so scripts cannot create instances.
		LuaDLL.luaL_error(L, "GameUpdateView class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(com.weltevel.gameupdate.GameUpdateView));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// The base type argument links this class to MonoBehaviour's registration.
		LuaScriptMgr.RegisterLib(L, "com.weltevel.gameupdate.GameUpdateView", typeof(com.weltevel.gameupdate.GameUpdateView), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInstalling(IntPtr L)
	{
		// Slot 1 holds the receiver. A null object takes the error branch, where a table in that
		// slot gives the unknown-member message rather than the nil message.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.weltevel.gameupdate.GameUpdateView obj = (com.weltevel.gameupdate.GameUpdateView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isInstalling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isInstalling on a nil value");
			}
		}

		// Reached only with a non-null obj, since luaL_error does not return here.
		LuaScriptMgr.Push(L, obj.isInstalling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Static field: the receiver slot is ignored, so the value is the same whether it is read
		// through the class or through an instance.
		LuaScriptMgr.Push(L, com.weltevel.gameupdate.GameUpdateView.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ins_index(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.weltevel.gameupdate.GameUpdateView obj = (com.weltevel.gameupdate.GameUpdateView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ins_index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ins_index on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Ins_index);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ins_TextTick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.weltevel.gameupdate.GameUpdateView obj = (com.weltevel.gameupdate.GameUpdateView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ins_TextTick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ins_TextTick on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Ins_TextTick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stateCache(IntPtr L)
	{
		// Reads the static field without touching slot 1.
		LuaScriptMgr.Push(L, com.weltevel.gameupdate.GameUpdateView.stateCache);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInstalling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.weltevel.gameupdate.GameUpdateView obj = (com.weltevel.gameupdate.GameUpdateView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isInstalling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isInstalling on a nil value");
			}
		}

		// The new value comes from slot 3; setters do not use slot 2.
		obj.isInstalling = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		// Writes the static Instance from slot 3 with no receiver check; GetUnityObject converts
		// the Lua value to the component type.
		com.weltevel.gameupdate.GameUpdateView.Instance = LuaScriptMgr.GetUnityObject<com.weltevel.gameupdate.GameUpdateView>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Ins_index(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.weltevel.gameupdate.GameUpdateView obj = (com.weltevel.gameupdate.GameUpdateView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ins_index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ins_index on a nil value");
			}
		}

		// The Lua number is truncated toward zero by the int cast, so 3.9 becomes 3 and -1.5
		// becomes -1.
		obj.Ins_index = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Ins_TextTick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.weltevel.gameupdate.GameUpdateView obj = (com.weltevel.gameupdate.GameUpdateView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ins_TextTick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ins_TextTick on a nil value");
			}
		}

		// The value is narrowed from double to float, so digits beyond float precision are
		// dropped.
		obj.Ins_TextTick = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stateCache(IntPtr L)
	{
		// Same truncation as Ins_index, applied to the static field with no receiver check.
		com.weltevel.gameupdate.GameUpdateView.stateCache = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Exactly zero arguments are accepted, so Lua must call it with a dot; a colon call would
		// pass the table as an extra argument.
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.weltevel.gameupdate.GameUpdateView.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument is the state number, truncated to int, so 2.7 is passed as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		com.weltevel.gameupdate.GameUpdateView.ChangeState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.weltevel.gameupdate.GameUpdateView.Destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loginInitText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads the only argument as a string and forwards it to the static method.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		com.weltevel.gameupdate.GameUpdateView.loginInitText(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFreeSizeEnd(IntPtr L)
	{
		// The one counted argument is the receiver itself, so Lua calls this with a colon on an
		// instance.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.weltevel.gameupdate.GameUpdateView obj = LuaScriptMgr.GetUnityObject<com.weltevel.gameupdate.GameUpdateView>(L, 1);
		obj.ShowFreeSizeEnd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity values become null through as, so two of them compare equal; Unity's == also
		// equates a destroyed object with null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
