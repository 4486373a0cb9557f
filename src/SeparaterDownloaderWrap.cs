/*
 * Exposes the static and instance members of SeparaterDownloader to Lua scripts through
 * LuaInterface. Register passes the regs method table and the read-only fields table to
 * LuaScriptMgr.RegisterLib under the Lua name SeparaterDownloader, with MonoBehaviour as the base
 * type. Each callback follows one pattern: check the Lua argument count, read arguments from stack
 * positions starting at 1, call the matching SeparaterDownloader member, push any result, and
 * return how many values it pushed. Members that act on an instance expect that object as Lua
 * argument 1, so their argument counts include it.
 */
using System;
using LuaInterface;

public class SeparaterDownloaderWrap
{
	/// <summary>
	/// Maps Lua-visible names to callbacks for RegisterLib; the string is what scripts call, so
	/// renaming an entry breaks Lua callers even if the C# method stays the same. New maps to a
	/// callback that always raises an error, and __eq gives Lua an equality metamethod for wrapped
	/// objects.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetDeviceMemory", GetDeviceMemory),
		new LuaMethod("GetCurrentStageDownloadProcess", GetCurrentStageDownloadProcess),
		new LuaMethod("IsAllSpgDownloadFinished", IsAllSpgDownloadFinished),
		new LuaMethod("SetDownloadPriority", SetDownloadPriority),
		new LuaMethod("SetEnableDownloadUse4G", SetEnableDownloadUse4G),
		new LuaMethod("GetEnableDownloadUse4G", GetEnableDownloadUse4G),
		new LuaMethod("downloadCfgHander", downloadCfgHander),
		new LuaMethod("DeleteOldSpgFile", DeleteOldSpgFile),
		new LuaMethod("GetDeviceFreeSize", GetDeviceFreeSize),
		new LuaMethod("GetTotalDownloadProcess", GetTotalDownloadProcess),
		new LuaMethod("GetFileSizeBySpgIndex", GetFileSizeBySpgIndex),
		new LuaMethod("GetRemainderDownloadSize", GetRemainderDownloadSize),
		new LuaMethod("GetCurrentDownloadStage", GetCurrentDownloadStage),
		new LuaMethod("IsDownloading", IsDownloading),
		new LuaMethod("IsUnziping", IsUnziping),
		new LuaMethod("StartDownloadCfg", StartDownloadCfg),
		new LuaMethod("SetDownloadSpeedLimit", SetDownloadSpeedLimit),
		new LuaMethod("StartDownload", StartDownload),
		new LuaMethod("StopDownload", StopDownload),
		new LuaMethod("DeleteAllSpgFilesAndFlag", DeleteAllSpgFilesAndFlag),
		new LuaMethod("StartDownloadNextStage", StartDownloadNextStage),
		new LuaMethod("OnIOSDownLoadProgressHandler", OnIOSDownLoadProgressHandler),
		new LuaMethod("OnIOSDownloadCompleteHandler", OnIOSDownloadCompleteHandler),
		new LuaMethod("OnAndroidDonwloadProcessHandler", OnAndroidDonwloadProcessHandler),
		new LuaMethod("OnAndroidDownloadCompleteHandler", OnAndroidDownloadCompleteHandler),
		new LuaMethod("GetCurrentCompletedStage", GetCurrentCompletedStage),
		new LuaMethod("New", _CreateSeparaterDownloader),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	
	/// <summary>
	/// Each entry has a getter and a null setter, so Lua can read these static key strings but no
	/// write accessor is registered for them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("VERSION_KEY", get_VERSION_KEY, null),
		new LuaField("URL_KEY", get_URL_KEY, null),
		new LuaField("RESURL_KEY", get_RESURL_KEY, null),
		new LuaField("FILE_MD5_KEY", get_FILE_MD5_KEY, null),
		new LuaField("FILE_SIZE_KEY", get_FILE_SIZE_KEY, null),
		new LuaField("FILE_LIST_KEY", get_FILE_LIST_KEY, null),
		new LuaField("LOW_QUALITY_URL_KEY", get_LOW_QUALITY_URL_KEY, null),
		new LuaField("LOW_QUALITY_RES_URL_KEY", get_LOW_QUALITY_RES_URL_KEY, null),
	};

	/// <summary>
	/// MonoPInvokeCallback marks a static method so Mono's ahead-of-time compilation, as used on
	/// iOS, can hand it to native Lua as a function pointer; every Lua-facing callback here carries
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSeparaterDownloader(IntPtr L)
	{
		// Creating instances from Lua is refused: luaL_error raises a Lua error with this message,
		// and the return 0 after it only satisfies the int signature.
		LuaDLL.luaL_error(L, "SeparaterDownloader class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object itself as the single result, hence the return of 1.
		LuaScriptMgr.Push(L, typeof(SeparaterDownloader));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// MonoBehaviour is passed as the base type, so the Lua class is registered as deriving
		// from it.
		LuaScriptMgr.RegisterLib(L, "SeparaterDownloader", typeof(SeparaterDownloader), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VERSION_KEY(IntPtr L)
	{
		// Field getters ignore any arguments and push the static string's current value as one
		// result.
		string _o = SeparaterDownloader.VERSION_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_URL_KEY(IntPtr L)
	{
		string _o = SeparaterDownloader.URL_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RESURL_KEY(IntPtr L)
	{
		string _o = SeparaterDownloader.RESURL_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FILE_MD5_KEY(IntPtr L)
	{
		string _o = SeparaterDownloader.FILE_MD5_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FILE_SIZE_KEY(IntPtr L)
	{
		string _o = SeparaterDownloader.FILE_SIZE_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FILE_LIST_KEY(IntPtr L)
	{
		string _o = SeparaterDownloader.FILE_LIST_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LOW_QUALITY_URL_KEY(IntPtr L)
	{
		string _o = SeparaterDownloader.LOW_QUALITY_URL_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LOW_QUALITY_RES_URL_KEY(IntPtr L)
	{
		string _o = SeparaterDownloader.LOW_QUALITY_RES_URL_KEY;
		LuaScriptMgr.Push(L, _o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceMemory(IntPtr L)
	{
		// CheckArgsCount(L, 0) rejects any argument, so static calls must use a dot in Lua; a
		// colon call would add the object as argument 1 and fail this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = SeparaterDownloader.GetDeviceMemory();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentStageDownloadProcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		float o = SeparaterDownloader.GetCurrentStageDownloadProcess();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAllSpgDownloadFinished(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = SeparaterDownloader.IsAllSpgDownloadFinished();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDownloadPriority(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is cast to int, so any fractional part is dropped toward zero, e.g. 2.9
		// becomes 2 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		SeparaterDownloader.SetDownloadPriority(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableDownloadUse4G(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The boolean is read from position 1; since the call is static, no object argument is
		// counted.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		SeparaterDownloader.SetEnableDownloadUse4G(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableDownloadUse4G(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = SeparaterDownloader.GetEnableDownloadUse4G();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downloadCfgHander(IntPtr L)
	{
		// Instance method: argument 1 is the SeparaterDownloader object (self when called with a
		// colon) and argument 2 the string, which makes the count 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObject fetches the object at position 1 checked against SeparaterDownloader, and
		// the cast gives the typed reference whose method is then called.
		SeparaterDownloader obj = (SeparaterDownloader)LuaScriptMgr.GetUnityObject(L, 1, typeof(SeparaterDownloader));
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.downloadCfgHander(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteOldSpgFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SeparaterDownloader.DeleteOldSpgFile();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceFreeSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		long o = SeparaterDownloader.GetDeviceFreeSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalDownloadProcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		float o = SeparaterDownloader.GetTotalDownloadProcess();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileSizeBySpgIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The index goes through the same int truncation as SetDownloadPriority, and the float
		// size comes back as one Lua number.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float o = SeparaterDownloader.GetFileSizeBySpgIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRemainderDownloadSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		float o = SeparaterDownloader.GetRemainderDownloadSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentDownloadStage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = SeparaterDownloader.GetCurrentDownloadStage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDownloading(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = SeparaterDownloader.IsDownloading();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsUnziping(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = SeparaterDownloader.IsUnziping();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDownloadCfg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		SeparaterDownloader.StartDownloadCfg(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDownloadSpeedLimit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The limit value is truncated to int the same way, e.g. 512.7 becomes 512.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		SeparaterDownloader.SetDownloadSpeedLimit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SeparaterDownloader.StartDownload();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SeparaterDownloader.StopDownload();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteAllSpgFilesAndFlag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SeparaterDownloader.DeleteAllSpgFilesAndFlag();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDownloadNextStage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike StartDownload, this is an instance call whose only argument is the
		// SeparaterDownloader object, so Lua must call it with a colon or pass the object
		// explicitly.
		SeparaterDownloader obj = (SeparaterDownloader)LuaScriptMgr.GetUnityObject(L, 1, typeof(SeparaterDownloader));
		obj.StartDownloadNextStage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnIOSDownLoadProgressHandler(IntPtr L)
	{
		// The four platform handlers share one shape: argument 1 is the SeparaterDownloader
		// instance and argument 2 a string passed on unchanged to the handler of the same name,
		// with nothing pushed back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SeparaterDownloader obj = (SeparaterDownloader)LuaScriptMgr.GetUnityObject(L, 1, typeof(SeparaterDownloader));
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnIOSDownLoadProgressHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnIOSDownloadCompleteHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SeparaterDownloader obj = (SeparaterDownloader)LuaScriptMgr.GetUnityObject(L, 1, typeof(SeparaterDownloader));
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnIOSDownloadCompleteHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAndroidDonwloadProcessHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SeparaterDownloader obj = (SeparaterDownloader)LuaScriptMgr.GetUnityObject(L, 1, typeof(SeparaterDownloader));
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAndroidDonwloadProcessHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAndroidDownloadCompleteHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SeparaterDownloader obj = (SeparaterDownloader)LuaScriptMgr.GetUnityObject(L, 1, typeof(SeparaterDownloader));
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAndroidDownloadCompleteHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentCompletedStage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = SeparaterDownloader.GetCurrentCompletedStage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Backs the Lua __eq metamethod, so both operands are always present.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null, so two such
		// values compare equal here.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's overloaded == is used, which also treats a destroyed object as
		// equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
