/*
 * Registers VerticalText with Lua under UnityEngine.UI.Text as the base type argument. It adds
 * only GetClassType and __eq and has no fields of its own. New raises a Lua error instead of
 * building an instance.
 */
using System;
using LuaInterface;

public class VerticalTextWrap
{
	public VerticalTextWrap()
	{
	}

	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateVerticalText),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVerticalText(IntPtr L)
	{
		LuaDLL.luaL_error(L, "VerticalText class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(VerticalText));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "VerticalText", typeof(VerticalText), regs, fields, typeof(UnityEngine.UI.Text));
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);

		// Through as, anything other than a UnityEngine.Object becomes null, and Unity's == also
		// treats a destroyed object as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
