/*
 * Holds a saved bitmap, its X and Y coordinates, and a whole-image replacement flag.
 */
using System.Drawing;

namespace SmartShot.Undo
{
    public class UndoItem
    {
        public Bitmap ImageData { get; set;  }
        public int X { get; set;  }
        public int Y { get; set; }
        public bool ReplacesWholeImage { get; set; }
    }
}
