/*
 * Exposes the ToggleOnValueChanged component to Lua under the same name, with MonoBehaviour as its
 * base. Each method callback takes the component from stack index 1 and forwards to the component
 * method of the same name. None of the method callbacks push a result. New raises an error, so
 * scripts work only with components that already exist in the scene.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ToggleOnValueChangedWrap 
{
	public ToggleOnValueChangedWrap()
	{
	}

    /// <summary>
    /// These strings are the Lua-visible names. "__eq" hooks Lua's == operator for wrapped
    /// instances.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetToggleName", SetToggleName),
		new LuaMethod("Select", Select),
		new LuaMethod("ResetIson", ResetIson),
		new LuaMethod("SetInteractable", SetInteractable),
		new LuaMethod("New", _CreateToggleOnValueChanged),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

    static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateToggleOnValueChanged(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ToggleOnValueChanged class does not have a constructor function");
		return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ToggleOnValueChanged));
		return 1;
	}

	public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "ToggleOnValueChanged", typeof(ToggleOnValueChanged), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetToggleName(IntPtr L)
	{
		// Two stack values: the component and the new toggle name string.
		LuaScriptMgr.CheckArgsCount(L, 2);
        ToggleOnValueChanged obj = LuaScriptMgr.GetUnityObject<ToggleOnValueChanged>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetToggleName(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Select(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
        ToggleOnValueChanged obj = LuaScriptMgr.GetUnityObject<ToggleOnValueChanged>(L, 1);
		obj.Select();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetIson(IntPtr L)
	{
		// ResetIson and Select take only the component, so any extra Lua argument fails the count
		// check.
		LuaScriptMgr.CheckArgsCount(L, 1);
        ToggleOnValueChanged obj = LuaScriptMgr.GetUnityObject<ToggleOnValueChanged>(L, 1);
		obj.ResetIson();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInteractable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
        ToggleOnValueChanged obj = LuaScriptMgr.GetUnityObject<ToggleOnValueChanged>(L, 1);
		// GetBoolean reads index 2 as the flag passed straight to SetInteractable.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetInteractable(arg0);
		return 0;
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // A non-Unity value becomes null here, and Unity's == counts destroyed objects as null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
