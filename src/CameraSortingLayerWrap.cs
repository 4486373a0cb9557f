/// <summary>
/// Binds the CameraSortingLayer component to Lua as a subclass of MonoBehaviour. The binding
/// exposes two static methods, a readable and writable rootObj field, and an __eq metamethod.
/// Calling New always raises an error, so Lua can only work with instances obtained elsewhere. The
/// rootObj getter and setter share one null check, which picks an error message from the Lua type
/// of the first argument.
/// </summary>
public class CameraSortingLayerWrap
{
	public CameraSortingLayerWrap()
	{
	}
	/// <summary>
	/// "__eq" is the Lua equality metamethod, so == between two wrapped instances runs Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]{new LuaMethod("setEnabled", new LuaInterface.LuaCSFunction(setEnabled)), new LuaMethod("getSortingEnabled", new LuaInterface.LuaCSFunction(getSortingEnabled)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateCameraSortingLayer)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)), new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq))};
	/// <summary>
	/// rootObj is the only field exposed to Lua, and it has both a getter and a setter.
	/// </summary>
	private static LuaField[] fields = new LuaField[]{new LuaField("rootObj", new LuaInterface.LuaCSFunction(get_rootObj), new LuaInterface.LuaCSFunction(set_rootObj))};
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCameraSortingLayer(nint L)
	{
		// Raises a Lua error on every call, whatever the arguments.
		LuaInterface.LuaDLL.luaL_error(L, "CameraSortingLayer class does not have a constructor function");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, typeof(CameraSortingLayer));
		return 1;
	}
	public static void Register(nint L)
	{
		LuaScriptMgr.RegisterLib(L, "CameraSortingLayer", typeof(CameraSortingLayer), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rootObj(nint L)
	{
		// The instance is the first stack value. If it does not resolve to a CameraSortingLayer,
		// self is null and an error follows.
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraSortingLayer self = (CameraSortingLayer)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			// A table at position 1 yields the "unknown member" message; any other value yields
			// the nil-index message.
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name rootObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index rootObj on a nil value");
			}
		}
		// Pushes the rootObj GameObject as the single result.
		LuaScriptMgr.Push(L, self.rootObj);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rootObj(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraSortingLayer self = (CameraSortingLayer)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name rootObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index rootObj on a nil value");
			}
		}
		// The new value is read from position 3; this setter does not use position 2.
		self.rootObj = LuaScriptMgr.GetUnityObject<UnityEngine.GameObject>(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setEnabled(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		var arg0 = LuaScriptMgr.GetBoolean(L, 1);
		// setEnabled is static, so the boolean is the only argument and no instance is needed.
		CameraSortingLayer.setEnabled(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getSortingEnabled(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the static sorting flag as one result.
		var obj = CameraSortingLayer.getSortingEnabled();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns any value that is not a UnityEngine.Object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator, so two nulls compare true, and a destroyed
		// object compares equal to null.
		var o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
