/*
 * Exposes the static helpers of GATACustomUtils to Lua. No instance is involved, so each callback
 * reads plain strings from slot 1 onward and forwards them. Only the two Get methods push a string
 * result back. New returns a fresh instance when called with no arguments and raises a Lua error
 * otherwise.
 */
using System;
using LuaInterface;

public class GATACustomUtilsWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetAccountIdStr", GetAccountIdStr),
		new LuaMethod("GetGameRegionStr", GetGameRegionStr),
		new LuaMethod("SendUpdateSuccessToGATA", SendUpdateSuccessToGATA),
		new LuaMethod("SendInitSuccessToGATA", SendInitSuccessToGATA),
		new LuaMethod("ConnectServerToGATA", ConnectServerToGATA),
		new LuaMethod("SendSpgDownloadToGATA", SendSpgDownloadToGATA),
		new LuaMethod("SendPlayCGEventToGATA", SendPlayCGEventToGATA),
		new LuaMethod("SendCustomEventToGATA", SendCustomEventToGATA),
		new LuaMethod("New", _CreateGATACustomUtils),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGATACustomUtils(IntPtr L)
	{
		// Only a zero-argument call constructs; GATACustomUtils.New("a") has a count of 1 and
		// raises the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			GATACustomUtils obj = new GATACustomUtils();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GATACustomUtils.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(GATACustomUtils));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "GATACustomUtils", typeof(GATACustomUtils), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAccountIdStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The returned string is pushed, and the returned 1 tells Lua there is one result, so
		// scripts receive it directly, as in local id = GATACustomUtils.GetAccountIdStr(s).
		string o = GATACustomUtils.GetAccountIdStr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameRegionStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = GATACustomUtils.GetGameRegionStr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendUpdateSuccessToGATA(IntPtr L)
	{
		// This takes no arguments at all. A dot call passes nothing, while a colon call would put
		// the table in slot 1 and not match the count of 0.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GATACustomUtils.SendUpdateSuccessToGATA();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendInitSuccessToGATA(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		GATACustomUtils.SendInitSuccessToGATA(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConnectServerToGATA(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The two strings are passed in stack order: slot 1 becomes the first parameter and slot 2
		// the second.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		GATACustomUtils.ConnectServerToGATA(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendSpgDownloadToGATA(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		GATACustomUtils.SendSpgDownloadToGATA(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPlayCGEventToGATA(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		GATACustomUtils.SendPlayCGEventToGATA();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendCustomEventToGATA(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		GATACustomUtils.SendCustomEventToGATA(arg0);
		return 0;
	}
}
