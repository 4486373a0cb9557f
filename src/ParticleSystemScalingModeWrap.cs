/*
 * Exposes the Unity particle scaling mode enum to Lua: Register installs a library whose functions
 * each push one enum member, plus a converter from a Lua number to the enum.
 */
using System;
using LuaInterface;

public class ParticleSystemScalingModeWrap
{
	public ParticleSystemScalingModeWrap() {}
	
	/// <summary>
	/// Pairs each Lua-visible name with the callback that Register installs under the enum's
	/// library name.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Hierarchy", GetHierarchy),
		new LuaMethod("Local", GetLocal),
		new LuaMethod("Shape", GetShape),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleSystemScalingMode", typeof(UnityEngine.ParticleSystemScalingMode), enums);
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetHierarchy(IntPtr L)
    {
        LuaScriptMgr.Push(L, UnityEngine.ParticleSystemScalingMode.Hierarchy);
        // The return value tells Lua how many results were pushed, here the single enum value.
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetLocal(IntPtr L)
    {
        LuaScriptMgr.Push(L, UnityEngine.ParticleSystemScalingMode.Local);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetShape(IntPtr L)
    {
        LuaScriptMgr.Push(L, UnityEngine.ParticleSystemScalingMode.Shape);
        return 1;
    }
    
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{		
		// The number read from the first Lua argument is a double, and the cast truncates toward
		// zero, so 1.9 becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.ParticleSystemScalingMode o = (UnityEngine.ParticleSystemScalingMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
