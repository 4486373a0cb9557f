/*
 * Exposes a DropdownValueChanged component to Lua scripts through LuaScriptMgr. Register binds the
 * regs table under the Lua name "DropdownValueChanged", with MonoBehaviour as its base type. Each
 * bound method follows the same path: check the argument count, take the component from stack slot
 * 1, read the remaining arguments, call the component method, then return how many values it
 * pushed back to Lua.
 */
using UnityEngine;
using System;
using LuaInterface;

public class DropdownValueChangedWrap
{
	/// <summary>
	/// Each entry maps a Lua-visible name to a static callback. "__eq" is the metamethod Lua uses
	/// for == between two values of this type.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetKey", SetKey),
		new LuaMethod("SetIndex", SetIndex),
		new LuaMethod("RefreshShownValue", RefreshShownValue),
		new LuaMethod("OpenItems", OpenItems),
		new LuaMethod("SetCaptionText", SetCaptionText),
		new LuaMethod("InitDropDownItem", InitDropDownItem),
		new LuaMethod("InitDropDownItem_Name_Image", InitDropDownItem_Name_Image),
		new LuaMethod("InitDropDownItemImage", InitDropDownItemImage),
		new LuaMethod("ClearDropDownItem", ClearDropDownItem),
		new LuaMethod("New", _CreateDropdownValueChanged),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Left empty, so this binding gives Lua no readable or writable properties.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDropdownValueChanged(IntPtr L)
	{
		// luaL_error raises a Lua error, so Lua code that calls New fails. Instances must come
		// from existing GameObjects.
		LuaDLL.luaL_error(L, "DropdownValueChanged class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns 1 because exactly one value, the System.Type, is left on the stack.
		LuaScriptMgr.Push(L, typeof(DropdownValueChanged));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Register must run on a state before any Lua code uses these names.
		LuaScriptMgr.RegisterLib(L, "DropdownValueChanged", typeof(DropdownValueChanged), regs, fields, typeof(MonoBehaviour));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetKey(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Slot 1 is the receiver, so Lua calls are written obj:SetKey(key), with the colon passing
        // obj first.
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.SetKey(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetIndex(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        // The cast truncates a Lua number toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.SetIndex(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RefreshShownValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        obj.RefreshShownValue();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenItems(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        obj.OpenItems();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCaptionText(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.SetCaptionText(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitDropDownItem(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.InitDropDownItem(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitDropDownItem_Name_Image(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        // Slot 3 must be a Sprite that sits after the string in slot 2, matching the argument
        // order of InitDropDownItem_Name_Image.
        Sprite arg1 = LuaScriptMgr.GetUnityObject<Sprite>(L, 3);
        obj.InitDropDownItem_Name_Image(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitDropDownItemImage(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        // Uses the same truncating cast as SetIndex for the item index.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        Sprite arg1 = LuaScriptMgr.GetUnityObject<Sprite>(L, 3);
        obj.InitDropDownItemImage(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearDropDownItem(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        DropdownValueChanged obj = LuaScriptMgr.GetUnityObject<DropdownValueChanged>(L, 1);
        obj.ClearDropDownItem();
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Through the as-cast, any value that is not a Unity Object becomes null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded Object equality, so a destroyed object compares equal to null.
		// Two non-Unity values both become null and so compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
