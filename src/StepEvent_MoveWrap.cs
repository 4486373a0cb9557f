/// <summary>
/// Exposes StepEvent_Move to Lua under that name, with StepEventBase as the parent type. It
/// contributes no properties and only three entries: a New that raises a Lua error so scripts can't
/// construct the type, GetClassType, and __eq.
/// </summary>
public class StepEvent_MoveWrap
{
	public StepEvent_MoveWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateStepEvent_Move)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
	};

	private static LuaField[] fields = new LuaField[]
	{
	};

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateStepEvent_Move(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "StepEvent_Move class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(StepEvent_Move));
		return 1;
	}

	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "StepEvent_Move", typeof(StepEvent_Move), regs, fields, typeof(StepEventBase));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		// Exactly two arguments are taken, the two operands of ==; the as casts turn any value
		// that is not a UnityEngine.Object into null before the comparison.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
