/*
 * Binds AssetsUpdater to Lua under the name AssetsUpdater, with MonoBehaviour as the base type.
 * Init and the three fields are static. StartInit, the certificate callback, loadAnnuncement and
 * the download and progress handlers are instance calls whose AssetsUpdater is read from stack
 * slot 1. Lua must therefore call these with colon syntax or pass the object first. The
 * certificate callback is the only instance binding that pushes a result, and New raises an error,
 * so Lua cannot create an AssetsUpdater.
 */
using com.weltevel.utils;
using UnityEngine;
using LuaInterface;
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
public class AssetsUpdaterWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("StartInit", StartInit),
		new LuaMethod("Init", Init),
		new LuaMethod("MyRemoteCertificateValidationCallback", MyRemoteCertificateValidationCallback),
		new LuaMethod("downloadVerMD5Handler", downloadVerMD5Handler),
		new LuaMethod("downloadVerHandler", downloadVerHandler),
		new LuaMethod("downloadPgcfgHandler", downloadPgcfgHandler),
		new LuaMethod("loadAnnuncement", loadAnnuncement),
		new LuaMethod("iOSDownLoadProgressHandler", iOSDownLoadProgressHandler),
		new LuaMethod("iOSDownloadVersionCompleteHandler", iOSDownloadVersionCompleteHandler),
		new LuaMethod("androidDownLoadProgressHandler", androidDownLoadProgressHandler),
		new LuaMethod("androidDownloadVersionCompleteHandler", androidDownloadVersionCompleteHandler),
		new LuaMethod("New", _CreateAssetsUpdater),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// UseCSharpDLLTestMode and AutoStartLoadSize get both a getter and a setter; versionMap gets a
	/// getter only, so this entry gives Lua no way to replace it.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("UseCSharpDLLTestMode", get_UseCSharpDLLTestMode, set_UseCSharpDLLTestMode),
		new LuaField("AutoStartLoadSize", get_AutoStartLoadSize, set_AutoStartLoadSize),
		new LuaField("versionMap", get_versionMap, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetsUpdater(IntPtr L)
	{
		LuaDLL.luaL_error(L, "AssetsUpdater class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(AssetsUpdater));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AssetsUpdater", typeof(AssetsUpdater), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseCSharpDLLTestMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssetsUpdater.UseCSharpDLLTestMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoStartLoadSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssetsUpdater.AutoStartLoadSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_versionMap(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssetsUpdater.versionMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UseCSharpDLLTestMode(IntPtr L)
	{
		// The assigned value is read from slot 3, matching an (object, key, value) assignment
		// call; slots 1 and 2 are not read.
		AssetsUpdater.UseCSharpDLLTestMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AutoStartLoadSize(IntPtr L)
	{
		// The int cast truncates toward zero, so assigning 10.7 from Lua stores 10.
		AssetsUpdater.AutoStartLoadSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartInit(IntPtr L)
	{
		// The count includes the AssetsUpdater in slot 1, so updater:StartInit() supplies exactly
		// the one expected argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		obj.StartInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Init is static, so its single argument, the StateChangeHandler, sits in slot 1 with no
		// self value before it.
		StateChangeHandler arg0 = LuaScriptMgr.GetNetObject<StateChangeHandler>(L, 1);
		AssetsUpdater.Init(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MyRemoteCertificateValidationCallback(IntPtr L)
	{
		// Five slots: the AssetsUpdater, then the sender, certificate, chain and SslPolicyErrors
		// in the order the callback takes them; the callback's bool is pushed as the one result.
		LuaScriptMgr.CheckArgsCount(L, 5);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		X509Certificate arg1 = LuaScriptMgr.GetNetObject<X509Certificate>(L, 3);
		X509Chain arg2 = LuaScriptMgr.GetNetObject<X509Chain>(L, 4);
		SslPolicyErrors arg3 = LuaScriptMgr.GetNetObject<SslPolicyErrors>(L, 5);
		bool o = obj.MyRemoteCertificateValidationCallback(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downloadVerMD5Handler(IntPtr L)
	{
		// Two slots: the AssetsUpdater as self and the string in slot 2; the version, pgcfg, iOS
		// and Android handlers below follow the same layout.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.downloadVerMD5Handler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downloadVerHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.downloadVerHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downloadPgcfgHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.downloadPgcfgHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadAnnuncement(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		// The completion handler is read as a .NET object from slot 2 and handed to
		// loadAnnuncement; nothing is pushed back.
		DownLoadCompleteHandler arg0 = LuaScriptMgr.GetNetObject<DownLoadCompleteHandler>(L, 2);
		obj.loadAnnuncement(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int iOSDownLoadProgressHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.iOSDownLoadProgressHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int iOSDownloadVersionCompleteHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.iOSDownloadVersionCompleteHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int androidDownLoadProgressHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.androidDownLoadProgressHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int androidDownloadVersionCompleteHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssetsUpdater obj = LuaScriptMgr.GetUnityObject<AssetsUpdater>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.androidDownloadVersionCompleteHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Any value that is not a UnityEngine.Object turns into null, so two such values compare
		// equal; Unity's == handles every other pair.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
