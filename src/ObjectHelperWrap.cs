/*
 * Exposes the static helpers of ObjectHelper to Lua under the global name "ObjectHelper". Each
 * wrapper checks the exact argument count and reads a Transform from slot 1. The two find
 * functions also read a name string from slot 2. Array results are pushed as a single value, so
 * every wrapper that returns something returns 1.
 */
using System;
using UnityEngine;
using LuaInterface;

public class ObjectHelperWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("FindChild", FindChild),
		new LuaMethod("FindChilds", FindChilds),
		new LuaMethod("GetRendererByTransform", GetRendererByTransform),
		new LuaMethod("HideRender", HideRender),
		new LuaMethod("ShowRender", ShowRender),
		new LuaMethod("New", _CreateObjectHelper),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Empty: the library exposes no fields, only the functions above.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateObjectHelper(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments, and passing any raises a Lua error.
		if (count == 0)
		{
			ObjectHelper obj = new ObjectHelper();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ObjectHelper.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ObjectHelper));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ObjectHelper", typeof(ObjectHelper), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindChild(IntPtr L)
	{
		// These are static calls, so slot 1 is the Transform itself, not an ObjectHelper. Use dot
		// syntax, as in ObjectHelper.FindChild(t, "name").
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Transform o = ObjectHelper.FindChild(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindChilds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Transform[] o = ObjectHelper.FindChilds(arg0, arg1);
		// The Transform array goes back as one pushed value, hence the return of 1.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRendererByTransform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		UnityEngine.Renderer[] o = ObjectHelper.GetRendererByTransform(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideRender(IntPtr L)
	{
		// Nothing is pushed, so the Lua call returns no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		ObjectHelper.HideRender(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowRender(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		ObjectHelper.ShowRender(arg0);
		return 0;
	}
}
