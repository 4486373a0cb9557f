/*
 * Registers the ILayoutController interface with Lua so scripts can fetch its Type. With no __eq
 * entry and a null base, the library holds only New, which errors, and GetClassType.
 */
using System;
using LuaInterface;

public class ILayoutControllerWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateILayoutController),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateILayoutController(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ILayoutController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.UI.ILayoutController));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Null is passed as the base type because this interface is the root of the
		// layout-interface chain; ILayoutGroup names it as its base.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ILayoutController", typeof(UnityEngine.UI.ILayoutController), regs, fields, null);
	}
}
