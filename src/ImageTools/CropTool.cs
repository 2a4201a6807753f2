/*
 * Lets the user drag a selection over the picture, and Apply replaces the picture with the part
 * inside it. Mouse presses and releases go to the extensions first and reach the base tool's
 * selection handling only when no extension takes them. Drawing and Apply share ToolX, ToolY,
 * ToolWidth and ToolHeight, which Apply resets once it has cropped.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SmartShot.Controls;
using SmartShot.ImageTools.Extensions;
using SmartShot.Undo;

namespace SmartShot.ImageTools
{
    /// <summary>
    /// A dragged selection that the OK button turns into the whole image.
    /// </summary>
    class CropTool : ImageTool
    {
        public CropTool(EditablePictureBox box) : base(box)
        {
            Extensions.Add(new ApplyButton(this, box));
        }

        public override void Decorate(EditablePictureBox box, Graphics g)
        {
            // Negative ToolX and ToolY mean there is no selection, as after Apply, so nothing is
            // drawn.
            if (ToolX < 0 && ToolY < 0) return;
            using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                g.DrawRectangle(pen, GetToolRectangle());
            PassDrawToExtensions(g);
        }

        public override void OnMouseDown(EditablePictureBox sender, MouseEventArgs e)
        {
            // A press on the OK button does not restart the selection.
            if (PassMouseDownToExtensions(e))
                return;

            base.OnMouseDown(sender, e);
        }

        public override void OnMouseUp(EditablePictureBox sender, MouseEventArgs e)
        {
            if (PassMouseUpToExtensions(e))
                return;

            base.OnMouseUp(sender, e);
        }

        public override void OnMouseMove(EditablePictureBox sender, MouseEventArgs e)
        {
            base.OnMouseMove(sender, e);
            PassMouseMoveToExtensions(e);
        }

        public override void Apply(EditablePictureBox box)
        {
            var image = (Bitmap)box.Image;
            var selection = GetToolRectangle();
            // Clips the selection to the picture: a 260 by 280 selection at (40, 20) on a 60 by 40
            // picture becomes (40, 20, 20, 20). A selection with no area left returns before any
            // undo item is made.
            selection.Intersect(new Rectangle(Point.Empty, image.Size));
            if (selection.Width <= 0 || selection.Height <= 0)
                return;

            UndoManager.Instance.AddItem(new UndoItem { ImageData = image, ReplacesWholeImage = true });
            box.Image = image.Clone(selection, image.PixelFormat);
            ToolX = -1;
            ToolY = -1;
            ToolWidth = 0;
            ToolHeight = 0;
        }
    }
}
