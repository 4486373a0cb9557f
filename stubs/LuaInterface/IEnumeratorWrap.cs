// Part of the uLua replacement (stubs/LuaInterface): the wrap of System.Collections.IEnumerator, which uLua ships.
using System;
using LuaInterface;

public class IEnumeratorWrap
{
	/// <summary>
	/// uLua's wrap also exposes IEnumerator's members; this one registers only New and
	/// GetClassType.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateIEnumerator),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateIEnumerator(IntPtr L)
	{
		LuaDLL.luaL_error(L, "IEnumerator class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(System.Collections.IEnumerator));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.Collections.IEnumerator", typeof(System.Collections.IEnumerator), regs, fields, null);
	}
}
