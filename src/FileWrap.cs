/*
 * Gives Lua a System.IO.File table holding only GetClassType and New, which always raises an
 * error; Register passes the method table alone.
 */
using System;
using LuaInterface;

public class FileWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateFile),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFile(IntPtr L)
	{
		LuaDLL.luaL_error(L, "File class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(System.IO.File));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "System.IO.File", regs);
	}
}
