using System;
using System.Windows.Forms;

namespace SmartShot.Controls
{
    public partial class WidthCombo : Form
    {
        private int chosenWidth = 0;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewWidths;

        public WidthCombo()
        {
            InitializeComponent();

            listViewWidths.Items.Add(new ListViewItem("1") {Tag = 1});
            listViewWidths.Items.Add(new ListViewItem("2") {Tag = 2});
            listViewWidths.Items.Add(new ListViewItem("3") {Tag = 3});
            listViewWidths.Items.Add(new ListViewItem("5") {Tag = 5});
            listViewWidths.Items.Add(new ListViewItem("8") {Tag = 8});
            listViewWidths.Items.Add(new ListViewItem("13") {Tag = 13});
        }

        public event EventHandler<WidthEventArgs> SelectedWidthChanged;

        /// <summary>
        /// Gets or sets chosen width
        /// </summary>
        public int ChosenWidth
        {
            get { return this.chosenWidth; }
            set 
            {
                this.chosenWidth = value;

                foreach (ListViewItem item in listViewWidths.Items)
                {
                    if ((int)item.Tag == value)
                        item.Selected = true;
                    else
                        item.Selected = false;
                }
            }
        }

        private void ListViewWidths_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            var width = (int)e.Item.Tag;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            using (var p = new System.Drawing.Pen(System.Drawing.Color.Black, width))
                e.Graphics.DrawLine(p, new System.Drawing.Point(e.Bounds.Left + 3, e.Bounds.Top + e.Bounds.Height / 2), new System.Drawing.Point(e.Bounds.Right - 3, e.Bounds.Top + e.Bounds.Height / 2));

            if (e.Item.Selected)
                e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, new System.Drawing.Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
        }

        private void ListViewWidths_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.listViewWidths.SelectedItems.Count == 0)
                    return;

                this.ChosenWidth = (int)this.listViewWidths.SelectedItems[0].Tag;

                if (SelectedWidthChanged != null)
                {
                    WidthEventArgs args = new WidthEventArgs {SelectedWidth = this.ChosenWidth};
                    SelectedWidthChanged(this, args);
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// handels the case when the user clicks willingly or unwillingly outside the form
        /// </summary>
        private void WidthCombo_Deactivate(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewWidths = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listViewWidths
            // 
            this.listViewWidths.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewWidths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewWidths.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewWidths.HideSelection = false;
            this.listViewWidths.Location = new System.Drawing.Point(0, 0);
            this.listViewWidths.MultiSelect = false;
            this.listViewWidths.Name = "listViewWidths";
            this.listViewWidths.OwnerDraw = true;
            this.listViewWidths.Size = new System.Drawing.Size(70, 100);
            this.listViewWidths.TabIndex = 0;
            this.listViewWidths.TileSize = new System.Drawing.Size(70, 15);
            this.listViewWidths.UseCompatibleStateImageBehavior = false;
            this.listViewWidths.View = System.Windows.Forms.View.Tile;
            this.listViewWidths.DrawItem += new DrawListViewItemEventHandler(ListViewWidths_DrawItem);
            this.listViewWidths.SelectedIndexChanged += new System.EventHandler(this.ListViewWidths_SelectedIndexChanged);
            // 
            // WidthCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(70, 100);
            this.Controls.Add(this.listViewWidths);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WidthCombo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "WidthCombo";
            this.Deactivate += new EventHandler(WidthCombo_Deactivate);
            this.ResumeLayout(false);
        }
        #endregion    
    }
}
