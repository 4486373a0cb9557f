/*
 * Exposes SpriteRoot to Lua scripts: the regs table maps Lua-visible names to static callbacks,
 * and Register installs them under the name "SpriteRoot". Each callback first checks for an exact
 * argument count. It then reads the SpriteRoot instance from stack slot 1 and any further
 * arguments from slots 2 upward, forwards them to the matching SpriteRoot method, and returns how
 * many values it pushed back to Lua. The only shared state is the two static tables, which must be
 * filled before Register runs.
 */
using System;
using UnityEngine;
using LuaInterface;

public class SpriteRootWrap
{
    /// <summary>
    /// These names are what Lua code calls. "New" maps to a function that only raises an error, and
    /// "__eq" supplies Lua's equality metamethod for SpriteRoot values.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[] {
        new LuaMethod("InitForUI", InitForUI),
        new LuaMethod("InitWithBody", InitWithBody),
        new LuaMethod("InitForCommon", InitForCommon),
        new LuaMethod("SetSortingOrder", SetSortingOrder),
        new LuaMethod("SetDesPos", SetDesPos),
        new LuaMethod("SetDesTransform", SetDesTransform),
        new LuaMethod("RefreshPosAndResetDestroyTime", RefreshPosAndResetDestroyTime),
        new LuaMethod("LifeOver", LifeOver),
        new LuaMethod("New", _CreateSpriteRoot),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq),
        new LuaMethod("SetEndTypeEnemyCenter", SetEndTypeEnemyCenter),
        new LuaMethod("SetEndTypeOurCenter", SetEndTypeOurCenter),
        new LuaMethod("SetIgnoreBattleMask",SetIgnoreBattleMask),
        new LuaMethod("EnableMaskByBattleMask",EnableMaskByBattleMask),
    };
    
    /// <summary>
    /// Empty, so no fields or properties of SpriteRoot are readable or writable from Lua.
    /// </summary>
    static LuaField[] fields = new LuaField[]
    {
    };
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSpriteRoot(IntPtr L)
    {
        // Raising a Lua error here means Lua cannot construct a SpriteRoot, so instances have to
        // be created on the C# side and handed to Lua.
        LuaDLL.luaL_error(L, "SpriteRoot class does not have a constructor function");
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
    	// Pushes the System.Type itself, and returns 1 because exactly one value was left on the
    	// stack.
    	LuaScriptMgr.Push(L, typeof(SpriteRoot));
        return 1;
    }
    
    public static void Register(IntPtr L)
    {
        // SpriteRoot names are only callable from Lua after this has run.
        LuaScriptMgr.RegisterLib(L, "SpriteRoot", typeof(SpriteRoot), regs, fields, typeof(MonoBehaviour));
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitForUI(IntPtr L)
    {
        // Exactly five slots: the instance plus four arguments. Numeric arguments are truncated by
        // the int cast, so 3.7 becomes 3.
        LuaScriptMgr.CheckArgsCount(L, 5);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        int _spritOrder = (int)LuaScriptMgr.GetNumber(L, 2);
        // The as-cast yields null instead of throwing when slot 3 is nil or not a Transform, so
        // InitForUI can receive a null parent.
        Transform _transformParent = LuaScriptMgr.GetLuaObject(L, 3) as Transform;
        int _scaleType = (int)LuaScriptMgr.GetNumber(L, 4);
        int _canvasImpact = (int)LuaScriptMgr.GetNumber(L, 5);
        obj.InitForUI(_spritOrder,_transformParent,_scaleType,_canvasImpact);
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitWithBody(IntPtr L)
    {
        // Seven slots: instance, order, self body, offset, target body, target offset and follow
        // flag. Lua must pass nil explicitly for unused trailing ones.
        LuaScriptMgr.CheckArgsCount(L, 7);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        int _spritOrder = (int)LuaScriptMgr.GetNumber(L, 2);
        Body _selfBody = LuaScriptMgr.GetLuaObject(L, 3) as Body;
        // A nil offset is replaced by SpriteRoot.UnusefulPos, and slot 6 is handled the same way.
        // A nil in slot 7 becomes false.
        Vector3 _offset = LuaDLL.lua_isnil(L, 4) ? SpriteRoot.UnusefulPos : LuaScriptMgr.GetVector3(L, 4);
        Body _targetBody = LuaScriptMgr.GetLuaObject(L, 5) as Body;
        Vector3 _targetOffset = LuaDLL.lua_isnil(L, 6) ? SpriteRoot.UnusefulPos : LuaScriptMgr.GetVector3(L, 6);
        bool _followPosIdentity = LuaDLL.lua_isnil(L, 7) ? false : LuaScriptMgr.GetBoolean(L, 7);
        obj.InitWithBody(_spritOrder,_selfBody,_offset,_targetBody,_targetOffset,_followPosIdentity);
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitForCommon(IntPtr L)
    {
        // Same slot layout and nil defaults as InitWithBody, but slots 3 and 5 are read as
        // Transforms instead of Bodies.
        LuaScriptMgr.CheckArgsCount(L, 7);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        int _spritOrder = (int)LuaScriptMgr.GetNumber(L, 2);
        Transform _selfTransform = LuaScriptMgr.GetLuaObject(L, 3) as Transform;
        Vector3 _offset = LuaDLL.lua_isnil(L, 4) ? SpriteRoot.UnusefulPos : LuaScriptMgr.GetVector3(L, 4);
        Transform _targetTransform = LuaScriptMgr.GetLuaObject(L, 5) as Transform;
        Vector3 _targetOffset = LuaDLL.lua_isnil(L, 6) ? SpriteRoot.UnusefulPos : LuaScriptMgr.GetVector3(L, 6);
        bool _followPosIdentity = LuaDLL.lua_isnil(L, 7) ? false : LuaScriptMgr.GetBoolean(L, 7);
        obj.InitForCommon(_spritOrder,_selfTransform,_offset,_targetTransform,_targetOffset,_followPosIdentity);
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetIgnoreBattleMask(IntPtr L)
    {
        // Takes only the instance, with no further arguments.
        LuaScriptMgr.CheckArgsCount(L, 1);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        obj.SetIgnoreBattleMask();
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableMaskByBattleMask(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        obj.EnableMaskByBattleMask();
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetSortingOrder(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        // Truncated to int, so an order of 2.9 sent from Lua becomes 2.
        int order = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.SetSortingOrder(order);
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetDesPos(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        Vector3 destination = LuaScriptMgr.GetVector3(L, 2);
        obj.SetDesPos(destination);
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetDesTransform(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        // Read with GetUnityObject<Transform>, unlike the as-cast used for Transforms in the Init
        // callbacks.
        Transform destination = LuaScriptMgr.GetUnityObject<Transform>(L, 2);
        obj.SetDesTransform(destination);
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RefreshPosAndResetDestroyTime(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        SpriteRoot obj = LuaScriptMgr.GetUnityObject<SpriteRoot>(L, 1);
        Vector3 destination = LuaScriptMgr.GetVector3(L, 2);
        obj.RefreshPosAndResetDestroyTime(destination);
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetEndTypeEnemyCenter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Read with GetLuaObject and an as-cast, so a wrong type gives null. UnityEngine.Object's
        // == also treats a destroyed object as null, so this branch logs and returns instead of
        // calling on a dead object.
        SpriteRoot obj = LuaScriptMgr.GetLuaObject(L, 1) as SpriteRoot;
        if (obj == null)
        {
            Debugger.LogError("依然存在SpriteRoot已经销毁,Lua端不知道的情况.");
            return 0;
        }
        obj.SetEndTypeEnemyCenter();
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetEndTypeOurCenter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Same null guard as SetEndTypeEnemyCenter.
        SpriteRoot obj = LuaScriptMgr.GetLuaObject(L, 1) as SpriteRoot;
        if (obj == null)
        {
            Debugger.LogError("依然存在SpriteRoot已经销毁,Lua端不知道的情况.");
            return 0;
        }
        obj.SetEndTypeOurCenter();
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LifeOver(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Same null guard, so ending the life of an already-destroyed SpriteRoot only logs an
        // error.
        var obj = LuaScriptMgr.GetLuaObject(L, 1) as SpriteRoot;
        if (obj == null)
        {
            Debugger.LogError("依然存在SpriteRoot已经销毁,Lua端不知道的情况.");
            return 0;
        }
        obj.LifeOver();
        return 0;
    }
    
[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Values that are not UnityEngine.Object become null through the as-cast.
        UnityEngine.Object lhs = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object rhs = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        // Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to null.
        // The boolean result is pushed, hence the return of 1.
        bool o = lhs == rhs;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
