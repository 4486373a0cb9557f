/*
 * Binds ImageSetLoadManager to Lua under the name CheapUtil.Cheaper.ImageSetLoadManager, with
 * object as its registered base. Each instance method reads the target from stack slot 1 and its
 * arguments from slot 2 onward. It forwards the call and pushes a value only where the .NET method
 * returns one. Lua reaches a shared manager through the read-only Instance field, or makes a
 * separate one with New.
 */
using System;
using LuaInterface;
using TalnoRa.Cheaper;

public class ImageSetLoadManagerWrap
{
	public ImageSetLoadManagerWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Get", Get),
		new LuaMethod("Recycle", Recycle),
		new LuaMethod("RecycleMaterial", RecycleMaterial),
		new LuaMethod("Tick", Tick),
		new LuaMethod("GetImagesetAlphaMat", GetImagesetAlphaMat),
		new LuaMethod("New", _CreateImageSetLoadManager),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Instance", get_Instance, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateImageSetLoadManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a bare call is accepted. Passing any argument makes New raise a Lua error instead
		// of building an object.
		if (count == 0)
		{
			var obj = new ImageSetLoadManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ImageSetLoadManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overload is picked by stack size, which counts the target in slot 1. mgr:Get("a",
		// "b", cb) gives 4 and takes the callback form, while four strings after the target give
		// 5.
		if (count == 4)
		{
			TalnoRa.Cheaper.ImageSetLoadManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.ImageSetLoadManager>(L, 1);
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			// Slot 4 is read as a .NET object of type Action<UnityEngine.Object>. This code does
			// not convert it from a Lua function.
			System.Action<UnityEngine.Object> arg2 = LuaScriptMgr.GetNetObject<System.Action<UnityEngine.Object>>(L, 4);
			obj.Get(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 5)
		{
			TalnoRa.Cheaper.ImageSetLoadManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.ImageSetLoadManager>(L, 1);
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
			obj.Get(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ImageSetLoadManager.Get");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Recycle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.ImageSetLoadManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.ImageSetLoadManager>(L, 1);
		// Recycle accepts any Unity object in slot 2, while RecycleMaterial reads slot 2 as a
		// Material specifically.
		UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Object>(L, 2);
		obj.Recycle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.ImageSetLoadManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.ImageSetLoadManager>(L, 1);
		UnityEngine.Material arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Material>(L, 2);
		obj.RecycleMaterial(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Tick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.ImageSetLoadManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.ImageSetLoadManager>(L, 1);
		// Lua numbers arrive as double and are narrowed to float for Tick.
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Tick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetImagesetAlphaMat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.ImageSetLoadManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.ImageSetLoadManager>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Material o = obj.GetImagesetAlphaMat(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// The static Instance property is read on every access, so Lua sees whatever object it
		// holds at that moment. The field registers no setter.
		LuaScriptMgr.PushObject(L, ImageSetLoadManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Cheaper.ImageSetLoadManager));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// The regs entries become the table's methods, and fields supplies Instance as a
		// getter-only property.
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Cheaper.ImageSetLoadManager", typeof(TalnoRa.Cheaper.ImageSetLoadManager), regs, fields, typeof(object));
	}
}
