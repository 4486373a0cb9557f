/*
 * Lets Lua create and identify CsIO.Octets objects under that full name. It registers with object
 * as the base type and has no __eq entry.
 */
using System;
using LuaInterface;

public class OctetsWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateOctets),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOctets(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments makes a new Octets; any argument raises the Lua error
		// below.
		if (count == 0)
		{
			CsIO.Octets obj = new CsIO.Octets();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Octets.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(CsIO.Octets));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CsIO.Octets", typeof(CsIO.Octets), regs, fields, typeof(object));
	}
}
