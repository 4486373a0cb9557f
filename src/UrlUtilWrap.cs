/*
 * Exposes UrlUtil to Lua. New builds an instance from zero arguments, and the read-only Instance
 * field returns UrlUtil.Instance. The two URL methods are called on an instance passed as self in
 * slot 1.
 */
using System;
using LuaInterface;

public class UrlUtilWrap
{
	public UrlUtilWrap()
	{
	}

	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetReturnByUrl", GetReturnByUrl),
		new LuaMethod("PostDataToUrl", PostDataToUrl),
		new LuaMethod("New", _CreateUrlUtil),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Instance", get_Instance, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUrlUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UrlUtil obj = new UrlUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UrlUtil.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UrlUtil));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UrlUtil", typeof(UrlUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
        LuaScriptMgr.PushObject(L, UrlUtil.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReturnByUrl(IntPtr L)
	{
		// Three slots are expected: the UrlUtil in slot 1, then two strings, as in
		// UrlUtil.Instance:GetReturnByUrl(a, b). Nothing is pushed and 0 is returned, so Lua
		// receives no value from this call.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UrlUtil obj = LuaScriptMgr.GetNetObject<UrlUtil>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.GetReturnByUrl(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PostDataToUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UrlUtil obj = LuaScriptMgr.GetNetObject<UrlUtil>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 must hold a UnityEngine.WWWForm, fetched with GetNetObject in the same way as the
		// UrlUtil in slot 1.
		UnityEngine.WWWForm arg1 = LuaScriptMgr.GetNetObject<UnityEngine.WWWForm>(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.PostDataToUrl(arg0,arg1,arg2);
		return 0;
	}
}
