/*
 * Exposes the Unity component TransparentScene to Lua scripts. Register installs a library under
 * that name, with the static callbacks below as its methods and field accessors. Each callback
 * reads its arguments from the Lua stack and returns how many results it pushed. SetRay and
 * m_speed act on static members of TransparentScene, so they take no instance argument.
 */
using System;
using LuaInterface;

public class TransparentSceneWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetRay", SetRay),
		new LuaMethod("New", _CreateTransparentScene),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	private static LuaField[] fields = new LuaField[]
	{
		new LuaField("m_speed", get_m_speed, set_m_speed),
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateTransparentScene(IntPtr L)
	{
		// Lua scripts cannot create instances through New; calling it raises a Lua error instead
		// of returning a value.
		LuaDLL.luaL_error(L, "TransparentScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TransparentScene));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "TransparentScene", typeof(TransparentScene), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_speed(IntPtr L)
	{
		LuaScriptMgr.Push(L, TransparentScene.m_speed);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_speed(IntPtr L)
	{
		// The value is read from stack index 3 because a field assignment passes the target, the
		// key and then the value.
		TransparentScene.m_speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		UnityEngine.Transform arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 2);
		TransparentScene.SetRay(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Both arguments are cast to UnityEngine.Object, so a value of any other type becomes
		// null, and two such values compare as equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
