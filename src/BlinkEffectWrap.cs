/*
 * Binds the BlinkEffect MonoBehaviour for Lua: method entries forward to the component, and each
 * field entry pairs a getter with a setter. Getters and setters take the target from stack slot 1.
 * When it does not resolve to a BlinkEffect they raise a Lua error, and its text depends on
 * whether slot 1 held a table. Shaders and curves are passed as object references, while the
 * numeric members travel as Lua numbers narrowed to float. Registration names MonoBehaviour as the
 * base type, and New always fails, so Lua never gets an instance from New.
 */
using System;
using LuaInterface;

public class BlinkEffectWrap
{
	/// <summary>
	/// Besides the forwarding entries, this maps the __eq metamethod so that Lua's == between two
	/// wrapped components goes through Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("DoBlink", DoBlink),
		new LuaMethod("Blink", Blink),
		new LuaMethod("FadeIn", FadeIn),
		new LuaMethod("FadeOut", FadeOut),
		new LuaMethod("New", _CreateBlinkEffect),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Property table for RegisterLib; each entry pairs the Lua-visible name with its getter and
	/// setter, so a member added here needs both callbacks below.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("standard", get_standard, set_standard),
		new LuaField("curved", get_curved, set_curved),
		new LuaField("smoothness", get_smoothness, set_smoothness),
		new LuaField("curvature", get_curvature, set_curvature),
		new LuaField("time", get_time, set_time),
		new LuaField("fadeOutDelay", get_fadeOutDelay, set_fadeOutDelay),
		new LuaField("Speed", get_Speed, set_Speed),
		new LuaField("fadeInCurve", get_fadeInCurve, set_fadeInCurve),
		new LuaField("fadeOutCurve", get_fadeOutCurve, set_fadeOutCurve),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBlinkEffect(IntPtr L)
	{
		// Always raises a Lua error, whatever the arguments, so calling New from Lua never yields
		// an instance.
		LuaDLL.luaL_error(L, "BlinkEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object for BlinkEffect itself, not an instance.
		LuaScriptMgr.Push(L, typeof(BlinkEffect));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// The last argument names MonoBehaviour as the base type, where the plain classes in this
		// document pass object.
		LuaScriptMgr.RegisterLib(L, "BlinkEffect", typeof(BlinkEffect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_standard(IntPtr L)
	{
		// The cast throws InvalidCastException if slot 1 resolves to some other C# type; a null
		// result goes to the error branch instead.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 gets the unknown-member message, while nil or any other Lua type
			// gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name standard");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index standard on a nil value");
			}
		}

		// luaL_error does not return, so this read only runs when obj is non-null.
		LuaScriptMgr.Push(L, obj.standard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_curved(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curved");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curved on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.curved);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smoothness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name smoothness");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index smoothness on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.smoothness);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_curvature(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curvature");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curvature on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.curvature);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index time on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fadeOutDelay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeOutDelay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeOutDelay on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fadeOutDelay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Speed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fadeInCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeInCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeInCurve on a nil value");
			}
		}

		// The curve goes out through PushObject, unlike the Push calls used by the shader and
		// numeric getters above.
		LuaScriptMgr.PushObject(L, obj.fadeInCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fadeOutCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeOutCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeOutCurve on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.fadeOutCurve);
		return 1;
	}

	/// <summary>
	/// Setters repeat the getters' null check and messages before writing, so a bad target raises
	/// the same Lua error whichever direction is used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_standard(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name standard");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index standard on a nil value");
			}
		}

		// Setters read the new value from stack slot 3 and leave slot 2 unread; they return 0
		// because nothing is pushed back.
		obj.standard = LuaScriptMgr.GetUnityObject<UnityEngine.Shader>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_curved(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curved");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curved on a nil value");
			}
		}

		obj.curved = LuaScriptMgr.GetUnityObject<UnityEngine.Shader>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smoothness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name smoothness");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index smoothness on a nil value");
			}
		}

		// GetNumber yields a double that is narrowed to float, so precision beyond about seven
		// significant digits is lost; 0.1 is stored as the nearest float.
		obj.smoothness = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_curvature(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curvature");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curvature on a nil value");
			}
		}

		obj.curvature = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index time on a nil value");
			}
		}

		// No clamping happens in this setter, so 0 or a negative value reaches the component
		// unchanged.
		obj.time = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fadeOutDelay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeOutDelay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeOutDelay on a nil value");
			}
		}

		obj.fadeOutDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Speed on a nil value");
			}
		}

		// Speed is set from a Lua number like the members above; the value is not range-checked
		// here, so negatives and zero pass straight through.
		obj.Speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fadeInCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeInCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeInCurve on a nil value");
			}
		}

		// Curves are read with GetNetObject while the shader setters use GetUnityObject, since
		// AnimationCurve does not derive from UnityEngine.Object.
		obj.fadeInCurve = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fadeOutCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BlinkEffect obj = (BlinkEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fadeOutCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fadeOutCurve on a nil value");
			}
		}

		obj.fadeOutCurve = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoBlink(IntPtr L)
	{
		// The count includes the component itself in slot 1, as when Lua uses colon call syntax,
		// so DoBlink takes no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BlinkEffect obj = LuaScriptMgr.GetUnityObject<BlinkEffect>(L, 1);
		obj.DoBlink();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Blink(IntPtr L)
	{
		// Three slots: the component, then two Action callbacks handed to Blink in stack order,
		// slot 2 first.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BlinkEffect obj = LuaScriptMgr.GetUnityObject<BlinkEffect>(L, 1);
		System.Action arg0 = LuaScriptMgr.GetNetObject<System.Action>(L, 2);
		System.Action arg1 = LuaScriptMgr.GetNetObject<System.Action>(L, 3);
		obj.Blink(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FadeIn(IntPtr L)
	{
		// Two slots: the component and one Action callback forwarded to FadeIn.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BlinkEffect obj = LuaScriptMgr.GetUnityObject<BlinkEffect>(L, 1);
		System.Action arg0 = LuaScriptMgr.GetNetObject<System.Action>(L, 2);
		obj.FadeIn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FadeOut(IntPtr L)
	{
		// Same shape as FadeIn: the component plus one Action handed to FadeOut.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BlinkEffect obj = LuaScriptMgr.GetUnityObject<BlinkEffect>(L, 1);
		System.Action arg0 = LuaScriptMgr.GetNetObject<System.Action>(L, 2);
		obj.FadeOut(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that is not a UnityEngine.Object into null, so two non-Unity
		// values both become null and compare true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == also treats a destroyed object as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
