/*
 * Small holder types for the bridge between C# and native Lua code. They pair names with getter,
 * setter or method delegates, and copy a native byte range into a managed array. One type pairs a
 * pointer with an integer reference, and a packet with id, sequence and error fields can push its
 * payload onto the Lua stack.
 */
using LuaInterface;
using UnityEngine;

public struct LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string str, LuaCSFunction f)
    {
        this.name = str;
        this.func = f;
    }
}

public struct LuaField
{
    public string name;
    public LuaCSFunction getter;
    public LuaCSFunction setter;

    public LuaField(string str, LuaCSFunction g, LuaCSFunction s)
    {
        this.name = str;
        this.getter = g;
        this.setter = s;
    }
}

public class NoToLuaAttribute : System.Attribute
{
    public NoToLuaAttribute()
    {
    }
}

public class LuaStringBuffer
{
    public byte[] buffer;

    /// <summary>
    /// Marshal.Copy copies len bytes from source at construction, so buffer does not follow later
    /// changes to that native memory. len must not be negative, and source must have len readable
    /// bytes.
    /// </summary>
    public LuaStringBuffer(System.IntPtr source, int len)
    {
        this.buffer = new byte[len];
        System.Runtime.InteropServices.Marshal.Copy(source, this.buffer, 0, len);
    }
}

public class LuaRef
{
    public System.IntPtr L;
    public int reference;

    public LuaRef(System.IntPtr L, int reference)
    {
        this.L = L;
        this.reference = reference;
    }
}

public class MsgPacket
{
    public ushort id;
    public int seq;
    public ushort errno;
    public byte[] data;
    public MsgPacket() { }

    /// <summary>
    /// Passes the array together with its own length. A null data pushes nil instead, while an
    /// empty array still takes the first branch.
    /// </summary>
    public void PushLuaString(System.IntPtr L)
    {
        if (data != null)
        {
            LuaDLL.lua_pushlstring(L, this.data, this.data.Length);
        }
        else
        {
            LuaDLL.lua_pushnil(L);
        }
    }
}
