/*
 * Implements a borderless, topmost color picker popup. The constructor fills a flow panel with six
 * swatches and a link that opens the color dialog. Every pick goes through UpdateCurrentColor,
 * which combines the color with the transparency setting into ChosenColor and paints the preview.
 * The track bar and numeric box mirror each other, and both are reset from ChosenColor's alpha on
 * load, show and each visibility change. Apply, Cancel or loss of focus set DialogResult and hide
 * the form rather than closing it, except while suppressHide is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartShot.Controls
{
    public partial class ColorsCombo : Form
    {
        private Color[] predefinedColors = new[] { Color.White, Color.Black, Color.Red, Color.Yellow, Color.Blue, Color.Green };

        public ColorsCombo()
        {
            InitializeComponent();

            foreach (var color in predefinedColors)
            {
                var colorPanel = new Panel
                {
                    BackColor = color,
                    Width = 18,
                    Height = 18,
                    BorderStyle = BorderStyle.FixedSingle,
                    ForeColor = Color.Black
                };

                colorPanel.Click += (s, ea) => UpdateCurrentColor(colorPanel.BackColor);

                // One handler serves both MouseEnter and MouseHover; the MouseLeave handler below
                // undoes it by restoring the black ForeColor and single border.
                EventHandler highlight = (s, ea) =>
                {
                    colorPanel.ForeColor = Color.White;
                    colorPanel.BorderStyle = BorderStyle.Fixed3D;
                    colorPanel.Refresh();
                };
                colorPanel.MouseEnter += highlight;
                colorPanel.MouseHover += highlight;

                colorPanel.MouseLeave += (s, ea) =>
                {
                    colorPanel.ForeColor = Color.Black;
                    colorPanel.BorderStyle = BorderStyle.FixedSingle;
                    colorPanel.Refresh();
                };

                colorPanel.Margin = new Padding(1);
                layoutPanel.Controls.Add(colorPanel);
            }

            var customLink = new LinkLabel { Text = "custom..." };
            customLink.Click += (s, ea) =>
            {
                // Keeps the popup open while the color dialog has the focus
                suppressHide = true;
                // ShowDialog blocks, so suppressHide stays true for the whole time the dialog is
                // open; if the dialog is cancelled, ChosenColor keeps its previous value.
                if (colorDialog.ShowDialog() == DialogResult.OK)
                    UpdateCurrentColor(colorDialog.Color);
                suppressHide = false;
            };
            layoutPanel.Controls.Add(customLink);
        }

        /// <summary>
        /// Gets or sets chosen color
        /// </summary>
        public Color ChosenColor { get; set; }

        private void UpdateCurrentColor(Color c)
        {
            // Transparency is the inverse of alpha: 0 gives A=255 (opaque), 255 gives A=0, and 55
            // gives A=200. Only the RGB of c is kept; its own alpha is replaced.
            ChosenColor = Color.FromArgb(255 - (int)numericUpDownTransparency.Value, c);
            panelPreview.BackColor = ChosenColor;
            panelPreview.Refresh();
        }

        private void ColorsCombo_Deactivate(object sender, EventArgs e)
        {
            if (suppressHide)
                return;

            // Clicking outside the popup counts as Cancel.
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void TrackBarTransparency_Scroll(object sender, EventArgs e)
        {
            // Setting the numeric box raises its ValueChanged handler, which writes the same value
            // back to the track bar and updates the color again.
            numericUpDownTransparency.Value = trackBarTransparency.Value;
            UpdateCurrentColor(ChosenColor);
        }

        private void NumericUpDownTransparency_ValueChanged(object sender, EventArgs e)
        {
            // Also runs when the value is set in code, as the scroll, load and show handlers do,
            // so UpdateCurrentColor can run twice for one change.
            trackBarTransparency.Value = (int)numericUpDownTransparency.Value;
            UpdateCurrentColor(ChosenColor);
        }

        private void LinkLabelOK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void LinkLabelCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void ColorsCombo_Load(object sender, EventArgs e)
        {
            // Alpha 200 gives 55 here. If 55 is already in the numeric box, ValueChanged does not
            // fire, so the explicit update below is still needed.
            trackBarTransparency.Value = 255 - ChosenColor.A;
            numericUpDownTransparency.Value = trackBarTransparency.Value;
            UpdateCurrentColor(ChosenColor);
        }

        private void ColorsCombo_Shown(object sender, EventArgs e)
        {
            trackBarTransparency.Value = 255 - ChosenColor.A;
            numericUpDownTransparency.Value = trackBarTransparency.Value;
            UpdateCurrentColor(ChosenColor);
        }

        private void ColorsCombo_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on both hiding and showing, and each time it resyncs the controls from
            // ChosenColor.
            ColorsCombo_Shown(sender, e);
        }
    }
}
