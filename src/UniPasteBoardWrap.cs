/*
 * Lets Lua read and write the clipboard string through the static methods of UniPasteBoard, and
 * create instances with New. Register passes object as the base type argument, and the class
 * exposes no Lua fields.
 */
using System;
using LuaInterface;

public class UniPasteBoardWrap
{
	public UniPasteBoardWrap()
	{
	}

	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetClipBoardString", GetClipBoardString),
		new LuaMethod("SetClipBoardString", SetClipBoardString),
		new LuaMethod("New", _CreateUniPasteBoard),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUniPasteBoard(IntPtr L)
	{
		// Only a call with no arguments builds an instance: UniPasteBoard.New() pushes one, while
		// UniPasteBoard.New(1) raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UniPasteBoard obj = new UniPasteBoard();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UniPasteBoard.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UniPasteBoard));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UniPasteBoard", typeof(UniPasteBoard), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClipBoardString(IntPtr L)
	{
		// This is a static call with no self, so use UniPasteBoard.GetClipBoardString() with a
		// dot. A colon call would add a slot and fail the zero-argument check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = UniPasteBoard.GetClipBoardString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClipBoardString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UniPasteBoard.SetClipBoardString(arg0);
		return 0;
	}

}
