/*
 * Exposes the GameMain component to Lua scripts through the LuaInterface binding layer. Register
 * hands two tables to LuaScriptMgr.RegisterLib: regs maps Lua-visible names to static callbacks,
 * and fields pairs a getter and a setter callback for each property. Every callback follows the
 * Lua C-function convention. It reads its arguments from the Lua stack at L, forwards them to
 * GameMain, pushes any result and returns how many values it pushed. Instance members expect the
 * GameMain receiver at stack index 1, so Lua calls them with colon syntax, while static members
 * ignore that slot. Register must run on a Lua state before scripts can reach GameMain.
 */
using System;
using System.Collections.Generic;
using cn.sharesdk.unity3d;
using LuaInterface;
using UnityEngine;

public class GameMainWrap
{
	/// <summary>
	/// Method table consumed by Register, one callback per Lua name. Two entries are special: New
	/// is the constructor hook, and __eq is the Lua equality metamethod used when two GameMain
	/// values are compared with ==.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("ReInit", new LuaCSFunction(GameMainWrap.ReInit)),
		new LuaMethod("InitShareSDKEx", new LuaCSFunction(GameMainWrap.InitShareSDKEx)),
		new LuaMethod("InitLua", new LuaCSFunction(GameMainWrap.InitLua)),
		new LuaMethod("GetShareSDK", new LuaCSFunction(GameMainWrap.GetShareSDK)),
		new LuaMethod("SetNormalScreen", new LuaCSFunction(GameMainWrap.SetNormalScreen)),
		new LuaMethod("SetPortraitScreen", new LuaCSFunction(GameMainWrap.SetPortraitScreen)),
		new LuaMethod("GetScreenOrientation", new LuaCSFunction(GameMainWrap.GetScreenOrientation)),
		new LuaMethod("SetDeviceQuality", new LuaCSFunction(GameMainWrap.SetDeviceQuality)),
		new LuaMethod("GetDeviceQuality", new LuaCSFunction(GameMainWrap.GetDeviceQuality)),
		new LuaMethod("SetGameQualityValue", new LuaCSFunction(GameMainWrap.SetGameQualityValue)),
		new LuaMethod("GetGameQualityValue", new LuaCSFunction(GameMainWrap.GetGameQualityValue)),
		new LuaMethod("RegisterGameQualityUpdate", new LuaCSFunction(GameMainWrap.RegisterGameQualityUpdate)),
		new LuaMethod("ExeGameQualityUpdate", new LuaCSFunction(GameMainWrap.ExeGameQualityUpdate)),
		new LuaMethod("OnInitScene", new LuaCSFunction(GameMainWrap.OnInitScene)),
		new LuaMethod("GetGameTime", new LuaCSFunction(GameMainWrap.GetGameTime)),
		new LuaMethod("SetGameFrameRate", new LuaCSFunction(GameMainWrap.SetGameFrameRate)),
		new LuaMethod("InitTimeLog_Begin", new LuaCSFunction(GameMainWrap.InitTimeLog_Begin)),
		new LuaMethod("InitTimeLog_End", new LuaCSFunction(GameMainWrap.InitTimeLog_End)),
		new LuaMethod("InitUnityUnityCrashLog", new LuaCSFunction(GameMainWrap.InitUnityUnityCrashLog)),
		new LuaMethod("SetGUICameraGlowComponent", new LuaCSFunction(GameMainWrap.SetGUICameraGlowComponent)),
		new LuaMethod("StartDownloadForIOS", new LuaCSFunction(GameMainWrap.StartDownloadForIOS)),
		new LuaMethod("OnAnnouncementGetterDownloadProcess", new LuaCSFunction(GameMainWrap.OnAnnouncementGetterDownloadProcess)),
		new LuaMethod("OnAnnouncementGetterDownloadComplete", new LuaCSFunction(GameMainWrap.OnAnnouncementGetterDownloadComplete)),
		new LuaMethod("OnAnnouncementGetterDownLoadMD5Handler", new LuaCSFunction(GameMainWrap.OnAnnouncementGetterDownLoadMD5Handler)),
		new LuaMethod("OnAssetsUpdateDownloadHandler", new LuaCSFunction(GameMainWrap.OnAssetsUpdateDownloadHandler)),
		new LuaMethod("OnAssetsUpdateDownloadVerHandler", new LuaCSFunction(GameMainWrap.OnAssetsUpdateDownloadVerHandler)),
		new LuaMethod("OnServerlistGetterComplete", new LuaCSFunction(GameMainWrap.OnServerlistGetterComplete)),
		new LuaMethod("OnServerlistGetterMD5Complete", new LuaCSFunction(GameMainWrap.OnServerlistGetterMD5Complete)),
		new LuaMethod("OnAssetsUpdaterDownloadVerHandler", new LuaCSFunction(GameMainWrap.OnAssetsUpdaterDownloadVerHandler)),
		new LuaMethod("OnAssetsUpdaterDownloadPgcfgHandler", new LuaCSFunction(GameMainWrap.OnAssetsUpdaterDownloadPgcfgHandler)),
		new LuaMethod("OnClickAndroidBackBtn", new LuaCSFunction(GameMainWrap.OnClickAndroidBackBtn)),
		new LuaMethod("New", new LuaCSFunction(GameMainWrap._CreateGameMain)),
		new LuaMethod("GetClassType", new LuaCSFunction(GameMainWrap.GetClassType)),
		new LuaMethod("__eq", new LuaCSFunction(GameMainWrap.Lua_Eq))
	};

	/// <summary>
	/// Property table in which each LuaField pairs a getter and a setter. uluaMgr and qualityUpdate
	/// are per-instance, so their accessors fetch the object at index 1. The rest are static
	/// members of GameMain, and their accessors never look at the object passed from Lua.
	/// </summary>
	private static LuaField[] fields = new LuaField[]
	{
		new LuaField("uluaMgr", new LuaCSFunction(GameMainWrap.get_uluaMgr), new LuaCSFunction(GameMainWrap.set_uluaMgr)),
		new LuaField("UseUpdateMode", new LuaCSFunction(GameMainWrap.get_UseUpdateMode), new LuaCSFunction(GameMainWrap.set_UseUpdateMode)),
		new LuaField("UseSepPakage", new LuaCSFunction(GameMainWrap.get_UseSepPakage), new LuaCSFunction(GameMainWrap.set_UseSepPakage)),
		new LuaField("UseMandatoryUpdateMode", new LuaCSFunction(GameMainWrap.get_UseMandatoryUpdateMode), new LuaCSFunction(GameMainWrap.set_UseMandatoryUpdateMode)),
		new LuaField("qualityUpdate", new LuaCSFunction(GameMainWrap.get_qualityUpdate), new LuaCSFunction(GameMainWrap.set_qualityUpdate)),
		new LuaField("costMap", new LuaCSFunction(GameMainWrap.get_costMap), new LuaCSFunction(GameMainWrap.set_costMap)),
		new LuaField("UseFrameRateControl", new LuaCSFunction(GameMainWrap.get_UseFrameRateControl), new LuaCSFunction(GameMainWrap.set_UseFrameRateControl)),
		new LuaField("ApprovePfb", new LuaCSFunction(GameMainWrap.get_ApprovePfb), new LuaCSFunction(GameMainWrap.set_ApprovePfb)),
		new LuaField("EarPfb", new LuaCSFunction(GameMainWrap.get_EarPfb), new LuaCSFunction(GameMainWrap.set_EarPfb)),
		new LuaField("IsTaiwan", new LuaCSFunction(GameMainWrap.get_IsTaiwan), new LuaCSFunction(GameMainWrap.set_IsTaiwan)),
		new LuaField("IsFirstRunApp", new LuaCSFunction(GameMainWrap.get_IsFirstRunApp), new LuaCSFunction(GameMainWrap.set_IsFirstRunApp))
	};

	/// <summary>
	/// GameMain cannot be constructed from Lua: GameMain.New always raises a Lua error, so scripts
	/// have to work with an existing instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGameMain(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GameMain class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Returns the .NET Type object for GameMain as a single Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(GameMain));
		return 1;
	}

	/// <summary>
	/// Installs the GameMain library in the given Lua state under the name GameMain, passing
	/// MonoBehaviour as the base type alongside the method and field tables.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "GameMain", typeof(GameMain), GameMainWrap.regs, GameMainWrap.fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Getter for the instance field uluaMgr; Lua invokes a field getter with the indexed object at
	/// stack index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_uluaMgr(IntPtr L)
	{
		// GetLuaObject gives null when index 1 does not hold a GameMain. The error text then tells
		// a plain Lua table (member unknown) apart from any other value (reported as indexing
		// nil).
		GameMain gameMain = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameMain == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uluaMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uluaMgr on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, gameMain.uluaMgr);
		return 1;
	}

	/// <summary>
	/// Static flag getter: it reads GameMain.UseUpdateMode directly, so whatever object sits at
	/// index 1 is not consulted. The other static getters below work the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UseUpdateMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.UseUpdateMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UseSepPakage(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.UseSepPakage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UseMandatoryUpdateMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.UseMandatoryUpdateMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_qualityUpdate(IntPtr L)
	{
		// Same null check as get_uluaMgr: qualityUpdate is per-instance, so a live GameMain is
		// required at index 1.
		GameMain gameMain = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameMain == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name qualityUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index qualityUpdate on a nil value");
			}
		}
		LuaScriptMgr.Push(L, gameMain.qualityUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_costMap(IntPtr L)
	{
		// costMap is a static Dictionary<string, long>, pushed through PushObject, the general
		// overload for .NET objects, instead of the primitive Push used for the flags.
		LuaScriptMgr.PushObject(L, GameMain.costMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UseFrameRateControl(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.UseFrameRateControl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ApprovePfb(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.ApprovePfb);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EarPfb(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.EarPfb);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsTaiwan(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.IsTaiwan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsFirstRunApp(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMain.IsFirstRunApp);
		return 1;
	}

	/// <summary>
	/// Field setters are called with the object, the field name and the new value, so the new value
	/// is always read from stack index 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_uluaMgr(IntPtr L)
	{
		// The receiver at index 1 is validated the same way as in the getter before the instance
		// field is written.
		GameMain gameMain = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameMain == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uluaMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uluaMgr on a nil value");
			}
		}
		// GetNetObject<LuaScriptMgr> converts the value at index 3 to the expected .NET type
		// before assignment.
		gameMain.uluaMgr = LuaScriptMgr.GetNetObject<LuaScriptMgr>(L, 3);
		return 0;
	}

	/// <summary>
	/// Static setter: index 1 is ignored and GetBoolean reads the new flag from index 3. The
	/// remaining boolean setters follow this pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UseUpdateMode(IntPtr L)
	{
		GameMain.UseUpdateMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UseSepPakage(IntPtr L)
	{
		GameMain.UseSepPakage = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UseMandatoryUpdateMode(IntPtr L)
	{
		GameMain.UseMandatoryUpdateMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_qualityUpdate(IntPtr L)
	{
		GameMain gameMain = (GameMain)LuaScriptMgr.GetLuaObject(L, 1);
		if (gameMain == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name qualityUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index qualityUpdate on a nil value");
			}
		}
		// Replaces the instance's quality callback with the delegate at index 3; the previously
		// stored delegate is no longer held by this field.
		gameMain.qualityUpdate = LuaScriptMgr.GetNetObject<GameMain.UpdateGameQuality>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_costMap(IntPtr L)
	{
		// Assigns a new dictionary reference to the static costMap. This swaps the whole map for
		// every GameMain rather than editing entries.
		GameMain.costMap = LuaScriptMgr.GetNetObject<Dictionary<string, long>>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UseFrameRateControl(IntPtr L)
	{
		GameMain.UseFrameRateControl = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ApprovePfb(IntPtr L)
	{
		// ApprovePfb and EarPfb hold Unity GameObjects; GetUnityObject converts the Lua value at
		// index 3 to that type.
		GameMain.ApprovePfb = LuaScriptMgr.GetUnityObject<GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EarPfb(IntPtr L)
	{
		GameMain.EarPfb = LuaScriptMgr.GetUnityObject<GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsTaiwan(IntPtr L)
	{
		GameMain.IsTaiwan = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsFirstRunApp(IntPtr L)
	{
		GameMain.IsFirstRunApp = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// The instance methods below share one pattern. CheckArgsCount fixes the exact stack size,
	/// counting the GameMain receiver at index 1, and the receiver and arguments are then read and
	/// forwarded. ReInit therefore takes no extra arguments, as in gm:ReInit().
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		unityObject.ReInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitShareSDKEx(IntPtr L)
	{
		// Five stack slots: the receiver plus four strings, forwarded to InitShareSDKEx in stack
		// order, indices 2 to 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		string luaString2 = LuaScriptMgr.GetLuaString(L, 3);
		string luaString3 = LuaScriptMgr.GetLuaString(L, 4);
		string luaString4 = LuaScriptMgr.GetLuaString(L, 5);
		unityObject.InitShareSDKEx(luaString, luaString2, luaString3, luaString4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		unityObject.InitLua();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetShareSDK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// The ShareSDK returned by GameMain is pushed as the call's single result.
		ShareSDK unityObject2 = unityObject.GetShareSDK();
		LuaScriptMgr.Push(L, unityObject2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNormalScreen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		unityObject.SetNormalScreen();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPortraitScreen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		unityObject.SetPortraitScreen();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScreenOrientation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// The result is a Unity ScreenOrientation enum value, pushed as one Lua value.
		ScreenOrientation screenOrientation = unityObject.GetScreenOrientation();
		LuaScriptMgr.Push(L, screenOrientation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDeviceQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 2.9 becomes
		// quality 2 and -1.5 becomes -1.
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		unityObject.SetDeviceQuality(number);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDeviceQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		int deviceQuality = unityObject.GetDeviceQuality();
		LuaScriptMgr.Push(L, deviceQuality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGameQualityValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// Same truncating conversion as SetDeviceQuality, so 3.7 arrives as 3.
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		unityObject.SetGameQualityValue(number);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameQualityValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// The getter returns a GameConst.GameQuality enum, while SetGameQualityValue takes a plain
		// int.
		GameConst.GameQuality gameQualityValue = unityObject.GetGameQualityValue();
		LuaScriptMgr.Push(L, gameQualityValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterGameQualityUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// Index 2 must hold a GameMain.UpdateGameQuality delegate object; GetNetObject converts it
		// before RegisterGameQualityUpdate receives it.
		GameMain.UpdateGameQuality updateGameQuality = LuaScriptMgr.GetNetObject<GameMain.UpdateGameQuality>(L, 2);
		unityObject.RegisterGameQualityUpdate(updateGameQuality);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ExeGameQualityUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		unityObject.ExeGameQualityUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnInitScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		unityObject.OnInitScene();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// Single float result pushed back to Lua.
		float gameTime = unityObject.GetGameTime();
		LuaScriptMgr.Push(L, gameTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGameFrameRate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// The frame rate is truncated like the quality values, so 29.97 becomes 29.
		int number = (int)LuaScriptMgr.GetNumber(L, 2);
		unityObject.SetGameFrameRate(number);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitTimeLog_Begin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// Each of InitTimeLog_Begin and InitTimeLog_End takes exactly one string label after the
		// receiver.
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.InitTimeLog_Begin(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitTimeLog_End(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.InitTimeLog_End(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitUnityUnityCrashLog(IntPtr L)
	{
		// Three slots: the receiver plus two strings, passed to InitUnityUnityCrashLog in stack
		// order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		string luaString2 = LuaScriptMgr.GetLuaString(L, 3);
		unityObject.InitUnityUnityCrashLog(luaString, luaString2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGUICameraGlowComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		// GetBoolean reads the flag from index 2 and forwards it unchanged.
		bool flag = LuaScriptMgr.GetBoolean(L, 2);
		unityObject.SetGUICameraGlowComponent(flag);
		return 0;
	}

	/// <summary>
	/// StartDownloadForIOS is static, so no receiver occupies index 1. The three strings sit at
	/// indices 1 to 3 and Lua calls it as GameMain.StartDownloadForIOS(a, b, c).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartDownloadForIOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		string luaString2 = LuaScriptMgr.GetLuaString(L, 2);
		string luaString3 = LuaScriptMgr.GetLuaString(L, 3);
		GameMain.StartDownloadForIOS(luaString, luaString2, luaString3);
		return 0;
	}

	/// <summary>
	/// This and the following On... entry points let Lua invoke GameMain's announcement,
	/// asset-update and server-list handlers. Each takes the receiver and exactly one string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnnouncementGetterDownloadProcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnAnnouncementGetterDownloadProcess(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnnouncementGetterDownloadComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnAnnouncementGetterDownloadComplete(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnnouncementGetterDownLoadMD5Handler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnAnnouncementGetterDownLoadMD5Handler(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAssetsUpdateDownloadHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnAssetsUpdateDownloadHandler(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAssetsUpdateDownloadVerHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnAssetsUpdateDownloadVerHandler(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnServerlistGetterComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnServerlistGetterComplete(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnServerlistGetterMD5Complete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnServerlistGetterMD5Complete(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAssetsUpdaterDownloadVerHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnAssetsUpdaterDownloadVerHandler(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAssetsUpdaterDownloadPgcfgHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		unityObject.OnAssetsUpdaterDownloadPgcfgHandler(luaString);
		return 0;
	}

	/// <summary>
	/// Takes only the receiver, so it is called as gm:OnClickAndroidBackBtn().
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnClickAndroidBackBtn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMain unityObject = LuaScriptMgr.GetUnityObject<GameMain>(L, 1);
		unityObject.OnClickAndroidBackBtn();
		return 0;
	}

	/// <summary>
	/// __eq metamethod. Both values are cast to UnityEngine.Object and compared with Unity's
	/// overloaded ==, under which a destroyed object equals null. A value that is not a
	/// UnityEngine.Object becomes null through the cast, so if neither argument is one, the result
	/// is true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object @object = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool flag = @object == object2;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
