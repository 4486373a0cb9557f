/*
 * Lets Lua create and drive TalnoRa.TouchScreen, a plain C# object registered under the Lua name
 * CheapUtil.TouchScreen with object as its base. New constructs an instance and pushes it. The
 * other callbacks fetch it from stack index 1 with GetNetObject rather than GetUnityObject, then
 * forward the call. GetRayCastHit pushes the returned hit array back to Lua.
 */
using System;
using UnityEngine;
using LuaInterface;

public class TouchScreenWrap 
{
	public TouchScreenWrap()
	{
	}

    public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetRayCamera", SetRayCamera),
		new LuaMethod("Dispose", Dispose),
		new LuaMethod("Tick", Tick),
		new LuaMethod("GetRayCastHit", GetRayCastHit),
		new LuaMethod("New", _CreateTouchScreen),
		new LuaMethod("GetClassType", GetClassType),
	};

    static LuaField[] fields = new LuaField[0];

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTouchScreen(IntPtr L)
	{
		// Only a call with no arguments constructs an instance. Any other argument count raises an
		// error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.TouchScreen obj = new TalnoRa.TouchScreen();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: TouchScreen.New");
		}

		return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.TouchScreen));
		return 1;
	}

	public static void Register(IntPtr L)
    {
        // The Lua-side name differs from the C# namespace, so scripts must use
        // CheapUtil.TouchScreen.
        LuaScriptMgr.RegisterLib(L, "CheapUtil.TouchScreen", typeof(TalnoRa.TouchScreen), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRayCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.TouchScreen obj = LuaScriptMgr.GetNetObject<TalnoRa.TouchScreen>(L, 1);
        // The camera comes from index 2 as a Unity object, unlike the TouchScreen itself.
        UnityEngine.Camera arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 2);
		obj.SetRayCamera(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TalnoRa.TouchScreen obj = LuaScriptMgr.GetNetObject<TalnoRa.TouchScreen>(L, 1);
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Tick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.TouchScreen obj = LuaScriptMgr.GetNetObject<TalnoRa.TouchScreen>(L, 1);
		// Lua numbers are doubles, and the cast narrows the value to the float that Tick takes.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Tick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRayCastHit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TalnoRa.TouchScreen obj = LuaScriptMgr.GetNetObject<TalnoRa.TouchScreen>(L, 1);
		UnityEngine.RaycastHit[] o = obj.GetRayCastHit();
		// The whole array goes back as a single Lua value, hence the return of 1.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}
}
