using System;
using LuaInterface;

public class iooWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _Createioo),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createioo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ioo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ioo));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ioo", regs);
	}
}
