using System;
using LuaInterface;

/// <summary>
/// Registers the UnityEngine.Resolution struct with Lua, with System.ValueType as its base type.
/// New with no arguments pushes a default Resolution, and GetClassType pushes the type.
/// </summary>
public class ResolutionWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateResolution),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResolution(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// The default struct has width, height and refresh rate all at 0; any argument to New
			// leads instead to the error below.
			UnityEngine.Resolution obj = new UnityEngine.Resolution();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Resolution.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Resolution));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Resolution", typeof(UnityEngine.Resolution), regs, fields, typeof(System.ValueType));
	}
}
