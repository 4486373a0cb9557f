/*
 * Exposes CsIO.LuaProtocol to Lua scripts through static callbacks that read arguments from the
 * Lua stack and push results back. Register hands the method table and the field table to
 * LuaScriptMgr under the name "CsIO.LuaProtocol", so it must run on a state before scripts can use
 * that name. Method callbacks take the protocol object at stack index 1, and field getters and
 * setters find their target there too.
 */
using System;
using LuaInterface;

public class LuaProtocolWrap {
	public LuaProtocolWrap() {
	}

	/// <summary>
	/// Lua-visible methods. "New" maps to _CreateLuaProtocol, and GetClassType pushes the Type
	/// object instead of an instance.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[] 
	{  
		new LuaMethod("Marshal", Marshal),
		new LuaMethod("Unmarshal", Unmarshal),
		new LuaMethod("Process", Process),
		new LuaMethod("New", _CreateLuaProtocol),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Lua-visible properties. ProtocolType has a null setter, so scripts can read it but not
	/// assign it.
	/// </summary>
	static LuaField[] fields = new LuaField[] 
	{
		new LuaField("type", get_type, set_type),
		new LuaField("data", get_data, set_data),
		new LuaField("ProtocolType", get_ProtocolType, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaProtocol(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments; any other argument count raises a Lua error instead of building
		// an object.
		if (count == 0) {
			CsIO.LuaProtocol obj = new CsIO.LuaProtocol();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaProtocol.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, typeof(CsIO.LuaProtocol));
		return 1;
	}

	public static void Register(IntPtr L) {
		// Binds regs and fields to the library name, with object given as the base type.
		LuaScriptMgr.RegisterLib(L, "CsIO.LuaProtocol", typeof(CsIO.LuaProtocol), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.LuaProtocol obj = (CsIO.LuaProtocol)o;
		// Every getter and setter shares this check: a table at index 1 gets an unknown-member
		// message, and anything else is reported as indexing nil.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_data(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.LuaProtocol obj = (CsIO.LuaProtocol)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name data");
			else
				LuaDLL.luaL_error(L, "attempt to index data on a nil value");
		}
		LuaScriptMgr.PushObject(L, obj.data);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProtocolType(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.LuaProtocol obj = (CsIO.LuaProtocol)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ProtocolType");
			else
				LuaDLL.luaL_error(L, "attempt to index ProtocolType on a nil value");
		}
		LuaScriptMgr.Push(L, obj.ProtocolType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.LuaProtocol obj = (CsIO.LuaProtocol)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}
		// The new value is read from index 3, with the object at index 1. The int cast drops any
		// fraction, so 3.7 is stored as 3.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_data(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.LuaProtocol obj = (CsIO.LuaProtocol)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name data");
			else
				LuaDLL.luaL_error(L, "attempt to index data on a nil value");
		}
		// data must be given as an Octets object taken from index 3.
		obj.data = LuaScriptMgr.GetNetObject<CsIO.Octets>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Marshal(IntPtr L) {
		// Exactly two arguments are required, the protocol and a stream; the stream returned by
		// the call is pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.LuaProtocol obj = LuaScriptMgr.GetNetObject<CsIO.LuaProtocol>(L, 1);
		CsIO.OctetsStream arg0 = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 2);
		CsIO.OctetsStream o = obj.Marshal(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unmarshal(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.LuaProtocol obj = LuaScriptMgr.GetNetObject<CsIO.LuaProtocol>(L, 1);
		CsIO.OctetsStream arg0 = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 2);
		CsIO.OctetsStream o = obj.Unmarshal(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Process(IntPtr L) {
		// Unlike Marshal and Unmarshal, Process pushes nothing, so the Lua call returns no values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.LuaProtocol obj = LuaScriptMgr.GetNetObject<CsIO.LuaProtocol>(L, 1);
		CsIO.Linker arg0 = LuaScriptMgr.GetNetObject<CsIO.Linker>(L, 2);
		obj.Process(arg0);
		return 0;
	}
}
