/*
 * Exposes ServerlistGetter to Lua through LuaInterface: Register binds the regs table and a
 * read-only serverlistData field under the Lua name ServerlistGetter, with System.Object as base
 * type. Unlike the downloader binding, New builds an instance when called with no arguments. Every
 * other callback is static: it checks its argument count, reads arguments from stack positions
 * starting at 1, forwards them to ServerlistGetter and pushes nothing back.
 */
using System;
using LuaInterface;

public class ServerlistGetterWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("load", load),
		new LuaMethod("downLoadCompleteHandler", downLoadCompleteHandler),
		new LuaMethod("downLoadMD5Handler", downLoadMD5Handler),
		new LuaMethod("loadServerlist", loadServerlist),
		new LuaMethod("New", _CreateServerlistGetter),
		new LuaMethod("GetClassType", GetClassType),
	};

	
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("serverlistData", get_serverlistData, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateServerlistGetter(IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack; only zero is accepted, and any
		// other count raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			ServerlistGetter obj = new ServerlistGetter();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ServerlistGetter.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ServerlistGetter));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ServerlistGetter", typeof(ServerlistGetter), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverlistData(IntPtr L)
	{
		// Pushes the static serverlistData value directly as the single result.
		LuaScriptMgr.Push(L, ServerlistGetter.serverlistData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Argument 2 is read as a .NET object for the DownLoadCompleteHandler parameter; the cast
		// throws if it holds an object of some other type.
		com.weltevel.utils.DownLoadCompleteHandler arg1 = (com.weltevel.utils.DownLoadCompleteHandler)LuaScriptMgr.GetNetObject(L, 2, typeof(com.weltevel.utils.DownLoadCompleteHandler));
		ServerlistGetter.load(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downLoadCompleteHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ServerlistGetter.downLoadCompleteHandler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downLoadMD5Handler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ServerlistGetter.downLoadMD5Handler(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadServerlist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ServerlistGetter.loadServerlist();
		return 0;
	}
}
