/*
 * Exposes the static members of PlatformManager to Lua scripts through LuaInterface. Each bound
 * callback reads its arguments from the Lua stack by 1-based position, converts them to C# types,
 * and forwards them to the matching PlatformManager call. It pushes any result back and returns
 * how many values it pushed. Register passes the regs method table and the fields property table
 * to LuaScriptMgr.RegisterLib under the Lua name "PlatformManager", with MonoBehaviour as the base
 * type.
 */
using System;
using LuaInterface;

public class PlatformManagerWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its callback; "New" goes to a stub that raises an error, and
	/// "__eq" supplies the equality metamethod used when Lua compares two values with ==.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetUserInfo", SetUserInfo),
		new LuaMethod("IsEditor", IsEditor),
		new LuaMethod("IsIOS", IsIOS),
		new LuaMethod("IsAndroid", IsAndroid),
		new LuaMethod("IsIOSGAEA", IsIOSGAEA),
		new LuaMethod("IsANDROIDHJ", IsANDROIDHJ),
		new LuaMethod("IsWindows", IsWindows),
		new LuaMethod("SetPushAccount", SetPushAccount),
		new LuaMethod("RegisterPushToLocal", RegisterPushToLocal),
		new LuaMethod("CancelOnePushToLocal", CancelOnePushToLocal),
		new LuaMethod("RegisterTimePushToLocal", RegisterTimePushToLocal),
		new LuaMethod("SetPushTitle", SetPushTitle),
		new LuaMethod("OpenCamera", OpenCamera),
		new LuaMethod("OpenPick", OpenPick),
		new LuaMethod("OpenCameraPlus", OpenCameraPlus),
		new LuaMethod("GetCPUInfoCallJava", GetCPUInfoCallJava),
		new LuaMethod("OpenPickPlus", OpenPickPlus),
		new LuaMethod("AndroidPlayCG", AndroidPlayCG),
		new LuaMethod("IOSPlayCG", IOSPlayCG),
		new LuaMethod("ShowPCLoginWeb", ShowPCLoginWeb),
		new LuaMethod("OnPCLoginWebShow", OnPCLoginWebShow),
		new LuaMethod("OnClosePCWebLogin", OnClosePCWebLogin),
		new LuaMethod("UploadWELTEVELLoginForQRCode", UploadWELTEVELLoginForQRCode),
		new LuaMethod("ApplyQRCode", ApplyQRCode),
		new LuaMethod("SetFileNotBackUp", SetFileNotBackUp),
		new LuaMethod("BrightnessSetToDark", BrightnessSetToDark),
		new LuaMethod("BrightnessRecover", BrightnessRecover),
		new LuaMethod("GetAndroidDownloadPath", GetAndroidDownloadPath),
		new LuaMethod("New", _CreatePlatformManager),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Only UnityFocused is exposed as a property; the null setter slot means Lua is given a getter
	/// for it and no setter.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("UnityFocused", get_UnityFocused, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlatformManager(IntPtr L)
	{
		// Raises a Lua error so a script calling PlatformManager.New gets an error rather than an
		// instance; the 0 return only satisfies the callback signature.
		LuaDLL.luaL_error(L, "PlatformManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself, and returning 1 tells Lua that one value is on the stack
		// as the result.
		LuaScriptMgr.Push(L, typeof(PlatformManager));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Must run against a live Lua state before any script uses the PlatformManager table,
		// since the regs and fields entries only become reachable from Lua here.
		LuaScriptMgr.RegisterLib(L, "PlatformManager", typeof(PlatformManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnityFocused(IntPtr L)
	{
		// Reads the static value at the moment Lua accesses the field, so scripts see its current
		// state rather than a cached copy.
		LuaScriptMgr.Push(L, PlatformManager.UnityFocused);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUserInfo(IntPtr L)
	{
		// Lua must pass exactly two arguments, read in order as the first and second strings
		// forwarded to SetUserInfo.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		PlatformManager.SetUserInfo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEditor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformManager.IsEditor();
		// Each Is* query follows this pattern: no arguments, one boolean pushed, and a return
		// count of 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsIOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformManager.IsIOS();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAndroid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformManager.IsAndroid();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsIOSGAEA(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformManager.IsIOSGAEA();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsANDROIDHJ(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformManager.IsANDROIDHJ();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsWindows(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformManager.IsWindows();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPushAccount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformManager.SetPushAccount(arg0);
		// Void wrappers return 0, so the Lua call yields no values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterPushToLocal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformManager.RegisterPushToLocal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelOnePushToLocal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is cast to int, which drops any fraction toward zero; for example, 3.9
		// arrives as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		PlatformManager.CancelOnePushToLocal(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterTimePushToLocal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument must be a PushMsgInfo object that Lua already holds, and it is
		// unwrapped from the stack before being forwarded.
		PushMsgInfo arg0 = LuaScriptMgr.GetNetObject<PushMsgInfo>(L, 1);
		PlatformManager.RegisterTimePushToLocal(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPushTitle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformManager.SetPushTitle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformManager.OpenCamera();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenPick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformManager.OpenPick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenCameraPlus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Positions are fixed: a boolean first, then three numbers each truncated to int, so a Lua
		// call must supply all four in this order.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		PlatformManager.OpenCameraPlus(arg0,arg1,arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCPUInfoCallJava(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The string returned by PlatformManager is pushed as the single Lua return value.
		string o = PlatformManager.GetCPUInfoCallJava();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenPickPlus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Uses the same four-argument layout as OpenCameraPlus: one boolean followed by three
		// truncated integers.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		PlatformManager.OpenPickPlus(arg0,arg1,arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AndroidPlayCG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformManager.AndroidPlayCG(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IOSPlayCG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformManager.IOSPlayCG(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPCLoginWeb(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Reads three strings in positional order and passes them unchanged to ShowPCLoginWeb.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		PlatformManager.ShowPCLoginWeb(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPCLoginWebShow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformManager.OnPCLoginWebShow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnClosePCWebLogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformManager.OnClosePCWebLogin();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UploadWELTEVELLoginForQRCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformManager.UploadWELTEVELLoginForQRCode(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplyQRCode(IntPtr L)
	{
		// The two strings keep their Lua argument order when forwarded to ApplyQRCode.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		PlatformManager.ApplyQRCode(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFileNotBackUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformManager.SetFileNotBackUp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BrightnessSetToDark(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// As in CancelOnePushToLocal, a fractional Lua number is truncated before it reaches
		// BrightnessSetToDark.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		PlatformManager.BrightnessSetToDark(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BrightnessRecover(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformManager.BrightnessRecover();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAndroidDownloadPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns the path string to Lua as one value; the call takes no arguments.
		string o = PlatformManager.GetAndroidDownloadPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any argument that is not a UnityEngine.Object.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==. Two values that are both non-Unity objects
		// each become null, so they compare equal; for example, comparing two plain tables pushes
		// true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
