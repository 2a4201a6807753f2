/*
 * Draws an arrow whose tip sits at (ToolX+ToolWidth, ToolY+ToolHeight) and whose shaft runs back
 * along the tool rectangle's diagonal. The base tool invokes DrawArrow through the callback passed
 * to its constructor. OnMouseDown sets editingStarted, so nothing is drawn before a press. Apply
 * records undo information, draws onto the image, then resets the rectangle and the flag.
 */
using System;
using System.Drawing;

namespace SmartShot.ImageTools
{
    internal class ArrowTool : SimpleTool
    {
        private int arrowWidth = 4;
        private int arrowLen = 10;
        private bool editingStarted;

        internal ArrowTool(Controls.EditablePictureBox box)
            : base(box,(g, pen, brush, tool) => ((ArrowTool)tool).DrawArrow(g, pen, brush))
        {
        }

        public override void Apply(Controls.EditablePictureBox box)
        {                      
            AppendUndoInfo(box, Settings.PreferencesSet.Instance.LineWidth + arrowWidth > arrowLen ? arrowWidth : arrowLen);
            using (var g = Graphics.FromImage(box.Image))
                Decorate(box, g);
            ToolX = -1;
            ToolY = -1;
            ToolWidth = 0;
            ToolHeight = 0;
            editingStarted = false;
        }

        public override void OnMouseDown(Controls.EditablePictureBox sender, System.Windows.Forms.MouseEventArgs e)
        {
            editingStarted = true;
            base.OnMouseDown(sender, e);
        }

        internal void DrawArrow(Graphics g, Pen pen, Brush brush)
        {
            if (!editingStarted)
                return;

            var state = g.Save();
            var rect = GetToolRectangle();
            // Head size follows the preferred line width: width 2 gives a head 12 long and 6 to
            // each side.
            arrowWidth = Settings.PreferencesSet.Instance.LineWidth * 3;
            arrowLen = Settings.PreferencesSet.Instance.LineWidth * 6;
            // Shaft length is the rectangle's diagonal; a 30×40 rectangle gives 50.
            var diag = (int)Math.Sqrt(rect.Width * rect.Width + rect.Height * rect.Height);

            // The origin moves to the tip and the axis rotates to the arrow's direction, so the
            // shaft and head are drawn along negative x.
            g.TranslateTransform(ToolX + ToolWidth, ToolY + ToolHeight);
            g.RotateTransform((float)GetToolAngle());
            g.DrawLine(pen, -arrowLen + 1, 0, -diag, 0);
            using (var head = new SolidBrush(pen.Color))
                g.FillPolygon(head,new[] {new Point(0, 0), new Point(-arrowLen, arrowWidth), new Point(-arrowLen, -arrowWidth)});
            g.Restore(state);
        }

        /// <summary>
        /// Returns degrees. The base angle is atan(height/width), and 180 is subtracted when width
        /// is negative. For example, width -10 and height 10 gives -45-180 = -225, which is 135
        /// degrees and points down-left. Zero width gives ±90 by the sign of the height.
        /// </summary>
        private double GetToolAngle()
        {
            double angle = 0;

            if (ToolWidth == 0)
                angle = ToolHeight > 0 ? 90 : -90;
            else
            {
                var ratio = (double)ToolHeight / ToolWidth;
                angle = Math.Atan(ratio) * 180 / Math.PI;
            }

            if (ToolWidth < 0)
                angle = angle - 180;

            return angle;
        }
    }
}
