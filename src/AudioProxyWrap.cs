/*
 * Exposes AudioProxy's static audio calls to Lua scripts as a library named
 * CheapUtil.Proxy.AudioProxy. Register passes the regs table, the empty fields table and
 * System.Object as base type to LuaScriptMgr.RegisterLib, and after that each Lua call lands in
 * one of the static callbacks below. Each callback checks the argument count, reads its arguments
 * from the Lua stack by position starting at 1, and converts Lua numbers to the C# type it needs.
 * It then forwards the call to AudioProxy and returns how many results it pushed back, which is 1
 * for the getters and 0 for everything else.
 */
using System;
using LuaInterface;
using UnityEngine;
using TalnoRa.Proxy;

public class AudioProxyWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its callback. Scripts call the string, not the C# method name,
	/// so changing a string (SetBGVolumn and SetObjVolumn included, spelled as they stand) breaks
	/// every script that uses the old name.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("PlayBG", PlayBG),
		new LuaMethod("SetBGVolumn", SetBGVolumn),
		new LuaMethod("SetBGVolumnGradual", SetBGVolumnGradual),
		new LuaMethod("GetBGVolume", GetBGVolume),
		new LuaMethod("StopChangeBgmTask", StopChangeBgmTask),
		new LuaMethod("SwitchBG", SwitchBG),
		new LuaMethod("GetCurBgmFilePath", GetCurBgmFilePath),
		new LuaMethod("PlayUI", PlayUI),
		new LuaMethod("PlayUILoop", PlayUILoop),
		new LuaMethod("StopUI", StopUI),
		new LuaMethod("PlayObj", PlayObj),
		new LuaMethod("PlayObjLoop", PlayObjLoop),
		new LuaMethod("PlayObjSinglePerFrame", PlayObjSinglePerFrame),
		new LuaMethod("PlayObjDelayed", PlayObjDelayed),
		new LuaMethod("PlayObjDelayedSinglePerFrame", PlayObjDelayedSinglePerFrame),
		new LuaMethod("PlayObjCallBack", PlayObjCallBack),
		new LuaMethod("PlayObjDelayedWithCallBack", PlayObjDelayedWithCallBack),
		new LuaMethod("SetObjVolumn", SetObjVolumn),
		new LuaMethod("SetObjVolumnGradual", SetObjVolumnGradual),
		new LuaMethod("GetObjVolumn", GetObjVolumn),
		new LuaMethod("SwitchObj", SwitchObj),
		new LuaMethod("StopObj", StopObj),
		new LuaMethod("PlayObjAsync", PlayObjAsync),
		new LuaMethod("ChangeAudioClipPoolCapacity", ChangeAudioClipPoolCapacity),
		new LuaMethod("New", _CreateAudioProxy),
		new LuaMethod("GetClassType", GetClassType),
	};
	
	/// <summary>
	/// This table is empty, so Lua can reach no property or field of AudioProxy, only the methods
	/// listed in regs.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
	};

	/// <summary>
	/// MonoPInvokeCallback marks the static method so it can be handed to native Lua as a function
	/// pointer under ahead-of-time compilation, and every callback in these wrappers carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAudioProxy(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds an object; New(x) with any argument falls through
		// to the error.
		if (count == 0)
		{
			AudioProxy obj = new AudioProxy();

			// The audio calls below are static on AudioProxy, so the instance pushed here is not
			// used by any of them.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error instead of returning normally, so the return below is
		// there only to satisfy the C# signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: AudioProxy.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// This pushes the System.Type of AudioProxy, not an instance of it.
		LuaScriptMgr.Push(L, typeof(AudioProxy));
		return 1;
	}
	
	public static void Register(IntPtr L)
	{
		// The name string is the path Lua scripts use, and it is separate from the C# namespace
		// the class lives in.
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.AudioProxy", typeof(AudioProxy), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.PlayBG(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBGVolumn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua numbers arrive as double and are narrowed to float, so 0.5 passes through exactly
		// while values with more precision are rounded.
		float p0 = (float)LuaScriptMgr.GetNumber(L, 1);
		AudioProxy.SetBGVolumn(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBGVolumnGradual(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float p0 = (float)LuaScriptMgr.GetNumber(L, 1);
		AudioProxy.SetBGVolumnGradual(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBGVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		float o = AudioProxy.GetBGVolume();
		// The float goes back as a Lua number, and returning 1 tells Lua there is exactly one
		// result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopChangeBgmTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool p0 = LuaScriptMgr.GetBoolean(L, 1);
		AudioProxy.StopChangeBgmTask(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchBG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool p0 = LuaScriptMgr.GetBoolean(L, 1);
		AudioProxy.SwitchBG(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurBgmFilePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = AudioProxy.GetCurBgmFilePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.PlayUI(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayUILoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.PlayUILoop(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.StopUI(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.PlayObj(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.PlayObjLoop(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjSinglePerFrame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.PlayObjSinglePerFrame(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjDelayed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		// The cast drops the fractional part, so a Lua delay of 2.7 reaches PlayObjDelayed as 2.
		ulong p1 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		AudioProxy.PlayObjDelayed(p0, p1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjDelayedSinglePerFrame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		ulong p1 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		AudioProxy.PlayObjDelayedSinglePerFrame(p0, p1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjCallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		// The callback is passed as a string name, not as a Lua function value.
		string p1 = LuaScriptMgr.GetLuaString(L, 2);
		AudioProxy.PlayObjCallBack(p0, p1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjDelayedWithCallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		// The arguments come in the order name, delay, callback name, and the delay gets the same
		// truncating cast as in PlayObjDelayed.
		ulong p1 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		string p2 = LuaScriptMgr.GetLuaString(L, 3);
		AudioProxy.PlayObjDelayedWithCallBack(p0, p1, p2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjVolumn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float p0 = (float)LuaScriptMgr.GetNumber(L, 1);
		AudioProxy.SetObjVolumn(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjVolumnGradual(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float p0 = (float)LuaScriptMgr.GetNumber(L, 1);
		AudioProxy.SetObjVolumnGradual(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObjVolumn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		float o = AudioProxy.GetObjVolumn();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool p0 = LuaScriptMgr.GetBoolean(L, 1);
		AudioProxy.SwitchObj(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.StopObj(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayObjAsync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string p0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioProxy.PlayObjAsync(p0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeAudioClipPoolCapacity(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The cast truncates toward zero, so a capacity of 10.9 from Lua becomes 10.
		int p0 = (int)LuaScriptMgr.GetNumber(L, 1);
		AudioProxy.ChangeAudioClipPoolCapacity(p0);
		return 0;
	}
}
