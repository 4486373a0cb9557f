/*
 * Lets Lua reach the static state of AnnouncementGetter. firstShowAnnouncement can be read and
 * set, announcementData is read-only and pushed as an array, and loadAnnuncement calls the static
 * method of the same name.
 */
using System;
using LuaInterface;

public class AnnouncementGetterWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("loadAnnuncement", loadAnnuncement),
		new LuaMethod("New", _CreateAnnouncementGetter),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("firstShowAnnouncement", get_firstShowAnnouncement, set_firstShowAnnouncement),
		new LuaField("announcementData", get_announcementData, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnnouncementGetter(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			AnnouncementGetter obj = new AnnouncementGetter();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AnnouncementGetter.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(AnnouncementGetter));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AnnouncementGetter", typeof(AnnouncementGetter), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_firstShowAnnouncement(IntPtr L)
	{
		LuaScriptMgr.Push(L, AnnouncementGetter.firstShowAnnouncement);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_announcementData(IntPtr L)
	{
		// The static announcementData array goes to Lua through PushArray rather than Push.
		LuaScriptMgr.PushArray(L, AnnouncementGetter.announcementData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_firstShowAnnouncement(IntPtr L)
	{
		// The new value is read from stack slot 3, and slots 1 and 2 are not read. The field is
		// static, so no instance is needed.
		AnnouncementGetter.firstShowAnnouncement = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadAnnuncement(IntPtr L)
	{
		// This call takes no arguments, and CheckArgsCount holds the stack count to 0.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AnnouncementGetter.loadAnnuncement();
		return 0;
	}
}
