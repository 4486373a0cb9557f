/*
 * Exposes PhotoHeaderControl's members to Lua scripts through the LuaInterface binding layer.
 * Register installs the regs table under the Lua name "PhotoHeaderControl" with MonoBehaviour as
 * the base type, and Lua calls on that name then land in the static callbacks below. Most
 * callbacks check the exact argument count, read the target component from stack slot 1 and the
 * remaining arguments from slot 2 onward, forward the call, push any result and return the number
 * of values pushed. Register has to run on a Lua state before scripts can use these names.
 */
using System;
using LuaInterface;
using UnityEngine;

public class PhotoHeaderControlWrap
{
    public PhotoHeaderControlWrap()
    {
    }

    /// <summary>
    /// Maps each Lua-visible name to its callback; "New" routes to a function that only raises an
    /// error, and "__eq" supplies the equality metamethod for these objects.
    /// </summary>
    public static LuaMethod[] regs = new LuaMethod[]
    {
        new LuaMethod("SetPhotoHAndW", new LuaCSFunction(SetPhotoHAndW)),
        new LuaMethod("SetUploadInfo", new LuaCSFunction(SetUploadInfo)),
        new LuaMethod("SetMaxDownloadCount", new LuaCSFunction(SetMaxDownloadCount)),
        new LuaMethod("GetPhotoAndCutByType", new LuaCSFunction(GetPhotoAndCutByType)),
        new LuaMethod("UpLoadCutPhotoByID", new LuaCSFunction(UpLoadCutPhotoByID)),
        new LuaMethod("ShowUrlBySmallImageThread", new LuaCSFunction(ShowUrlBySmallImageThread)),
        new LuaMethod("LoadPicByUrlBySmallImage", new LuaCSFunction(LoadPicByUrlBySmallImage)),
        new LuaMethod("LoadPhotoByUrl", new LuaCSFunction(LoadPhotoByUrl)),
        new LuaMethod("ShowPhotoPlus", new LuaCSFunction(ShowPhotoPlus)),
        new LuaMethod("RecycleSprite", new LuaCSFunction(RecycleSprite)),
        new LuaMethod("StartUpPicThread", new LuaCSFunction(StartUpPicThread)),
        new LuaMethod("PutFileV3", new LuaCSFunction(PutFileV3)),
        new LuaMethod("SetImageByUrl", new LuaCSFunction(SetImageByUrl)),
        new LuaMethod("New", new LuaCSFunction(_CreatePhotoHeaderControl)),
        new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
    };
    /// <summary>
    /// No fields or properties are exposed to Lua, so the field table passed to RegisterLib is
    /// empty.
    /// </summary>
    private static LuaField[] fields = new LuaField[0];

    /// <summary>
    /// The attribute lets these static methods be handed to native Lua as callbacks on
    /// ahead-of-time compiled platforms.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreatePhotoHeaderControl(IntPtr L)
    {
        // Scripts cannot build this component with New; luaL_error raises a Lua error and does not
        // return normally, so the return below is not reached in normal use.
        LuaDLL.luaL_error(L, "PhotoHeaderControl class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Pushes the System.Type of the component as a single value; unlike the other callbacks,
        // this one does not check the argument count.
        LuaScriptMgr.Push(L, typeof(PhotoHeaderControl));
        return 1;
    }

    public static void Register(IntPtr L)
    {
        // Naming MonoBehaviour as the base type ties this class to that type's registration in the
        // binding layer.
        LuaScriptMgr.RegisterLib(L, "PhotoHeaderControl", typeof(PhotoHeaderControl), regs, fields, typeof(MonoBehaviour));
    }

    // Functions
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetPhotoHAndW(IntPtr L)
    {
        // The count includes the component itself in slot 1, so 3 means two real arguments; Lua
        // numbers are doubles and the int cast truncates toward zero, e.g. 640.9 becomes 640.
        LuaScriptMgr.CheckArgsCount(L, 3);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.SetPhotoHAndW(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetUploadInfo(IntPtr L)
    {
        // Slot 1 is the component and slots 2 to 4 are read as three strings, passed in order.
        LuaScriptMgr.CheckArgsCount(L, 4);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.SetUploadInfo(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetMaxDownloadCount(IntPtr L)
    {
        // Two slots: the component and one number, truncated to int the same way.
        LuaScriptMgr.CheckArgsCount(L, 2);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.SetMaxDownloadCount(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetPhotoAndCutByType(IntPtr L)
    {
        // Seven slots: the component plus six arguments, with slot 3 read as a boolean and slot 7
        // as a string.
        LuaScriptMgr.CheckArgsCount(L, 7);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
        int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
        int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
        string arg5 = LuaScriptMgr.GetLuaString(L, 7);
        obj.GetPhotoAndCutByType(arg0, arg1, arg2, arg3, arg4, arg5);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UpLoadCutPhotoByID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        // The boolean result is pushed back, and returning 1 tells Lua there is one return value.
        bool o = obj.UpLoadCutPhotoByID(arg0, arg1, arg2);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ShowUrlBySmallImageThread(IntPtr L)
    {
        // Two slots: the component and a single string forwarded unchanged.
        LuaScriptMgr.CheckArgsCount(L, 2);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.ShowUrlBySmallImageThread(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadPicByUrlBySmallImage(IntPtr L)
    {
        // Three slots: the component and two strings, forwarded in order.
        LuaScriptMgr.CheckArgsCount(L, 3);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.LoadPicByUrlBySmallImage(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadPhotoByUrl(IntPtr L)
    {
        // Nine slots; slots 8 and 9 must hold TextureFormat values carried as .NET objects, and
        // the casts unbox them, so a plain Lua number there will not convert this way.
        LuaScriptMgr.CheckArgsCount(L, 9);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
        string arg4 = LuaScriptMgr.GetLuaString(L, 6);
        string arg5 = LuaScriptMgr.GetLuaString(L, 7);
        TextureFormat arg6 = (TextureFormat)LuaScriptMgr.GetNetObject(L, 8, typeof(TextureFormat));
        TextureFormat arg7 = (TextureFormat)LuaScriptMgr.GetNetObject(L, 9, typeof(TextureFormat));
        obj.LoadPhotoByUrl(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ShowPhotoPlus(IntPtr L)
    {
        // Two slots: the component and one string forwarded unchanged.
        LuaScriptMgr.CheckArgsCount(L, 2);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.ShowPhotoPlus(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RecycleSprite(IntPtr L)
    {
        // RecycleSprite is static, so no component is read; slot 1 holds the sprite itself.
        LuaScriptMgr.CheckArgsCount(L, 1);
        UnityEngine.Sprite arg0 = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Sprite));
        PhotoHeaderControl.RecycleSprite(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int StartUpPicThread(IntPtr L)
    {
        // Only the component is expected; the call takes no arguments and returns nothing to Lua.
        LuaScriptMgr.CheckArgsCount(L, 1);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        obj.StartUpPicThread();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PutFileV3(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        // Slot 3 is read as a Lua array of numbers and converted element by element into a byte
        // array.
        byte[] arg1 = LuaScriptMgr.GetArrayNumber<System.Byte>(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        // The string returned by PutFileV3 is pushed as the single Lua return value.
        string o = obj.PutFileV3(arg0, arg1, arg2);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetImageByUrl(IntPtr L)
    {
        // Two slots: the component and the string forwarded to SetImageByUrl.
        LuaScriptMgr.CheckArgsCount(L, 2);
        PhotoHeaderControl obj = (PhotoHeaderControl)LuaScriptMgr.GetUnityObject(L, 1, typeof(PhotoHeaderControl));
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.SetImageByUrl(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The "as" casts turn any value that is not a UnityEngine.Object into null, so two such
        // values both become null and compare equal.
        UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
        // This uses UnityEngine.Object's overloaded equality, under which a destroyed object also
        // compares equal to null.
        bool o = arg0 == arg1;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
