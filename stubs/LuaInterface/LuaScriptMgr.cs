// A small replacement for the uLua LuaInterface layer, written over KeraLua (Lua 5.4): the Lua
// state GameMain runs, the registration of the wraps, and the conversions the wraps call. The
// class is global, as the files that use it without `using LuaInterface` name it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LuaInterface;
using Lua = KeraLua.Lua;
using LuaGC = KeraLua.LuaGC;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaStatus = KeraLua.LuaStatus;
using LuaType = KeraLua.LuaType;
using UnityEngine;

public class LuaScriptMgr
{
    public static LuaScriptMgr Instance;
    public static ObjectTranslator _translator = new ObjectTranslator();

    // Lua side of the layer. A C# function reaches Lua as a closure over the dispatcher that
    // answers either its results or (E, message); wrap() turns the latter into error(message),
    // raised in Lua, so no longjmp crosses a managed frame. Registered types keep their
    // methods in their library table, which is also the metatable of their objects; fields go
    // through getters and setters, then through the first registered type of the base chain,
    // looked up when used, so a base may register after its derived types or never.
    private const string Core = @"
local E, gc, arrayindex, searcher = ...
local libs, getters, setters, chains = {}, {}, {}, {}
local rawget, rawset, rawequal, select, error = rawget, rawset, rawequal, select, error

local function check(...)
  if rawequal((...), E) then error(select(2, ...), 0) end
  return ...
end
local function wrap(f) return function(...) return check(f(...)) end end

local function base(lib)
  local chain = chains[lib]
  if chain then
for i = 1, #chain do
  local b = libs[chain[i]]
  if b then return b end
end
  end
end
local function index(lib, obj, key)
  repeat
local v = rawget(lib, key)
if v ~= nil then return v end
local g = getters[lib][key]
if g then return g(obj, key) end
lib = base(lib)
  until lib == nil
end
local function newindex(lib, obj, key, value)
  repeat
local s = setters[lib][key]
if s then return s(obj, key, value) end
if s == false then error(tostring(key) .. ' is read-only', 2) end
lib = base(lib)
  until lib == nil
  if type(obj) ~= 'table' then error('unknown member name ' .. tostring(key), 2) end
  rawset(obj, key, value)
end

local function path(name)
  local t = _G
  for part in string.gmatch(name, '[^.]+') do
local n = rawget(t, part)
if n == nil then n = {}; rawset(t, part, n) end
t = n
  end
  return t
end
local function register(name, typename, methods, gets, sets, chain)
  local lib = path(name)
  for k, f in pairs(methods) do rawset(lib, k, wrap(f)) end
  if typename == nil then return lib end
  for k, f in pairs(gets) do gets[k] = wrap(f) end
  for k, f in pairs(sets) do if f then sets[k] = wrap(f) end end
  getters[lib], setters[lib] = gets, sets
  local ix = function(o, k) return index(lib, o, k) end
  local nx = function(o, k, v) return newindex(lib, o, k, v) end
  if chain then
libs[typename], chains[lib] = lib, chain
rawset(lib, '__index', ix)
rawset(lib, '__newindex', nx)
rawset(lib, '__gc', gc)
  end
  setmetatable(lib, { __index = ix, __newindex = nx })
  return lib
end

local function resolve(name)
  local v = _G
  for part in string.gmatch(name, '[^.]+') do
local t = type(v)
if t ~= 'table' and t ~= 'userdata' then return nil end
v = v[part]
  end
  return v
end
local function traceback(m) return debug.traceback(tostring(m), 2) end

table.insert(package.searchers, 2, wrap(searcher))
return register, { __gc = gc }, { __gc = gc, __index = wrap(arrayindex) },
  setmetatable({}, { __mode = 'v' }), resolve, traceback
";

    private static readonly KeraLua.LuaFunction dispatch = Dispatch;
    private static readonly KeraLua.LuaFunction gc = Collect;
    private static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
    private static readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
    private static readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();
    private static int sentinelRef, registerRef, plainRef, arrayRef, cacheRef, resolveRef, tracebackRef;

    private Lua lua;

    public LuaScriptMgr()
    {
        lua = new Lua(false);
        lua.NewTable();
        sentinelRef = lua.Ref(LuaRegistry.Index);
        Instance = this;
    }

    /// <summary>Opens the standard libraries and registers every wrap.</summary>
    public void Start()
    {
        lua.OpenLibs();
        if (lua.LoadString(Core, "=LuaInterface") != LuaStatus.OK)
            throw new LuaScriptException(ToString(lua, -1));
        lua.PushCFunction(gc);
        PushRaw(lua, ArrayIndex);
        PushRaw(lua, Searcher);
        lua.RawGetInteger(LuaRegistry.Index, sentinelRef);
        lua.Rotate(-4, 1);
        if (lua.PCall(4, 6, 0) != LuaStatus.OK)
            throw new LuaScriptException(ToString(lua, -1));
        tracebackRef = lua.Ref(LuaRegistry.Index);
        resolveRef = lua.Ref(LuaRegistry.Index);
        cacheRef = lua.Ref(LuaRegistry.Index);
        arrayRef = lua.Ref(LuaRegistry.Index);
        plainRef = lua.Ref(LuaRegistry.Index);
        registerRef = lua.Ref(LuaRegistry.Index);
        LuaBinder.Bind(lua.Handle);
    }

    /// <summary>Runs a script that LuaFileCfg finds in the Lua package.</summary>
    public object[] DoFile(string fileName)
    {
        byte[] bytes = LuaFileCfg.load(fileName);
        if (bytes == null)
            throw new LuaScriptException("cannot open " + fileName);
        int top = lua.GetTop();
        lua.RawGetInteger(LuaRegistry.Index, tracebackRef);
        if (lua.LoadBuffer(bytes, "@" + fileName) != LuaStatus.OK)
        {
            string message = ToString(lua, -1);
            lua.SetTop(top);
            throw new LuaScriptException(message);
        }
        return Call(top, 0);
    }

    /// <summary>
    /// Calls the function a global or dotted name ("GameMain.Init") holds; answers its results,
    /// or null when the name holds no function.
    /// </summary>
    public object[] CallLuaFunction(string name, params object[] args)
    {
        int top = lua.GetTop();
        if (!PushFunction(name, top))
            return null;
        int count = args == null ? 0 : args.Length;
        lua.CheckStack(count + 4);
        for (int i = 0; i < count; i++)
            Push(lua.Handle, args[i]);
        return Call(top, count);
    }

    /// <summary>
    /// Each call takes a new registry reference and returns a LuaFunction that only holds it;
    /// uLua's LuaFunction can also be called from C#, and this one cannot.
    /// </summary>
    public LuaFunction GetLuaFunction(string name)
    {
        int top = lua.GetTop();
        if (!PushFunction(name, top))
            return null;
        LuaFunction func = new LuaFunction(lua.Ref(LuaRegistry.Index));
        lua.SetTop(top);
        return func;
    }

    /// <summary>Runs a step of the collector, so objects Lua dropped leave the translator.</summary>
    public void Update()
    {
        lua.GarbageCollector(LuaGC.Step, 0);
    }

    public void Destroy()
    {
        if (lua == null)
            return;
        if (Instance == this)
            Instance = null;
        lua.Close();
        lua = null;
        _translator.Clear();
        functions.Clear();
        classes.Clear();
        metas.Clear();
        LuaFileCfg.dispose();
    }

    // Leaves the traceback handler and the function above top; on failure leaves top as it was.
    private bool PushFunction(string name, int top)
    {
        lua.RawGetInteger(LuaRegistry.Index, tracebackRef);
        lua.RawGetInteger(LuaRegistry.Index, resolveRef);
        PushString(lua, name);
        if (lua.PCall(1, 1, top + 1) != LuaStatus.OK)
        {
            string message = ToString(lua, -1);
            lua.SetTop(top);
            throw new LuaScriptException(message);
        }
        if (lua.Type(-1) != LuaType.Function)
        {
            lua.SetTop(top);
            return false;
        }
        return true;
    }

    // Calls the function above the handler at top + 1 and answers its results.
    private object[] Call(int top, int nargs)
    {
        if (lua.PCall(nargs, -1, top + 1) != LuaStatus.OK)
        {
            string message = ToString(lua, -1);
            lua.SetTop(top);
            throw new LuaScriptException(message);
        }
        object[] results = new object[lua.GetTop() - top - 1];
        for (int i = 0; i < results.Length; i++)
            results[i] = GetVarObject(lua.Handle, top + 2 + i);
        lua.SetTop(top);
        return results;
    }

    /// <summary>
    /// Any exception from a wrap returns (E, message), which the Lua-side check then raises. This
    /// includes the LuaScriptException that luaL_error throws here, whereas uLua's luaL_error
    /// raises the error from native code. A LuaScriptException passes on its message alone, and any
    /// other exception its full ToString text.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaFunction))]
    private static int Dispatch(IntPtr L)
    {
        Lua lua = Lua.FromIntPtr(L);
        try
        {
            return functions[(int)lua.ToInteger(Lua.UpValueIndex(1))](L);
        }
        catch (Exception e)
        {
            lua.SetTop(0);
            lua.PushCopy(Lua.UpValueIndex(2));
            PushString(lua, e is LuaScriptException ? e.Message : e.ToString());
            return 2;
        }
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaFunction))]
    private static int Collect(IntPtr L)
    {
        try
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.RawLen(1) == 4)
                _translator.Remove(Marshal.ReadInt32(lua.ToUserData(1)));
        }
        catch (Exception)
        {
        }
        return 0;
    }

    // Pushes the dispatcher closure for f; Lua-side wrap() makes it callable.
    private static void PushRaw(Lua lua, LuaCSFunction f)
    {
        functions.Add(f);
        lua.PushInteger(functions.Count - 1);
        lua.RawGetInteger(LuaRegistry.Index, sentinelRef);
        lua.PushCClosure(dispatch, 2);
    }

    private static int ArrayIndex(IntPtr L)
    {
        Array array = (Array)GetLuaObject(L, 1);
        Lua lua = Lua.FromIntPtr(L);
        if (lua.Type(2) == LuaType.Number)
            Push(L, array.GetValue((int)lua.ToNumber(2)));
        else if (GetLuaString(L, 2) == "Length")
            Push(L, array.Length);
        else
            lua.PushNil();
        return 1;
    }

    // A package searcher: require finds modules through LuaFileCfg.
    private static int Searcher(IntPtr L)
    {
        string name = GetLuaString(L, 1);
        byte[] bytes = LuaFileCfg.load(name);
        Lua lua = Lua.FromIntPtr(L);
        if (bytes == null)
            PushString(lua, "no packed file '" + name + "'");
        else if (lua.LoadBuffer(bytes, "@" + name) != LuaStatus.OK)
            throw new LuaScriptException(ToString(lua, -1));
        return 1;
    }

    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        Lua lua = Lua.FromIntPtr(L);
        lua.CreateTable(0, fields.Length);
        lua.CreateTable(0, fields.Length);
        foreach (LuaField field in fields)
        {
            if (field.getter != null)
            {
                PushRaw(lua, field.getter);
                lua.SetField(-3, field.name);
            }
            if (field.setter != null)
                PushRaw(lua, field.setter);
            else
                lua.PushBoolean(false);
            lua.SetField(-2, field.name);
        }
        lua.NewTable();
        int i = 0;
        for (Type b = baseType; b != null; b = b.BaseType)
        {
            PushString(lua, b.FullName);
            lua.RawSetInteger(-2, ++i);
        }
        Register(lua, libName, t, regs, 3);
        int old;
        if (classes.TryGetValue(t, out old))
            lua.Unref(LuaRegistry.Index, old);
        classes[t] = lua.Ref(LuaRegistry.Index);
        metas.Clear();
    }

    /// <summary>An enum's library: IntToEnum is a function, every other entry gives a value.</summary>
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs)
    {
        Lua lua = Lua.FromIntPtr(L);
        lua.NewTable();
        foreach (LuaMethod reg in regs)
        {
            if (reg.name == "IntToEnum")
                continue;
            PushRaw(lua, reg.func);
            lua.SetField(-2, reg.name);
        }
        lua.NewTable();
        Register(lua, libName, t, Array.FindAll(regs, r => r.name == "IntToEnum"), 2);
        lua.Pop(1);
    }

    public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
    {
        Register(Lua.FromIntPtr(L), libName, null, regs, 0);
        Lua.FromIntPtr(L).Pop(1);
    }

    // Calls register(name, typename, methods, <extra tables on the stack>); leaves the library.
    private static void Register(Lua lua, string libName, Type t, LuaMethod[] regs, int extra)
    {
        lua.RawGetInteger(LuaRegistry.Index, registerRef);
        PushString(lua, libName);
        PushString(lua, t == null ? null : t.FullName);
        lua.CreateTable(0, regs.Length);
        foreach (LuaMethod reg in regs)
        {
            PushRaw(lua, reg.func);
            lua.SetField(-2, reg.name);
        }
        lua.Rotate(-4 - extra, 4);
        if (lua.PCall(3 + extra, 1, 0) != LuaStatus.OK)
            throw new LuaScriptException(ToString(lua, -1));
    }

    public static void CheckArgsCount(IntPtr L, int count)
    {
        int n = LuaDLL.lua_gettop(L);
        if (n != count)
            throw new LuaScriptException(string.Format("no overload for method takes '{0}' arguments, expected {1}", n, count));
    }

    public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
    {
        Lua lua = Lua.FromIntPtr(L);
        for (int i = 0; i < types.Length; i++)
        {
            Type t = types[i];
            int k = begin + i;
            bool fits;
            switch (lua.Type(k))
            {
                case LuaType.Nil: fits = !t.IsValueType; break;
                case LuaType.Boolean: fits = t == typeof(bool); break;
                case LuaType.Number: fits = t.IsPrimitive && t != typeof(bool); break;
                case LuaType.String: fits = t == typeof(string); break;
                case LuaType.Table: fits = t.IsArray; break;
                case LuaType.Function: fits = t == typeof(LuaFunction); break;
                default: fits = t.IsInstanceOfType(GetLuaObject(L, k)); break;
            }
            if (!fits && t != typeof(object))
                return false;
        }
        return true;
    }

    public static void Push(IntPtr L, bool b)
    {
        Lua.FromIntPtr(L).PushBoolean(b);
    }

    public static void Push(IntPtr L, long n)
    {
        Lua.FromIntPtr(L).PushInteger(n);
    }

    public static void Push(IntPtr L, double d)
    {
        Lua.FromIntPtr(L).PushNumber(d);
    }

    public static void Push(IntPtr L, string s)
    {
        PushString(Lua.FromIntPtr(L), s);
    }

    /// <summary>A destroyed Unity object arrives in Lua as nil.</summary>
    public static void Push(IntPtr L, UnityEngine.Object o)
    {
        if (o == null)
            LuaDLL.lua_pushnil(L);
        else
            PushObject(L, o);
    }

    public static void Push(IntPtr L, Vector2 v)
    {
        PushNumbers(L, "xy", v.x, v.y);
    }

    public static void Push(IntPtr L, Vector3 v)
    {
        PushNumbers(L, "xyz", v.x, v.y, v.z);
    }

    public static void Push(IntPtr L, Color c)
    {
        PushNumbers(L, "rgba", c.r, c.g, c.b, c.a);
    }

    /// <summary>Pushes any value by its runtime type.</summary>
    public static void Push(IntPtr L, object o)
    {
        if (o == null || o is Enum) { PushObject(L, o); return; }
        switch (Type.GetTypeCode(o.GetType()))
        {
            case TypeCode.Boolean: Push(L, (bool)o); return;
            case TypeCode.String: Push(L, (string)o); return;
            // Integral values go in as Lua 5.4 integers and the rest as floats, so a whole float
            // such as 3f shows as 3.0 in Lua, where uLua's single number type shows 3.
            case TypeCode.Char: case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16:
            case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
                Push(L, Convert.ToInt64(o)); return;
            case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                Push(L, Convert.ToDouble(o)); return;
        }
        if (o is Vector2) Push(L, (Vector2)o);
        else if (o is Vector3) Push(L, (Vector3)o);
        else if (o is Color) Push(L, (Color)o);
        else if (o is LuaFunction) Lua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, ((LuaFunction)o).reference);
        else if (o is LuaRef) Lua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, ((LuaRef)o).reference);
        else if (o is UnityEngine.Object) Push(L, (UnityEngine.Object)o);
        else PushObject(L, o);
    }

    public static void PushArray(IntPtr L, Array array)
    {
        PushObject(L, array);
    }

    /// <summary>
    /// Pushes a C# object as a userdata whose metatable is its type's library, or its nearest
    /// registered base's.
    /// </summary>
    public static void PushObject(IntPtr L, object o)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (o == null)
        {
            lua.PushNil();
            return;
        }
        int key;
        if (_translator.objectsBackMap.TryGetValue(o, out key))
        {
            lua.RawGetInteger(LuaRegistry.Index, cacheRef);
            if (lua.RawGetInteger(-1, key) == LuaType.UserData)
            {
                lua.Remove(-2);
                return;
            }
            lua.Pop(2);
        }
        key = _translator.Add(o);
        Marshal.WriteInt32(lua.NewUserData(4), key);
        lua.RawGetInteger(LuaRegistry.Index, MetaOf(o.GetType()));
        lua.SetMetaTable(-2);
        lua.RawGetInteger(LuaRegistry.Index, cacheRef);
        lua.PushCopy(-2);
        lua.RawSetInteger(-2, key);
        lua.Pop(1);
    }

    private static int MetaOf(Type t)
    {
        int meta;
        if (metas.TryGetValue(t, out meta))
            return meta;
        if (t.IsArray)
            meta = arrayRef;
        for (Type b = t; meta == 0 && b != null && b != typeof(object); b = b.BaseType)
            classes.TryGetValue(b, out meta);
        foreach (Type i in t.GetInterfaces())
            if (meta == 0)
                classes.TryGetValue(i, out meta);
        if (meta == 0 && !classes.TryGetValue(typeof(object), out meta))
            meta = plainRef;
        metas[t] = meta;
        return meta;
    }

    /// <summary>The C# object a userdata holds; null for anything else.</summary>
    public static object GetLuaObject(IntPtr L, int k)
    {
        Lua lua = Lua.FromIntPtr(L);
        object o;
        if (lua.Type(k) == LuaType.UserData && lua.RawLen(k) == 4
            && _translator.objects.TryGetValue(Marshal.ReadInt32(lua.ToUserData(k)), out o))
            return o;
        return null;
    }

    /// <summary>Any Lua value as C#: numbers as double, tables as LuaRef, functions as LuaFunction.</summary>
    public static object GetVarObject(IntPtr L, int k)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (lua.Type(k))
        {
            case LuaType.Boolean: return lua.ToBoolean(k);
            case LuaType.Number: return lua.ToNumber(k);
            case LuaType.String: return ToString(lua, k);
            case LuaType.UserData: return GetLuaObject(L, k);
            case LuaType.Table:
                lua.PushCopy(k);
                return new LuaRef(L, lua.Ref(LuaRegistry.Index));
            case LuaType.Function:
                lua.PushCopy(k);
                return new LuaFunction(lua.Ref(LuaRegistry.Index));
        }
        return null;
    }

    public static object GetNetObject(IntPtr L, int k, Type t)
    {
        object o = GetVarObject(L, k);
        if (o == null)
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        if (t.IsInstanceOfType(o))
            return o;
        if (o is double && t.IsEnum)
            return Enum.ToObject(t, (long)(double)o);
        throw ArgumentError(L, k, t.Name);
    }

    public static T GetNetObject<T>(IntPtr L, int k)
    {
        return (T)GetNetObject(L, k, typeof(T));
    }

    public static object GetUnityObject(IntPtr L, int k, Type t)
    {
        return GetNetObject(L, k, t);
    }

    public static T GetUnityObject<T>(IntPtr L, int k)
    {
        return (T)GetNetObject(L, k, typeof(T));
    }

    public static double GetNumber(IntPtr L, int k)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (!lua.IsNumber(k))
            throw ArgumentError(L, k, "number");
        return lua.ToNumber(k);
    }

    public static bool GetBoolean(IntPtr L, int k)
    {
        return Lua.FromIntPtr(L).ToBoolean(k);
    }

    public static string GetLuaString(IntPtr L, int k)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (!lua.IsString(k))
            throw ArgumentError(L, k, "string");
        return ToString(lua, k);
    }

    /// <summary>Like GetLuaString, but nil gives null.</summary>
    public static string GetString(IntPtr L, int k)
    {
        return LuaDLL.lua_isnil(L, k) ? null : GetLuaString(L, k);
    }

    public static Vector2 GetVector2(IntPtr L, int k)
    {
        float[] f = GetNumbers(L, k, "xy", "Vector2");
        return new Vector2(f[0], f[1]);
    }

    public static Vector3 GetVector3(IntPtr L, int k)
    {
        float[] f = GetNumbers(L, k, "xyz", "Vector3");
        return new Vector3(f[0], f[1], f[2]);
    }

    public static Color GetColor(IntPtr L, int k)
    {
        float[] f = GetNumbers(L, k, "rgba", "Color");
        return new Color(f[0], f[1], f[2], f[3]);
    }

    /// <summary>A table of numbers, or a pushed array, as T[].</summary>
    public static T[] GetArrayNumber<T>(IntPtr L, int k)
    {
        return GetArray<T>(L, k, (lua, i) => (T)Convert.ChangeType(GetNumber(L, i), typeof(T)));
    }

    public static T[] GetArrayObject<T>(IntPtr L, int k)
    {
        return GetArray<T>(L, k, (lua, i) => GetNetObject<T>(L, i));
    }

    private static T[] GetArray<T>(IntPtr L, int k, Func<Lua, int, T> element)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (lua.Type(k) != LuaType.Table)
            return GetNetObject<T[]>(L, k);
        T[] array = new T[lua.RawLen(k)];
        for (int i = 0; i < array.Length; i++)
        {
            lua.RawGetInteger(k, i + 1);
            array[i] = element(lua, lua.GetTop());
            lua.Pop(1);
        }
        return array;
    }

    /// <summary>
    /// Vector2, Vector3 and Color reach Lua as plain tables of number fields with no metatable, so
    /// they have no methods or operators there; uLua builds them through its Lua-side Vector2,
    /// Vector3 and Color classes.
    /// </summary>
    private static void PushNumbers(IntPtr L, string keys, params float[] values)
    {
        Lua lua = Lua.FromIntPtr(L);
        lua.CreateTable(0, keys.Length);
        for (int i = 0; i < keys.Length; i++)
        {
            lua.PushNumber(values[i]);
            lua.SetField(-2, keys[i].ToString());
        }
    }

    private static float[] GetNumbers(IntPtr L, int k, string keys, string typeName)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (lua.Type(k) != LuaType.Table)
            throw ArgumentError(L, k, typeName);
        float[] values = new float[keys.Length];
        for (int i = 0; i < keys.Length; i++)
        {
            PushString(lua, keys[i].ToString());
            lua.RawGet(k);
            values[i] = (float)lua.ToNumber(-1);
            lua.Pop(1);
        }
        return values;
    }

    private static LuaScriptException ArgumentError(IntPtr L, int k, string expected)
    {
        Lua lua = Lua.FromIntPtr(L);
        return new LuaScriptException(string.Format("bad argument #{0} ({1} expected, got {2})", k, expected, lua.TypeName(lua.Type(k))));
    }

    private static void PushString(Lua lua, string s)
    {
        lua.PushBuffer(s == null ? null : Encoding.UTF8.GetBytes(s));
    }

    private static string ToString(Lua lua, int k)
    {
        return Encoding.UTF8.GetString(lua.ToBuffer(k, false));
    }
}
