/*
 * Exposes TalnoRa.ParticleData to Lua under the name CheapUtil.ParticleData, with one field,
 * slots. Lua reads and writes slots through get_slots and set_slots, which both take the instance
 * from stack index 1 and convert between a GameObject array and a Lua value. New always raises an
 * error, so Lua cannot construct instances and only receives ones created on the C# side.
 */
using System;
using LuaInterface;

public class ParticleDataWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateParticleData),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("slots", get_slots, set_slots),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateParticleData(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ParticleData class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.ParticleData));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// The last argument passes MonoBehaviour as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "CheapUtil.ParticleData", typeof(TalnoRa.ParticleData), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_slots(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.ParticleData obj = (TalnoRa.ParticleData)o;

		// A null here means index 1 held no ParticleData: a table there gets the unknown-member
		// error, and any other value gets the nil-index error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name slots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index slots on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.slots);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_slots(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.ParticleData obj = (TalnoRa.ParticleData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name slots");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index slots on a nil value");
			}
		}

		// Stack index 3 holds the assigned value and index 2 is left unread.
		obj.slots = LuaScriptMgr.GetNetObject<UnityEngine.GameObject[]>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Both operands are typed UnityEngine.Object, so Unity's overloaded equality applies, and
		// any non-Unity values become null through the cast and compare equal to each other.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
