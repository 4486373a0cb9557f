/// <summary>
/// Exposes StepEvent_Effect objects to Lua by registering the method table regs and the property
/// table fields under the name StepEvent_Effect, with StepEventBase given as the parent type. Every
/// callback takes the Lua state L, reads its inputs from the stack and returns how many values it
/// pushed back. Property accessors find the target object in stack slot 1 and raise a Lua error
/// when none is mapped there; setters read the new value from slot 3. Scripts cannot create
/// instances, because New only raises an error, so objects have to be handed to Lua from the C#
/// side.
/// </summary>
public class StepEvent_EffectWrap
{
	public StepEvent_EffectWrap() {}
	/// <summary>
	/// The strings are the names scripts call; __eq is Lua's metamethod key for the == operator, so
	/// equality between two wrapped objects is meant to reach Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Start", new LuaInterface.LuaCSFunction(Start)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateStepEvent_Effect)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
	};

	/// <summary>
	/// Each entry pairs a getter with a setter, so path, audioId and audioDelay can all be both
	/// read and written from Lua.
	/// </summary>
	private static LuaField[] fields = new LuaField[]
	{
		new LuaField("path", new LuaInterface.LuaCSFunction(get_path), new LuaInterface.LuaCSFunction(set_path)),
		new LuaField("audioId", new LuaInterface.LuaCSFunction(get_audioId), new LuaInterface.LuaCSFunction(set_audioId)),
		new LuaField("audioDelay", new LuaInterface.LuaCSFunction(get_audioDelay), new LuaInterface.LuaCSFunction(set_audioDelay)),
	};

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateStepEvent_Effect(System.IntPtr L)
	{
		// Fails every StepEvent_Effect.New call, whatever arguments it was given.
		LuaInterface.LuaDLL.luaL_error(L, "StepEvent_Effect class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(StepEvent_Effect));
		return 1;
	}

	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "StepEvent_Effect", typeof(StepEvent_Effect), regs, fields, typeof(StepEventBase));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_path(System.IntPtr L)
	{
		// GetLuaObject gives null when slot 1 maps to no C# object; the branch below then words
		// the error by slot type, treating a plain Lua table as an unknown member and anything
		// else as nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEvent_Effect obj = (StepEvent_Effect)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name path");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index path on a nil value");
			}
		}

		// luaL_error raises a Lua error instead of returning normally, so this push is reached
		// only with a non-null obj.
		LuaScriptMgr.Push(L, obj.path);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEvent_Effect obj = (StepEvent_Effect)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name audioId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index audioId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.audioId);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_audioDelay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEvent_Effect obj = (StepEvent_Effect)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name audioDelay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index audioDelay on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.audioDelay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_path(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEvent_Effect obj = (StepEvent_Effect)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name path");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index path on a nil value");
			}
		}

		// Slot 1 holds the object and slot 3 the assigned value, matching the table, key, value
		// order of a Lua __newindex call.
		obj.path = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_audioId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEvent_Effect obj = (StepEvent_Effect)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name audioId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index audioId on a nil value");
			}
		}

		obj.audioId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_audioDelay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StepEvent_Effect obj = (StepEvent_Effect)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name audioDelay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index audioDelay on a nil value");
			}
		}

		// audioDelay is read with GetString like the other two members, so the C# member takes a
		// string rather than a number.
		obj.audioDelay = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Start(System.IntPtr L)
	{
		// The single argument is the object itself, so scripts call this as effect:Start();
		// effect.Start() passes zero arguments and fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		StepEvent_Effect obj = LuaScriptMgr.GetUnityObject<StepEvent_Effect>(L, 1);

		obj.Start();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Both sides go through UnityEngine.Object equality, which also treats a destroyed object
		// as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
