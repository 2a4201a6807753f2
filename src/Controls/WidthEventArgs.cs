using System;

namespace SmartShot.Controls
{
    /// <summary>
    /// Carries the line width picked in a WidthChooser or its WidthCombo popup.
    /// </summary>
    public class WidthEventArgs : EventArgs
    {
        public int SelectedWidth { get; set; }
    }
}
