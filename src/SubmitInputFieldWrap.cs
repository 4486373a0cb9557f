/// <summary>
/// Exposes SubmitInputField to Lua, registered with UnityEngine.UI.InputField as the parent type.
/// Scripts can read and write canRevert and the onKeyboardDone event object, read the static
/// current value, and call OnSelect, OnDeselect and RevertKeyboard on an instance. Instance
/// accessors resolve the object from stack slot 1 and raise a Lua error when nothing is mapped
/// there, while setters take the value from slot 3. Instances can't be created from Lua, since New
/// only raises an error.
/// </summary>
public class SubmitInputFieldWrap
{
	public SubmitInputFieldWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("OnDeselect", new LuaInterface.LuaCSFunction(OnDeselect)),
		new LuaMethod("OnSelect", new LuaInterface.LuaCSFunction(OnSelect)),
		new LuaMethod("RevertKeyboard", new LuaInterface.LuaCSFunction(RevertKeyboard)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateSubmitInputField)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
	};

	/// <summary>
	/// current has a null setter, so it is read-only from Lua; the other two entries have both
	/// accessors.
	/// </summary>
	private static LuaField[] fields = new LuaField[]
	{
		new LuaField("canRevert", new LuaInterface.LuaCSFunction(get_canRevert), new LuaInterface.LuaCSFunction(set_canRevert)),
		new LuaField("onKeyboardDone", new LuaInterface.LuaCSFunction(get_onKeyboardDone), new LuaInterface.LuaCSFunction(set_onKeyboardDone)),
		new LuaField("current", new LuaInterface.LuaCSFunction(get_current), null),
	};

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSubmitInputField(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "SubmitInputField class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(SubmitInputField));
		return 1;
	}

	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SubmitInputField", typeof(SubmitInputField), regs, fields, typeof(UnityEngine.UI.InputField));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_canRevert(System.IntPtr L)
	{
		// A null result means slot 1 maps to no C# object; the error then reports an unknown
		// member for a Lua table and a nil index for any other value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SubmitInputField obj = (SubmitInputField)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name canRevert");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index canRevert on a nil value");
			}
		}

		// Reached only with a non-null obj, because luaL_error raises a Lua error rather than
		// returning.
		LuaScriptMgr.Push(L, obj.canRevert);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onKeyboardDone(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SubmitInputField obj = (SubmitInputField)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onKeyboardDone");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onKeyboardDone on a nil value");
			}
		}

		// KeyboardDoneEvent is a nested type of SubmitInputField; it goes out here through
		// PushObject and comes back in set_onKeyboardDone through GetNetObject, so the same type
		// travels both ways.
		LuaScriptMgr.PushObject(L, obj.onKeyboardDone);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_current(System.IntPtr L)
	{
		// current is static, so no instance lookup or null check is done; the cast selects the
		// Push overload for UnityEngine.Object values.
		LuaScriptMgr.Push(L, (UnityEngine.Object)SubmitInputField.current);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_canRevert(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SubmitInputField obj = (SubmitInputField)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name canRevert");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index canRevert on a nil value");
			}
		}

		// The value comes from slot 3, after the object in slot 1 and the member name, and is read
		// as a boolean.
		obj.canRevert = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onKeyboardDone(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SubmitInputField obj = (SubmitInputField)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onKeyboardDone");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onKeyboardDone on a nil value");
			}
		}

		// Replaces the whole event object with the one in slot 3, so listeners attached to the
		// previous object are no longer reachable through this field.
		obj.onKeyboardDone = LuaScriptMgr.GetNetObject<SubmitInputField.KeyboardDoneEvent>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDeselect(System.IntPtr L)
	{
		// Two arguments are required: the input field in slot 1 and the event data in slot 2, as
		// in field:OnDeselect(data).
		LuaScriptMgr.CheckArgsCount(L, 2);
		SubmitInputField obj = LuaScriptMgr.GetUnityObject<SubmitInputField>(L, 1);
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnDeselect(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSelect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SubmitInputField obj = LuaScriptMgr.GetUnityObject<SubmitInputField>(L, 1);
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnSelect(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RevertKeyboard(System.IntPtr L)
	{
		// Only the object itself is expected, so the call has to use colon syntax, as in
		// field:RevertKeyboard().
		LuaScriptMgr.CheckArgsCount(L, 1);
		SubmitInputField obj = LuaScriptMgr.GetUnityObject<SubmitInputField>(L, 1);

		obj.RevertKeyboard();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object equality is used, which also counts a destroyed object as equal to
		// null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
