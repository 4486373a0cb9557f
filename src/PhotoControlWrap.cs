/*
 * Exposes the PhotoControl component to Lua under the name "PhotoControl", using a method table of
 * static callbacks and a property table handed to LuaScriptMgr.RegisterLib. The three properties
 * are static on PhotoControl, so their getters and setters ignore any instance and read or write
 * class-wide strings shared by every PhotoControl. Method callbacks check the argument count,
 * resolve the component from slot 1 and forward the remaining stack values; none of them returns a
 * result to Lua. "New" only raises a Lua error, so Lua cannot construct the type.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class PhotoControlWrap
{
	/// <summary>
	/// Includes the photo and camera entry points plus the shared "New", "GetClassType" and "__eq"
	/// entries.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("CandleShowPhotoData", new LuaCSFunction(PhotoControlWrap.CandleShowPhotoData)),
		new LuaMethod("GetPhotoByType", new LuaCSFunction(PhotoControlWrap.GetPhotoByType)),
		new LuaMethod("ShowPhotoByCloudUrl", new LuaCSFunction(PhotoControlWrap.ShowPhotoByCloudUrl)),
		new LuaMethod("ShowPhotoByCloudUrl2", new LuaCSFunction(PhotoControlWrap.ShowPhotoByCloudUrl2)),
		new LuaMethod("ShowPhotoByCloudUrl2CallBack", new LuaCSFunction(PhotoControlWrap.ShowPhotoByCloudUrl2CallBack)),
		new LuaMethod("UpLoadPhoto", new LuaCSFunction(PhotoControlWrap.UpLoadPhoto)),
		new LuaMethod("OpenCamera", new LuaCSFunction(PhotoControlWrap.OpenCamera)),
		new LuaMethod("OpenPick", new LuaCSFunction(PhotoControlWrap.OpenPick)),
		new LuaMethod("UpLoadAlreadyShowTips", new LuaCSFunction(PhotoControlWrap.UpLoadAlreadyShowTips)),
		new LuaMethod("New", new LuaCSFunction(PhotoControlWrap._CreatePhotoControl)),
		new LuaMethod("GetClassType", new LuaCSFunction(PhotoControlWrap.GetClassType)),
		new LuaMethod("__eq", new LuaCSFunction(PhotoControlWrap.Lua_Eq))
	};

	/// <summary>
	/// Each field is backed by a static member of PhotoControl, so writing it through any Lua
	/// reference changes it for all instances.
	/// </summary>
	private static LuaField[] fields = new LuaField[]
	{
		new LuaField("UpLoadUrl", new LuaCSFunction(PhotoControlWrap.get_UpLoadUrl), new LuaCSFunction(PhotoControlWrap.set_UpLoadUrl)),
		new LuaField("Cfg_APPID", new LuaCSFunction(PhotoControlWrap.get_Cfg_APPID), new LuaCSFunction(PhotoControlWrap.set_Cfg_APPID)),
		new LuaField("Cfg_APPKEY", new LuaCSFunction(PhotoControlWrap.get_Cfg_APPKEY), new LuaCSFunction(PhotoControlWrap.set_Cfg_APPKEY))
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePhotoControl(IntPtr L)
	{
		// Raises a Lua error instead of constructing anything.
		LuaDLL.luaL_error(L, "PhotoControl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(PhotoControl));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Registers both tables with MonoBehaviour as the base type; the Lua name does not exist
		// until this runs on L.
		LuaScriptMgr.RegisterLib(L, "PhotoControl", typeof(PhotoControl), PhotoControlWrap.regs, PhotoControlWrap.fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UpLoadUrl(IntPtr L)
	{
		// There is no instance lookup or null check; the value comes straight from the static
		// field.
		LuaScriptMgr.Push(L, PhotoControl.UpLoadUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Cfg_APPID(IntPtr L)
	{
		LuaScriptMgr.Push(L, PhotoControl.Cfg_APPID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Cfg_APPKEY(IntPtr L)
	{
		LuaScriptMgr.Push(L, PhotoControl.Cfg_APPKEY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UpLoadUrl(IntPtr L)
	{
		// The new value is read from slot 3 as a string, and slots 1 and 2 are not read, so
		// assigning through any PhotoControl reference writes the static field.
		PhotoControl.UpLoadUrl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Cfg_APPID(IntPtr L)
	{
		PhotoControl.Cfg_APPID = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Cfg_APPKEY(IntPtr L)
	{
		PhotoControl.Cfg_APPKEY = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CandleShowPhotoData(IntPtr L)
	{
		// One slot is expected, the component itself, for a method with no parameters.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The local is named petDrawLine but holds the PhotoControl resolved from slot 1; the same
		// name is used in the callbacks below.
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		petDrawLine.CandleShowPhotoData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPhotoByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		RawImage image = (RawImage)LuaScriptMgr.GetUnityObject(L, 2, typeof(RawImage));
		// The type code is truncated to int before it is forwarded.
		int mType = (int)LuaScriptMgr.GetNumber(L, 3);
		petDrawLine.GetPhotoByType(image, mType);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowPhotoByCloudUrl(IntPtr L)
	{
		// Four slots are expected: the component, two RawImage targets and a URL string, forwarded
		// in that order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		RawImage image = (RawImage)LuaScriptMgr.GetUnityObject(L, 2, typeof(RawImage));
		RawImage image2 = (RawImage)LuaScriptMgr.GetUnityObject(L, 3, typeof(RawImage));
		string mUrl = LuaScriptMgr.GetLuaString(L, 4);
		petDrawLine.ShowPhotoByCloudUrl(image, image2, mUrl);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowPhotoByCloudUrl2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		RawImage image = (RawImage)LuaScriptMgr.GetUnityObject(L, 2, typeof(RawImage));
		string mUrl = LuaScriptMgr.GetLuaString(L, 3);
		// Unlike ShowPhotoByCloudUrl, this variant takes one image and a second string, frameName.
		string frameName = LuaScriptMgr.GetLuaString(L, 4);
		petDrawLine.ShowPhotoByCloudUrl2(image, mUrl, frameName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowPhotoByCloudUrl2CallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		// A single string argument from slot 2 is forwarded to the component.
		string text = LuaScriptMgr.GetLuaString(L, 2);
		petDrawLine.ShowPhotoByCloudUrl2CallBack(text);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpLoadPhoto(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		// The path string in slot 2 is forwarded unchanged.
		string picPath = LuaScriptMgr.GetLuaString(L, 2);
		petDrawLine.UpLoadPhoto(picPath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		petDrawLine.OpenCamera();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenPick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		petDrawLine.OpenPick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpLoadAlreadyShowTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PhotoControl petDrawLine = (PhotoControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoControl));
		petDrawLine.UpLoadAlreadyShowTips();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as Object;
		Object @object = LuaScriptMgr.GetVarObject(L, 2) as Object;
		// Unity's == treats destroyed objects as null, and operands that are not Unity objects
		// become null through as, so two such values compare equal.
		bool b = arg0 == @object;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
