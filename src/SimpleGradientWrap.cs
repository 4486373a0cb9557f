/*
 * Exposes the SimpleGradient mesh effect to Lua scripts as a class named SimpleGradient. Register
 * hands the method table regs and the property table fields to LuaScriptMgr.RegisterLib, which
 * routes Lua calls and member reads and writes to the static callbacks below. Each callback
 * follows the Lua C-function protocol: it reads its arguments from the Lua stack of L and returns
 * how many results it pushed back. Property getters and setters take the object from stack slot 1
 * and share the same error handling when that slot holds no SimpleGradient.
 */
using System;
using LuaInterface;

public class SimpleGradientWrap
{
	/// <summary>
	/// Each entry maps a Lua-visible name to its callback; "__eq" is the Lua metamethod used for
	/// the == operator.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("ModifyMesh", ModifyMesh),
		new LuaMethod("New", _CreateSimpleGradient),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each field pairs a Lua property name with its getter and setter callbacks.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("TopColor", get_TopColor, set_TopColor),
		new LuaField("BottomColor", get_BottomColor, set_BottomColor),
		new LuaField("ColorMode", get_ColorMode, set_ColorMode),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSimpleGradient(IntPtr L)
	{
		// Lua scripts cannot create instances this way; they can only work with SimpleGradient
		// objects handed to them.
		LuaDLL.luaL_error(L, "SimpleGradient class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(SimpleGradient));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// BaseMeshEffect is given as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "SimpleGradient", typeof(SimpleGradient), regs, fields, typeof(UnityEngine.UI.BaseMeshEffect));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TopColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SimpleGradient obj = (SimpleGradient)o;

		// With no object in slot 1, the error message depends on the Lua type there: a table
		// suggests a bad member name, anything else an access on nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TopColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TopColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TopColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BottomColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SimpleGradient obj = (SimpleGradient)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BottomColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BottomColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BottomColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ColorMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SimpleGradient obj = (SimpleGradient)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ColorMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ColorMode on a nil value");
			}
		}

		// Casting to Enum boxes the value, so the Enum overload of Push is chosen rather than
		// another one.
		LuaScriptMgr.Push(L, (Enum)obj.ColorMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TopColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SimpleGradient obj = (SimpleGradient)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TopColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TopColor on a nil value");
			}
		}

		// For a property write the Lua stack holds object, key and value, so the new colour comes
		// from slot 3.
		obj.TopColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BottomColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SimpleGradient obj = (SimpleGradient)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BottomColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BottomColor on a nil value");
			}
		}

		obj.BottomColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ColorMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SimpleGradient obj = (SimpleGradient)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ColorMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ColorMode on a nil value");
			}
		}

		// Slot 3 holds the assigned value, converted to the nested ColorBlendMode enum.
		obj.ColorMode = (SimpleGradient.ColorBlendMode)LuaScriptMgr.GetNetObject(L, 3, typeof(SimpleGradient.ColorBlendMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyMesh(IntPtr L)
	{
		// Two arguments are expected: the component itself and the VertexHelper.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SimpleGradient obj = (SimpleGradient)LuaScriptMgr.GetUnityObject(L, 1, typeof(SimpleGradient));
		UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.VertexHelper));
		obj.ModifyMesh(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through the as cast, so two such
		// values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator, not a plain reference comparison.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
