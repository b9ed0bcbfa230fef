/*
 * Hides a WPF window's minimize and maximize buttons by clearing their two bits in its Win32
 * style, read and written through user32.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace DrareRa.Revit.FramingExtensions4D;

public static class WindowExtensions
{
    private const int GWL_STYLE = -16;
    private const int WS_MAXIMIZEBOX = 0x10000;
    private const int WS_MINIMIZEBOX = 0x20000;

    [DllImport("user32.dll")]
    private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll")]
    private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

    public static void HideMinimizeAndMaximizeButtons(this Window window)
    {
        // Before the window has a Win32 source the handle is zero and the style change has no
        // window to act on.
        IntPtr hwnd = new WindowInteropHelper(window).Handle;
        SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
    }
}
