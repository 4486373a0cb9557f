/*
 * Lets Lua make and identify UnityEngine.ParticleSystem.ShapeModule values. They are registered
 * under that full name with System.ValueType as the base type, since the module is a struct.
 */
using System;
using LuaInterface;

public class ParticleSystemShapeModuleWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateShapeModule),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShapeModule(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// With no arguments, New pushes the struct's default value; any arguments lead to the
			// Lua error below.
			UnityEngine.ParticleSystem.ShapeModule obj = new UnityEngine.ParticleSystem.ShapeModule();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: ShapeModule.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.ParticleSystem.ShapeModule));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleSystem.ShapeModule", typeof(UnityEngine.ParticleSystem.ShapeModule), regs, fields, typeof(System.ValueType));
	}
}
