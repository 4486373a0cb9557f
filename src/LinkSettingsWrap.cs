/*
 * Exposes the static members of CsIO.LinkSettings to Lua. Register binds the regs methods and the
 * UseJ field under the name CsIO.LinkSettings. Each callback reads its arguments from the Lua
 * stack, calls the matching C# member, and returns how many values it pushed back.
 */
using System;
using LuaInterface;

public class LinkSettingsWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Get", Get),
		new LuaMethod("Init", Init),
		new LuaMethod("New", _CreateLinkSettings),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("UseJ", get_UseJ, set_UseJ),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLinkSettings(IntPtr L)
	{
		// lua_gettop gives the number of arguments, so New succeeds only when it is called with
		// none.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CsIO.LinkSettings obj = new CsIO.LinkSettings();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: LinkSettings.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(CsIO.LinkSettings));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CsIO.LinkSettings", typeof(CsIO.LinkSettings), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseJ(IntPtr L)
	{
		LuaScriptMgr.Push(L, CsIO.LinkSettings.UseJ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UseJ(IntPtr L)
	{
		// Field setters read the new value from stack slot 3, which comes after the table and the
		// key.
		CsIO.LinkSettings.UseJ = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is truncated toward zero, so an argument of 2.7 becomes index 2 and -1.5
		// becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = CsIO.LinkSettings.Get(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		CsIO.LinkSettings.Init(arg0);
		return 0;
	}
}
