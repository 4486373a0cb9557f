/*
 * Lets Lua create a UnityEngine.WWWForm and add string fields to it. The form is a plain object,
 * so it is registered with object as its base and without __eq.
 */
using System;
using LuaInterface;

public class WWWFormWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("AddField", AddField),
		new LuaMethod("New", _CreateWWWForm),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWWWForm(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds a form, and any argument leads to the error below.
		if (count == 0)
		{
			UnityEngine.WWWForm obj = new UnityEngine.WWWForm();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: WWWForm.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.WWWForm));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.WWWForm", typeof(UnityEngine.WWWForm), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The call must be form:AddField(name, value), with the form in slot 1 followed by two
		// strings.
		UnityEngine.WWWForm obj = LuaScriptMgr.GetNetObject<UnityEngine.WWWForm>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddField(arg0, arg1);
		return 0;
	}
}
