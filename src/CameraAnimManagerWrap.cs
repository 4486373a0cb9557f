/*
 * Exposes the CameraAnimation.CameraAnimManager component to Lua under its full namespaced name,
 * with MonoBehaviour as the base type. New always raises an error, so scripts work with existing
 * components. ResetData, SetCameraData and Show each take the component at stack index 1 and
 * forward the call, and __eq compares components by Unity object equality.
 */
using System;
using LuaInterface;

public class CameraAnimManagerWrap
{
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("ResetData", ResetData),
        new LuaMethod("SetCameraData", SetCameraData),
        new LuaMethod("Show", Show),
        new LuaMethod("New", _CreateCameraAnimManager),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq),
    };

    static LuaField[] fields = new LuaField[]
    {
    };

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCameraAnimManager(IntPtr L)
    {
        // A MonoBehaviour component cannot be built with new, so this constructor entry only
        // raises a Lua error.
        LuaDLL.luaL_error(L, "CameraAnimManager class does not have a constructor function");
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, typeof(CameraAnimation.CameraAnimManager));
        return 1;
    }

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CameraAnimation.CameraAnimManager", typeof(CameraAnimation.CameraAnimManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1); 
		CameraAnimation.CameraAnimManager obj = LuaScriptMgr.GetUnityObject<CameraAnimation.CameraAnimManager>(L, 1);
		obj.ResetData();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraData(IntPtr L)
	{
		// Six stack values are needed: the component plus five arguments. The int cast truncates
		// toward zero, so 2.9 becomes 2 and -1.5 becomes -1. The next two numbers are narrowed to
		// float, and the last two must resolve to Transforms.
		LuaScriptMgr.CheckArgsCount(L, 6); 
		CameraAnimation.CameraAnimManager obj = LuaScriptMgr.GetUnityObject<CameraAnimation.CameraAnimManager>(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		UnityEngine.Transform arg3 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 5);
		UnityEngine.Transform arg4 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 6);
		obj.SetCameraData(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1); 
		CameraAnimation.CameraAnimManager obj = LuaScriptMgr.GetUnityObject<CameraAnimation.CameraAnimManager>(L, 1);
		obj.Show();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same rule as in ButtonAnimationWrap: operands that are not Unity objects become null, so
		// two such values compare equal and true is pushed.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
