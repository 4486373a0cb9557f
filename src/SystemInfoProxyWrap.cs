/// <summary>
/// Gives Lua scripts access to device and system queries through static methods of SystemInfoProxy,
/// registered under a Lua name that differs from its C# namespace, with object as the parent type.
/// The query entries check for zero arguments, call the proxy and push one result: an int, float,
/// bool or string. The three Set...Task entries instead take one string and push nothing. New is
/// the only entry that builds an instance, and no __eq handler is registered.
/// </summary>
public class SystemInfoProxyWrap
{
	public SystemInfoProxyWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetNetworkReachability", new LuaInterface.LuaCSFunction(GetNetworkReachability)),
		new LuaMethod("GetBatteryLevel", new LuaInterface.LuaCSFunction(GetBatteryLevel)),
		new LuaMethod("GetBatteryState", new LuaInterface.LuaCSFunction(GetBatteryState)),
		new LuaMethod("GetDeviceName", new LuaInterface.LuaCSFunction(GetDeviceName)),
		new LuaMethod("GetDeviceInfo", new LuaInterface.LuaCSFunction(GetDeviceInfo)),
		new LuaMethod("IsIphoneXDevice", new LuaInterface.LuaCSFunction(IsIphoneXDevice)),
		new LuaMethod("GetMobileDeviceId", new LuaInterface.LuaCSFunction(GetMobileDeviceId)),
		new LuaMethod("GetMobileDeviceId1", new LuaInterface.LuaCSFunction(GetMobileDeviceId1)),
		new LuaMethod("GetMobileDeviceId2", new LuaInterface.LuaCSFunction(GetMobileDeviceId2)),
		new LuaMethod("GetMobileDeviceNetWorkType", new LuaInterface.LuaCSFunction(GetMobileDeviceNetWorkType)),
		new LuaMethod("GetMobileDeviceIP", new LuaInterface.LuaCSFunction(GetMobileDeviceIP)),
		new LuaMethod("GetMobileDeviceOperator", new LuaInterface.LuaCSFunction(GetMobileDeviceOperator)),
		new LuaMethod("SetMobileDeviceMemoryWarningTask", new LuaInterface.LuaCSFunction(SetMobileDeviceMemoryWarningTask)),
		new LuaMethod("SetMobileDeviceAppPauseTask", new LuaInterface.LuaCSFunction(SetMobileDeviceAppPauseTask)),
		new LuaMethod("SetMobileDeviceAppAwakeTask", new LuaInterface.LuaCSFunction(SetMobileDeviceAppAwakeTask)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateSystemInfoProxy)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
	};

	/// <summary>
	/// No properties are exposed; all data comes through the methods in regs.
	/// </summary>
	private static LuaField[] fields = new LuaField[]
	{
	};

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystemInfoProxy(System.IntPtr L)
	{
		// lua_gettop gives the number of arguments passed to New, and only a call with none
		// creates an object: New() succeeds, while New(1) raises the error below.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.Proxy.SystemInfoProxy obj = new TalnoRa.Proxy.SystemInfoProxy();
			// PushObject places the new instance on the stack as the single return value.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: SystemInfoProxy.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.SystemInfoProxy));
		return 1;
	}

	public static void Register(System.IntPtr L)
	{
		// Scripts look these functions up under the string given here rather than under the C#
		// namespace; object is passed as the parent type.
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.SystemInfoProxy", typeof(TalnoRa.Proxy.SystemInfoProxy), regs, fields, typeof(object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetNetworkReachability(System.IntPtr L)
	{
		// Zero arguments are required, so the function must be called with a dot; a colon call
		// passes the receiver as one argument and fails this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The result is an int that reaches Lua as a plain number; what each value means is
		// decided by SystemInfoProxy.
		int o = TalnoRa.Proxy.SystemInfoProxy.GetNetworkReachability();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBatteryLevel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushed as a Lua number; its range comes from SystemInfoProxy and isn't checked here.
		float o = TalnoRa.Proxy.SystemInfoProxy.GetBatteryLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBatteryState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Like the reachability value, the state arrives in Lua as a number, with no mapping
		// applied here.
		int o = TalnoRa.Proxy.SystemInfoProxy.GetBatteryState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = TalnoRa.Proxy.SystemInfoProxy.GetDeviceName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeviceInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = TalnoRa.Proxy.SystemInfoProxy.GetDeviceInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsIphoneXDevice(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = TalnoRa.Proxy.SystemInfoProxy.IsIphoneXDevice();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMobileDeviceId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// GetMobileDeviceId, GetMobileDeviceId1 and GetMobileDeviceId2 are separate proxy calls,
		// and each pushes its own string.
		string o = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMobileDeviceId1(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceId1();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMobileDeviceId2(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceId2();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMobileDeviceNetWorkType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceNetWorkType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMobileDeviceIP(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceIP();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMobileDeviceOperator(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = TalnoRa.Proxy.SystemInfoProxy.GetMobileDeviceOperator();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMobileDeviceMemoryWarningTask(System.IntPtr L)
	{
		// One argument is required, a string read with GetLuaString from slot 1, so these setters
		// also have to be called with a dot.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The string is forwarded to the proxy as is, and nothing is returned to Lua; what the
		// proxy does with it is not decided here.
		TalnoRa.Proxy.SystemInfoProxy.SetMobileDeviceMemoryWarningTask(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMobileDeviceAppPauseTask(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		TalnoRa.Proxy.SystemInfoProxy.SetMobileDeviceAppPauseTask(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMobileDeviceAppAwakeTask(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Same shape as the two setters above: one string in, zero results out.
		TalnoRa.Proxy.SystemInfoProxy.SetMobileDeviceAppAwakeTask(arg0);
		return 0;
	}
}
