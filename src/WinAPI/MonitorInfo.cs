using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartShot.WinAPI
{    
    /// <summary>
    /// Information about a monitor
    /// </summary>
    struct MonitorInfo
    {
        public int Size;
        public RectStruct Monitor;
        public RectStruct WorkArea;
        public uint Flags;

        /// <summary>
        /// Initializes this structure
        /// </summary>
        public void Init()
        {
            // 40 is the byte size of this struct: two 4-byte fields plus two 16-byte rectangles.
            // GetMonitorInfo reads Size to check which structure it has been given.
            this.Size = 40;
        }
    }
}
