using System;
using System.Drawing;
using System.Windows.Forms;
using SmartShot.Controls;
using SmartShot.Settings;

namespace SmartShot.ImageTools
{
    /// <summary>
    /// A shape drawn by a delegate over the dragged area; releasing the drag burns it into the
    /// image, and the tool stays ready for the next shape.
    /// </summary>
    internal class SimpleTool : ImageTool
    {
        private readonly Action<Graphics, Pen, Brush, ImageTool> draw;

        internal SimpleTool(EditablePictureBox box, Action<Graphics, Pen, Brush, ImageTool> draw)
            : base(box)
        {
            this.draw = draw;
        }

        public override void Decorate(EditablePictureBox box, Graphics g)
        {
            if (ToolX < 0 && ToolY < 0) return;
            using (var pen = StandardPen)
            using (var brush = StandardBrush)
                draw(g, pen, brush, this);
        }

        public override void OnMouseUp(EditablePictureBox sender, MouseEventArgs e)
        {
            var dragged = Dragging;
            base.OnMouseUp(sender, e);
            if (dragged && !Dragging)
                Apply(sender);
        }

        public override void Apply(EditablePictureBox box)
        {
            AppendUndoInfo(box, PreferencesSet.Instance.LineWidth);
            using (var g = Graphics.FromImage(box.Image))
                Decorate(box, g);
            ToolX = -1;
            ToolY = -1;
            ToolWidth = 0;
            ToolHeight = 0;
        }
    }
}
