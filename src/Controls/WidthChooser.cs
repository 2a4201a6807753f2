/*
 * A drop-down control that shows a sample line and lets the user pick a new line width from a
 * separate top-most WidthCombo form. Clicking the arrow button first raises BeforeExpanding so a
 * handler can supply the starting width. It then opens the combo just below the control and keeps
 * it there when the parent form moves. When the combo hides with an OK result, the chosen width is
 * stored and WidthChosen is raised.
 */
using SmartShot.Settings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartShot.Controls
{
    public class WidthChooser : UserControl
    {
        private IContainer components;
        private Button buttonExpand;
        private int currentWidth;

        WidthCombo combo = new WidthCombo();

        public WidthChooser()
        {
            InitializeComponent();

            combo.VisibleChanged += (o, ex) => 
            { 
                // Hiding the combo counts as closing it, and only an OK result commits the width,
                // so a cancelled pick leaves currentWidth unchanged.
                if (!combo.Visible && combo.DialogResult == DialogResult.OK)
                {
                    currentWidth = combo.ChosenWidth;
                    // The width is stored even with no subscriber, but the repaint below runs only
                    // when one exists.
                    if (WidthChosen != null)
                    {
                        WidthEventArgs args = new WidthEventArgs();
                        args.SelectedWidth = CurrentWidth;
                        WidthChosen(this, args);
                        Invalidate();
                        Refresh();
                    }
                }
            };

            combo.ShowInTaskbar = false;
            combo.TopMost = true;
            combo.MinimumSize = new Size(1, 1);
        }

        public event EventHandler<WidthEventArgs> WidthChosen;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonExpand = new Button();
            this.SuspendLayout();
            // 
            // buttonExpand
            // 
            this.buttonExpand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonExpand.BackgroundImageLayout = ImageLayout.Center;
            this.buttonExpand.Cursor = Cursors.Default;
            this.buttonExpand.FlatStyle = FlatStyle.Popup;
            this.buttonExpand.Image = Properties.Resources.comboArrow;
            this.buttonExpand.Location = new Point(25, 0);
            this.buttonExpand.MaximumSize = new Size(18, 18);
            this.buttonExpand.MinimumSize = new Size(18, 18);
            this.buttonExpand.Name = "buttonExpand";
            this.buttonExpand.Size = new Size(18, 18);
            this.buttonExpand.TabIndex = 0;
            this.buttonExpand.UseVisualStyleBackColor = true;
            this.buttonExpand.Click += new EventHandler(this.ButtonExpand_Click);
            this.buttonExpand.MouseEnter += new EventHandler(this.ButtonExpand_MouseEnter);
            this.buttonExpand.MouseLeave += new EventHandler(this.ButtonExpand_MouseLeave);
            // 
            // WidthChooser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonExpand);
            this.MaximumSize = new Size(43, 18);
            this.MinimumSize = new Size(43, 18);
            this.Name = "WidthChooser";
            this.Size = new Size(43, 18);
            this.Load += new EventHandler(this.WidthChooser_Load);
            this.ResumeLayout(false);
        }

        public event EventHandler<WidthEventArgs> BeforeExpanding;

        public int CurrentWidth
        {
            get { return currentWidth; }
            set { currentWidth = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var brush = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);
            base.OnPaint(e);
            // The sample line runs at mid-height from the left edge to just before the button, and
            // its thickness comes from PreferencesSet.Instance.LineWidth.
            using (var pen = new Pen(Color.Black, PreferencesSet.Instance.LineWidth))
                e.Graphics.DrawLine(pen, 1, this.Height / 2, buttonExpand.Left - 1, this.Height / 2);
        }

        private void ButtonExpand_Click(object sender, EventArgs e)
        {
            if (BeforeExpanding != null)
            {
                WidthEventArgs args = new WidthEventArgs();
                BeforeExpanding(this, args);
                // Whatever width the handler leaves in args replaces CurrentWidth before the combo
                // opens.
                CurrentWidth = args.SelectedWidth;
            }
            combo.ChosenWidth = CurrentWidth;
            combo.Show();
            // The combo's top-left corner goes to the control's bottom-left corner, in screen
            // coordinates.
            UpdateComboPosition();
        }

        private void UpdateComboPosition()
        {
            combo.Left = this.PointToScreen(new Point(0, 0)).X;
            combo.Top = this.PointToScreen(new Point(0, Height)).Y;
        }

        private void WidthChooser_Load(object sender, EventArgs e)
        {
            // The combo is its own form, so it has to be moved by hand whenever the parent form
            // moves.
            this.ParentForm.Move += (o, ex) => 
            { 
                UpdateComboPosition(); 
            };
        }

        private void ButtonExpand_MouseEnter(object sender, EventArgs e)
        {
            // The highlighted arrow gives hover feedback, and MouseLeave puts the plain arrow
            // back.
            buttonExpand.Image = Properties.Resources.comboArrowHighlighted;
        }

        private void ButtonExpand_MouseLeave(object sender, EventArgs e)
        {
            buttonExpand.Image = Properties.Resources.comboArrow;
        }
    }
}
