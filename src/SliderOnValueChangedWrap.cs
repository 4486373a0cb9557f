/*
 * Exposes the SliderOnValueChanged component to Lua as a class of the same name, registered with
 * MonoBehaviour given as its base type. Lua has no constructor and no properties here; every other
 * entry forwards a call on an existing component to the matching C# method. Each method callback
 * checks for exactly two arguments, reads the component from slot 1 and the single argument from
 * slot 2, calls the method and pushes nothing back.
 */
using System;
using LuaInterface;

public class SliderOnValueChangedWrap
{
	/// <summary>
	/// Names that Lua can call on a SliderOnValueChanged object, with "__eq" as the equality
	/// metamethod.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("OnPointerClick", OnPointerClick),
		new LuaMethod("OnDrag", OnDrag),
		new LuaMethod("OnBeginDrag", OnBeginDrag),
		new LuaMethod("OnEndDrag", OnEndDrag),
		new LuaMethod("SetCallbackName", SetCallbackName),
		new LuaMethod("SetCallBackData", SetCallBackData),
		new LuaMethod("New", _CreateSliderOnValueChanged),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// An empty table: the class exposes no readable or writable properties to Lua.
	/// </summary>
	static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSliderOnValueChanged(IntPtr L)
	{
		// Instances cannot be created from Lua; scripts only receive existing components.
		LuaDLL.luaL_error(L, "SliderOnValueChanged class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns the System.Type itself so Lua code can pass it where a type is expected.
		LuaScriptMgr.Push(L, typeof(SliderOnValueChanged));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SliderOnValueChanged", typeof(SliderOnValueChanged), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SliderOnValueChanged obj = (SliderOnValueChanged)LuaScriptMgr.GetUnityObject(L, 1, typeof(SliderOnValueChanged));
		// The pointer event must already be a PointerEventData object on the Lua side; it is
		// fetched and cast to that type.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SliderOnValueChanged obj = (SliderOnValueChanged)LuaScriptMgr.GetUnityObject(L, 1, typeof(SliderOnValueChanged));
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SliderOnValueChanged obj = (SliderOnValueChanged)LuaScriptMgr.GetUnityObject(L, 1, typeof(SliderOnValueChanged));
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SliderOnValueChanged obj = (SliderOnValueChanged)LuaScriptMgr.GetUnityObject(L, 1, typeof(SliderOnValueChanged));
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCallbackName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SliderOnValueChanged obj = (SliderOnValueChanged)LuaScriptMgr.GetUnityObject(L, 1, typeof(SliderOnValueChanged));
		// The callback name is passed as a Lua string and forwarded unchanged.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetCallbackName(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCallBackData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SliderOnValueChanged obj = (SliderOnValueChanged)LuaScriptMgr.GetUnityObject(L, 1, typeof(SliderOnValueChanged));
		// Any Lua value is accepted here and passed on as a plain object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetCallBackData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity values turn into null through the as cast, so two of them are reported equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
