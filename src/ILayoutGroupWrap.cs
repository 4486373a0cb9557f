/*
 * Exposes the ILayoutGroup interface Type to Lua, naming ILayoutController as its base, with New
 * always raising an error and no __eq entry.
 */
using System;
using LuaInterface;

public class ILayoutGroupWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateILayoutGroup),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateILayoutGroup(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ILayoutGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.UI.ILayoutGroup));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// ILayoutController as the base ties this library to the one registered by
		// ILayoutControllerWrap.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ILayoutGroup", typeof(UnityEngine.UI.ILayoutGroup), regs, fields, typeof(UnityEngine.UI.ILayoutController));
	}
}
