/*
 * Exposes a BundleLoaderManager to Lua scripts. Register installs a library table whose entries
 * are static C# callbacks. Each callback reads its arguments from the Lua stack, forwards them to
 * the manager, and returns how many values it pushed back. Instance methods read the manager
 * itself from stack index 1 and their own arguments after it, so Lua callers pass the object
 * first. GetAsync picks one of two overloads by argument count, while the other methods require an
 * exact count before reading anything.
 */
using System;
using TalnoRa.Cheaper;
using LuaInterface;

public class BundleLoaderManagerWrap
{
    /// <summary>
    /// Name-to-callback table handed to RegisterLib; each string is the name Lua code calls, so
    /// renaming an entry changes the script-facing API.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("GetAsync", new LuaCSFunction(GetAsync)),
        new LuaMethod("GetSync", new LuaCSFunction(GetSync)),
        new LuaMethod("Recycle", new LuaCSFunction(Recycle)),
        new LuaMethod("Cancel", new LuaCSFunction(Cancel)),
        new LuaMethod("Pause", new LuaCSFunction(Pause)),
        new LuaMethod("Resume", new LuaCSFunction(Resume)),
        new LuaMethod("New", new LuaCSFunction(_CreateBundleLoaderManager)),
        new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
    };

    /// <summary>
    /// Instance has a getter and a null setter, so Lua can read the shared manager but has no
    /// setter to assign it through.
    /// </summary>
    private static LuaField[] fields = new LuaField[]
    {
        new LuaField("Instance", new LuaCSFunction(get_Instance), null),
    };

    public static void Register(IntPtr L)
    {
        // Registers under the dotted name given here rather than under the C# namespace, with
        // object as the base type.
        LuaScriptMgr.RegisterLib(L, "CheapUtil.Cheaper.BundleLoaderManager", typeof(BundleLoaderManager), regs, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateBundleLoaderManager(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);
        // New only accepts zero arguments; any argument makes it raise a Lua error instead of
        // constructing a manager.
        if (count == 0)
        {
            BundleLoaderManager manager = new BundleLoaderManager();
            LuaScriptMgr.PushObject(L, manager);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: BundleLoaderManager.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, typeof(BundleLoaderManager));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Instance(IntPtr L)
    {
        // Returns 1 because exactly one value, the shared manager, was pushed.
        LuaScriptMgr.PushObject(L, BundleLoaderManager.Instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetAsync(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);
        // Three values select the callback overload: the manager, a bundle name and a delegate
        // that receives the loaded UnityEngine.Object.
        if (count == 3)
        {
            BundleLoaderManager manager = LuaScriptMgr.GetNetObject<BundleLoaderManager>(L, 1);
            string bundle = LuaScriptMgr.GetLuaString(L, 2);
            Action<UnityEngine.Object> callback = LuaScriptMgr.GetNetObject<Action<UnityEngine.Object>>(L, 3);
            manager.GetAsync(bundle, callback);
            return 0;
        }
        // Five values select the overload with an asset name and two numbers; the int casts
        // truncate, so 2.9 becomes 2.
        if (count == 5)
        {
            BundleLoaderManager manager = LuaScriptMgr.GetNetObject<BundleLoaderManager>(L, 1);
            string bundle = LuaScriptMgr.GetLuaString(L, 2);
            string assetName = LuaScriptMgr.GetLuaString(L, 3);
            int x = (int)LuaScriptMgr.GetNumber(L, 4);
            int y = (int)LuaScriptMgr.GetNumber(L, 5);
            manager.GetAsync(bundle, assetName, x, y);
            return 0;
        }
        // Any other count, such as 4, ends here with a Lua error.
        LuaDLL.luaL_error(L, "invalid arguments to method: BundleLoaderManager.GetAsync");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetSync(IntPtr L)
    {
        // Exactly two values are required: the manager and the bundle name.
        LuaScriptMgr.CheckArgsCount(L, 2);
        BundleLoaderManager manager = LuaScriptMgr.GetNetObject<BundleLoaderManager>(L, 1);
        string bundle = LuaScriptMgr.GetLuaString(L, 2);
        UnityEngine.Object asset = manager.GetSync(bundle);
        // The loaded object is pushed as the single return value.
        LuaScriptMgr.Push(L, asset);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Recycle(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BundleLoaderManager manager = LuaScriptMgr.GetNetObject<BundleLoaderManager>(L, 1);
        object luaObject = LuaScriptMgr.GetLuaObject(L, 2);
        // A nil argument, or one that is not a UnityEngine.Object, is only logged as a warning and
        // nothing is recycled.
        if (luaObject == null)
        {
            Debugger.LogWarning("try to recycle nil asset");
            return 0;
        }
        UnityEngine.Object unityObject = luaObject as UnityEngine.Object;
        if (unityObject == null)
        {
            Debugger.LogWarning("try to recycle nil asset 2");
            return 0;
        }
        // Reads the same stack slot again as a Unity object to hand to the manager.
        UnityEngine.Object asset = LuaScriptMgr.GetUnityObject<UnityEngine.Object>(L, 2);
        manager.Recycle(asset);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Cancel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BundleLoaderManager manager = LuaScriptMgr.GetNetObject<BundleLoaderManager>(L, 1);
        string bundle = LuaScriptMgr.GetLuaString(L, 2);
        // Cancel, Pause and Resume all take the manager and a bundle name, pass the name straight
        // through, and return no values.
        manager.Cancel(bundle);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Pause(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BundleLoaderManager manager = LuaScriptMgr.GetNetObject<BundleLoaderManager>(L, 1);
        manager.Pause(LuaScriptMgr.GetLuaString(L, 2));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Resume(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BundleLoaderManager manager = LuaScriptMgr.GetNetObject<BundleLoaderManager>(L, 1);
        manager.Resume(LuaScriptMgr.GetLuaString(L, 2));
        return 0;
    }
}
