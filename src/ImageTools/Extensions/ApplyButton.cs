/*
 * An "OK" button placed just below the tool's rectangle and aligned to its right edge, and
 * clicking it applies the tool. A mouse down inside the button arms it, leaving the button disarms
 * it, and a mouse up inside while armed calls Tool.Apply(Box). HandleMouseDown and HandleMouseUp
 * return whether the press or click landed on the button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SmartShot.Controls;

namespace SmartShot.ImageTools.Extensions
{
    class ApplyButton : ImageToolExtension
    {
        private bool isHighlighted;
        private bool isPressed;

        public ApplyButton(ImageTool t, EditablePictureBox b) : base(t, b)
        {
        }

        public override void HandleMouseMove(MouseEventArgs e)
        {
            isHighlighted = GetButtonOkRectangle().Contains(e.X, e.Y);
            // Once the pointer leaves, the pressed state is lost and is not restored when the
            // pointer comes back. Only a new mouse down re-arms the button.
            isPressed = isPressed && isHighlighted;
        }

        public override bool HandleMouseDown(MouseEventArgs e)
        {
            isPressed = this.GetButtonOkRectangle().Contains(e.X, e.Y);
            return isPressed;
        }

        public override bool HandleMouseUp(MouseEventArgs e)
        {
            bool result = isPressed && GetButtonOkRectangle().Contains(e.X, e.Y);
            
            if (result)
                Tool.Apply(Box);

            return result;
        }

        public override void Draw(Graphics g)
        {
            if (isHighlighted)
            {
                Draw(g, Color.LightYellow, Color.WhiteSmoke);
            }
            else
            {
                Draw(g, Color.WhiteSmoke, Color.LightGray);
            }
        }

        protected void Draw(Graphics g, Color fill, Color border)
        {
            int margin = 3;
            Rectangle ok = GetButtonOkRectangle();
            using (var brush = new SolidBrush(fill))
                g.FillRectangle(brush, ok);
            using (var pen = new Pen(border))
                g.DrawRectangle(pen, ok);
            using (var font = new Font(FontFamily.GenericSansSerif, 7))
                g.DrawString("OK", font, Brushes.Black, ok.X + margin, ok.Y + margin);
        }

        private Rectangle GetButtonOkRectangle()
        {
            Rectangle tr  = Tool.GetToolRectangle();
            // Example: a tool rectangle at (100,50) of size 200x80 gives a button at
            // x=100+200-22=278, y=50+80=130, sized 22x16.
            Rectangle ok = new Rectangle(tr.X + tr.Width - buttonWidth, tr.Y + tr.Height, buttonWidth, buttonHeight);

            // Pulls the button back inside the client area. With a client width of 290, Right is
            // 300, so X becomes 268. The left and top edges are not clamped.
            if (ok.Right > this.Box.ClientSize.Width)
                ok.X = Box.ClientSize.Width - buttonWidth;

            if (ok.Bottom > Box.ClientSize.Height)
                ok.Y = Box.ClientSize.Height - buttonHeight;

            return ok;
        }

        /// <summary>
        /// Button size in pixels, shared by every instance.
        /// </summary>
        static int buttonWidth = 22;
        static int buttonHeight = 16;
    }
}
