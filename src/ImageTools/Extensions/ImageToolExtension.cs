/*
 * An abstract add-on tied to one ImageTool and the EditablePictureBox that tool edits. Subclasses
 * react to mouse events and draw themselves with the Graphics object they are given.
 */
using System.Windows.Forms;
using System.Drawing;
using SmartShot.Controls;

namespace SmartShot.ImageTools.Extensions
{
    abstract class ImageToolExtension
    {
        protected ImageTool Tool
        {
            get { return tool; }
            set { tool = value; }
        }

        protected EditablePictureBox Box
        {
            get { return box; }
            set { box = value; }
        }

        public ImageToolExtension(ImageTool t, EditablePictureBox b)
        {
            Tool = t;
            Box = b;
        }

        public abstract void HandleMouseMove(MouseEventArgs e);

        /// <summary>
        /// Returns whether the extension claims the press. HandleMouseUp does the same for the
        /// release.
        /// </summary>
        public abstract bool HandleMouseDown(MouseEventArgs e);

        public abstract bool HandleMouseUp(MouseEventArgs e);

        public abstract void Draw(Graphics g);

        private ImageTool tool;
        private EditablePictureBox box;
    }
}
