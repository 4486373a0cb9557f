/*
 * Exposes the fields of CloseUpRealTimeSetting to Lua scripts as readable and writable properties.
 * Register hands the regs and fields tables to LuaScriptMgr.RegisterLib, which binds them under
 * the Lua name CloseUpRealTimeSetting with MonoBehaviour as the base type. Register must run on a
 * Lua state before scripts use that name there. Each field accessor takes the Lua state pointer
 * and fetches the wrapped object from stack slot 1. If no object is found, it raises a Lua error;
 * otherwise it either pushes the field value or converts slot 3 and stores it. Lua cannot
 * construct instances, and equality goes through Unity's object comparison.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members and keeps no state between calls, so every callback works solely from
/// the Lua stack of the state pointer it is given.
/// </summary>
public class CloseUpRealTimeSettingWrap
{
    /// <summary>
    /// Methods published for the library. "__eq" is Lua's equality metamethod key, so this entry is
    /// what makes == between two wrapped values run Lua_Eq.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("New", _CreateCloseUpRealTimeSetting),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq),
    };

    /// <summary>
    /// Seventeen entries: SkillId, two enable flags, and two parallel groups of seven for close-up
    /// 0 and close-up 1. Each pairs the string scripts use with its getter and setter. Scripts must
    /// spell these names exactly, including the lower-case "shot" in closeUp0shotEnd,
    /// closeUp0shotEndOffset, closeUp1shotEnd and closeUp1shotEndOffset.
    /// </summary>
    static LuaField[] fields = new LuaField[]
    {
        new LuaField("SkillId", get_SkillId, set_SkillId),
        new LuaField("EnableCloseUp0", get_EnableCloseUp0, set_EnableCloseUp0),
        new LuaField("EnableCloseUp1", get_EnableCloseUp1, set_EnableCloseUp1),
        new LuaField("closeUp0AimType", get_closeUp0AimType, set_closeUp0AimType),
        new LuaField("closeUp0ShotStart", get_closeUp0ShotStart, set_closeUp0ShotStart),
        new LuaField("closeUp0ShotStartOffset", get_closeUp0ShotStartOffset, set_closeUp0ShotStartOffset),
        new LuaField("closeUp0shotEnd", get_closeUp0shotEnd, set_closeUp0shotEnd),
        new LuaField("closeUp0shotEndOffset", get_closeUp0shotEndOffset, set_closeUp0shotEndOffset),
        new LuaField("closeUp0ShotTime", get_closeUp0ShotTime, set_closeUp0ShotTime),
        new LuaField("closeUp0TimeProtect", get_closeUp0TimeProtect, set_closeUp0TimeProtect),
        new LuaField("closeUp1AimType", get_closeUp1AimType, set_closeUp1AimType),
        new LuaField("closeUp1ShotStart", get_closeUp1ShotStart, set_closeUp1ShotStart),
        new LuaField("closeUp1ShotStartOffset", get_closeUp1ShotStartOffset, set_closeUp1ShotStartOffset),
        new LuaField("closeUp1shotEnd", get_closeUp1shotEnd, set_closeUp1shotEnd),
        new LuaField("closeUp1shotEndOffset", get_closeUp1shotEndOffset, set_closeUp1shotEndOffset),
        new LuaField("closeUp1ShotTime", get_closeUp1ShotTime, set_closeUp1ShotTime),
        new LuaField("closeUp1TimeProtect", get_closeUp1TimeProtect, set_closeUp1TimeProtect),
    };

    /// <summary>
    /// MonoPInvokeCallback marks each static callback as one that native Lua calls through the
    /// LuaCSFunction delegate. Ahead-of-time compiled platforms need this for the reverse call into
    /// managed code.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCloseUpRealTimeSetting(IntPtr L)
    {
        // A script calling CloseUpRealTimeSetting.New gets this error instead of an object.
        // Instances reach Lua only when C# code pushes an existing one.
        LuaDLL.luaL_error(L, "CloseUpRealTimeSetting class does not have a constructor function");
        // In the Lua C API, luaL_error raises an error rather than returning normally. This
        // zero-result return exists to satisfy the delegate's int return type.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // The value pushed is the System.Type for the wrapped class, not an instance of it.
        LuaScriptMgr.Push(L, typeof(CloseUpRealTimeSetting));
        // Every callback here returns the number of values it left on the stack as results. Here
        // that is the single Type.
        return 1;
    }

    public static void Register(IntPtr L)
    {
        // regs and fields are static initializers of this class, so both arrays are built before
        // this static method reads them. The last argument is the base type passed for the
        // library.
        LuaScriptMgr.RegisterLib(L, "CloseUpRealTimeSetting", typeof(CloseUpRealTimeSetting), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SkillId(IntPtr L)
    {
        // Following Lua's indexing convention, slot 1 holds the value being indexed, the wrapped
        // object in an expression like obj.SkillId.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // This is a direct cast. A null lookup result stays null and goes to the check below. An
        // object of a different type makes the cast throw InvalidCastException before that check.
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        // A null object means slot 1 held no wrapped instance. A Lua error is raised so the field
        // access below is not reached.
        if (obj == null)
        {
            // The raw Lua type chooses the message. A plain table is reported as lacking the
            // member. Any other type, including a number or a string, is reported as indexing a
            // nil value.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SkillId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SkillId on a nil value");
            }
        }

        // Pushes the current field value as the only result; reading never changes the object.
        LuaScriptMgr.Push(L, obj.SkillId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EnableCloseUp0(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name EnableCloseUp0");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index EnableCloseUp0 on a nil value");
            }
        }

        // Same lookup, cast and null check as get_SkillId. Only the name in the two messages and
        // the field pushed differ, so adding or renaming a field means changing all three
        // together.
        LuaScriptMgr.Push(L, obj.EnableCloseUp0);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EnableCloseUp1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name EnableCloseUp1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index EnableCloseUp1 on a nil value");
            }
        }

        // Close-up 1 has its own flag. Nothing in these accessors keeps EnableCloseUp0 and
        // EnableCloseUp1 in step.
        LuaScriptMgr.Push(L, obj.EnableCloseUp1);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp0AimType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0AimType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0AimType on a nil value");
            }
        }

        // Pushes the aim type unchanged; no getter or setter here checks it against any range of
        // values.
        LuaScriptMgr.Push(L, obj.closeUp0AimType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp0ShotStart(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0ShotStart");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0ShotStart on a nil value");
            }
        }

        // Scripts replace this vector only by assigning it, which routes through
        // set_closeUp0ShotStart and its GetVector3 read of slot 3.
        LuaScriptMgr.Push(L, obj.closeUp0ShotStart);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp0ShotStartOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0ShotStartOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0ShotStartOffset on a nil value");
            }
        }

        // The offset is a separate field from closeUp0ShotStart, and this getter pushes it alone
        // without combining the two.
        LuaScriptMgr.Push(L, obj.closeUp0ShotStartOffset);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp0shotEnd(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0shotEnd");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0shotEnd on a nil value");
            }
        }

        // The member keeps the lower-case "shot" in the fields entry, both messages and this
        // access; all four must match.
        LuaScriptMgr.Push(L, obj.closeUp0shotEnd);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp0shotEndOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0shotEndOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0shotEndOffset on a nil value");
            }
        }

        // Pushed as stored; this getter does not add it to closeUp0shotEnd.
        LuaScriptMgr.Push(L, obj.closeUp0shotEndOffset);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp0ShotTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0ShotTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0ShotTime on a nil value");
            }
        }

        // This value was narrowed to float when written from Lua, so a script may read back a
        // slightly different number than it assigned.
        LuaScriptMgr.Push(L, obj.closeUp0ShotTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp0TimeProtect(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0TimeProtect");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0TimeProtect on a nil value");
            }
        }

        // Pushes the boolean that set_closeUp0TimeProtect writes through GetBoolean.
        LuaScriptMgr.Push(L, obj.closeUp0TimeProtect);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp1AimType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1AimType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1AimType on a nil value");
            }
        }

        // Mirrors get_closeUp0AimType for the second close-up group and reads the close-up 1 field
        // only.
        LuaScriptMgr.Push(L, obj.closeUp1AimType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp1ShotStart(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1ShotStart");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1ShotStart on a nil value");
            }
        }

        // Second-group counterpart of get_closeUp0ShotStart; the two groups share no storage.
        LuaScriptMgr.Push(L, obj.closeUp1ShotStart);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp1ShotStartOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1ShotStartOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1ShotStartOffset on a nil value");
            }
        }

        // Pushes the close-up 1 start offset, independent of closeUp1ShotStart.
        LuaScriptMgr.Push(L, obj.closeUp1ShotStartOffset);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp1shotEnd(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1shotEnd");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1shotEnd on a nil value");
            }
        }

        // Lower-case "shot" again, matching the fields entry and both error messages.
        LuaScriptMgr.Push(L, obj.closeUp1shotEnd);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp1shotEndOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1shotEndOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1shotEndOffset on a nil value");
            }
        }

        // Pushed as stored, with no combination with closeUp1shotEnd.
        LuaScriptMgr.Push(L, obj.closeUp1shotEndOffset);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp1ShotTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1ShotTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1ShotTime on a nil value");
            }
        }

        // Like closeUp0ShotTime, this value went through a float cast when set from Lua.
        LuaScriptMgr.Push(L, obj.closeUp1ShotTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_closeUp1TimeProtect(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1TimeProtect");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1TimeProtect on a nil value");
            }
        }

        // Last getter. Its error text and member access follow the same pattern as the other
        // sixteen.
        LuaScriptMgr.Push(L, obj.closeUp1TimeProtect);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SkillId(IntPtr L)
    {
        // Assignment from Lua passes the object in slot 1, the member name in slot 2 and the new
        // value in slot 3. That layout is why every setter checks slot 1 and reads slot 3.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SkillId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SkillId on a nil value");
            }
        }

        // A fractional Lua number loses its fraction in the int cast, truncated toward zero. For
        // example, 7.9 stores 7 and -2.5 stores -2.
        obj.SkillId = (int)LuaScriptMgr.GetNumber(L, 3);
        // An assignment produces no values for Lua, hence zero results.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EnableCloseUp0(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name EnableCloseUp0");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index EnableCloseUp0 on a nil value");
            }
        }

        // Slot 3 is converted by GetBoolean and overwrites the previous flag outright.
        obj.EnableCloseUp0 = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EnableCloseUp1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name EnableCloseUp1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index EnableCloseUp1 on a nil value");
            }
        }

        // Sets only the close-up 1 flag; EnableCloseUp0 is left as it was.
        obj.EnableCloseUp1 = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp0AimType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0AimType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0AimType on a nil value");
            }
        }

        // Truncates like set_SkillId, so 2.0 and 2.6 both store 2. No check limits which aim type
        // values are accepted.
        obj.closeUp0AimType = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp0ShotStart(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0ShotStart");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0ShotStart on a nil value");
            }
        }

        // GetVector3 converts slot 3, and the whole vector replaces the field at once. This setter
        // cannot change a single component.
        obj.closeUp0ShotStart = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp0ShotStartOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0ShotStartOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0ShotStartOffset on a nil value");
            }
        }

        // Replaces only the start offset; closeUp0ShotStart itself is untouched.
        obj.closeUp0ShotStartOffset = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp0shotEnd(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0shotEnd");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0shotEnd on a nil value");
            }
        }

        // Whole-vector replacement of the end position for close-up 0.
        obj.closeUp0shotEnd = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp0shotEndOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0shotEndOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0shotEndOffset on a nil value");
            }
        }

        // Stores the end offset independently of closeUp0shotEnd.
        obj.closeUp0shotEndOffset = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp0ShotTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0ShotTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0ShotTime on a nil value");
            }
        }

        // The float cast narrows Lua's double, so 0.1 is stored as the nearest float value.
        // Nothing rejects zero or negative times.
        obj.closeUp0ShotTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp0TimeProtect(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp0TimeProtect");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp0TimeProtect on a nil value");
            }
        }

        // Overwrites the close-up 0 flag with the GetBoolean result for slot 3.
        obj.closeUp0TimeProtect = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp1AimType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1AimType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1AimType on a nil value");
            }
        }

        // Same int truncation as set_closeUp0AimType, applied to the second group.
        obj.closeUp1AimType = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp1ShotStart(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1ShotStart");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1ShotStart on a nil value");
            }
        }

        // Whole-vector replacement for close-up 1's start, read from slot 3.
        obj.closeUp1ShotStart = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp1ShotStartOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1ShotStartOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1ShotStartOffset on a nil value");
            }
        }

        // Replaces only closeUp1ShotStartOffset; the start vector itself stays as it was.
        obj.closeUp1ShotStartOffset = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp1shotEnd(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1shotEnd");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1shotEnd on a nil value");
            }
        }

        // Lower-case "shot" here must match the fields entry and the getter.
        obj.closeUp1shotEnd = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp1shotEndOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1shotEndOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1shotEndOffset on a nil value");
            }
        }

        // Stores the close-up 1 end offset apart from closeUp1shotEnd.
        obj.closeUp1shotEndOffset = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp1ShotTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1ShotTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1ShotTime on a nil value");
            }
        }

        // Narrowed to float like closeUp0ShotTime, with no range check on the time.
        obj.closeUp1ShotTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_closeUp1TimeProtect(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CloseUpRealTimeSetting obj = (CloseUpRealTimeSetting)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name closeUp1TimeProtect");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index closeUp1TimeProtect on a nil value");
            }
        }

        // Last setter. It converts slot 3 with GetBoolean and stores it, returning no values.
        obj.closeUp1TimeProtect = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // Exactly two arguments are required, matching the two operands Lua passes to an equality
        // metamethod.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // "as" gives null for any value that is not a UnityEngine.Object instead of throwing.
        UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        // Both operands are typed UnityEngine.Object, so Unity's overloaded == decides. Two
        // references to one object are equal, and a destroyed object equals null. Two non-Unity
        // values, each turned into null above, also compare equal.
        bool o = obj1 == obj2;
        // The comparison result is pushed as the single value Lua's == receives.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
