using System;
using System.Drawing;

namespace SmartShot.Controls
{
    /// <summary>
    /// Carries the colour picked in a ColorChooser; a BeforeExpanding listener may set it.
    /// </summary>
    public class ColorEventArgs : EventArgs
    {
        public Color SelectedColor { get; set; }
    }
}
