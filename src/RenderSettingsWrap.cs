using System;
using LuaInterface;

/// <summary>
/// Exposes UnityEngine.RenderSettings to Lua as a library of GetClassType, which pushes its type,
/// and New.
/// </summary>
public class RenderSettingsWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateRenderSettings),
		new LuaMethod("GetClassType", GetClassType),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRenderSettings(IntPtr L)
	{
		// Raises a Lua error, because New on RenderSettings makes no instance.
		LuaDLL.luaL_error(L, "RenderSettings class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.RenderSettings));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderSettings", regs);
	}
}
