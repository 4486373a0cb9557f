/// <summary>
/// Makes the TalnoRa.CheapTouch touch-input component usable from Lua under the name
/// CheapUtil.CheapTouch. Register passes two tables to LuaScriptMgr.RegisterLib: one maps Lua
/// method names to the static functions below, and the other maps field names to getter and setter
/// functions. Each function follows the Lua C-function contract: it reads arguments from stack
/// slots and returns how many values it pushed. Static members of CheapTouch, such as Instance,
/// Fingers, the drag deltas and the event delegates, are read and written without any object
/// argument, while per-instance settings first take a CheapTouch from slot 1 and raise a Lua error
/// when none is there. Register must run on a state before Lua code touches CheapUtil.CheapTouch.
/// </summary>
public class CheapTouchWrap
{
	/// <summary>
	/// Method table. Each entry pairs the name Lua code calls with the static function that serves
	/// it. "New" is routed to a function that only raises an error. The "__eq" entry carries the
	/// Lua equality metamethod name and points it at Lua_Eq, which compares the two operands as
	/// Unity objects.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetCenterOfFingers", new LuaInterface.LuaCSFunction(CheapTouchWrap.GetCenterOfFingers)),
		new LuaMethod("GetLastCenterOfFingers", new LuaInterface.LuaCSFunction(CheapTouchWrap.GetLastCenterOfFingers)),
		new LuaMethod("GetAverageFingerDistance", new LuaInterface.LuaCSFunction(CheapTouchWrap.GetAverageFingerDistance)),
		new LuaMethod("GetLastAverageFingerDistance", new LuaInterface.LuaCSFunction(CheapTouchWrap.GetLastAverageFingerDistance)),
		new LuaMethod("SetCamera", new LuaInterface.LuaCSFunction(CheapTouchWrap.SetCamera)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(CheapTouchWrap._CreateCheapTouch)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(CheapTouchWrap.GetClassType)),
		new LuaMethod("__eq", new LuaInterface.LuaCSFunction(CheapTouchWrap.Lua_Eq))
	};

	/// <summary>
	/// Field table. Each entry gives a Lua-visible name, its getter and its setter. The last six
	/// entries, ScalingFactor through GuiInUse, pass null as the setter, so this binding offers no
	/// write path for them; the other 31 entries have both functions. Fourteen entries, UseLua
	/// through FingerTexture, are instance-bound and need a CheapTouch in slot 1; the remaining 23
	/// touch static members only.
	/// </summary>
	private static LuaField[] fields = new LuaField[]
	{
		new LuaField("Instance", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_Instance), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_Instance)),
		new LuaField("Fingers", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_Fingers), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_Fingers)),
		new LuaField("InactiveFingers", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_InactiveFingers), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_InactiveFingers)),
		new LuaField("DragDelta", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_DragDelta), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_DragDelta)),
		new LuaField("SoloDragDelta", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_SoloDragDelta), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_SoloDragDelta)),
		new LuaField("MultiDragDelta", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_MultiDragDelta), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_MultiDragDelta)),
		new LuaField("PinchScale", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_PinchScale), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_PinchScale)),
		new LuaField("UseLua", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_UseLua), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_UseLua)),
		new LuaField("TapThreshold", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_TapThreshold), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_TapThreshold)),
		new LuaField("PinchThreshold", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_PinchThreshold), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_PinchThreshold)),
		new LuaField("SwipeThreshold", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_SwipeThreshold), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_SwipeThreshold)),
		new LuaField("DragThreshold", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_DragThreshold), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_DragThreshold)),
		new LuaField("HeldThreshold", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_HeldThreshold), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_HeldThreshold)),
		new LuaField("ReferenceDpi", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_ReferenceDpi), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_ReferenceDpi)),
		new LuaField("RecordFingers", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_RecordFingers), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_RecordFingers)),
		new LuaField("RecordThreshold", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_RecordThreshold), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_RecordThreshold)),
		new LuaField("RecordLimit", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_RecordLimit), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_RecordLimit)),
		new LuaField("SimulateMultiFingers", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_SimulateMultiFingers), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_SimulateMultiFingers)),
		new LuaField("PinchKey", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_PinchKey), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_PinchKey)),
		new LuaField("MultiDragKey", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_MultiDragKey), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_MultiDragKey)),
		new LuaField("FingerTexture", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_FingerTexture), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_FingerTexture)),
		new LuaField("OnFingerDown", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnFingerDown), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnFingerDown)),
		new LuaField("OnFingerUp", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnFingerUp), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnFingerUp)),
		new LuaField("OnFingerTap", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnFingerTap), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnFingerTap)),
		new LuaField("OnFingerSwipe", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnFingerSwipe), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnFingerSwipe)),
		new LuaField("OnFingerHeldDown", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnFingerHeldDown), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnFingerHeldDown)),
		new LuaField("OnMultiTap", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnMultiTap), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnMultiTap)),
		new LuaField("OnPinchStart", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnPinchStart), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnPinchStart)),
		new LuaField("OnPinchEnd", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnPinchEnd), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnPinchEnd)),
		new LuaField("OnDragStart", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnDragStart), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnDragStart)),
		new LuaField("OnDragEnd", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_OnDragEnd), new LuaInterface.LuaCSFunction(CheapTouchWrap.set_OnDragEnd)),
		new LuaField("ScalingFactor", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_ScalingFactor), null),
		new LuaField("ScaledDragDelta", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_ScaledDragDelta), null),
		new LuaField("ScaledSoloDragDelta", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_ScaledSoloDragDelta), null),
		new LuaField("ScaledMultiDragDelta", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_ScaledMultiDragDelta), null),
		new LuaField("AnyMouseButtonSet", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_AnyMouseButtonSet), null),
		new LuaField("GuiInUse", new LuaInterface.LuaCSFunction(CheapTouchWrap.get_GuiInUse), null)
	};

	/// <summary>
	/// Bound to "New". It raises a Lua error instead of building an object, so Lua code cannot
	/// construct a CheapTouch. Within this binding, the Instance getter is the only member that
	/// hands a CheapTouch to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCheapTouch(System.IntPtr L)
	{
		// luaL_error raises the error with this message and does not return to the caller in the
		// standard Lua API.
		LuaInterface.LuaDLL.luaL_error(L, "CheapTouch class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the System.Type of TalnoRa.CheapTouch, not of this wrapper class. It returns 1
	/// because exactly one value was pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.CheapTouch));
		return 1;
	}

	/// <summary>
	/// Installs both tables on the given state under the dotted name CheapUtil.CheapTouch, passing
	/// MonoBehaviour as the base type argument. The static initializers fill regs and fields before
	/// Register first reads them, so no separate setup call is needed beforehand.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.CheapTouch", typeof(TalnoRa.CheapTouch), CheapTouchWrap.regs, CheapTouchWrap.fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Reads the static Instance and ignores the stack, so the field works when indexed on the
	/// library table with no object. The CheapTouch it returns is what the 14 instance-bound
	/// accessors expect in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.Instance);
		return 1;
	}

	/// <summary>
	/// Uses PushObject rather than the Push overloads the other getters use, and hands the static
	/// Fingers list of CheapFinger to Lua. Like every static getter here, it reads nothing from the
	/// stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Fingers(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, TalnoRa.CheapTouch.Fingers);
		return 1;
	}

	/// <summary>
	/// Same path as get_Fingers, but for the separate static InactiveFingers list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_InactiveFingers(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, TalnoRa.CheapTouch.InactiveFingers);
		return 1;
	}

	/// <summary>
	/// Pushes the static Vector2 DragDelta through the Vector2 overload of Push. set_DragDelta
	/// writes the same field from slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DragDelta(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.DragDelta);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_DragDelta, for the static SoloDragDelta.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SoloDragDelta(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.SoloDragDelta);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_DragDelta, for the static MultiDragDelta.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MultiDragDelta(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.MultiDragDelta);
		return 1;
	}

	/// <summary>
	/// Pushes the static float PinchScale. Values written from Lua were first narrowed to float by
	/// set_PinchScale.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PinchScale(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.PinchScale);
		return 1;
	}

	/// <summary>
	/// First of the 14 instance-bound getters: slot 1 must hold the CheapTouch being indexed, such
	/// as the one returned by CheapTouch.Instance. The other instance getters differ only in which
	/// member they read and the name in their error messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UseLua(System.IntPtr L)
	{
		// Fetches whatever Lua value sits in slot 1; the cast on the next line types it as
		// CheapTouch.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		// A null result is split into two messages by the Lua type of slot 1. A table there, such
		// as the library table CheapUtil.CheapTouch itself, gets the unknown-member message. Any
		// other type, nil included, gets the nil-index message.
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name UseLua");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index UseLua on a nil value");
			}
		}
		// Runs only when an instance was found, because luaL_error in both branches above raises a
		// Lua error instead of falling through to this read.
		LuaScriptMgr.Push(L, cheapTouch.UseLua);
		return 1;
	}

	/// <summary>
	/// Instance-bound like get_UseLua. It reads the float TapThreshold from the CheapTouch in slot
	/// 1 and pushes it as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TapThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		// Same two-message check as get_UseLua. The member name is spelled out in both strings, so
		// renaming the member means editing both messages, the matching setter, and the fields
		// entry together.
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name TapThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index TapThreshold on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.TapThreshold);
		return 1;
	}

	/// <summary>
	/// Reads the float PinchThreshold of the instance in slot 1, using the same null check and
	/// error messages as the other instance getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PinchThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name PinchThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PinchThreshold on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.PinchThreshold);
		return 1;
	}

	/// <summary>
	/// Reads the float SwipeThreshold of the instance in slot 1. A missing instance raises the
	/// SwipeThreshold variant of the two messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SwipeThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SwipeThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SwipeThreshold on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.SwipeThreshold);
		return 1;
	}

	/// <summary>
	/// Reads the float DragThreshold of the instance in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DragThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DragThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DragThreshold on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.DragThreshold);
		return 1;
	}

	/// <summary>
	/// Reads the float HeldThreshold of the instance in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HeldThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HeldThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HeldThreshold on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.HeldThreshold);
		return 1;
	}

	/// <summary>
	/// Reads ReferenceDpi, an int on the instance in slot 1. A Lua value written earlier through
	/// set_ReferenceDpi has already lost any fraction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ReferenceDpi(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ReferenceDpi");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ReferenceDpi on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.ReferenceDpi);
		return 1;
	}

	/// <summary>
	/// Reads the boolean RecordFingers of the instance in slot 1 and pushes it as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RecordFingers(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RecordFingers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RecordFingers on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.RecordFingers);
		return 1;
	}

	/// <summary>
	/// Reads the float RecordThreshold of the instance in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RecordThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RecordThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RecordThreshold on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.RecordThreshold);
		return 1;
	}

	/// <summary>
	/// Reads RecordLimit, which set_RecordLimit stores as a float, from the instance in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RecordLimit(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RecordLimit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RecordLimit on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.RecordLimit);
		return 1;
	}

	/// <summary>
	/// Reads the boolean SimulateMultiFingers of the instance in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SimulateMultiFingers(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SimulateMultiFingers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SimulateMultiFingers on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.SimulateMultiFingers);
		return 1;
	}

	/// <summary>
	/// Pushes PinchKey, a UnityEngine.KeyCode enum value. set_PinchKey expects the same enum type
	/// back in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PinchKey(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name PinchKey");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PinchKey on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.PinchKey);
		return 1;
	}

	/// <summary>
	/// Pushes MultiDragKey, a UnityEngine.KeyCode, from the instance in slot 1. It pairs with
	/// set_MultiDragKey, which reads a KeyCode.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MultiDragKey(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MultiDragKey");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MultiDragKey on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.MultiDragKey);
		return 1;
	}

	/// <summary>
	/// Pushes the instance's FingerTexture, a UnityEngine.Texture2D, from the CheapTouch in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_FingerTexture(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name FingerTexture");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index FingerTexture on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cheapTouch.FingerTexture);
		return 1;
	}

	/// <summary>
	/// Pushes the static delegate OnFingerDown, an Action taking a CheapFinger. It may be null if
	/// no handler has been assigned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnFingerDown(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnFingerDown);
		return 1;
	}

	/// <summary>
	/// Pushes the static OnFingerUp delegate, which has the same CheapFinger signature as
	/// OnFingerDown.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnFingerUp(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnFingerUp);
		return 1;
	}

	/// <summary>
	/// Pushes the static OnFingerTap delegate, which takes a CheapFinger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnFingerTap(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnFingerTap);
		return 1;
	}

	/// <summary>
	/// Pushes the static OnFingerSwipe delegate, which takes a CheapFinger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnFingerSwipe(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnFingerSwipe);
		return 1;
	}

	/// <summary>
	/// Pushes the static OnFingerHeldDown delegate, which takes a CheapFinger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnFingerHeldDown(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnFingerHeldDown);
		return 1;
	}

	/// <summary>
	/// Pushes OnMultiTap, which is an Action of int rather than of CheapFinger. A handler assigned
	/// from Lua must match that signature.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnMultiTap(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnMultiTap);
		return 1;
	}

	/// <summary>
	/// Pushes OnPinchStart, a parameterless Action.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnPinchStart(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnPinchStart);
		return 1;
	}

	/// <summary>
	/// Pushes OnPinchEnd, a parameterless Action like OnPinchStart.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnPinchEnd(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnPinchEnd);
		return 1;
	}

	/// <summary>
	/// Pushes OnDragStart, which takes a CheapFinger, unlike its partner OnDragEnd.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnDragStart(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnDragStart);
		return 1;
	}

	/// <summary>
	/// Pushes OnDragEnd, a parameterless Action. OnDragStart takes a CheapFinger, so the two
	/// setters require different delegate types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnDragEnd(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.OnDragEnd);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua because its fields entry has a null setter. The value pushed is whatever
	/// the static CheapTouch.ScalingFactor yields at the moment of the read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScalingFactor(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.ScalingFactor);
		return 1;
	}

	/// <summary>
	/// Read-only counterpart of DragDelta. It pushes the static ScaledDragDelta as CheapTouch
	/// reports it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScaledDragDelta(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.ScaledDragDelta);
		return 1;
	}

	/// <summary>
	/// Read-only, and pushes the static ScaledSoloDragDelta.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScaledSoloDragDelta(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.ScaledSoloDragDelta);
		return 1;
	}

	/// <summary>
	/// Read-only, and pushes the static ScaledMultiDragDelta.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ScaledMultiDragDelta(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.ScaledMultiDragDelta);
		return 1;
	}

	/// <summary>
	/// Read-only boolean taken from the static CheapTouch.AnyMouseButtonSet.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AnyMouseButtonSet(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.AnyMouseButtonSet);
		return 1;
	}

	/// <summary>
	/// Read-only boolean taken from the static CheapTouch.GuiInUse.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GuiInUse(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.CheapTouch.GuiInUse);
		return 1;
	}

	/// <summary>
	/// Replaces the static Instance with the CheapTouch in slot 3. Slots 1 and 2 hold the indexed
	/// value and the key and are not read. Every later access that goes through CheapTouch.Instance
	/// sees the new object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Instance(System.IntPtr L)
	{
		TalnoRa.CheapTouch.Instance = (TalnoRa.CheapTouch)LuaScriptMgr.GetUnityObject(L, 3, typeof(TalnoRa.CheapTouch));
		return 0;
	}

	/// <summary>
	/// Swaps the whole static list reference instead of editing the current list. GetNetObject is
	/// asked for a List of CheapFinger, so the cast matches the requested type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Fingers(System.IntPtr L)
	{
		TalnoRa.CheapTouch.Fingers = (System.Collections.Generic.List<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<TalnoRa.CheapFinger>));
		return 0;
	}

	/// <summary>
	/// Replaces the static InactiveFingers list reference with the list in slot 3, as set_Fingers
	/// does for Fingers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_InactiveFingers(System.IntPtr L)
	{
		TalnoRa.CheapTouch.InactiveFingers = (System.Collections.Generic.List<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<TalnoRa.CheapFinger>));
		return 0;
	}

	/// <summary>
	/// GetVector2 reads slot 3 as a Vector2. Because DragDelta is static, the new value is seen by
	/// every reader of the field, not by one instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DragDelta(System.IntPtr L)
	{
		TalnoRa.CheapTouch.DragDelta = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the static SoloDragDelta from the Vector2 in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SoloDragDelta(System.IntPtr L)
	{
		TalnoRa.CheapTouch.SoloDragDelta = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the static MultiDragDelta from the Vector2 in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MultiDragDelta(System.IntPtr L)
	{
		TalnoRa.CheapTouch.MultiDragDelta = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	/// <summary>
	/// The Lua number is narrowed to float, so 1.1 from Lua is stored as the nearest float, about
	/// 1.10000002.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PinchScale(System.IntPtr L)
	{
		TalnoRa.CheapTouch.PinchScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Uses the same instance lookup and error split as get_UseLua. The new boolean comes from slot
	/// 3 because slot 2 holds the key.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UseLua(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name UseLua");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index UseLua on a nil value");
			}
		}
		cheapTouch.UseLua = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Instance-bound setter: it resolves the CheapTouch in slot 1 and stores slot 3 as
	/// TapThreshold after narrowing it to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_TapThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name TapThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index TapThreshold on a nil value");
			}
		}
		cheapTouch.TapThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores slot 3 into PinchThreshold of the instance in slot 1, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PinchThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name PinchThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PinchThreshold on a nil value");
			}
		}
		cheapTouch.PinchThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores slot 3 into SwipeThreshold of the instance in slot 1, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SwipeThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SwipeThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SwipeThreshold on a nil value");
			}
		}
		cheapTouch.SwipeThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores slot 3 into DragThreshold of the instance in slot 1, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DragThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DragThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DragThreshold on a nil value");
			}
		}
		cheapTouch.DragThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores slot 3 into HeldThreshold of the instance in slot 1, narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HeldThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HeldThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HeldThreshold on a nil value");
			}
		}
		cheapTouch.HeldThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ReferenceDpi(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ReferenceDpi");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ReferenceDpi on a nil value");
			}
		}
		// The int cast truncates toward zero, so 96.9 becomes 96 and -2.5 becomes -2; a fractional
		// value from Lua loses its fraction.
		cheapTouch.ReferenceDpi = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RecordFingers(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RecordFingers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RecordFingers on a nil value");
			}
		}
		// Stores slot 3 as the boolean RecordFingers of the instance in slot 1.
		cheapTouch.RecordFingers = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RecordThreshold(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RecordThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RecordThreshold on a nil value");
			}
		}
		// Stores slot 3 into RecordThreshold, narrowed to float.
		cheapTouch.RecordThreshold = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RecordLimit(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RecordLimit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RecordLimit on a nil value");
			}
		}
		// RecordLimit is stored as a float, so a whole number such as 50 from Lua arrives as 50f
		// with no truncation, unlike ReferenceDpi.
		cheapTouch.RecordLimit = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SimulateMultiFingers(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SimulateMultiFingers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SimulateMultiFingers on a nil value");
			}
		}
		// Stores slot 3 as the boolean SimulateMultiFingers of the instance in slot 1.
		cheapTouch.SimulateMultiFingers = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PinchKey(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name PinchKey");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PinchKey on a nil value");
			}
		}
		// Slot 3 is fetched as a KeyCode object and then unboxed. No conversion from other Lua
		// types happens in this function.
		cheapTouch.PinchKey = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.KeyCode));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MultiDragKey(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MultiDragKey");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MultiDragKey on a nil value");
			}
		}
		// Same KeyCode fetch and unboxing as set_PinchKey, stored into MultiDragKey.
		cheapTouch.MultiDragKey = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.KeyCode));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_FingerTexture(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.CheapTouch cheapTouch = (TalnoRa.CheapTouch)obj;
		if (cheapTouch == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name FingerTexture");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index FingerTexture on a nil value");
			}
		}
		// Fetched with GetUnityObject typed as Texture2D, then stored as the instance's
		// FingerTexture.
		cheapTouch.FingerTexture = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture2D));
		return 0;
	}

	/// <summary>
	/// Plain assignment replaces the whole static delegate. Any handlers previously combined into
	/// OnFingerDown, including ones added from C#, are dropped.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnFingerDown(System.IntPtr L)
	{
		TalnoRa.CheapTouch.OnFingerDown = (System.Action<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<TalnoRa.CheapFinger>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnFingerUp(System.IntPtr L)
	{
		// Replaces OnFingerUp in the same way; the value must be an Action of CheapFinger.
		TalnoRa.CheapTouch.OnFingerUp = (System.Action<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<TalnoRa.CheapFinger>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnFingerTap(System.IntPtr L)
	{
		// Replaces OnFingerTap outright with the CheapFinger Action in slot 3.
		TalnoRa.CheapTouch.OnFingerTap = (System.Action<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<TalnoRa.CheapFinger>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnFingerSwipe(System.IntPtr L)
	{
		// Replaces OnFingerSwipe outright with the CheapFinger Action in slot 3.
		TalnoRa.CheapTouch.OnFingerSwipe = (System.Action<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<TalnoRa.CheapFinger>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnFingerHeldDown(System.IntPtr L)
	{
		// Replaces OnFingerHeldDown outright with the CheapFinger Action in slot 3.
		TalnoRa.CheapTouch.OnFingerHeldDown = (System.Action<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<TalnoRa.CheapFinger>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnMultiTap(System.IntPtr L)
	{
		// Requests an Action of int, matching OnMultiTap's signature, and replaces the existing
		// delegate.
		TalnoRa.CheapTouch.OnMultiTap = (System.Action<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<int>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnPinchStart(System.IntPtr L)
	{
		// Requests a parameterless Action for OnPinchStart and replaces the existing delegate.
		TalnoRa.CheapTouch.OnPinchStart = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnPinchEnd(System.IntPtr L)
	{
		// Requests a parameterless Action for OnPinchEnd and replaces the existing delegate.
		TalnoRa.CheapTouch.OnPinchEnd = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnDragStart(System.IntPtr L)
	{
		// Requests an Action of CheapFinger for OnDragStart.
		TalnoRa.CheapTouch.OnDragStart = (System.Action<TalnoRa.CheapFinger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<TalnoRa.CheapFinger>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnDragEnd(System.IntPtr L)
	{
		// Requests a parameterless Action for OnDragEnd, not the CheapFinger form its start
		// counterpart uses.
		TalnoRa.CheapTouch.OnDragEnd = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		return 0;
	}

	/// <summary>
	/// Static call with no arguments. The count check is against 0, so Lua must call it as
	/// CheapTouch.GetCenterOfFingers() with a dot; a colon call adds self and makes the count 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCenterOfFingers(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Vector2 centerOfFingers = TalnoRa.CheapTouch.GetCenterOfFingers();
		LuaScriptMgr.Push(L, centerOfFingers);
		return 1;
	}

	/// <summary>
	/// Companion of GetCenterOfFingers. It has the same zero-argument rule and pushes the Vector2
	/// from CheapTouch.GetLastCenterOfFingers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLastCenterOfFingers(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Vector2 lastCenterOfFingers = TalnoRa.CheapTouch.GetLastCenterOfFingers();
		LuaScriptMgr.Push(L, lastCenterOfFingers);
		return 1;
	}

	/// <summary>
	/// Takes exactly one Vector2 from slot 1 and passes it through unchanged. For example, Lua can
	/// call CheapTouch.GetAverageFingerDistance(CheapTouch.GetCenterOfFingers()). The float result
	/// is pushed as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAverageFingerDistance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector2 vector = LuaScriptMgr.GetVector2(L, 1);
		float averageFingerDistance = TalnoRa.CheapTouch.GetAverageFingerDistance(vector);
		LuaScriptMgr.Push(L, averageFingerDistance);
		return 1;
	}

	/// <summary>
	/// Same one-Vector2 contract as GetAverageFingerDistance, but it returns
	/// CheapTouch.GetLastAverageFingerDistance for that vector.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLastAverageFingerDistance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Vector2 vector = LuaScriptMgr.GetVector2(L, 1);
		float lastAverageFingerDistance = TalnoRa.CheapTouch.GetLastAverageFingerDistance(vector);
		LuaScriptMgr.Push(L, lastAverageFingerDistance);
		return 1;
	}

	/// <summary>
	/// Takes one Camera from slot 1 via GetUnityObject and hands it to the static
	/// CheapTouch.SetCamera. It pushes nothing, so the Lua call returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCamera(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Camera unityObject = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		TalnoRa.CheapTouch.SetCamera(unityObject);
		return 0;
	}

	/// <summary>
	/// Handles the "__eq" entry. It takes both operands and returns a single boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any operand that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object @object = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded == for UnityEngine.Object, under which a destroyed object equals
		// null. Two operands that both became null through the casts above compare true, and so
		// does a destroyed object paired with such a value.
		bool value = @object == object2;
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
