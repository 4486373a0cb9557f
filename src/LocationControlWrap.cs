/*
 * Lets Lua scripts create LocationControl objects, read the static Instance, and call its
 * string-taking methods. Register binds regs and fields under the name LocationControl. Every
 * instance callback expects exactly two Lua arguments, the object and then a string, and passes
 * the string to the C# method of the same name.
 */
using System;
using LuaInterface;

public class LocationControlWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Set138Url", Set138Url),
		new LuaMethod("SetSinaUrl", SetSinaUrl),
		new LuaMethod("SetTaoBaoUrl", SetTaoBaoUrl),
		new LuaMethod("SetHaiWaiStr", SetHaiWaiStr),
		new LuaMethod("SetChinaStr", SetChinaStr),
		new LuaMethod("UnknowStr", UnknowStr),
		new LuaMethod("NeiWangStr", NeiWangStr),
		new LuaMethod("GetLocationByIP", GetLocationByIP),
		new LuaMethod("New", _CreateLocationControl),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Instance is registered with a null setter, so Lua code can read it but not assign it.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Instance", get_Instance, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLocationControl(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			LocationControl obj = new LocationControl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error, so the return below is not reached in normal use. Calling
		// New with any argument fails here.
		LuaDLL.luaL_error(L, "invalid arguments to method: LocationControl.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(LocationControl));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "LocationControl", typeof(LocationControl), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Pushes whatever LocationControl.Instance holds at the time of the call, so each read
		// reflects the current value.
		LuaScriptMgr.PushObject(L, LocationControl.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set138Url(IntPtr L)
	{
		// The count includes the object itself, so Lua must use colon syntax. In
		// ctrl:Set138Url(url), ctrl is argument 1 and url is argument 2, while ctrl.Set138Url(url)
		// gives a count of 1 and fails this check. The same holds for every method below.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Set138Url(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSinaUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetSinaUrl(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTaoBaoUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetTaoBaoUrl(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHaiWaiStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetHaiWaiStr(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChinaStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetChinaStr(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnknowStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.UnknowStr(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NeiWangStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.NeiWangStr(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocationByIP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LocationControl obj = LuaScriptMgr.GetNetObject<LocationControl>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Whatever GetLocationByIP does, the wrapper pushes nothing and returns 0, so the Lua call
		// yields no values.
		obj.GetLocationByIP(arg0);
		return 0;
	}
}
