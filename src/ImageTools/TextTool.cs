/*
 * Lets the user type text onto the image. Key handlers build up a StringBuilder, and Decorate
 * draws it at (ToolX, ToolY) over a filled, outlined box with a 3-pixel margin. The ApplyButton
 * extension gets first chance at mouse presses and releases. Apply measures the box, records undo
 * information for it and draws the text into the image. It then clears the text and moves the tool
 * to (-1,-1), which Decorate treats as nothing to draw. GetTextRectangle also writes the measured
 * text size into ToolWidth and ToolHeight.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SmartShot.Controls;
using SmartShot.ImageTools.Extensions;
using SmartShot.Settings;

namespace SmartShot.ImageTools
{
    class TextTool : ImageTool
    {
        public TextTool(EditablePictureBox box) : base(box)
        {
            Extensions.Add(new ApplyButton(this, box));
        }

        public override void Decorate(EditablePictureBox box, Graphics g)
        {
            // Skips drawing only when both coordinates are negative, the state Apply leaves
            // behind.
            if (ToolX < 0 && ToolY < 0) return;
            DrawText(g);
            PassDrawToExtensions(g);
        }

        public override void OnMouseDown(EditablePictureBox sender, MouseEventArgs e)
        {
            // When an extension reports that it handled the press, the tool's own handling is
            // skipped.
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
            // Move goes to the base tool first and then to the extensions, and neither step stops
            // the other.
            base.OnMouseMove(sender, e);
            PassMouseMoveToExtensions(e);
        }
        
        public override void OnKeyPress(EditablePictureBox sender, KeyPressEventArgs e)
        {
            // Accepting most of the characters except control ones
            if (char.IsLetterOrDigit(e.KeyChar) || char.IsPunctuation(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsSeparator(e.KeyChar))
                text.Append(e.KeyChar);
        }

        /// <summary>
        /// Enter and Backspace are handled here because OnKeyPress accepts no control characters;
        /// Backspace on empty text does nothing.
        /// </summary>
        public override void OnKeyDown(EditablePictureBox editablePictureBox, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // New line
                text.AppendLine();
            if (e.KeyCode == Keys.Back && text.Length > 0) // If backspace, delete last char from text
                text.Remove(text.Length - 1, 1);
        }

        public override void Apply(EditablePictureBox box)
        {
            using (var g = Graphics.FromImage(box.Image))
            {
                // Measured before drawing so that the undo record covers the whole box, margin
                // included.
                var textRect = GetTextRectangle(g);

                AppendUndoInfo(box, PreferencesSet.Instance.LineWidth, textRect);

                DrawText(g);
            }
            // Clearing the text and resetting the coordinates ends this edit, so the next press
            // starts fresh.
            text.Remove(0, text.Length);
            ToolX = -1;
            ToolY = -1;
            ToolWidth = 0;
            ToolHeight = 0;
        }

        private void DrawText(Graphics g)
        {
            var textRect = GetTextRectangle(g);

            using (var brush = StandardBrush)
                g.FillRectangle(brush, textRect);
            using (var pen = StandardPen)
                g.DrawRectangle(pen, textRect);
            using (var textBrush = new SolidBrush(PreferencesSet.Instance.TextColor))
                g.DrawString(text.ToString(), PreferencesSet.Instance.TextFont, textBrush, ToolX, ToolY);
        }

        private Rectangle GetTextRectangle(Graphics g)
        {
            var textSize = g.MeasureString(text.ToString(), PreferencesSet.Instance.TextFont);

            // For example, text measuring 40×12 at (100, 50) gives a box at (97, 47) sized 46×18;
            // fractional sizes are truncated.
            var textRect = new Rectangle(ToolX, ToolY, (int)textSize.Width, (int)textSize.Height);
            textRect.X -= marginSize;
            textRect.Y -= marginSize;
            textRect.Width += marginSize * 2;
            textRect.Height += marginSize * 2;

            // Also stores the unpadded text size in ToolWidth and ToolHeight as a side effect.
            ToolWidth = textRect.Width - 2*marginSize;
            ToolHeight = textRect.Height - 2*marginSize;

            return textRect;
        }

        private StringBuilder text = new StringBuilder();
        private static int marginSize = 3;
    }
}
