using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using SmartShot.Controls;

namespace SmartShot.Undo
{
    /// <summary>
    /// Single shared list of the changes made to the picture, undone newest first.
    /// </summary>
    public class UndoManager
    {
        private static UndoManager instance = new UndoManager();

        private readonly Stack<UndoItem> items = new Stack<UndoItem>();

        private UndoManager()
        {
        }

        public static UndoManager Instance
        {
            get
            {
                return instance;
            }
        }

        public void AddItem(UndoItem item)
        {
            items.Push(item);
        }

        public void UndoLastChange(EditablePictureBox box)
        {
            if (items.Count == 0)
                return;

            var item = items.Pop();
            if (item.ReplacesWholeImage)
            {
                box.Image = item.ImageData;
            }
            else
            {
                // The area is cleared first, so that the kept pixels come back as they were, alpha
                // included, instead of being blended over the change.
                var area = new Rectangle(item.X, item.Y, item.ImageData.Width, item.ImageData.Height);
                using (var g = Graphics.FromImage(box.Image))
                {
                    g.CompositingMode = CompositingMode.SourceCopy;
                    g.FillRectangle(Brushes.Transparent, area);
                    g.CompositingMode = CompositingMode.SourceOver;
                    g.DrawImage(item.ImageData, area);
                }
            }

            box.Refresh();
        }
    }
}
