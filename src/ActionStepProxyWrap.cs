/*
 * Exposes the static members of ActionStepProxy to Lua. Each callback checks the argument count,
 * reads its arguments from the Lua stack and forwards them to the matching static method. It then
 * returns how many values it pushed back. Register binds the regs table under the name
 * ActionStepProxy, so Lua calls these as plain functions with no instance.
 */
using System;
using LuaInterface;

public class ActionStepProxyWrap
{
	/// <summary>
	/// Pairs each Lua-visible name with its callback; New is bound to a function that only raises a
	/// Lua error, so Lua cannot create an instance.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("PlayActionStep", PlayActionStep),
		new LuaMethod("AddStepEventData", AddStepEventData),
		new LuaMethod("RemoveEventDatas", RemoveEventDatas),
		new LuaMethod("Interrupt", Interrupt),
		new LuaMethod("ClearAll", ClearAll),
		new LuaMethod("Tick", Tick),
		new LuaMethod("New", _CreateActionStepProxy),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateActionStepProxy(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ActionStepProxy class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ActionStepProxy));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ActionStepProxy", regs);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayActionStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Animator arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Animator>(L, 1);
		// Lua numbers arrive as double and the cast truncates toward zero, so 2.9 becomes 2 and
		// -1.5 becomes -1.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		ActionStepProxy.PlayActionStep(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStepEventData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The third argument keeps its fraction: it is narrowed from double to float rather than
		// truncated to an int like the first two.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		ActionStepProxy.AddStepEventData(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEventDatas(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		ActionStepProxy.RemoveEventDatas(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Interrupt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		ActionStepProxy.Interrupt(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ActionStepProxy.ClearAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Tick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ActionStepProxy.Tick();
		return 0;
	}
}
