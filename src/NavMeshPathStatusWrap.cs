/*
 * Gives Lua the members of UnityEngine.NavMeshPathStatus. Each getter in the enums table pushes
 * one fixed member, and IntToEnum turns a number back into the enum.
 */
using System;
using LuaInterface;

public class NavMeshPathStatusWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("PathComplete", GetPathComplete),
		new LuaMethod("PathPartial", GetPathPartial),
		new LuaMethod("PathInvalid", GetPathInvalid),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.NavMeshPathStatus", typeof(UnityEngine.NavMeshPathStatus), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPathComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.NavMeshPathStatus.PathComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPathPartial(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.NavMeshPathStatus.PathPartial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPathInvalid(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.NavMeshPathStatus.PathInvalid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for an argument that is not a number, and the int cast truncates,
		// so 2.9 becomes 2; the enum cast does not check that a member has that value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.NavMeshPathStatus o = (UnityEngine.NavMeshPathStatus)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
