/*
 * Exposes ResourcesCfgLoader to Lua, where regs maps Lua names to these static callbacks and
 * Register installs them under the library name with the empty fields table and object as base
 * type. Each callback reads its arguments from the Lua stack at L, calls the C# loader, pushes the
 * result and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class ResourcesCfgLoaderWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("LoadCfg", LoadCfg),
		new LuaMethod("LoadStreamCfg", LoadStreamCfg),
		new LuaMethod("New", _CreateResourcesCfgLoader),
		new LuaMethod("GetClassType", GetClassType),
	};
	
	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateResourcesCfgLoader(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments; passing any raises a Lua error instead of constructing.
		if (count == 0)
		{
			ResourcesCfgLoader obj = new ResourcesCfgLoader();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ResourcesCfgLoader.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ResourcesCfgLoader));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ResourcesCfgLoader", typeof(ResourcesCfgLoader), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadCfg(IntPtr L)
	{
        // Checks that one argument was passed, a path read from stack index 1.
        LuaScriptMgr.CheckArgsCount(L, 1);
        string filePath = LuaScriptMgr.GetLuaString(L, 1);
        string o = ResourcesCfgLoader.LoadCfg(filePath);
        LuaScriptMgr.Push(L, o);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadStreamCfg(IntPtr L)
	{
        LuaScriptMgr.CheckArgsCount(L, 1);
        string strCfgPath = LuaScriptMgr.GetLuaString(L, 1);
        System.IO.Stream o = ResourcesCfgLoader.LoadStreamCfg(strCfgPath);
        // Unlike the string from LoadCfg, the Stream result is pushed with PushObject.
        LuaScriptMgr.PushObject(L, o);
        return 1;
	}

}
