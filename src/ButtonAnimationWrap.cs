/*
 * Exposes the ButtonAnimation component to Lua. Register installs a method table and a field table
 * under the Lua name ButtonAnimation, with MonoBehaviour as the base type. Each entry is a static
 * callback that reads its arguments from the Lua stack at L, converts them to .NET values, acts on
 * the component and returns how many results it pushed. The getters and setters share one pattern:
 * fetch the object at stack index 1, raise a Lua error if it is null, then read or write one
 * member. New only raises an error, so scripts work with component instances they already hold.
 */
using System;
using LuaInterface;

public class ButtonAnimationWrap
{
    /// <summary>
    /// Methods Lua can call under these names. New and GetClassType sit beside the component's own
    /// methods, and __eq, the Lua name for the equality metamethod, maps to Lua_Eq.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("OnPointerDown", OnPointerDown),
        new LuaMethod("OnPointerUp", OnPointerUp),
        new LuaMethod("ResetTween", ResetTween),
        new LuaMethod("New", _CreateButtonAnimation),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq),
    };

    /// <summary>
    /// Property-style members: each name pairs a getter with a setter, so reading
    /// obj.pointerDownTime in Lua runs get_pointerDownTime and assigning it runs
    /// set_pointerDownTime.
    /// </summary>
    static LuaField[] fields = new LuaField[]
    {
        new LuaField("pointerDownScaleX", get_pointerDownScaleX, set_pointerDownScaleX),
        new LuaField("pointerDownScaleY", get_pointerDownScaleY, set_pointerDownScaleY),
        new LuaField("pointerDownTime", get_pointerDownTime, set_pointerDownTime),
        new LuaField("pointerUpTime", get_pointerUpTime, set_pointerUpTime),
        new LuaField("pointerDownCurve", get_pointerDownCurve, set_pointerDownCurve),
        new LuaField("pointerUpCurve", get_pointerUpCurve, set_pointerUpCurve),
    };

    /// <summary>
    /// The attribute lets a static method be handed to native Lua as a callback under ahead-of-time
    /// compilation. This one raises an error on every call, so ButtonAnimation.New never yields an
    /// instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateButtonAnimation(IntPtr L)
    {
        LuaDLL.luaL_error(L, "ButtonAnimation class does not have a constructor function");
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the System.Type object itself and reports one return value.
        LuaScriptMgr.Push(L, typeof(ButtonAnimation));
        return 1;
    }

	public static void Register(IntPtr L)
	{
		// The base type passed here is MonoBehaviour, matching what ButtonAnimation derives from.
		LuaScriptMgr.RegisterLib(L, "ButtonAnimation", typeof(ButtonAnimation), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pointerDownScaleX(IntPtr L)
    {
        // Stack index 1 holds the value being indexed. GetLuaObject gives null when it is not a
        // registered object, and the cast throws if it is some other .NET type.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        // On null, the message depends on what was indexed. A plain Lua table means the name is
        // not one of its members; anything else, usually nil, means nil was indexed.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownScaleX");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownScaleX on a nil value");
            }
        }

        // Push takes the overload for the member's static type, here a float, so Lua receives a
        // number; the 1 returned counts that single pushed value.
        LuaScriptMgr.Push(L, obj.pointerDownScaleX);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pointerDownScaleY(IntPtr L)
    {
        // Same lookup and error path as get_pointerDownScaleX, applied to pointerDownScaleY.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownScaleY");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownScaleY on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.pointerDownScaleY);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pointerDownTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownTime on a nil value");
            }
        }

        // pointerDownTime reaches Lua as a plain number.
        LuaScriptMgr.Push(L, obj.pointerDownTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pointerUpTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerUpTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerUpTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.pointerUpTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pointerDownCurve(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownCurve");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownCurve on a nil value");
            }
        }

        // pointerDownCurve goes through Push, the call used for the numeric fields. Its setter
        // reads the incoming value as a DG.Tweening.Ease.
        LuaScriptMgr.Push(L, obj.pointerDownCurve);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pointerUpCurve(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerUpCurve");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerUpCurve on a nil value");
            }
        }

        // pointerUpCurve is pushed with PushObject, so Lua receives it as a wrapped .NET object;
        // its setter reads a UnityEngine.AnimationCurve.
        LuaScriptMgr.PushObject(L, obj.pointerUpCurve);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pointerDownScaleX(IntPtr L)
    {
        // Setters find the object at stack index 1 and the assigned value at index 3; index 2 is
        // not read here. They push nothing and return 0.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownScaleX");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownScaleX on a nil value");
            }
        }

        // The Lua number is narrowed to float, so a value such as 0.95 is stored as the nearest
        // float.
        obj.pointerDownScaleX = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pointerDownScaleY(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownScaleY");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownScaleY on a nil value");
            }
        }

        obj.pointerDownScaleY = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pointerDownTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownTime on a nil value");
            }
        }

        // As in the scale setters, the number is narrowed to float. No range check is made, so
        // zero or negative durations are stored as given.
        obj.pointerDownTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pointerUpTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerUpTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerUpTime on a nil value");
            }
        }

        obj.pointerUpTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pointerDownCurve(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerDownCurve");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerDownCurve on a nil value");
            }
        }

        // The value at index 3 is converted as DG.Tweening.Ease, an enum from the DOTween tweening
        // library.
        obj.pointerDownCurve = LuaScriptMgr.GetNetObject<DG.Tweening.Ease>(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pointerUpCurve(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ButtonAnimation obj = (ButtonAnimation)o;
        
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pointerUpCurve");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pointerUpCurve on a nil value");
            }
        }

        // The value at index 3 is converted as a UnityEngine.AnimationCurve before it is assigned.
        obj.pointerUpCurve = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		// Exactly two stack values are expected: the component, which a Lua colon call supplies as
		// self, and the PointerEventData. The event is forwarded to the component and nothing is
		// returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2); 
		ButtonAnimation obj = LuaScriptMgr.GetUnityObject<ButtonAnimation>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerDown(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2); 
		ButtonAnimation obj = LuaScriptMgr.GetUnityObject<ButtonAnimation>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerUp(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTween(IntPtr L)
	{
		// Only the component is expected, so obj:ResetTween() passes a count of 1; an extra
		// argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1); 
		ButtonAnimation obj = LuaScriptMgr.GetUnityObject<ButtonAnimation>(L, 1);
		obj.ResetTween();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are read as generic objects and cast with as, so any non-Unity value
		// becomes null. The comparison then uses UnityEngine.Object equality. For example,
		// comparing two Lua strings gives null == null, so true is pushed.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
