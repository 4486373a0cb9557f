/*
 * Exposes the UnityEngine.ScreenOrientation enum to Lua as a table of getters, one per member,
 * plus IntToEnum for turning a number back into the enum. Each getter ignores its arguments and
 * pushes one value.
 */
using System;
using LuaInterface;

public class ScreenOrientationWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Unknown", GetUnknown),
		new LuaMethod("Portrait", GetPortrait),
		new LuaMethod("PortraitUpsideDown", GetPortraitUpsideDown),
		new LuaMethod("LandscapeLeft", GetLandscapeLeft),
		new LuaMethod("LandscapeRight", GetLandscapeRight),
		new LuaMethod("AutoRotation", GetAutoRotation),
		new LuaMethod("Landscape", GetLandscape),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ScreenOrientation", typeof(UnityEngine.ScreenOrientation), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnknown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.Unknown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortrait(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.Portrait);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortraitUpsideDown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.PortraitUpsideDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscapeLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.LandscapeLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscapeRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.LandscapeRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoRotation(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.AutoRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscape(IntPtr L)
	{
		// In UnityEngine, Landscape and LandscapeLeft share one underlying value, so this getter
		// and GetLandscapeLeft push equal values.
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.Landscape);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for an argument that is not a number, and the int cast truncates a
		// fraction, so 4.7 becomes 4, LandscapeRight.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// An unchecked cast, so a number outside the defined members still comes back as a
		// ScreenOrientation holding that number.
		UnityEngine.ScreenOrientation o = (UnityEngine.ScreenOrientation)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
