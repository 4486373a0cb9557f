/*
 * Exposes the static background API of UIBgProxy to Lua under the registered library name, with
 * object as its base type. Each wrapper reads its arguments from the Lua stack, converts them and
 * forwards them to the static method of the same name. Only HandleBlackClick and the BgBlur field
 * push a result back to Lua. Show and Hide are overloaded and pick the C# overload from the number
 * of values on the stack. New builds a bare instance only when it is called with no arguments.
 */
using System;
using LuaInterface;

public class UIBgProxyWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Init", Init),
		new LuaMethod("Set", Set),
		new LuaMethod("Show", Show),
		new LuaMethod("Hide", Hide),
		new LuaMethod("HandleBlackClick", HandleBlackClick),
		new LuaMethod("New", _CreateUIBgProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("BgBlur", get_BgBlur, null),
	};

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUIBgProxy(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.Proxy.UIBgProxy obj = new TalnoRa.Proxy.UIBgProxy();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error that unwinds out of this call, so the return below is
			// not reached after it.
			LuaDLL.luaL_error(L, "invalid arguments to method: UIBgProxy.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.UIBgProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.UIBgProxy", typeof(TalnoRa.Proxy.UIBgProxy), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BgBlur(IntPtr L)
	{
		LuaScriptMgr.Push(L, TalnoRa.Proxy.UIBgProxy.BgBlur);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Camera arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 1);
		// Lua numbers are doubles, and the int cast truncates toward zero, so 2.9 becomes 2 and
		// -2.9 becomes -2.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector2 arg3 = LuaScriptMgr.GetVector2(L, 4);
		TalnoRa.Proxy.UIBgProxy.Init(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIDialogBgType arg0 = LuaScriptMgr.GetNetObject<UIDialogBgType>(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		TalnoRa.Proxy.UIBgProxy.Set(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		// Only zero or four arguments are accepted; any other count, such as one, raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.Proxy.UIBgProxy.Show();
			return 0;
		}
		else if (count == 4)
		{
			UIDialogBgType arg0 = LuaScriptMgr.GetNetObject<UIDialogBgType>(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			TalnoRa.Proxy.UIBgProxy.Show(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UIBgProxy.Show");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Hide(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.Proxy.UIBgProxy.Hide();
			return 0;
		}
		else if (count == 1)
		{
			UIDialogBgType arg0 = LuaScriptMgr.GetNetObject<UIDialogBgType>(L, 1);
			TalnoRa.Proxy.UIBgProxy.Hide(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UIBgProxy.Hide");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HandleBlackClick(IntPtr L)
	{
		// Takes no arguments and leaves one boolean on the stack, hence the return value 1.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = TalnoRa.Proxy.UIBgProxy.HandleBlackClick();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
