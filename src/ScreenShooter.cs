/*
 * Captures screen pixels into newly created bitmaps, either from the screen containing point (0,0)
 * or from the foreground window. The window path reads the window's rectangle, placement and
 * monitor through the native calls in WindowsAPI. If the rectangle or the monitor info cannot be
 * read, it shows a message and falls back to the whole-screen capture.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SmartShot.WinAPI;

namespace SmartShot
{
    static class ScreenShooter
    {
        public static Bitmap GetActiveWindow()
        {
            var activeWindow = WindowsAPI.GetForegroundWindow();
            var windowRect = new RectStruct();
            var success = WindowsAPI.GetWindowRect(activeWindow, ref windowRect);

            if (!success)
            {
                MessageBox.Show("Could not get current window's information. Capturing whole screen.");
                return GetWholeScreen();
            }

            var placement = GetPlacement(activeWindow);

            // Flag 0 is MONITOR_DEFAULTTONULL, which returns a null handle for a window that lies
            // on no monitor.
            var monitor = WindowsAPI.MonitorFromWindow(activeWindow, 0);
            var info = new MonitorInfo();
            // Sets the size field that the native call requires before it fills the structure.
            info.Init();
            success = WindowsAPI.GetMonitorInfo(monitor, ref info);

            if (!success)
            {
                MessageBox.Show("Could not get monitor info. Capturing whole screen.");
                return GetWholeScreen();
            }

            // A maximized window's rectangle can reach past the monitor edges, so the monitor's
            // work area is captured instead. ShowCmd 3 is SW_SHOWMAXIMIZED.
            var isMaximized = placement.ShowCmd == 3;
            if (isMaximized)
            {
                windowRect.Left = info.WorkArea.Left;
                windowRect.Top = info.WorkArea.Top;
                windowRect.Right = info.WorkArea.Right;
                windowRect.Bottom = info.WorkArea.Bottom;
            }

            // Math.Abs keeps both dimensions non-negative, whatever the order of the edges.
            var screenshot = new Bitmap(Math.Abs(windowRect.Right - windowRect.Left), Math.Abs(windowRect.Bottom - windowRect.Top));
            using (var graphics = Graphics.FromImage(screenshot))
                graphics.CopyFromScreen(windowRect.Left, windowRect.Top, 0, 0, new Size(screenshot.Width, screenshot.Height));

            return screenshot;
        }

        public static Bitmap GetWholeScreen()
        {
            // Both dimensions come from the screen that contains (0, 0); other monitors are not
            // included.
            var screenWidth = Screen.GetBounds(new Point(0, 0)).Width;
            var screenHeight = Screen.GetBounds(new Point(0, 0)).Height;

            var screenshot = new Bitmap(screenWidth, screenHeight);
            using (var graphics = Graphics.FromImage(screenshot))
                graphics.CopyFromScreen(0, 0, 0, 0, new Size(screenWidth, screenHeight));

            return screenshot;
        }

        static WindowPlacement GetPlacement(System.IntPtr hwnd)
        {
            var placement = new WindowPlacement();
            // GetWindowPlacement needs Length set to the structure size first. Its result is
            // ignored, so a failed call leaves ShowCmd 0, which reads as not maximized.
            placement.Length = Marshal.SizeOf(placement);
            WindowsAPI.GetWindowPlacement(hwnd, ref placement);
            return placement;
        }
    }
}
