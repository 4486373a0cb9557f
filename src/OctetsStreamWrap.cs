/*
 * Exposes CsIO.OctetsStream to Lua scripts through LuaInterface. Register hands the regs method
 * table and the fields property table to LuaScriptMgr.RegisterLib under the name
 * CsIO.OctetsStream, with System.Object as base. Each static callback reads its arguments from the
 * Lua stack, checks their count or types, calls the matching OctetsStream member, pushes the
 * result and returns how many values it pushed. Instance methods expect the stream in stack slot
 * 1, so Lua calls them with colon syntax, while the get...OS accessors take no receiver at all.
 */
using System;
using LuaInterface;

public class OctetsStreamWrap
{
	/// <summary>
	/// Must run against a Lua state before any script touches CsIO.OctetsStream. The names in regs
	/// and fields become the members scripts see, so renaming an entry changes the Lua API.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CsIO.OctetsStream", typeof(CsIO.OctetsStream), regs, fields, typeof(System.Object));
	}
	
	/// <summary>
	/// Every callback carries this attribute so native Lua code can call the static method through
	/// a function pointer. This one backs New and picks a constructor by argument count and type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOctetsStream(IntPtr L)
	{
		// The callback sees only its own arguments on the stack, so the stack top equals the
		// argument count.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CsIO.OctetsStream obj = new CsIO.OctetsStream();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(CsIO.Octets)))
		{
			CsIO.Octets arg0 = LuaScriptMgr.GetNetObject<CsIO.Octets>(L, 1);
			CsIO.OctetsStream obj = new CsIO.OctetsStream(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
		{
			// The Lua number is cast to Int32, which truncates toward zero: 7.9 becomes 7 and -2.5
			// becomes -2.
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
			CsIO.OctetsStream obj = new CsIO.OctetsStream(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		// Reached for two or more arguments, or for one argument that is neither Octets nor a
		// number. The error goes back to the script and nothing is pushed, hence the result count
		// of 0.
		LuaDLL.luaL_error(L, "invalid arguments to method: OctetsStream.New");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type of OctetsStream rather than an instance, and needs no arguments.
		LuaScriptMgr.Push(L, typeof(CsIO.OctetsStream));
		return 1;
	}

	/// <summary>
	/// Maps each Lua-visible name to its callback. New points at _CreateOctetsStream, and every
	/// other name matches the callback of the same name.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("MarshalUshort", MarshalUshort),
		new LuaMethod("MarshalShort", MarshalShort),
		new LuaMethod("MarshalUint", MarshalUint),
		new LuaMethod("MarshalInt", MarshalInt),
		new LuaMethod("MarshalUlong", MarshalUlong),
		new LuaMethod("MarshalLong", MarshalLong),
		new LuaMethod("MarshalFloat", MarshalFloat),
		new LuaMethod("MarshalByte", MarshalByte),
		new LuaMethod("getReceiveOS", getReceiveOS),
		new LuaMethod("getMarshalOS", getMarshalOS),
		new LuaMethod("getEncodeOS", getEncodeOS),
		new LuaMethod("getUnmarshalOS", getUnmarshalOS),
		new LuaMethod("getSendOS", getSendOS),
		new LuaMethod("Begin", Begin),
		new LuaMethod("RollBack", RollBack),
		new LuaMethod("RollTo", RollTo),
		new LuaMethod("Marshal", Marshal),
		new LuaMethod("MarshalSize", MarshalSize),
		new LuaMethod("UnmarshalBool", UnmarshalBool),
		new LuaMethod("UnmarshalByte", UnmarshalByte),
		new LuaMethod("UnmarshalSbyte", UnmarshalSbyte),
		new LuaMethod("UnmarshalUshort", UnmarshalUshort),
		new LuaMethod("UnmarshalShort", UnmarshalShort),
		new LuaMethod("UnmarshalUint", UnmarshalUint),
		new LuaMethod("UnmarshalInt", UnmarshalInt),
		new LuaMethod("UnmarshalUlong", UnmarshalUlong),
		new LuaMethod("UnmarshalLong", UnmarshalLong),
		new LuaMethod("UnmarshalFloat", UnmarshalFloat),
		new LuaMethod("UnmarshalDouble", UnmarshalDouble),
		new LuaMethod("UnmarshalOctets", UnmarshalOctets),
		new LuaMethod("UnmarshalBytes", UnmarshalBytes),
		new LuaMethod("UnmarshalString", UnmarshalString),
		new LuaMethod("Unmarshal", Unmarshal),
		new LuaMethod("UnmarshalSize", UnmarshalSize),
		new LuaMethod("New", _CreateOctetsStream),
		new LuaMethod("GetClassType", GetClassType),
	};
	
	/// <summary>
	/// Data and Position have both a getter and a setter. Remaining and Eos pass null as setter, so
	/// they are read-only from Lua.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Data", get_Data, set_Data),
		new LuaField("Position", get_Position, set_Position),
		new LuaField("Remaining", get_Remaining, null),
		new LuaField("Eos", get_Eos, null),
	};
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
	{
		// Slot 1 holds the indexed receiver. The cast throws InvalidCastException if it is some
		// other .NET type, while a null lookup result is handled below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.OctetsStream obj = (CsIO.OctetsStream)o;
		
		if (obj == null)
		{
			// A null receiver is reported in two ways. A Lua table in slot 1 means the script
			// asked for Data on a plain table, and anything else is reported as a nil receiver.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Data");
			else
				LuaDLL.luaL_error(L, "attempt to index Data on a nil value");
		}
		
		// Runs only when the receiver check found a stream, because luaL_error raises a Lua error
		// instead of returning to this code.
		LuaScriptMgr.PushObject(L, obj.Data);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Position(IntPtr L)
	{
		// Uses the same receiver check as get_Data, with Position in the messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.OctetsStream obj = (CsIO.OctetsStream)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Position");
			else
				LuaDLL.luaL_error(L, "attempt to index Position on a nil value");
		}
		
		// Position goes back to Lua as a number.
		LuaScriptMgr.Push(L, obj.Position);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Remaining(IntPtr L)
	{
		// Same receiver check as get_Data. No setter is registered for Remaining, so Lua has no
		// callback through which to assign it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.OctetsStream obj = (CsIO.OctetsStream)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Remaining");
			else
				LuaDLL.luaL_error(L, "attempt to index Remaining on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.Remaining);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Eos(IntPtr L)
	{
		// Eos is read-only like Remaining and uses the same receiver check.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.OctetsStream obj = (CsIO.OctetsStream)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Eos");
			else
				LuaDLL.luaL_error(L, "attempt to index Eos on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.Eos);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.OctetsStream obj = (CsIO.OctetsStream)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Data");
			else
				LuaDLL.luaL_error(L, "attempt to index Data on a nil value");
		}
		
		// The new value is taken from slot 3; slot 2 is not read by this setter.
		obj.Data = LuaScriptMgr.GetNetObject<CsIO.Octets>(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Position(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CsIO.OctetsStream obj = (CsIO.OctetsStream)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Position");
			else
				LuaDLL.luaL_error(L, "attempt to index Position on a nil value");
		}
		
		// Truncated to int like the constructor argument, so assigning 10.7 sets Position to 10.
		obj.Position = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalUshort(IntPtr L)
	{
		// The count of 2 includes the stream itself, so a script writes os:MarshalUshort(v). The
		// value crosses over as a double, and any narrowing to the wire type happens inside
		// MarshalUshort, not here.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		// The returned stream is pushed back, which lets a script chain writes such as
		// os:MarshalUshort(1):MarshalInt(2).
		CsIO.OctetsStream o = obj.MarshalUshort(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalShort(IntPtr L)
	{
		// Same shape as MarshalUshort; only the called member differs. The same holds for the
		// other typed Marshal callbacks down to MarshalByte.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.MarshalShort(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalUint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.MarshalUint(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.MarshalInt(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalUlong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.MarshalUlong(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.MarshalLong(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		// Float values also arrive as a Lua double and are passed unchanged to MarshalFloat.
		CsIO.OctetsStream o = obj.MarshalFloat(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// Byte values are passed as a double too, so range handling is left to MarshalByte.
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.MarshalByte(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getReceiveOS(IntPtr L)
	{
		// A required count of 0 means these static accessors must be called with dot syntax. Colon
		// syntax passes an extra argument and fails this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		CsIO.OctetsStream o = CsIO.OctetsStream.getReceiveOS();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMarshalOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		CsIO.OctetsStream o = CsIO.OctetsStream.getMarshalOS();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEncodeOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		CsIO.OctetsStream o = CsIO.OctetsStream.getEncodeOS();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUnmarshalOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		CsIO.OctetsStream o = CsIO.OctetsStream.getUnmarshalOS();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSendOS(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		CsIO.OctetsStream o = CsIO.OctetsStream.getSendOS();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Begin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// Begin returns an int, which is pushed as a Lua number.
		System.Int32 o = obj.Begin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RollBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// The cast truncates toward zero as in the constructor, so a fractional argument is cut to
		// its integer part.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.RollBack(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RollTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// RollTo gets its int argument the same way as RollBack and pushes the returned stream.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.RollTo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Marshal(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Overloads are tried in this order: string, IMarshal, byte array, double, Octets. The
		// first branch whose type check passes wins, so reordering the branches can change which
		// Marshal overload receives a value.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(CsIO.OctetsStream), typeof(System.String)))
		{
			CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			CsIO.OctetsStream o = obj.Marshal(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(CsIO.OctetsStream), typeof(CsIO.IMarshal)))
		{
			CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
			CsIO.IMarshal arg0 = LuaScriptMgr.GetNetObject<CsIO.IMarshal>(L, 2);
			CsIO.OctetsStream o = obj.Marshal(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(CsIO.OctetsStream), typeof(System.Byte[])))
		{
			CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
			// GetArrayNumber builds a byte array from the Lua argument before Marshal(byte[])
			// receives it.
			System.Byte[] arg0 = LuaScriptMgr.GetArrayNumber<System.Byte>(L, 2);
			CsIO.OctetsStream o = obj.Marshal(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(CsIO.OctetsStream), typeof(double)))
		{
			CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
			// A Lua number that passes no earlier check lands here as a double.
			double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
			CsIO.OctetsStream o = obj.Marshal(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(CsIO.OctetsStream), typeof(CsIO.Octets)))
		{
			CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
			CsIO.Octets arg0 = LuaScriptMgr.GetNetObject<CsIO.Octets>(L, 2);
			CsIO.OctetsStream o = obj.Marshal(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		
		// Reached when the argument count is not 2, or when the second argument fits none of the
		// five types.
		LuaDLL.luaL_error(L, "invalid arguments to method: OctetsStream.Marshal");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarshalSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// MarshalSize takes an int, so a fractional Lua size is truncated: 5.5 is passed as 5.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		CsIO.OctetsStream o = obj.MarshalSize(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalBool(IntPtr L)
	{
		// Unmarshal readers take only the stream, so the count is 1 and each read result is pushed
		// as a single Lua value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.Boolean o = obj.UnmarshalBool();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalByte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.Byte o = obj.UnmarshalByte();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalSbyte(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.SByte o = obj.UnmarshalSbyte();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalUshort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// The unsigned and signed integer readers that follow differ only in the called member and
		// in the .NET type of the value pushed.
		System.UInt16 o = obj.UnmarshalUshort();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalShort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.Int16 o = obj.UnmarshalShort();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalUint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.UInt32 o = obj.UnmarshalUint();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.Int32 o = obj.UnmarshalInt();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalUlong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.UInt64 o = obj.UnmarshalUlong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.Int64 o = obj.UnmarshalLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// The float result is pushed with the Push overload for Single.
		System.Single o = obj.UnmarshalFloat();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.Double o = obj.UnmarshalDouble();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalOctets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// Octets comes back to Lua as a .NET object, while UnmarshalBytes below pushes its byte
		// array through PushArray.
		CsIO.Octets o = obj.UnmarshalOctets();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalBytes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.Byte[] o = obj.UnmarshalBytes();
		// PushArray is used here instead of Push, because the result is a byte array.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		System.String o = obj.UnmarshalString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unmarshal(IntPtr L)
	{
		// Unlike Marshal, Unmarshal has a single overload and needs an IMarshal in slot 2. The
		// returned stream, not that argument, is pushed.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		CsIO.IMarshal arg0 = LuaScriptMgr.GetNetObject<CsIO.IMarshal>(L, 2);
		CsIO.OctetsStream o = obj.Unmarshal(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnmarshalSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CsIO.OctetsStream obj = LuaScriptMgr.GetNetObject<CsIO.OctetsStream>(L, 1);
		// UnmarshalSize yields an int, which is pushed as a Lua number.
		System.Int32 o = obj.UnmarshalSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
