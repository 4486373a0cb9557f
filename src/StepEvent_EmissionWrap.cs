/// <summary>
/// Exposes StepEvent_Emission to Lua under that name, with StepEventBase as the parent type. It
/// adds no methods or properties of its own and registers only three entries: a New that always
/// raises a Lua error, GetClassType returning the C# type, and the __eq handler.
/// </summary>
public class StepEvent_EmissionWrap
{
	public StepEvent_EmissionWrap() {}
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateStepEvent_Emission)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
	};

	private static LuaField[] fields = new LuaField[]
	{
	};

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateStepEvent_Emission(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "StepEvent_Emission class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(StepEvent_Emission));
		return 1;
	}

	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "StepEvent_Emission", typeof(StepEvent_Emission), regs, fields, typeof(StepEventBase));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Compares through UnityEngine.Object equality, so a destroyed object counts as equal to
		// null; one boolean result is pushed.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
