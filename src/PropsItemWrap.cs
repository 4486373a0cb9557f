/*
 * Exposes the plain class PropsItem to Lua, with object as its base type and two string members,
 * key and value. Unlike the component wrappers, its New builds a real instance. Each getter and
 * setter resolves the instance from slot 1 before it touches the member. There is no __eq entry,
 * so Lua == on these values does not go through this wrapper.
 */
using System;
using LuaInterface;

public class PropsItemWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreatePropsItem),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("key", get_key, set_key),
		new LuaField("value", get_value, set_value),
	};

	/// <summary>
	/// Works only with an empty stack: PropsItem.New() pushes a new instance and returns 1. Any
	/// argument makes it raise the invalid-arguments error, including the class table that a
	/// PropsItem:New() colon call passes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePropsItem(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if(count == 0)
		{
			PropsItem obj = new PropsItem();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: PropsItem.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(PropsItem));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "PropsItem", typeof(PropsItem), regs, fields, typeof(object));
	}

	/// <summary>
	/// A table in slot 1 gives the unknown-member error; any other null lookup gives the nil-index
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_key(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PropsItem o = (PropsItem)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name key");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index key on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.key);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_value(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PropsItem o = (PropsItem)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.value);
		return 1;
	}

	/// <summary>
	/// Stores the string from slot 3 and returns 0, because an assignment yields no Lua values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_key(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PropsItem o = (PropsItem)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name key");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index key on a nil value");
			}
		}
		
		o.key = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_value(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PropsItem o = (PropsItem)obj;
		
		if(o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);
			
			if(type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}
		}
		
		o.value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
}
