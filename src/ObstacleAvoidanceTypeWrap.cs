/*
 * Gives Lua the members of UnityEngine.ObstacleAvoidanceType through the enums table: five getters
 * that each push one fixed member, and IntToEnum for the reverse, from number to enum. Register
 * passes only the enums table, with no fields or base type.
 */
using System;
using LuaInterface;

public class ObstacleAvoidanceTypeWrap
{
	/// <summary>
	/// The Lua names match the C# member names one to one, so adding a member to this table needs a
	/// matching getter below.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("NoObstacleAvoidance", GetNoObstacleAvoidance),
		new LuaMethod("LowQualityObstacleAvoidance", GetLowQualityObstacleAvoidance),
		new LuaMethod("MedQualityObstacleAvoidance", GetMedQualityObstacleAvoidance),
		new LuaMethod("GoodQualityObstacleAvoidance", GetGoodQualityObstacleAvoidance),
		new LuaMethod("HighQualityObstacleAvoidance", GetHighQualityObstacleAvoidance),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ObstacleAvoidanceType", typeof(UnityEngine.ObstacleAvoidanceType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNoObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ObstacleAvoidanceType.NoObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLowQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ObstacleAvoidanceType.LowQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMedQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ObstacleAvoidanceType.MedQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGoodQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ObstacleAvoidanceType.GoodQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHighQualityObstacleAvoidance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ObstacleAvoidanceType.HighQualityObstacleAvoidance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The (int) cast of lua_tonumber truncates, so 3.8 becomes 3, and a value that is not a
		// number becomes 0; the cast to the enum accepts any int.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.ObstacleAvoidanceType o = (UnityEngine.ObstacleAvoidanceType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
