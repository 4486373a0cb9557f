/*
 * Bridges Lua calls to the static members of PushControl, registered with object as the base type
 * and with no fields. Each wrapper checks an exact argument count, converts the Lua arguments in
 * order to the C# types the target expects, and calls PushControl. It then returns how many values
 * it left on the stack, which is one only for GetInstance. New always raises an error, so scripts
 * reach an instance only through GetInstance.
 */
using System;
using LuaInterface;

public class PushControlWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetInstance", GetInstance),
		new LuaMethod("SetMsgInfo", SetMsgInfo),
		new LuaMethod("RegisterPushToLocal", RegisterPushToLocal),
		new LuaMethod("CancelOnePushToLocal", CancelOnePushToLocal),
		new LuaMethod("RegisterOneToLocal", RegisterOneToLocal),
		new LuaMethod("RegisterTimePushToLocal", RegisterTimePushToLocal),
		new LuaMethod("SetPushTitle", SetPushTitle),
		new LuaMethod("PushFlashTaskBar", PushFlashTaskBar),
		new LuaMethod("New", _CreatePushControl),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePushControl(IntPtr L)
	{
		LuaDLL.luaL_error(L, "PushControl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(PushControl));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "PushControl", typeof(PushControl), regs, fields, typeof(object));
	}

	/// <summary>
	/// Takes no arguments, so it must be called with a dot; a colon call passes the table and fails
	/// the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PushControl o = PushControl.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The first six slots alternate number and string and the seventh is a string. The int casts
	/// truncate toward zero, so 2.9 becomes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMsgInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		string arg5 = LuaScriptMgr.GetLuaString(L, 6);
		string arg6 = LuaScriptMgr.GetLuaString(L, 7);
		PushControl.SetMsgInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterPushToLocal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PushControl.RegisterPushToLocal();
		return 0;
	}

	/// <summary>
	/// Takes one numeric argument, truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelOnePushToLocal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		PushControl.CancelOnePushToLocal(arg0);
		return 0;
	}

	/// <summary>
	/// Uses the same seven-argument layout and order as SetMsgInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterOneToLocal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		string arg5 = LuaScriptMgr.GetLuaString(L, 6);
		string arg6 = LuaScriptMgr.GetLuaString(L, 7);
		PushControl.RegisterOneToLocal(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// The fifth argument is cast to long rather than int, so values past the 32-bit range, such as
	/// 3000000000, are kept intact.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterTimePushToLocal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		long arg4 = (long)LuaScriptMgr.GetNumber(L, 5);
		PushControl.RegisterTimePushToLocal(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPushTitle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PushControl.SetPushTitle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushFlashTaskBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PushControl.PushFlashTaskBar();
		return 0;
	}
}
