/*
 * Imports the Windows common-dialog GetOpenFileName function and exposes a public wrapper;
 * OpenFileName is marshalled in and out so the native call can fill it.
 */
using System.Runtime.InteropServices;

/// <summary>
/// 方法描述：调用系统dll打开文件选择框
/// </summary>
public class WindowDll
{
    [DllImport("Comdlg32.dll", SetLastError = true, ThrowOnUnmappableChar = true, CharSet = CharSet.Auto)]
    public static extern bool GetOpenFileName([In, Out] OpenFileName ofn);

    /// <summary>
    /// 打开文件选择框
    /// </summary>
    public static bool GetOpenFileName1([In, Out] OpenFileName ofn)
    {
        return GetOpenFileName(ofn);
    }
}
