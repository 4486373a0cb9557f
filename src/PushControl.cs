using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One local notification: its id, title and text, when it fires, and two extra values for the
/// device.
/// </summary>
public class PushMsgInfo
{
    public int id;
    public string title;
    public int type;
    public string content;
    public long time;
    public string param1;
    public string param2;

    public PushMsgInfo(int id, string title, int type, string content, long time, string param1, string param2)
    {
        this.id = id;
        this.title = title;
        this.type = type;
        this.content = content;
        this.time = time;
        this.param1 = param1;
        this.param2 = param2;
    }
}

/// <summary>
/// Local notifications for Lua: messages are kept by id and handed to the device through
/// PlatformManager; on Windows the taskbar button flashes instead.
/// </summary>
public class PushControl
{
    private static PushControl instance;
    private Dictionary<int, PushMsgInfo> msgInfos = new Dictionary<int, PushMsgInfo>();

    public static PushControl GetInstance()
    {
        if (instance == null)
            instance = new PushControl();
        return instance;
    }

    /// <summary>Keeps the message until RegisterPushToLocal; a message with the same id is replaced.</summary>
    public static void SetMsgInfo(int id, string title, int type, string content, int time, string param1, string param2)
    {
        GetInstance().msgInfos[id] = new PushMsgInfo(id, title, type, content, time, param1, param2);
    }

    /// <summary>Hands every kept message to the device.</summary>
    public static void RegisterPushToLocal()
    {
        foreach (PushMsgInfo info in GetInstance().msgInfos.Values)
        {
            PlatformManager.RegisterTimePushToLocal(info);
        }
        PlatformManager.RegisterPushToLocal();
    }

    public static void RegisterOneToLocal(int id, string title, int type, string content, int time, string param1, string param2)
    {
        SetMsgInfo(id, title, type, content, time, param1, param2);
        PlatformManager.RegisterTimePushToLocal(GetInstance().msgInfos[id]);
    }

    public static void CancelOnePushToLocal(int id)
    {
        GetInstance().msgInfos.Remove(id);
        PlatformManager.CancelOnePushToLocal(id);
    }

    public static void RegisterTimePushToLocal(int id, string title, int type, string content, long time)
    {
        PlatformManager.RegisterTimePushToLocal(new PushMsgInfo(id, title, type, content, time, string.Empty, string.Empty));
    }

    public static void SetPushTitle(string title)
    {
        PlatformManager.SetPushTitle(title);
    }

    /// <summary>Flashes the game's taskbar button until the window comes to the front (Windows).</summary>
    public static void PushFlashTaskBar()
    {
        if (!PlatformManager.IsWindows())
            return;
        FLASHWINFO info = new FLASHWINFO();
        info.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(info);
        info.hwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
        info.dwFlags = (uint)(FlashType.FLASHW_ALL | FlashType.FLASHW_TIMERNOFG);
        info.uCount = uint.MaxValue;
        info.dwTimeout = 0;
        Win32.FlashWindowEx(ref info);
    }
}
