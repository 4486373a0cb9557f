/*
 * Exposes the NetManager type to Lua scripts. Each static function reads its arguments off the Lua
 * stack by slot number, converts them to C# values, calls the matching NetManager member, pushes
 * any result back, and returns how many values it pushed. Register passes the two tables to
 * LuaScriptMgr.RegisterLib under "CheapUtil.NetManager". Until Register runs on a given Lua state,
 * none of these names can be reached from that state. The instance wrappers expect the NetManager
 * itself at slot 1, so Lua calls them with colon syntax.
 */
using System;
using LuaInterface;
using TalnoRa;

public class NetManagerWrap
{
	/// <summary>
	/// Maps script names to wrapper functions. The string is the name Lua sees, so changing it
	/// changes the script-facing API even if the C# method keeps its name. "New" maps to the
	/// constructor wrapper.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetInstance", GetInstance),
		new LuaMethod("CheckNetReach", CheckNetReach),
		new LuaMethod("SetParam", SetParam),
		new LuaMethod("Connect", Connect),
		new LuaMethod("AutoReConnect", AutoReConnect),
		new LuaMethod("Close", Close),
		new LuaMethod("Send", Send),
		new LuaMethod("SendOs", SendOs),
		new LuaMethod("Tick", Tick),
		new LuaMethod("CheckNetWorkReachability", CheckNetWorkReachability),
		new LuaMethod("LinkerCloseAndReconnect", LinkerCloseAndReconnect),
		new LuaMethod("GetSeverStatus", GetSeverStatus),
		new LuaMethod("New", _CreateNetManager),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Properties that Lua reads and writes with field syntax. Instance has no setter, so it is
	/// read-only from Lua.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("netNotReachTime", get_netNotReachTime, set_netNotReachTime),
		new LuaField("Instance", get_Instance, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the no-argument form is accepted. A call such as NetManager.New(1) raises a Lua
		// error instead of building an object.
		if (count == 0)
		{
			NetManager obj = new NetManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NetManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(NetManager));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.NetManager", typeof(NetManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_netNotReachTime(IntPtr L)
	{
		// Slot 1 holds the object being indexed. When it resolves to null, the Lua type at that
		// slot picks the error text: a table reports an unknown member, anything else reads as
		// indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetManager obj = (NetManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name netNotReachTime");
			else
				LuaDLL.luaL_error(L, "attempt to index netNotReachTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.netNotReachTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Reads the Instance property directly, with no argument check. This is separate from the
		// GetInstance method wrapper below.
		LuaScriptMgr.PushObject(L, NetManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_netNotReachTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetManager obj = (NetManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name netNotReachTime");
			else
				LuaDLL.luaL_error(L, "attempt to index netNotReachTime on a nil value");
		}

		// The assigned value sits at slot 3, after the object at slot 1 and the field name at slot
		// 2. Lua numbers already arrive as double, so nothing is narrowed here.
		obj.netNotReachTime = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		// This is a static call, so zero arguments are required. NetManager.GetInstance() works,
		// but any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		NetManager o = NetManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckNetReach(IntPtr L)
	{
		// The count includes the NetManager at slot 1, so a colon call with no further arguments
		// gives a count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		System.Boolean o = obj.CheckNetReach();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParam(IntPtr L)
	{
		// Five slots are expected: the manager, a string, a number, a string and an Octets object.
		// The number is cast to int, which truncates, so 8080.9 becomes 8080.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		CsIO.Octets arg3 = LuaScriptMgr.GetNetObject<CsIO.Octets>(L, 5);
		obj.SetParam(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Connect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		obj.Connect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AutoReConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.AutoReConnect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		obj.Close();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Send(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		// Send takes an object handled as CsIO.IProtocol, while SendOs below takes a
		// CsIO.OctetsStream. A script picks the wrapper that matches what it built.
		CsIO.IProtocol arg0 = LuaScriptMgr.GetNetObject<CsIO.IProtocol>(L, 2);
		obj.Send(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendOs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		CsIO.OctetsStream arg0 = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 2);
		obj.SendOs(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Tick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		// Lua passes a double, and the cast narrows it to float before it reaches Tick.
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Tick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckNetWorkReachability(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		obj.CheckNetWorkReachability();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LinkerCloseAndReconnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		obj.LinkerCloseAndReconnect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSeverStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NetManager obj = LuaScriptMgr.GetNetObject<NetManager>(L, 1);
		// Slot 2 is read as an array of NetParam, so scripts pass a list of objects created
		// through the NetParam library.
		TalnoRa.NetParam[] arg0 = LuaScriptMgr.GetArrayObject<NetParam>(L, 2);
		obj.GetSeverStatus(arg0);
		return 0;
	}
}
