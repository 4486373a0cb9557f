/*
 * Exposes PlatformAdapter to Lua scripts. Register passes the regs method table and the fields
 * table to LuaScriptMgr under the global name PlatformAdapter. Each entry is a static callback
 * that reads its arguments off the Lua stack, calls the matching PlatformAdapter member and pushes
 * any result back. Wrappers for instance members read the adapter object from stack slot 1, so Lua
 * must call them with colon syntax; wrappers for static members read their own arguments starting
 * at slot 1. Every callback first checks for an exact argument count, then returns how many values
 * it left on the stack, one or zero.
 */
using System;
		
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static members, and besides the two tables handed to RegisterLib it keeps no state
/// between calls, so each callback works from the Lua stack alone.
/// </summary>
public class PlatformAdapterWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its callback. The string is the key Lua code uses, so changing
	/// it renames the function for every script while the C# method keeps its own name. New and
	/// __eq go through this same table, so construction and == comparison from Lua end up in
	/// _CreatePlatformAdapter and Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("HaveSameNameProcess", HaveSameNameProcess),
		new LuaMethod("GetCurrentProcessName", GetCurrentProcessName),
		new LuaMethod("GET_IOS_Channel_Type", GET_IOS_Channel_Type),
		new LuaMethod("GET_Win_Channel_Type", GET_Win_Channel_Type),
		new LuaMethod("GET_Android_Channel_Type", GET_Android_Channel_Type),
		new LuaMethod("GetReplaceToken", GetReplaceToken),
		new LuaMethod("GetTWAndroidChannel", GetTWAndroidChannel),
		new LuaMethod("HJPurchase", HJPurchase),
		new LuaMethod("IOSPurchase", IOSPurchase),
		new LuaMethod("PCPurchase", PCPurchase),
		new LuaMethod("OnPCPurchaseClose", OnPCPurchaseClose),
		new LuaMethod("LoginGameSdK", LoginGameSdK),
		new LuaMethod("LoginFailOpenLoginDialog", LoginFailOpenLoginDialog),
		new LuaMethod("SwitchAccountGameSdK", SwitchAccountGameSdK),
		new LuaMethod("SubmitExtendData", SubmitExtendData),
		new LuaMethod("ExitGameSDK", ExitGameSDK),
		new LuaMethod("LogoutGameSDK", LogoutGameSDK),
		new LuaMethod("GetUserId", GetUserId),
		new LuaMethod("GetPlatformID", GetPlatformID),
		new LuaMethod("GetAppID", GetAppID),
		new LuaMethod("IsRenShenIOS", IsRenShenIOS),
		new LuaMethod("GetChannel", GetChannel),
		new LuaMethod("SetServerID", SetServerID),
		new LuaMethod("GetGATAAppId", GetGATAAppId),
		new LuaMethod("GetGATAChannel", GetGATAChannel),
		new LuaMethod("GetGATAAccountID", GetGATAAccountID),
		new LuaMethod("GetGATAAppVersion", GetGATAAppVersion),
		new LuaMethod("WeltevelSDKShowCircleView", WeltevelSDKShowCircleView),
		new LuaMethod("WeltevelSDKShowPlayerCenter", WeltevelSDKShowPlayerCenter),
		new LuaMethod("HideWeltevelCircleView", HideWeltevelCircleView),
		new LuaMethod("CanShowWeltevelCircleView", CanShowWeltevelCircleView),
		new LuaMethod("GATARoleCreate", GATARoleCreate),
		new LuaMethod("GATARoleLogin", GATARoleLogin),
		new LuaMethod("GATARoleLogout", GATARoleLogout),
		new LuaMethod("GATASetLevel", GATASetLevel),
		new LuaMethod("GATASendEventUseAF", GATASendEventUseAF),
		new LuaMethod("GATASendSingleEvent", GATASendSingleEvent),
		new LuaMethod("GATASendEvent", GATASendEvent),
		new LuaMethod("RestartGame", RestartGame),
		new LuaMethod("OpenVPlusView", OpenVPlusView),
		new LuaMethod("GetPlatformType", GetPlatformType),
		new LuaMethod("GetChannelNoLogin", GetChannelNoLogin),
		new LuaMethod("GetSDKWhetherOpen", GetSDKWhetherOpen),
		new LuaMethod("StartScanQRCode", StartScanQRCode),
		new LuaMethod("CanOpenBBS", CanOpenBBS),
		new LuaMethod("OpenBBS", OpenBBS),
		new LuaMethod("HasCustomerServiceSDK", HasCustomerServiceSDK),
		new LuaMethod("OpenCustomerService", OpenCustomerService),
		new LuaMethod("HideWindow", HideWindow),
		new LuaMethod("SendNotification", SendNotification),
		new LuaMethod("New", _CreatePlatformAdapter),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};
	
	/// <summary>
	/// Property-style accessors: reading PlatformAdapter.IOSAPICall in Lua runs the getter, and
	/// assigning to it runs the setter; this is the only field exposed.
	/// </summary>
	static LuaField[] fields = new LuaField[] 
	{
		new LuaField("IOSAPICall", get_IOSAPICall, set_IOSAPICall),
	};
	
	/// <summary>
	/// Bound to New, so a Lua attempt to construct the adapter raises a Lua error with this message
	/// instead of producing an instance. The attribute on this and every other callback marks a
	/// static method that native code calls back into, which ahead-of-time compiled platforms need
	/// for functions handed to the Lua library.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlatformAdapter(IntPtr L)
	{
		LuaDLL.luaL_error(L, "PlatformAdapter class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Gives Lua the System.Type of PlatformAdapter as its single result, which is why it
		// returns 1.
		LuaScriptMgr.Push(L, typeof(PlatformAdapter));
		return 1;
	}
	
	public static void Register(IntPtr L)
	{
		// Must run on the Lua state before any script uses the PlatformAdapter name, since none of
		// the methods or the field exist on the Lua side until this registration.
		LuaScriptMgr.RegisterLib(L, "PlatformAdapter", typeof(PlatformAdapter), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IOSAPICall(IntPtr L)
	{
	    // Pushes the static value through the general object path, so Lua receives whatever
	    // IOSChannelInterface instance is currently stored.
	    LuaScriptMgr.PushObject(L, PlatformAdapter.IOSAPICall);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IOSAPICall(IntPtr L)
	{
		// The value sits at slot 3 because a field assignment passes the table, the key and then
		// the new value; it is read back as an IOSChannelInterface.
		PlatformAdapter.IOSAPICall = LuaScriptMgr.GetNetObject<IOSChannelInterface>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HaveSameNameProcess(IntPtr L)
	{
		// An exact count of zero means this static call must use dot syntax;
		// PlatformAdapter:HaveSameNameProcess() would pass the table as an extra argument and fail
		// this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformAdapter.HaveSameNameProcess();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentProcessName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformAdapter.GetCurrentProcessName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GET_IOS_Channel_Type(IntPtr L)
	{
		// Returns the static int directly as a Lua number; the Win and Android variants below
		// follow the same zero-argument shape.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = PlatformAdapter.GET_IOS_Channel_Type();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GET_Win_Channel_Type(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = PlatformAdapter.GET_Win_Channel_Type();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GET_Android_Channel_Type(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = PlatformAdapter.GET_Android_Channel_Type();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReplaceToken(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformAdapter.GetReplaceToken();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTWAndroidChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformAdapter.GetTWAndroidChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HJPurchase(IntPtr L)
	{
		// Eleven slots: the adapter at 1, one number at 2 and nine strings at 3 through 11,
		// forwarded in the order HJPurchase declares them.
		LuaScriptMgr.CheckArgsCount(L, 11);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 12.9 becomes 12
		// and -3.5 becomes -3.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
		System.String arg7 = LuaScriptMgr.GetLuaString(L, 9);
		System.String arg8 = LuaScriptMgr.GetLuaString(L, 10);
		System.String arg9 = LuaScriptMgr.GetLuaString(L, 11);
		obj.HJPurchase(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IOSPurchase(IntPtr L)
	{
		// Nine slots: adapter, two strings, a number, four more strings and a boolean last; any
		// other count fails before the adapter is looked up.
		LuaScriptMgr.CheckArgsCount(L, 9);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// Narrowed from double to float, so values beyond float precision are rounded; for
		// example, 16777217 arrives as 16777216.
		System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
		System.Boolean arg7 = LuaScriptMgr.GetBoolean(L, 9);
		obj.IOSPurchase(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PCPurchase(IntPtr L)
	{
		// Ten slots: adapter, eight strings, then the boolean at slot 10.
		LuaScriptMgr.CheckArgsCount(L, 10);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
		System.String arg7 = LuaScriptMgr.GetLuaString(L, 9);
		System.Boolean arg8 = LuaScriptMgr.GetBoolean(L, 10);
		obj.PCPurchase(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPCPurchaseClose(IntPtr L)
	{
		// A count of one is just the adapter itself, so Lua calls this as
		// adapter:OnPCPurchaseClose() with no further arguments; the login, account-switch, exit
		// and logout wrappers below use the same shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		obj.OnPCPurchaseClose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginGameSdK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		obj.LoginGameSdK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginFailOpenLoginDialog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		obj.LoginFailOpenLoginDialog();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchAccountGameSdK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		obj.SwitchAccountGameSdK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubmitExtendData(IntPtr L)
	{
		// Nine slots: adapter plus eight strings, passed through in stack order with no
		// conversion.
		LuaScriptMgr.CheckArgsCount(L, 9);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
		System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
		System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
		System.String arg7 = LuaScriptMgr.GetLuaString(L, 9);
		obj.SubmitExtendData(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExitGameSDK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		obj.ExitGameSDK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogoutGameSDK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		obj.LogoutGameSDK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUserId(IntPtr L)
	{
		// GetUserId is an instance member, while GetPlatformID below is static. The two therefore
		// need different call syntax from Lua even though both return one string.
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		string o = obj.GetUserId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlatformID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformAdapter.GetPlatformID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAppID(IntPtr L)
	{
		// GetAppID is read from the adapter instance, unlike the static GetChannel and
		// GetPlatformID.
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		string o = obj.GetAppID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRenShenIOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformAdapter.IsRenShenIOS();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformAdapter.GetChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetServerID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Static with one argument, so the string comes from slot 1, not slot 2 as in the instance
		// wrappers.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformAdapter.SetServerID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGATAAppId(IntPtr L)
	{
		// Each of the four GATA getters here reads the adapter at slot 1 and returns one string.
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		string o = obj.GetGATAAppId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGATAChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		string o = obj.GetGATAChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGATAAccountID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		string o = obj.GetGATAAccountID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGATAAppVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		string o = obj.GetGATAAppVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WeltevelSDKShowCircleView(IntPtr L)
	{
		// Five slots: adapter plus four strings; the player-center wrapper below uses the
		// identical layout.
		LuaScriptMgr.CheckArgsCount(L, 5);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.WeltevelSDKShowCircleView(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WeltevelSDKShowPlayerCenter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.WeltevelSDKShowPlayerCenter(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideWeltevelCircleView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		obj.HideWeltevelCircleView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanShowWeltevelCircleView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		// Returns the instance's boolean, letting Lua test it before calling the show or hide
		// wrappers.
		bool o = obj.CanShowWeltevelCircleView();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GATARoleCreate(IntPtr L)
	{
		// Three slots: adapter, then two strings.
		LuaScriptMgr.CheckArgsCount(L, 3);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.GATARoleCreate(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GATARoleLogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The level-like number is truncated toward zero by the cast, so 7.8 arrives as 7.
		System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.GATARoleLogin(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GATARoleLogout(IntPtr L)
	{
		// Two slots: adapter and one string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.GATARoleLogout(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GATASetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		PlatformAdapter obj = LuaScriptMgr.GetUnityObject<PlatformAdapter>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Same truncating cast as in GATARoleLogin; 20.5 arrives as 20.
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.GATASetLevel(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GATASendEventUseAF(IntPtr L)
	{
		// Static, so its four strings fill slots 1 to 4 and no adapter is read; contrast the
		// GATARole wrappers above, which require the instance at slot 1.
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		PlatformAdapter.GATASendEventUseAF(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GATASendSingleEvent(IntPtr L)
	{
		// GATASendSingleEvent and GATASendEvent share this one-string static shape, with the
		// string at slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformAdapter.GATASendSingleEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GATASendEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PlatformAdapter.GATASendEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RestartGame(IntPtr L)
	{
		// Takes no arguments and pushes nothing, so Lua gets no result from the call.
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformAdapter.RestartGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenVPlusView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformAdapter.OpenVPlusView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlatformType(IntPtr L)
	{
		// The platform type comes back as a Lua number converted from the int.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = PlatformAdapter.GetPlatformType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannelNoLogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = PlatformAdapter.GetChannelNoLogin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSDKWhetherOpen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformAdapter.GetSDKWhetherOpen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartScanQRCode(IntPtr L)
	{
		// Five strings from slots 1 to 5, with no adapter involved.
		LuaScriptMgr.CheckArgsCount(L, 5);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 5);
		PlatformAdapter.StartScanQRCode(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanOpenBBS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformAdapter.CanOpenBBS();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenBBS(IntPtr L)
	{
		// Two strings at slots 1 and 2; CanOpenBBS above returns the boolean Lua can check first.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		PlatformAdapter.OpenBBS(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasCustomerServiceSDK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = PlatformAdapter.HasCustomerServiceSDK();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenCustomerService(IntPtr L)
	{
		// Four strings at slots 1 to 4; HasCustomerServiceSDK above returns the boolean Lua can
		// check first.
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		PlatformAdapter.OpenCustomerService(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformAdapter.HideWindow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendNotification(IntPtr L)
	{
		// Two strings at slots 1 and 2, forwarded in that order to the static method.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		PlatformAdapter.SendNotification(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Runs for == between two Lua values that carry this metamethod; both operands must be
		// present, so the count is exactly two.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for anything that is not a UnityEngine.Object, so two such
		// values compare as true here.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded == rather than plain reference equality, so a
		// destroyed object also compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
