/*
 * Exposes the AnimatorTrigger component to Lua scripts. Register installs the regs table under the
 * global name "AnimatorTrigger", with MonoBehaviour as its base type. Each callback reads its
 * arguments from the Lua stack, calls the component, pushes any result and returns the count of
 * values pushed.
 */
using System;
using LuaInterface;

public class AnimatorTriggerWrap
{
    public AnimatorTriggerWrap() { }
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("CheckIsHideAnimation", CheckIsHideAnimation),
        new LuaMethod("AddHideWeaponAnimationName", AddHideWeaponAnimationName),
        new LuaMethod("New", _CreateAnimatorTrigger),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq)
    };
    private static LuaField[] fields = new LuaField[] { };
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateAnimatorTrigger(IntPtr L)
    {
        // Calling "New" always raises a Lua error, so Lua scripts cannot create instances through
        // this table.
        LuaDLL.luaL_error(L, "AnimatorTrigger class does not have a constructor function");
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, typeof(AnimatorTrigger));
        return 1;
    }
    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "AnimatorTrigger", typeof(AnimatorTrigger), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckIsHideAnimation(IntPtr L)
    {
        // Exactly two stack values are required: the component at index 1 (self, when called with
        // colon syntax) and the animation name at index 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        AnimatorTrigger obj = LuaScriptMgr.GetUnityObject<AnimatorTrigger>(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool o = obj.CheckIsHideAnimation(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddHideWeaponAnimationName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AnimatorTrigger obj = LuaScriptMgr.GetUnityObject<AnimatorTrigger>(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.AddHideWeaponAnimationName(arg0);
        // Returns 0 because no result is pushed back to Lua.
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        // This uses Unity's overloaded == on UnityEngine.Object, so a destroyed object compares
        // equal to null. Values that are not Unity objects become null through the 'as' cast, so
        // two such values compare equal.
        bool o = arg0 == arg1;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
