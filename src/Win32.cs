using System;
using System.Runtime.InteropServices;

#region Bitflags

/// <summary>
/// Used as FLASHWINFO.dwFlags. FlashWindowEx also requires cbSize to hold the struct's marshalled
/// size.
/// </summary>
public enum FlashType : uint
{
	/// <summary>
	/// Stop flashing. The system restores the window to its original stae.
	/// </summary>
	FLASHW_STOP = 0,
	
	/// <summary>
	///Flash the window caption.
	///</summary>
	FALSHW_CAPTION = 1,
	
	/// <summary>
	/// Flash the taskbar button.
	/// </summary>
	FLASHW_TRAY = 2,
	
	/// <summary>
	/// Flash both the window caption and taskbar button.
	/// This is equivalent to setting the FLASHW_CAPTION | FLASHW_TRAY flags.
	/// </summary>
	FLASHW_ALL = 3,
	
	FLASHW_PARAM1 = 4,
	FLASHW_PARAM2 = 12,

	/// <summary>
	/// 6 = FLASHW_TRAY (2) | FLASHW_PARAM1 (4).
	/// </summary>
	FLASHW_TIMER = 6 ,
	/// <summary>
	/// 14 = FLASHW_TRAY (2) | FLASHW_PARAM2 (12).
	/// </summary>
	FLASHW_TIMERNOFG = 14
}

#endregion

#region Structure

/// <summary>
/// 用于指定任务栏图标闪烁
/// </summary>
public struct FLASHWINFO
{
	/// <summary>
	/// 该结构体尺寸
	/// </summary>
	public uint cbSize;
	/// <summary>
	/// 窗体句柄
	/// </summary>
	public IntPtr hwnd;
	/// <summary>
	/// 指定操作类型
	/// </summary>
	public uint dwFlags;
	/// <summary>
	/// 闪烁次数
	/// </summary>
	public uint uCount;
	/// <summary>
	/// 闪烁频度
	/// </summary>
	public uint dwTimeout;
}

#endregion

#region Win32Calls

/// <summary>
/// Win32动态库的调用声明
/// </summary>
static class Win32
{
	/// <summary>
	/// 闪烁窗口
	/// <para>类型 : public static </para>
	/// <para>参数 : ref FLASHWINFO pwfi </para>
	/// <para>返回 : bool Explain</para>
	/// </summary>
	/// <param name="pwfi">struct</param>
	/// <returns>true/false</returns>
	[DllImport("user32.dll")]
	public static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

	/// <summary>
	/// 获取“活动”窗体的句柄。活动窗口是指位于屏幕最前面的窗口，也就是出于被激活状态的窗口。
	/// </summary>
	/// <returns>返回值如果为零则活动窗口属于另一个Thread，可以用AttachThreadInput将本线程附加到另一个线程上。</returns>
	[DllImport("user32")]
	public static extern IntPtr GetActiveWindow();
	

	/// <summary>
	/// EnumWindows callback. Returning false stops the enumeration, and lParam arrives as passed to
	/// EnumWindows.
	/// </summary>
	public delegate bool WNDENUMPROC(IntPtr hwnd,uint lParam);

	/// <summary>
	/// SetLastError=true lets Marshal.GetLastWin32Error read the failure code after the call.
	/// </summary>
	[DllImport("user32", SetLastError=true)]
	public static extern bool EnumWindows(WNDENUMPROC lpEnumFunc,uint lParam);
	
	/// <summary>
	/// Returns IntPtr.Zero when there is neither a parent nor an owner; the last error tells that
	/// apart from a failure.
	/// </summary>
	[DllImport("user32", SetLastError=true)]
	public static extern IntPtr GetParent(IntPtr hWnd);
	
	/// <summary>
	/// The return value is the thread id; the process id is written through lpdwProcessId.
	/// </summary>
	[DllImport("user32.dll")]
	public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref uint lpdwProcessId);
	
	[DllImport("kernel32")]
	public static extern void SetLastError(uint dwErrCode);

	/// <summary>
	/// nCmdShow takes Win32 SW_ values. The result tells whether the window was visible before the
	/// call.
	/// </summary>
	[DllImport("user32.dll")]
	public static extern bool ShowWindow( IntPtr hWnd, int nCmdShow );
}

#endregion
