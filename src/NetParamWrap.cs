/*
 * Lets Lua scripts create NetParam objects and read or write their four fields, registered under
 * "CheapUtil.NetParam". Every getter takes the object at slot 1 and pushes one value. Every setter
 * takes the object at slot 1 and the new value at slot 3, and pushes nothing. The NetManager
 * wrapper's GetSeverStatus reads an array of these objects, so this library is how scripts build
 * that argument.
 */
using System;
using LuaInterface;
using TalnoRa;

public class NetParamWrap
{
	/// <summary>
	/// Only construction and type lookup are methods here. All data access goes through the field
	/// table below.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateNetParam),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Each of the four fields has both a getter and a setter, so all of them are readable and
	/// writable from Lua.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("AutoReconnect", get_AutoReconnect, set_AutoReconnect),
		new LuaField("Host", get_Host, set_Host),
		new LuaField("Port", get_Port, set_Port),
		new LuaField("token", get_token, set_token),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetParam(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Arguments are rejected rather than mapped onto fields. NetParam.New() works, while
		// NetParam.New("host") raises a Lua error, so fields are set one by one after
		// construction.
		if (count == 0)
		{
			NetParam obj = new NetParam();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NetParam.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(NetParam));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.NetParam", typeof(NetParam), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoReconnect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		// The error text depends on what sits at slot 1. A table gives "unknown member name",
		// while anything else, such as nil, gives "attempt to index ... on a nil value". The same
		// check opens every accessor in this class.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AutoReconnect");
			else
				LuaDLL.luaL_error(L, "attempt to index AutoReconnect on a nil value");
		}

		LuaScriptMgr.Push(L, obj.AutoReconnect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Host(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Host");
			else
				LuaDLL.luaL_error(L, "attempt to index Host on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Host);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Port(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Port");
			else
				LuaDLL.luaL_error(L, "attempt to index Port on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Port);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_token(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name token");
			else
				LuaDLL.luaL_error(L, "attempt to index token on a nil value");
		}

		// token is pushed with PushObject, while the other getters use Push. It holds a
		// CsIO.Octets object, the same type set_token reads.
		LuaScriptMgr.PushObject(L, obj.token);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AutoReconnect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AutoReconnect");
			else
				LuaDLL.luaL_error(L, "attempt to index AutoReconnect on a nil value");
		}

		// The value comes from slot 3, after the object and the field name.
		obj.AutoReconnect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Host(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Host");
			else
				LuaDLL.luaL_error(L, "attempt to index Host on a nil value");
		}

		obj.Host = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Port(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Port");
			else
				LuaDLL.luaL_error(L, "attempt to index Port on a nil value");
		}

		// The int cast drops any fraction, so assigning 443.6 stores 443.
		obj.Port = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_token(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NetParam obj = (NetParam)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name token");
			else
				LuaDLL.luaL_error(L, "attempt to index token on a nil value");
		}

		// The new value must be a wrapped CsIO.Octets object, the same type SetParam in the
		// NetManager wrapper takes as its fourth argument.
		obj.token = LuaScriptMgr.GetNetObject<CsIO.Octets>(L, 3);
		return 0;
	}
}
