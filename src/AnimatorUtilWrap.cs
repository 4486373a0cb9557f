/*
 * Exposes AnimatorUtil to Lua under the name "AnimatorUtil", with object as its base type. "New"
 * builds an instance only when it is called with no arguments. GetAnimationLength passes an
 * Animator and a name to the static helper and returns its float result.
 */
using System;
using LuaInterface;

public class AnimatorUtilWrap
{
    public AnimatorUtilWrap() { }
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("GetAnimationLength", GetAnimationLength),
        new LuaMethod("New", _CreateAnimatorUtil),
        new LuaMethod("GetClassType", GetClassType)
    };
    private static LuaField[] fields = new LuaField[] { };
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateAnimatorUtil(IntPtr L)
    {
        // lua_gettop gives the number of arguments on the stack, so passing any argument makes New
        // raise an error.
        int count = LuaDLL.lua_gettop(L);
        if (count == 0)
        {
            AnimatorUtil o = new AnimatorUtil();
            LuaScriptMgr.PushObject(L, o);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: AnimatorUtil.New");
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, typeof(AnimatorUtil));
        return 1;
    }
    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "AnimatorUtil", typeof(AnimatorUtil), regs, fields, typeof(object));
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAnimationLength(IntPtr L)
    {
        // This is called as a static function, so index 1 holds the Animator rather than self, and
        // the float result goes back to Lua as a single number.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Animator arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Animator>(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        float o = AnimatorUtil.GetAnimationLength(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
