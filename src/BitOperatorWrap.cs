/*
 * Exposes BitOperator's static bit operations to Lua as a library table. Each entry reads numbers
 * off the Lua stack, converts them to 64-bit or 32-bit integers, calls BitOperator and pushes the
 * one result back. Register has to run against a Lua state before scripts can look up the
 * BitOperator table. Every callback returns the number of values it leaves on the stack.
 */
using System;
using LuaInterface;

public class BitOperatorWrap
{
	/// <summary>
	/// Name-to-callback table handed to RegisterLib; the string keys are the names Lua code calls,
	/// so renaming one breaks every script that uses the old name.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("And", And),
		new LuaMethod("Or", Or),
		new LuaMethod("Not", Not),
		new LuaMethod("lMove", lMove),
		new LuaMethod("rMove", rMove),
		new LuaMethod("New", _CreateBitOperator),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	/// <summary>
	/// The attribute lets the native Lua library call this static method on ahead-of-time compiled
	/// platforms; each Lua callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBitOperator(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			BitOperator obj = new BitOperator();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error and does not return, so the return below only satisfies
		// the compiler.
		LuaDLL.luaL_error(L, "invalid arguments to method: BitOperator.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(BitOperator));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "BitOperator", typeof(BitOperator), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int And(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Overloads are tried in order, 64-bit first, and the first match wins; GetNumber yields a
		// double that is then cast, so 5.9 becomes 5 because the cast truncates toward zero.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int64), typeof(System.Int64)))
		{
			System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
			System.Int64 arg1 = (System.Int64)LuaScriptMgr.GetNumber(L, 2);
			System.Int64 o = BitOperator.And(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Int32)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int o = BitOperator.And(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BitOperator.And");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Or(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int64), typeof(System.Int64)))
		{
			System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
			System.Int64 arg1 = (System.Int64)LuaScriptMgr.GetNumber(L, 2);
			System.Int64 o = BitOperator.Or(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Int32)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int o = BitOperator.Or(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BitOperator.Or");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Not(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
		System.Int64 o = BitOperator.Not(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int lMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
		// The shift count is also truncated to int, so a Lua value of 3.7 shifts by 3.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int64 o = BitOperator.lMove(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int64 o = BitOperator.rMove(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
