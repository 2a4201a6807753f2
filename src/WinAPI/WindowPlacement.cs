using System.Drawing;
using System.Runtime.InteropServices;

namespace SmartShot.WinAPI
{
    /// <summary>
    /// Win32 WINDOWPLACEMENT: how a window is shown and where it is when restored.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct WindowPlacement
    {
        public int Length;
        public int Flags;
        public int ShowCmd;
        public Point MinPosition;
        public Point MaxPosition;
        public RectStruct NormalPosition;
    }
}
