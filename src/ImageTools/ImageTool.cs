using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartShot.Controls;
using SmartShot.ImageTools.Extensions;
using SmartShot.Settings;
using SmartShot.Undo;

namespace SmartShot.ImageTools
{
    /// <summary>
    /// Base of the drawing tools. A left-button drag sets the tool's start point (ToolX, ToolY) and
    /// its signed extent (ToolWidth, ToolHeight); an idle tool has ToolX = ToolY = -1.
    /// </summary>
    internal abstract class ImageTool
    {
        protected ImageTool(EditablePictureBox box)
        {
            ToolX = -1;
            ToolY = -1;
            Extensions = new List<ImageToolExtension>();
        }

        public int ToolX { get; protected set; }
        public int ToolY { get; protected set; }
        public int ToolWidth { get; protected set; }
        public int ToolHeight { get; protected set; }

        /// <summary>
        /// True from a left-button press that reached the tool until its release.
        /// </summary>
        protected bool Dragging { get; private set; }

        protected List<ImageToolExtension> Extensions { get; private set; }

        protected Pen StandardPen
        {
            get { return new Pen(PreferencesSet.Instance.LineColor, PreferencesSet.Instance.LineWidth); }
        }

        protected Brush StandardBrush
        {
            get { return new SolidBrush(PreferencesSet.Instance.FillColor); }
        }

        /// <summary>
        /// The tool's area with positive width and height, whichever way the drag went.
        /// </summary>
        public Rectangle GetToolRectangle()
        {
            return new Rectangle(Math.Min(ToolX, ToolX + ToolWidth), Math.Min(ToolY, ToolY + ToolHeight), Math.Abs(ToolWidth), Math.Abs(ToolHeight));
        }

        public virtual void OnMouseDown(EditablePictureBox sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            Dragging = true;
            ToolX = e.X;
            ToolY = e.Y;
            ToolWidth = 0;
            ToolHeight = 0;
        }

        public virtual void OnMouseMove(EditablePictureBox sender, MouseEventArgs e)
        {
            if (!Dragging || e.Button != MouseButtons.Left)
                return;

            ToolWidth = e.X - ToolX;
            ToolHeight = e.Y - ToolY;
        }

        public virtual void OnMouseUp(EditablePictureBox sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Dragging = false;
        }

        public virtual void OnKeyPress(EditablePictureBox sender, KeyPressEventArgs e)
        {
        }

        public virtual void OnKeyDown(EditablePictureBox sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Burns the tool's work into box.Image.
        /// </summary>
        public abstract void Apply(EditablePictureBox box);

        /// <summary>
        /// Draws the tool's preview over the picture.
        /// </summary>
        public abstract void Decorate(EditablePictureBox box, Graphics g);

        protected void PassDrawToExtensions(Graphics g)
        {
            foreach (var extension in Extensions)
                extension.Draw(g);
        }

        protected bool PassMouseDownToExtensions(MouseEventArgs e)
        {
            foreach (var extension in Extensions)
                if (extension.HandleMouseDown(e))
                    return true;
            return false;
        }

        protected bool PassMouseUpToExtensions(MouseEventArgs e)
        {
            foreach (var extension in Extensions)
                if (extension.HandleMouseUp(e))
                    return true;
            return false;
        }

        protected void PassMouseMoveToExtensions(MouseEventArgs e)
        {
            foreach (var extension in Extensions)
                extension.HandleMouseMove(e);
        }

        protected void AppendUndoInfo(EditablePictureBox box, int margin)
        {
            AppendUndoInfo(box, margin, GetToolRectangle());
        }

        /// <summary>
        /// Keeps the part of the image under area, grown by margin on each side and clipped to the
        /// image, so that UndoManager can put it back.
        /// </summary>
        protected void AppendUndoInfo(EditablePictureBox box, int margin, Rectangle area)
        {
            area.Inflate(margin, margin);
            area.Intersect(new Rectangle(Point.Empty, box.Image.Size));
            if (area.Width <= 0 || area.Height <= 0)
                return;

            var image = (Bitmap)box.Image;
            UndoManager.Instance.AddItem(new UndoItem
            {
                ImageData = image.Clone(area, image.PixelFormat),
                X = area.X,
                Y = area.Y,
                ReplacesWholeImage = false
            });
        }
    }
}
