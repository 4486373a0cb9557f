/*
 * Exposes the static audio and voice operations of VoiceControl to Lua, registered with
 * UnityEngine.MonoBehaviour as the base type argument. Each forwarding method calls a static
 * member of VoiceControl, so Lua calls them with a dot, as in VoiceControl.StopSpeak(), and no
 * argument count includes a self. Only GetVoicePower, GetClassType and __eq push a result; the
 * rest push nothing and return 0. New always raises a Lua error.
 */
using System;
using LuaInterface;

public class VoiceControlWrap
{
	public VoiceControlWrap()
	{
	}

	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetIsRecord", SetIsRecord),
		new LuaMethod("LoginSpeak", LoginSpeak),
		new LuaMethod("StartTalk", StartTalk),
		new LuaMethod("CancelVoice", CancelVoice),
		new LuaMethod("DownloadAndSpeak", DownloadAndSpeak),
		new LuaMethod("StopSpeak", StopSpeak),
		new LuaMethod("GetVoicePower", GetVoicePower),
		new LuaMethod("PlayUrl", PlayUrl),
		new LuaMethod("SaveCurSystemVolume", SaveCurSystemVolume),
		new LuaMethod("AllAudioReset", AllAudioReset),
		new LuaMethod("New", _CreateVoiceControl),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVoiceControl(IntPtr L)
	{
		LuaDLL.luaL_error(L, "VoiceControl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(VoiceControl));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "VoiceControl", typeof(VoiceControl), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsRecord(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		VoiceControl.SetIsRecord(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginSpeak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The cast truncates Lua numbers toward zero, so 12.7 arrives as 12.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		VoiceControl.LoginSpeak(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartTalk(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		VoiceControl.StartTalk(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelVoice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		VoiceControl.CancelVoice();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadAndSpeak(IntPtr L)
	{
		// Four slots are expected in order: a string, then three numbers narrowed to float. For
		// example, VoiceControl.DownloadAndSpeak(s, 1, 0.5, 2) passes (s, 1f, 0.5f, 2f).
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		System.Single arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		System.Single arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		VoiceControl.DownloadAndSpeak(arg0,arg1,arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopSpeak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		VoiceControl.StopSpeak();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVoicePower(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The int result is pushed back as the single return value, making this one of the few
		// calls here that yields a value.
		System.Int32 o = VoiceControl.GetVoicePower();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayUrl(IntPtr L)
	{
		// Takes a single string argument. As with the other static calls, a colon call would add a
		// slot and fail the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		VoiceControl.PlayUrl(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveCurSystemVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both numbers are narrowed to float by the casts before the call, which can lose
		// precision.
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		VoiceControl.SaveCurSystemVolume(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AllAudioReset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		VoiceControl.AllAudioReset();
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);

		// Values that are not a UnityEngine.Object become null, so comparing two plain values this
		// way yields true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
