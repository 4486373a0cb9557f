/*
 * Exposes the ShadowCamera component to Lua scripts through LuaInterface. Register hands the regs
 * method table and the fields accessor table to LuaScriptMgr.RegisterLib under the name
 * "ShadowCamera", with MonoBehaviour as the base type. Each callback reads its arguments off the
 * Lua stack, forwards them to ShadowCamera, and returns how many values it pushed back. The field
 * accessors and most methods reach static members of ShadowCamera, while SetLightDir,
 * SetHostPlayer and SetShadowKey need an instance as the first argument.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ShadowCameraWrap
{
    public ShadowCameraWrap()
    {
    }

    /// <summary>
    /// These are the names Lua code calls on ShadowCamera. The "__eq" entry routes Lua's ==
    /// operator on two of these values through Lua_Eq.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("SetLightDir", new LuaCSFunction(SetLightDir)),
        new LuaMethod("SetHostPlayer", new LuaCSFunction(SetHostPlayer)),
        new LuaMethod("SetShadowKey", new LuaCSFunction(SetShadowKey)),
        new LuaMethod("SetRideState", new LuaCSFunction(SetRideState)),
        new LuaMethod("ReGetStaticShadow", new LuaCSFunction(ReGetStaticShadow)),
        new LuaMethod("SetShadowCameraSize", new LuaCSFunction(SetShadowCameraSize)),
        new LuaMethod("EnableShadowReciever", new LuaCSFunction(EnableShadowReciever)),
        new LuaMethod("ResetShadowCameraSize", new LuaCSFunction(ResetShadowCameraSize)),
        new LuaMethod("New", new LuaCSFunction(_CreateShadowCamera)),
        new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
    };

    /// <summary>
    /// Getter/setter pairs over three static members of ShadowCamera, so reading or writing these
    /// names from Lua touches shared state rather than one instance.
    /// </summary>
    static LuaField[] fields = new LuaField[]{
        new LuaField("m_hostPlayer", new LuaCSFunction(get_m_hostPlayer), new LuaCSFunction(set_m_hostPlayer)),
        new LuaField("m_shadowCamPos", new LuaCSFunction(get_m_shadowCamPos), new LuaCSFunction(set_m_shadowCamPos)),
        new LuaField("m_onride", new LuaCSFunction(get_m_onride), new LuaCSFunction(set_m_onride)),
        
    };
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateShadowCamera(IntPtr L)
    {
        // Any call to ShadowCamera.New from Lua ends here with an error, so no instance can be
        // made from script.
        LuaDLL.luaL_error(L, "ShadowCamera class does not have a constructor function");
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the System.Type of ShadowCamera as the single result.
        LuaScriptMgr.Push(L, typeof(ShadowCamera));
        return 1;
    }
    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "ShadowCamera", typeof(ShadowCamera), regs, fields, typeof(MonoBehaviour));
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_hostPlayer(IntPtr L)
    {
        // The cast to UnityEngine.Object picks the Push overload meant for Unity objects.
        LuaScriptMgr.Push(L, (UnityEngine.Object)ShadowCamera.m_hostPlayer);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_shadowCamPos(IntPtr L)
    {
        LuaScriptMgr.Push(L, ShadowCamera.m_shadowCamPos);
        return 1;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_onride(IntPtr L)
    {
        LuaScriptMgr.Push(L, ShadowCamera.m_onride);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_hostPlayer(IntPtr L)
    {
        // Each setter reads the new value from stack index 3 and leaves slots 1 and 2 unread. Only
        // a Transform is accepted here, through GetUnityObject<Transform>.
        ShadowCamera.m_hostPlayer = LuaScriptMgr.GetUnityObject<Transform>(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_shadowCamPos(IntPtr L)
    {
        ShadowCamera.m_shadowCamPos = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_onride(IntPtr L)
    {
        // Lua numbers arrive as doubles, and the cast truncates toward zero, so 1.9 stores 1 and
        // -1.5 stores -1.
        ShadowCamera.m_onride = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }


    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetLightDir(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Instance methods take the ShadowCamera receiver at index 1 and the real argument at
        // index 2. That is why the count check is 2 for a method with one parameter.
        ShadowCamera obj = LuaScriptMgr.GetUnityObject<ShadowCamera>(L, 1);
        Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        obj.SetLightDir(arg0);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetHostPlayer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ShadowCamera obj = LuaScriptMgr.GetUnityObject<ShadowCamera>(L, 1);
        Transform arg0 = LuaScriptMgr.GetUnityObject<Transform>(L, 2);
        obj.SetHostPlayer(arg0);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetShadowKey(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ShadowCamera obj = LuaScriptMgr.GetUnityObject<ShadowCamera>(L, 1);
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.SetShadowKey(arg0);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetRideState(IntPtr L)
    {
        // Static methods have no receiver, so the argument sits at index 1 and the count matches
        // the parameter count. The same int truncation applies as in set_m_onride.
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        ShadowCamera.SetRideState(arg0);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReGetStaticShadow(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        ShadowCamera.ReGetStaticShadow();
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetShadowCameraSize(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both Lua numbers are narrowed from double to float before the call.
        float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
        ShadowCamera.SetShadowCameraSize(arg0, arg1);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableShadowReciever(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
        ShadowCamera.EnableShadowReciever(arg0);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResetShadowCameraSize(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        ShadowCamera.ResetShadowCameraSize();
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // `as` turns any value that is not a UnityEngine.Object into null instead of throwing. The
        // comparison then uses UnityEngine.Object's overloaded ==, under which a destroyed object
        // compares equal to null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        // Exactly one boolean goes back to Lua, matching the return count of 1.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
