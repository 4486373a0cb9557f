// A small replacement for the uLua LuaInterface layer, written over KeraLua (Lua 5.4): the raw
// calls the wraps make, the callback delegate and attribute, and the Lua value type numbers.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    /// <summary>
    /// A Lua error raised from C#. Every C# function that Lua calls runs inside a trampoline that
    /// turns this exception into a Lua error, so no C longjmp ever crosses a managed frame.
    /// </summary>
    public class LuaScriptException : Exception
    {
        public LuaScriptException(string message) : base(message) { }
    }

    public static class LuaDLL
    {
        /// <summary>Raises a Lua error: throws, so nothing after the call runs.</summary>
        public static int luaL_error(IntPtr L, string message)
        {
            throw new LuaScriptException(message);
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)Lua.FromIntPtr(L).Type(index);
        }

        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static bool lua_isnil(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).IsNil(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToNumber(index);
        }

        public static void lua_pushnil(IntPtr L)
        {
            Lua.FromIntPtr(L).PushNil();
        }

        public static void lua_pushlstring(IntPtr L, byte[] str, int size)
        {
            byte[] bytes = str;
            if (size != str.Length)
            {
                bytes = new byte[size];
                Array.Copy(str, bytes, size);
            }
            Lua.FromIntPtr(L).PushBuffer(bytes);
        }
    }
}
