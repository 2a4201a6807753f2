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
                // SourceCopy puts the kept pixels back as they were, alpha included, instead of
                // blending them over the change; the clip keeps it from clearing the rest.
                var area = new Rectangle(item.X, item.Y, item.ImageData.Width, item.ImageData.Height);
                var g = Graphics.FromImage(box.Image);
                g.SetClip(area);
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(item.ImageData, area);
            }

            box.Refresh();
        }
    }
}
