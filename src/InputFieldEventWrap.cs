/*
 * Exposes the InputFieldEvent MonoBehaviour to Lua with a single instance method, SetKey, plus
 * type lookup and equality. It cannot be constructed from Lua because New raises an error, so
 * scripts must work with an existing component.
 */
using System;
using LuaInterface;

public class InputFieldEventWrap
{
	public InputFieldEventWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetKey", SetKey),
		new LuaMethod("New", _CreateInputFieldEvent),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateInputFieldEvent(IntPtr L)
	{
		LuaDLL.luaL_error(L, "InputFieldEvent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(InputFieldEvent));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "InputFieldEvent", typeof(InputFieldEvent), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 holds the component the call was made on: field:SetKey("name") puts the component
		// in slot 1 and the string in slot 2.
		InputFieldEvent obj = LuaScriptMgr.GetUnityObject<InputFieldEvent>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Non-Unity values become null through the as casts, so comparing two such values yields
		// true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
