/*
 * Binds the C# class TalnoRa.CheapFinger into a Lua state through LuaInterface, so Lua scripts can
 * construct instances and read or write their members under the library name
 * CheapUtil.CheapFinger. Two static tables pair Lua-visible names with static callbacks, and
 * Register hands both to LuaScriptMgr.RegisterLib, which must run on a state before scripts can
 * use those names. Every instance callback takes the target object from stack slot 1 and converts
 * any further arguments from later slots. It then calls the matching C# member, pushes results
 * back and returns how many values it pushed. The property callbacks share one lookup-and-check
 * pattern, and the only state held here is the two registration tables.
 */
using System;
using LuaInterface;

public class CheapFingerWrap
{
	/// <summary>
	/// Method table passed to RegisterLib: each string is the name Lua code calls, and the delegate
	/// is the static callback that runs. Lua's New maps to _CreateCheapFinger rather than to a
	/// callback of the same name. GetClassType takes no instance argument, unlike the four instance
	/// callbacks listed beside it.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetWorldPosition", GetWorldPosition),
		new LuaMethod("GetLastWorldPosition", GetLastWorldPosition),
		new LuaMethod("Show", Show),
		new LuaMethod("GetHitInfo", GetHitInfo),
		new LuaMethod("New", _CreateCheapFinger),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Property table passed to RegisterLib, pairing each Lua field name with a getter and a setter
	/// callback. The first six entries supply both, so Lua can read and assign them. The last eight
	/// pass null in the setter position, so only a getter is registered for those names.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Index", get_Index, set_Index),
		new LuaField("Age", get_Age, set_Age),
		new LuaField("Set", get_Set, set_Set),
		new LuaField("Tap", get_Tap, set_Tap),
		new LuaField("StartScreenPosition", get_StartScreenPosition, set_StartScreenPosition),
		new LuaField("ScreenPosition", get_ScreenPosition, set_ScreenPosition),
		new LuaField("IsActive", get_IsActive, null),
		new LuaField("IsOverUI", get_IsOverUI, null),
		new LuaField("Cur3DGameObject", get_Cur3DGameObject, null),
		new LuaField("CurUIGameObject", get_CurUIGameObject, null),
		new LuaField("Down", get_Down, null),
		new LuaField("Up", get_Up, null),
		new LuaField("DeltaScreenPosition", get_DeltaScreenPosition, null),
		new LuaField("SwipeDelta", get_SwipeDelta, null),
	};

	/// <summary>
	/// Backs Lua's CheapFinger.New and accepts no arguments at all. A call with colon syntax,
	/// CheapFinger:New(), places the library table on the stack, making the count 1 and taking the
	/// error branch instead of constructing an instance. The MonoPInvokeCallback attribute with the
	/// LuaCSFunction delegate type marks a static method that native Lua code calls back into under
	/// ahead-of-time compilation; every callback here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCheapFinger(IntPtr L)
	{
		// lua_gettop gives the number of values on this call's stack, which for a called function
		// is its argument count.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.CheapFinger obj = new TalnoRa.CheapFinger();
			// PushObject wraps the new instance for Lua, and returning 1 tells Lua that one result
			// was pushed.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// The message names the Lua-facing method, so a script author sees which call was
			// malformed.
			LuaDLL.luaL_error(L, "invalid arguments to method: CheapFinger.New");
			return 0;
		}
	}

	/// <summary>
	/// Reads nothing from the stack and pushes the System.Type of CheapFinger as its single result,
	/// so any argument passed is ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.CheapFinger));
		return 1;
	}

	/// <summary>
	/// Registers the library under the dotted name CheapUtil.CheapFinger on the given state, using
	/// both static tables and System.Object as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.CheapFinger", typeof(TalnoRa.CheapFinger), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Getter for Index and the template every property getter here follows. Slot 1 holds the Lua
	/// value the member was read from, GetLuaObject maps it back to its C# object, and the cast
	/// checks its type. A non-null object of another type makes the cast throw InvalidCastException
	/// rather than reach the error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Index(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		// A null result means slot 1 did not map to a C# object; the error text depends on what
		// Lua actually passed.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 gets the unknown-member message; any other Lua type, nil or a
			// number included, falls to the nil-value message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Index on a nil value");
			}
		}

		// Push is overloaded by C# type, so the static type of the property decides which overload
		// converts it to a Lua value.
		LuaScriptMgr.Push(L, obj.Index);
		// One value pushed, so the field read in Lua yields exactly that value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Age(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Age");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Age on a nil value");
			}
		}

		// Age leaves through the Push overload matching its declared type; set_Age writes it back
		// from a Lua number narrowed to float.
		LuaScriptMgr.Push(L, obj.Age);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Set(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Set");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Set on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Set);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeldSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeldSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeldSet on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HeldSet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tap(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Tap");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Tap on a nil value");
			}
		}

		// Tap has both a getter and a setter in the fields table, so Lua can read and assign it.
		LuaScriptMgr.Push(L, obj.Tap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TapCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TapCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TapCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TapCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartScreenPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StartScreenPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastScreenPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LastScreenPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalDeltaMagnitude(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalDeltaMagnitude");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalDeltaMagnitude on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TotalDeltaMagnitude);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastSet on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LastSet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastHeldSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastHeldSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastHeldSet on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LastHeldSet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScreenPosition on a nil value");
			}
		}

		// Paired with set_ScreenPosition in the fields table, so a Lua script can both read and
		// assign ScreenPosition.
		LuaScriptMgr.Push(L, obj.ScreenPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartedOverGui(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartedOverGui");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartedOverGui on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StartedOverGui);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Snapshots(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Snapshots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Snapshots on a nil value");
			}
		}

		// Unlike the other getters, this one uses PushObject, the general path for arbitrary C#
		// objects, to hand the Snapshots collection to Lua.
		LuaScriptMgr.PushObject(L, obj.Snapshots);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsActive on a nil value");
			}
		}

		// IsActive has a null setter in the fields table, so Lua sees only this getter.
		LuaScriptMgr.Push(L, obj.IsActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SnapshotDuration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SnapshotDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SnapshotDuration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SnapshotDuration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOverGui(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOverGui");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOverGui on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsOverGui);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOverUI(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOverUI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOverUI on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsOverUI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cur3DGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Cur3DGameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Cur3DGameObject on a nil value");
			}
		}

		// The explicit cast to UnityEngine.Object makes C# overload resolution choose the Push
		// overload for Unity objects, whatever the declared type of Cur3DGameObject.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.Cur3DGameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurUIGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurUIGameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurUIGameObject on a nil value");
			}
		}

		// Same cast as for Cur3DGameObject, for the same overload choice.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.CurUIGameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeldDown(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeldDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeldDown on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HeldDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeldUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeldUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeldUp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HeldUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Down(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Down");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Down on a nil value");
			}
		}

		// Down and Up are registered read-only; only their getters appear in the fields table.
		LuaScriptMgr.Push(L, obj.Down);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Up(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Up");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Up on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Up);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastSnapshotDelta(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastSnapshotDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastSnapshotDelta on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LastSnapshotDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeltaScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DeltaScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DeltaScreenPosition on a nil value");
			}
		}

		// Registered read-only in the fields table, like SwipeDelta.
		LuaScriptMgr.Push(L, obj.DeltaScreenPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScaledDeltaScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScaledDeltaScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScaledDeltaScreenPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScaledDeltaScreenPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalDeltaScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalDeltaScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalDeltaScreenPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TotalDeltaScreenPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScaledTotalDeltaScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScaledTotalDeltaScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScaledTotalDeltaScreenPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScaledTotalDeltaScreenPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SwipeDelta(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SwipeDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SwipeDelta on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SwipeDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScaledSwipeDelta(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScaledSwipeDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScaledSwipeDelta on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScaledSwipeDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScaledTotalDeltaMagnitude(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScaledTotalDeltaMagnitude");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScaledTotalDeltaMagnitude on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ScaledTotalDeltaMagnitude);
		return 1;
	}

	/// <summary>
	/// Setter for Index and the template shared by all property setters. The target instance is in
	/// slot 1, and the new value is read from slot 3, not 2. Returning 0 pushes nothing, since an
	/// assignment produces no Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Index(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Index on a nil value");
			}
		}

		// Lua numbers arrive as double, and the int cast truncates toward zero: 3.9 stores 3 and
		// -3.9 stores -3. A value beyond the int range converts, unchecked, to an unspecified int.
		obj.Index=(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Age(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Age");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Age on a nil value");
			}
		}

		// Narrowing to float rounds to the nearest single-precision value, so 0.1 from Lua is
		// stored as about 0.100000001.
		obj.Age=(float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Set(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Set");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Set on a nil value");
			}
		}

		obj.Set=LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeldSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeldSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeldSet on a nil value");
			}
		}

		obj.HeldSet=LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Tap(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Tap");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Tap on a nil value");
			}
		}

		obj.Tap=LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TapCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TapCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TapCount on a nil value");
			}
		}

		obj.TapCount=(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartScreenPosition on a nil value");
			}
		}

		// GetVector2 reads a Unity Vector2 from slot 3; the StartScreenPosition,
		// LastScreenPosition and ScreenPosition setters all convert the same way.
		obj.StartScreenPosition=LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LastScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastScreenPosition on a nil value");
			}
		}

		obj.LastScreenPosition=LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TotalDeltaMagnitude(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalDeltaMagnitude");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalDeltaMagnitude on a nil value");
			}
		}

		// Same float narrowing as set_Age.
		obj.TotalDeltaMagnitude=(float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LastSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastSet on a nil value");
			}
		}

		obj.LastSet=LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LastHeldSet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastHeldSet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastHeldSet on a nil value");
			}
		}

		obj.LastHeldSet=LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScreenPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScreenPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScreenPosition on a nil value");
			}
		}

		obj.ScreenPosition=LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartedOverGui(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartedOverGui");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartedOverGui on a nil value");
			}
		}

		obj.StartedOverGui=LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Snapshots(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapFinger obj = (TalnoRa.CheapFinger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Snapshots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Snapshots on a nil value");
			}
		}

		// The Lua value must wrap a List of CheapFinger.Snapshot; GetNetObject extracts it with
		// that generic type, and the finger then holds whatever list object it returns.
		obj.Snapshots=LuaScriptMgr.GetNetObject<System.Collections.Generic.List<TalnoRa.CheapFinger.Snapshot>>(L, 3);
		return 0;
	}

	/// <summary>
	/// Instance-method wrapper: CheckArgsCount requires exactly two stack values, the finger itself
	/// as passed by Lua colon syntax and a Camera. The resulting Ray is pushed as the single return
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		// GetUnityObject converts slot 2 to a Camera before the instance method receives it.
		UnityEngine.Camera arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 2);
		// Ray is a Unity struct, pushed through LuaScriptMgr's overload for that type.
		UnityEngine.Ray o = obj.GetRay(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as GetRay, but forwards to GetStartRay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStartRay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Camera arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 2);
		UnityEngine.Ray o = obj.GetStartRay(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Exposed to Lua through the methods table and expects self, a number and a Camera in that
	/// order. The number is narrowed to float before the call, and returning 0 means the Lua call
	/// yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHitInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Camera arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 3);
		obj.GetHitInfo(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Takes one numeric argument after self, narrowed to float, and pushes the Vector2 the
	/// instance method returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSnapshotDelta(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector2 o = obj.GetSnapshotDelta(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as GetSnapshotDelta, forwarding to the scaled variant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScaledSnapshotDelta(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector2 o = obj.GetScaledSnapshotDelta(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same float-argument, Vector2-result shape as GetSnapshotDelta.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSnapshotScreenPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector2 o = obj.GetSnapshotScreenPosition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The C# method returns its results through two out parameters. Both are pushed in order,
	/// float first and Vector2 second, so a Lua call such as local a, b = finger:GetSnapshot(i)
	/// receives them as two values. The index is truncated to int first, so 2.7 passes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSnapshot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The out locals need no initial value, because C# requires GetSnapshot to assign both
		// before it returns.
		float arg1;
		UnityEngine.Vector2 arg2;
		obj.GetSnapshot(arg0,out arg1,out arg2);
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		return 2;
	}

	/// <summary>
	/// The angle helpers from here on each take self and one Vector2 from slot 2 and push one
	/// float; they differ only in which instance method they forward to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRadians(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		float o = obj.GetRadians(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDegrees(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		float o = obj.GetDegrees(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastRadians(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		float o = obj.GetLastRadians(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastDegrees(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		float o = obj.GetLastDegrees(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches between two overloads by argument count, self included. finger:GetDeltaRadians(v)
	/// puts 2 values on the stack and calls the one-vector overload, while
	/// finger:GetDeltaRadians(a, b) puts 3 and calls the two-vector one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeltaRadians(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			float o = obj.GetDeltaRadians(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 3);
			// Argument order is preserved: slot 2 becomes the first Vector2 and slot 3 the second.
			float o = obj.GetDeltaRadians(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached with self alone on the stack or with four or more values.
			LuaDLL.luaL_error(L, "invalid arguments to method: CheapFinger.GetDeltaRadians");
			return 0;
		}
	}

	/// <summary>
	/// Same count-based dispatch as GetDeltaRadians, forwarding to the degree overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeltaDegrees(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			float o = obj.GetDeltaDegrees(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
			UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 3);
			float o = obj.GetDeltaDegrees(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CheapFinger.GetDeltaDegrees");
			return 0;
		}
	}

	/// <summary>
	/// The distance helpers take self and a Vector2 and push one float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastDistance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		float o = obj.GetLastDistance(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDistance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		float o = obj.GetDistance(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Exposed to Lua through the methods table and expects self, a number and a Camera. The number
	/// is narrowed to float and passed first, and the Vector3 result is pushed back. Three stack
	/// values are required, so omitting the camera fails CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Camera arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 3);
		UnityEngine.Vector3 o = obj.GetWorldPosition(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same argument order and result as GetWorldPosition, forwarding to GetLastWorldPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastWorldPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Camera arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 3);
		UnityEngine.Vector3 o = obj.GetLastWorldPosition(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Picks the overload by count: with 3 values it takes self, one number and a camera, and with
	/// 4 it takes self, two numbers and a camera. The camera is always the last argument, so the
	/// slot it is read from moves from 3 to 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeltaWorldPosition(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Camera arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 3);
			UnityEngine.Vector3 o = obj.GetDeltaWorldPosition(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Camera arg2 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 4);
			UnityEngine.Vector3 o = obj.GetDeltaWorldPosition(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any count other than 3 or 4, such as a call with only self and a camera, ends here.
			LuaDLL.luaL_error(L, "invalid arguments to method: CheapFinger.GetDeltaWorldPosition");
			return 0;
		}
	}

	/// <summary>
	/// Exposed to Lua as Show. It expects self and a Texture in slot 2, calls Show with that
	/// Texture and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		UnityEngine.Texture arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Texture>(L, 2);
		obj.Show(arg0);
		return 0;
	}

	/// <summary>
	/// The argument is truncated to int before the call, so 2.5 passes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearSnapshots(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ClearSnapshots(arg0);
		return 0;
	}

	/// <summary>
	/// Takes only self, so any extra argument fails CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecordSnapshot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		obj.RecordSnapshot();
		return 0;
	}

	/// <summary>
	/// Narrows the numeric argument to float and pushes the int index the instance method returns,
	/// which Lua receives as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLowerSnapshotIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.CheapFinger obj = LuaScriptMgr.GetNetObject<TalnoRa.CheapFinger>(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetLowerSnapshotIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
