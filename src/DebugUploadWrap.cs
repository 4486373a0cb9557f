/*
 * Exposes DebugUpload's static UpLoadFile, UpLoadFileTwo and GetPersistentDataPath to Lua, plus a
 * no-argument New. Each wrapper checks the exact argument count, reads Lua values by stack
 * position starting at 1, calls the C# method and returns how many results it pushed: zero for the
 * uploads, one for the path.
 */
using System;
using LuaInterface;

public class DebugUploadWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("UpLoadFile", UpLoadFile),
		new LuaMethod("UpLoadFileTwo", UpLoadFileTwo),
		new LuaMethod("GetPersistentDataPath", GetPersistentDataPath),
		new LuaMethod("New", _CreateDebugUpload),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDebugUpload(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			DebugUpload obj = new DebugUpload();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: DebugUpload.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(DebugUpload));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DebugUpload", typeof(DebugUpload), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpLoadFile(IntPtr L)
	{
		// Exactly three values are required; each is read as a string from positions 1, 2 and 3,
		// in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		DebugUpload.UpLoadFile(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpLoadFileTwo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		DebugUpload.UpLoadFileTwo(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPersistentDataPath(IntPtr L)
	{
		// Takes no arguments and pushes the returned path string as the one result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = DebugUpload.GetPersistentDataPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
