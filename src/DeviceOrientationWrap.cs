/*
 * Exposes UnityEngine.DeviceOrientation to Lua as a table of its seven named values plus
 * IntToEnum. Each named entry is a getter that pushes its enum value as one result; Register
 * passes the enum type and this table, without fields or a base type.
 */
using System;
using LuaInterface;

public class DeviceOrientationWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Unknown", GetUnknown),
		new LuaMethod("Portrait", GetPortrait),
		new LuaMethod("PortraitUpsideDown", GetPortraitUpsideDown),
		new LuaMethod("LandscapeLeft", GetLandscapeLeft),
		new LuaMethod("LandscapeRight", GetLandscapeRight),
		new LuaMethod("FaceUp", GetFaceUp),
		new LuaMethod("FaceDown", GetFaceDown),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.DeviceOrientation", typeof(UnityEngine.DeviceOrientation), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnknown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.DeviceOrientation.Unknown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortrait(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.DeviceOrientation.Portrait);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortraitUpsideDown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.DeviceOrientation.PortraitUpsideDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscapeLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.DeviceOrientation.LandscapeLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscapeRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.DeviceOrientation.LandscapeRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFaceUp(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.DeviceOrientation.FaceUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFaceDown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.DeviceOrientation.FaceDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and the cast to int truncates toward zero: 2.9 becomes 2,
		// -1.5 becomes -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any integer, not only those of the seven named members, and the result
		// is pushed as the enum.
		UnityEngine.DeviceOrientation o = (UnityEngine.DeviceOrientation)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
