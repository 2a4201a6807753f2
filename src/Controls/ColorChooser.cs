/*
 * Shows the current colour as a swatch beside a small dropdown button and lets the user change it
 * through a ColorsCombo picker. A click on the button first asks BeforeExpanding listeners for the
 * colour to start from. It then opens the picker with that colour and places it just under the
 * control. When the picker hides with DialogResult OK, its colour is copied back, ColorChosen is
 * raised and the control repaints. The picker follows the control when the parent form moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartShot.Controls
{
    /// <summary>
    /// Toolbar control showing the current colour and a dropdown button that opens a colour picker
    /// below it; the colour twin of WidthChooser.
    /// </summary>
    public class ColorChooser : UserControl
    {
        private Button buttonExpand;
        private Color currentColor;

        /// <summary>
        /// One picker per chooser, created with it and reused on every opening.
        /// </summary>
        ColorsCombo combo = new ColorsCombo();

        public ColorChooser()
        {
            InitializeComponent();

            // The picker reports its result by hiding itself, so a hide with DialogResult OK
            // counts as a confirmed choice.
            combo.VisibleChanged += (o, ex) =>
            {
                // A hide with any other result, such as a cancel, leaves CurrentColor as it was.
                if (!combo.Visible && combo.DialogResult == DialogResult.OK)
                {
                    currentColor = combo.ChosenColor;
                    if (ColorChosen != null)
                    {
                        ColorEventArgs args = new ColorEventArgs();
                        args.SelectedColor = CurrentColor;
                        ColorChosen(this, args);
                    }
                    Refresh();
                }
            };
        }

        public event EventHandler<ColorEventArgs> ColorChosen;

        public event EventHandler<ColorEventArgs> BeforeExpanding;

        public Color CurrentColor
        {
            get { return currentColor; }
            set { currentColor = value; }
        }

        private void InitializeComponent()
        {
            this.buttonExpand = new Button();
            this.SuspendLayout();
            // 
            // buttonExpand
            // 
            this.buttonExpand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonExpand.Cursor = Cursors.Default;
            this.buttonExpand.FlatStyle = FlatStyle.Popup;
            this.buttonExpand.Image = Properties.Resources.comboArrow;
            this.buttonExpand.Location = new Point(25, 0);
            this.buttonExpand.Name = "buttonExpand";
            this.buttonExpand.Size = new Size(18, 18);
            this.buttonExpand.TabIndex = 0;
            this.buttonExpand.Click += new EventHandler(this.ButtonExpand_Click);
            this.buttonExpand.MouseEnter += new EventHandler(this.ButtonExpand_MouseEnter);
            this.buttonExpand.MouseLeave += new EventHandler(this.ButtonExpand_MouseLeave);
            // 
            // ColorChooser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonExpand);
            this.MaximumSize = new Size(43, 18);
            this.MinimumSize = new Size(43, 18);
            this.Name = "ColorChooser";
            this.Size = new Size(43, 18);
            this.Load += new EventHandler(this.ColorChooser_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The button sits at x 25 in an 18-pixel-high control, so the swatch is Rectangle(1, 1,
        /// 22, 15) and its black outline reaches x 23 and y 16, leaving a gap before the button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);
            base.OnPaint(e);
            // The swatch fills the space left of the button.
            var swatch = new Rectangle(1, 1, buttonExpand.Left - 3, this.Height - 3);
            using (var brush = new SolidBrush(CurrentColor))
                e.Graphics.FillRectangle(brush, swatch);
            e.Graphics.DrawRectangle(Pens.Black, swatch);
        }

        private void ButtonExpand_Click(object sender, EventArgs e)
        {
            if (BeforeExpanding != null)
            {
                ColorEventArgs args = new ColorEventArgs();
                BeforeExpanding(this, args);
                // Whatever SelectedColor the listener leaves in args replaces CurrentColor.
                CurrentColor = args.SelectedColor;
            }
            combo.ChosenColor = CurrentColor;
            combo.Show();
            UpdateComboPosition();
        }

        private void UpdateComboPosition()
        {
            // Puts the picker's top-left at the control's bottom-left corner in screen
            // coordinates; it runs after Show and again on every move of the parent form.
            combo.Left = this.PointToScreen(new Point(0, 0)).X;
            combo.Top = this.PointToScreen(new Point(0, Height)).Y;
        }

        private void ColorChooser_Load(object sender, EventArgs e)
        {
            // Keeps an open picker under the control when the form moves.
            this.ParentForm.Move += (o, ex) => UpdateComboPosition();
        }

        private void ButtonExpand_MouseEnter(object sender, EventArgs e)
        {
            buttonExpand.Image = Properties.Resources.comboArrowHighlighted;
        }

        private void ButtonExpand_MouseLeave(object sender, EventArgs e)
        {
            buttonExpand.Image = Properties.Resources.comboArrow;
        }
    }
}
