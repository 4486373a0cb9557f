/*
 * Exposes the InputFieldNoSpace component to Lua with OnEndEdit callable on an instance, along
 * with type lookup and equality. New only raises an error, so Lua works only with instances
 * obtained elsewhere.
 */
using System;
using LuaInterface;

public class InputFieldNoSpaceWrap
{
	public InputFieldNoSpaceWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("OnEndEdit", OnEndEdit),
		new LuaMethod("New", _CreateInputFieldNoSpace),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateInputFieldNoSpace(IntPtr L)
	{
		LuaDLL.luaL_error(L, "InputFieldNoSpace class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(InputFieldNoSpace));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "InputFieldNoSpace", typeof(InputFieldNoSpace), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndEdit(IntPtr L)
	{
		// Exactly one value is required, the component itself. field:OnEndEdit() passes, while any
		// extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		InputFieldNoSpace obj = LuaScriptMgr.GetUnityObject<InputFieldNoSpace>(L, 1);
		obj.OnEndEdit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == makes a destroyed component compare equal to nil, and the as casts
		// make any non-Unity value null as well.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
