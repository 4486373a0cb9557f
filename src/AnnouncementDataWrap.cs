/*
 * Exposes AnnouncementData to Lua as a plain object type. New makes an empty instance, and eight
 * read-only fields each read one member of the instance they are called on.
 */
using System;
using LuaInterface;

public class AnnouncementDataWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateAnnouncementData),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Every entry has a null setter, so Lua can read these fields but has no setter to write them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("id", get_id, null),
		new LuaField("title", get_title, null),
		new LuaField("content", get_content, null),
		new LuaField("tag", get_tag, null),
		new LuaField("title2", get_title2, null),
		new LuaField("titlefont2", get_titlefont2, null),
		new LuaField("titlesize2", get_titlesize2, null),
		new LuaField("contentsize", get_contentsize, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnnouncementData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only New() with no arguments builds an object, and the instance is pushed with
		// PushObject.
		if (count == 0)
		{
			AnnouncementData obj = new AnnouncementData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AnnouncementData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(AnnouncementData));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AnnouncementData", typeof(AnnouncementData), regs, fields, typeof(object));
	}

	/// <summary>
	/// All eight getters use this helper. Each passes the state and its own field name to
	/// LuaWrapSelf.Get, which returns the AnnouncementData that the getter reads from.
	/// </summary>
	static AnnouncementData Self(IntPtr L, string name)
	{
		return LuaWrapSelf.Get<AnnouncementData>(L, name);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// The member value is pushed as it stands, and returning 1 tells Lua that one result is on
		// the stack. The other seven getters follow the same two steps.
		LuaScriptMgr.Push(L, Self(L, "id").id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_title(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "title").title);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_content(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "content").content);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tag(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "tag").tag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_title2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "title2").title2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_titlefont2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "titlefont2").titlefont2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_titlesize2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "titlesize2").titlesize2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_contentsize(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "contentsize").contentsize);
		return 1;
	}
}
