/*
 * Exposes the ToggleGroupEvent component to Lua scripts. Register publishes the regs table under
 * the global name ToggleGroupEvent, with MonoBehaviour as its base. Each callback reads the
 * component from Lua stack index 1 and any arguments after it, then calls the component method of
 * the same name. It returns how many values it pushed back. Scripts can only use instances that
 * already exist, because New always raises an error.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ToggleGroupEventWrap 
{
	public ToggleGroupEventWrap()
	{
	}

    /// <summary>
    /// RegisterLib receives this table, and the strings are the names Lua scripts call, so renaming
    /// an entry changes the script-facing API.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetColor", SetColor),
		new LuaMethod("Select", Select),
		new LuaMethod("SetKey", SetKey),
		new LuaMethod("SetIndex", SetIndex),
		new LuaMethod("SetType", SetType),
		new LuaMethod("New", _CreateToggleGroupEvent),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

    static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateToggleGroupEvent(IntPtr L)
	{
		// luaL_error raises a Lua error and does not come back normally, so the return below only
		// satisfies the method signature.
		LuaDLL.luaL_error(L, "ToggleGroupEvent class does not have a constructor function");
		return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ToggleGroupEvent));
		return 1;
	}

	public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "ToggleGroupEvent", typeof(ToggleGroupEvent), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColor(IntPtr L)
	{
		// The count includes the component itself at index 1, so SetColor expects the object plus
		// exactly two strings.
		LuaScriptMgr.CheckArgsCount(L, 3);
        ToggleGroupEvent obj = LuaScriptMgr.GetUnityObject<ToggleGroupEvent>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetColor(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Select(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
        ToggleGroupEvent obj = LuaScriptMgr.GetUnityObject<ToggleGroupEvent>(L, 1);
		obj.Select();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
        ToggleGroupEvent obj = LuaScriptMgr.GetUnityObject<ToggleGroupEvent>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
        ToggleGroupEvent obj = LuaScriptMgr.GetUnityObject<ToggleGroupEvent>(L, 1);
		// The Lua number is truncated toward zero by the cast, so 2.9 becomes 2 and -1.5 becomes
		// -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetIndex(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
        ToggleGroupEvent obj = LuaScriptMgr.GetUnityObject<ToggleGroupEvent>(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetType(arg0);
		return 0;
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // as yields null for any value that is not a UnityEngine.Object. Unity's overloaded ==
        // also treats a destroyed object as null, so two destroyed components compare equal.
        UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
