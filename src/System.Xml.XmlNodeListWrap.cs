/*
 * Lets Lua scripts read an XmlNodeList: its node count, the node at an index, and an enumerator
 * over the nodes, with the callbacks that use a list taking it from stack slot 1.
 */
using System;
using System.Xml;
using LuaInterface;

/// <summary>
/// Binds System.Xml.XmlNodeList for Lua. Scripts can only read it: its fields are read-only, and
/// New raises an error.
/// </summary>
public class XmlNodeListWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetEnumerator", GetEnumerator),
		new LuaMethod("Item", Item),
		new LuaMethod("New", _CreateXmlNodeList),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Count", get_Count, null),
		new LuaField("ItemOf", get_ItemOf, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXmlNodeList(IntPtr L)
	{
		LuaDLL.luaL_error(L, "XmlNodeList class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(XmlNodeList));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Registers under the dotted name System.Xml.XmlNodeList with object as the base type.
		LuaScriptMgr.RegisterLib(L, "System.Xml.XmlNodeList", typeof(XmlNodeList), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Xml.XmlNodeList v = (System.Xml.XmlNodeList)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Count");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.Count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemOf(IntPtr L)
	{
		// The list is fetched with GetNetObject from slot 1 and indexed with the number in slot 2,
		// truncated to int, so 1.9 reads index 1. The node found, or null, is pushed with
		// PushObject.
		LuaScriptMgr.PushObject(L, LuaScriptMgr.GetNetObject<XmlNodeList>(L, 1)[(int)LuaScriptMgr.GetNumber(L, 2)]);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Xml.XmlNodeList obj = LuaScriptMgr.GetNetObject<System.Xml.XmlNodeList>(L, 1);
		var ret = obj.GetEnumerator();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Xml.XmlNodeList obj = LuaScriptMgr.GetNetObject<System.Xml.XmlNodeList>(L, 1);
		// The int cast truncates toward zero, so 2.7 selects index 2. XmlNodeList.Item returns
		// null for an index at or past Count, and that null is pushed to Lua.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		XmlNode ret = obj.Item(arg0);
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}
}
