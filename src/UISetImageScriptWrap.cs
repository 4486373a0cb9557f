/*
 * Registers UISetImageScript with Lua. SetKey is passed straight through to the component,
 * alongside type lookup and equality, and New always raises an error.
 */
using System;
using LuaInterface;

public class UISetImageScriptWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetKey", SetKey),
		new LuaMethod("New", _CreateUISetImageScript),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUISetImageScript(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UISetImageScript class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UISetImageScript));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UISetImageScript", typeof(UISetImageScript), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetKey(IntPtr L)
	{
		// Exactly two arguments are required, as in obj:SetKey(key): the component sits in slot 1
		// and the key string in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISetImageScript obj = LuaScriptMgr.GetUnityObject<UISetImageScript>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetKey(arg0);
		// SetKey returns nothing to Lua, so the count of results is 0.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Values that are not Unity objects become null before the comparison, and Unity's == also
		// matches a destroyed object with null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
