/*
 * Exposes the ioo shortcuts to Lua as the read-only fields gameMain, guiCamera and
 * platformAdapter.
 */
using System;
using LuaInterface;

public class iooWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _Createioo),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Each getter reads the ioo property on every access, and that property searches the scene by
	/// object name, so a missing object reaches Lua as null.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("gameMain", get_gameMain, null),
		new LuaField("guiCamera", get_guiCamera, null),
		new LuaField("platformAdapter", get_platformAdapter, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createioo(IntPtr L)
	{
		// ioo is a static class, so New only raises an error.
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
		LuaScriptMgr.RegisterLib(L, "ioo", typeof(ioo), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameMain(IntPtr L)
	{
		LuaScriptMgr.Push(L, ioo.gameMain);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guiCamera(IntPtr L)
	{
		LuaScriptMgr.Push(L, ioo.guiCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platformAdapter(IntPtr L)
	{
		LuaScriptMgr.Push(L, ioo.platformAdapter);
		return 1;
	}
}
