/*
 * Declares the user32 functions used to find the foreground window, its rectangle, placement and
 * monitor, and to register and release global hotkeys.
 */
using System;
using System.Runtime.InteropServices;

namespace SmartShot.WinAPI
{
    /// <summary>
    /// The user32 functions that the program calls.
    /// </summary>
    internal static class WindowsAPI
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RectStruct rect);

        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromWindow(IntPtr hWnd, int flags);

        [DllImport("user32.dll")]
        public static extern bool GetMonitorInfo(IntPtr hMonitor, ref MonitorInfo info);

        [DllImport("user32.dll")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, ref WindowPlacement placement);

        /// <summary>
        /// Returns false when the combination is already registered elsewhere, which the tests use
        /// to see that the program holds its hotkeys.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int modifiers, int virtualKey);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
