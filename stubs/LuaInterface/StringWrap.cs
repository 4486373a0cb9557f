// Part of the uLua replacement (stubs/LuaInterface): the wrap of System.String, which uLua ships.
using System;
using LuaInterface;

public class StringWrap
{
	/// <summary>
	/// Only New and GetClassType here; uLua's wrap also exposes String's members.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateString),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateString(IntPtr L)
	{
		LuaDLL.luaL_error(L, "String class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(System.String));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.String", typeof(System.String), regs, fields, typeof(System.Object));
	}
}
