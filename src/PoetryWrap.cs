/*
 * Exposes the Poetry component to Lua. Register passes the regs and fields tables to
 * LuaScriptMgr.RegisterLib under the name Poetry, with MonoBehaviour as the base type. Every
 * getter and setter first resolves the target object from stack slot 1 and raises a Lua error if
 * it is missing; a getter then pushes the member and a setter reads the new value from slot 3.
 * Scripts cannot construct a Poetry, but they can call SetTexts on an existing one, query its type
 * and compare two with ==.
 */
using System;
using LuaInterface;

public class PoetryWrap
{
	/// <summary>
	/// The __eq entry makes the Lua == operator on Poetry values run Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("SetTexts", SetTexts),
		new LuaMethod("New", _CreatePoetry),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry binds a Lua-visible member name to its getter and setter below, so adding a
	/// member needs both accessors and an entry here.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("m_LineSpacing", get_m_LineSpacing, set_m_LineSpacing),
		new LuaField("m_stayTime", get_m_stayTime, set_m_stayTime),
		new LuaField("m_hideTime", get_m_hideTime, set_m_hideTime),
		new LuaField("m_SourceColor", get_m_SourceColor, set_m_SourceColor),
		new LuaField("m_TargetColor", get_m_TargetColor, set_m_TargetColor),
	};

	/// <summary>
	/// Bound as New but always raises a Lua error, so scripts only receive Poetry instances created
	/// on the C# side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePoetry(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Poetry class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Returns 1, the count of values left on the Lua stack, which here is the Poetry System.Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(Poetry));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Poetry", typeof(Poetry), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// A null lookup is reported in one of two ways: a table in slot 1 gets the unknown-member
	/// error, and anything else gets the nil-index error. A non-Poetry object in slot 1 makes the
	/// cast throw instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_LineSpacing(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		// Lua's luaL_error does not return normally, so the member read below is reached only with
		// a non-null o.
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_LineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_LineSpacing on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.m_LineSpacing);
		return 1;
	}

	/// <summary>
	/// Same lookup and error split as get_m_LineSpacing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_stayTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_stayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_stayTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.m_stayTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_hideTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_hideTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_hideTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.m_hideTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_SourceColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_SourceColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_SourceColor on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.m_SourceColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_TargetColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_TargetColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_TargetColor on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.m_TargetColor);
		return 1;
	}

	/// <summary>
	/// Handles a Lua assignment such as obj.m_LineSpacing = v, where slot 1 is the object and slot
	/// 3 the value. The Lua number is a double and is narrowed to float, so 0.1 becomes the nearest
	/// float. Returns 0 because an assignment yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_LineSpacing(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_LineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_LineSpacing on a nil value");
			}
		}
		
		o.m_LineSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_stayTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_stayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_stayTime on a nil value");
			}
		}
		
		o.m_stayTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_hideTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_hideTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_hideTime on a nil value");
			}
		}
		
		o.m_hideTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Reads the new color from slot 3 with GetColor; otherwise the same as the float setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_SourceColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_SourceColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_SourceColor on a nil value");
			}
		}
		
		o.m_SourceColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_TargetColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		Poetry o = (Poetry)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_TargetColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_TargetColor on a nil value");
			}
		}
		
		o.m_TargetColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	/// <summary>
	/// Needs exactly two arguments, as in obj:SetTexts(text), where the colon passes obj as slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTexts(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Poetry obj = LuaScriptMgr.GetUnityObject<Poetry>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetTexts(arg0);
		return 0;
	}

	/// <summary>
	/// Both operands go through as, so anything that is not a UnityEngine.Object becomes null
	/// before Unity's overloaded == compares them. For example, two non-Unity values both become
	/// null and compare true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
