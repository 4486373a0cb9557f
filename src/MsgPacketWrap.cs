/*
 * Lets Lua create and identify MsgPacket objects. Unlike the component wrappers, it has no __eq
 * entry and registers with object as the base type.
 */
using System;
using LuaInterface;

public class MsgPacketWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateMsgPacket),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMsgPacket(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form builds a packet; New with any argument falls through to the
		// Lua error.
		if (count == 0)
		{
			MsgPacket obj = new MsgPacket();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: MsgPacket.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(MsgPacket));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "MsgPacket", typeof(MsgPacket), regs, fields, typeof(object));
	}
}
