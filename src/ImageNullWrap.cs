/*
 * Exposes UnityEngine.UI.ImageNull to Lua under that dotted name, registered with
 * UnityEngine.UI.Graphic as its base type. Lua can look up the type and compare instances, but
 * cannot build one, because New only raises a Lua error.
 */
using System;
using LuaInterface;

public class ImageNullWrap
{
	public ImageNullWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateImageNull),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateImageNull(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ImageNull class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.UI.ImageNull));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ImageNull", typeof(UnityEngine.UI.ImageNull), regs, fields, typeof(UnityEngine.UI.Graphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// The as casts turn any non-Unity value into null, and Unity's overloaded == treats
		// destroyed objects as null, so a destroyed ImageNull compares equal to nil.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
