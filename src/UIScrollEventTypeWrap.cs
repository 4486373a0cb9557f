/*
 * Gives Lua the UIScrollEventType enum with IntToEnum as its only entry.
 */
using System;
using LuaInterface;

public class UIScrollEventTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIScrollEventType", typeof(UIScrollEventType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number and the cast truncates, so 2.7 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIScrollEventType o = (UIScrollEventType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
