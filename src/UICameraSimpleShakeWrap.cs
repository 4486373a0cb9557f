/*
 * Exposes UICameraSimpleShake to Lua as a mix of static calls and calls on a component instance.
 * Static Excute and Cancel take no self value. ExcuteShakeNumber, ExcuteShakeTime, ExcuteShake and
 * CancelShake expect the component in stack slot 1, ahead of their arguments. Overloaded Excute
 * and ExcuteShake choose the C# overload purely from the stack count. The three fields are
 * read-only getters that fetch the component from slot 1 before pushing the member value, and New
 * always raises an error.
 */
using System;
using LuaInterface;

public class UICameraSimpleShakeWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Excute", Excute),
		new LuaMethod("Cancel", Cancel),
		new LuaMethod("ExcuteShakeNumber", ExcuteShakeNumber),
		new LuaMethod("ExcuteShakeTime", ExcuteShakeTime),
		new LuaMethod("ExcuteShake", ExcuteShake),
		new LuaMethod("CancelShake", CancelShake),
		new LuaMethod("New", _CreateUICameraSimpleShake),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("shakeCamera", get_shakeCamera, null),
		new LuaField("shakeType", get_shakeType, null),
		new LuaField("isShaking", get_isShaking, null),
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUICameraSimpleShake(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UICameraSimpleShake class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UICameraSimpleShake));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UICameraSimpleShake", typeof(UICameraSimpleShake), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_shakeCamera(IntPtr L)
	{
		// The getter receives the indexed object in slot 1. If that object maps to no C# object,
		// the message depends on its Lua type: a table is reported as an unknown member name, and
		// anything else as indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICameraSimpleShake obj = (UICameraSimpleShake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shakeCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shakeCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shakeCamera);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_shakeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICameraSimpleShake obj = (UICameraSimpleShake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shakeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shakeType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (Enum)obj.shakeType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isShaking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICameraSimpleShake obj = (UICameraSimpleShake)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShaking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShaking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isShaking);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Excute(IntPtr L)
	{
		// Counts map to overloads: 1 is a shake type alone, 4 is three floats plus an Action, and
		// 6 is a shake type, an int, three floats and an Action; counts such as 2, 3 or 5 raise an
		// error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UICameraSimpleShake.ShakeType arg0 = LuaScriptMgr.GetNetObject<UICameraSimpleShake.ShakeType>(L, 1);
			UICameraSimpleShake.Excute(arg0);
			return 0;
		}
		else if (count == 4)
		{
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			Action arg3 = LuaScriptMgr.GetNetObject<Action>(L, 4);
			UICameraSimpleShake.Excute(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 6)
		{
			UICameraSimpleShake.ShakeType arg0 = LuaScriptMgr.GetNetObject<UICameraSimpleShake.ShakeType>(L, 1);
			// The int argument truncates toward zero, so 3.7 gives 3.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
			Action arg5 = LuaScriptMgr.GetNetObject<Action>(L, 6);
			UICameraSimpleShake.Excute(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UICameraSimpleShake.Excute");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		// Cancel is static, so it accepts no self value; passing the component would fail the
		// zero-argument check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UICameraSimpleShake.Cancel();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ExcuteShakeNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The component is the only value, so Lua method-call syntax on the instance
		// (obj:ExcuteShakeNumber()) supplies slot 1.
		UICameraSimpleShake obj = LuaScriptMgr.GetUnityObject<UICameraSimpleShake>(L, 1);
		obj.ExcuteShakeNumber();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ExcuteShakeTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UICameraSimpleShake obj = LuaScriptMgr.GetUnityObject<UICameraSimpleShake>(L, 1);
		obj.ExcuteShakeTime();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ExcuteShake(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Counts include the component in slot 1: 3 means two floats, and 7 means a shake type, an
		// int, three floats and an Action, matching the static Excute overload with self
		// prepended.
		if (count == 3)
		{
			UICameraSimpleShake obj = LuaScriptMgr.GetUnityObject<UICameraSimpleShake>(L, 1);
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.ExcuteShake(arg0, arg1);
			return 0;
		}
		else if (count == 7)
		{
			UICameraSimpleShake obj = LuaScriptMgr.GetUnityObject<UICameraSimpleShake>(L, 1);
			UICameraSimpleShake.ShakeType arg0 = LuaScriptMgr.GetNetObject<UICameraSimpleShake.ShakeType>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
			Action arg5 = LuaScriptMgr.GetNetObject<Action>(L, 7);
			obj.ExcuteShake(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UICameraSimpleShake.ExcuteShake");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CancelShake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UICameraSimpleShake obj = LuaScriptMgr.GetUnityObject<UICameraSimpleShake>(L, 1);
		obj.CancelShake();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Both sides are cast with as, so a value that is not a UnityEngine.Object becomes null,
		// and two such values compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
