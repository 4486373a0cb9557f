using UnityEngine;
using System;
using LuaInterface;

public class SignFlagWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetFlag", GetFlag),
		new LuaMethod("GetFlagByTag", GetFlagByTag),
		new LuaMethod("New", _CreateSignFlag),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSignFlag(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			SignFlag obj = new SignFlag();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SignFlag.New");
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(SignFlag));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SignFlag", typeof(SignFlag), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFlag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = SignFlag.GetFlag();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFlagByTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = SignFlag.GetFlagByTag(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
