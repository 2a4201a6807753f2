using System.Windows.Forms;

namespace SmartShot.Controls
{
    public partial class ColorsCombo : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ColorDialog colorDialog;
        private System.Windows.Forms.NumericUpDown numericUpDownTransparency;
        private System.Windows.Forms.TrackBar trackBarTransparency;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel linkLabelOK;
        private System.Windows.Forms.LinkLabel linkLabelCancel;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel panelPreviewBackground;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.ToolTip toolTip;
        private bool suppressHide = false;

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
            components = new System.ComponentModel.Container();
            colorDialog = new ColorDialog();
            numericUpDownTransparency = new System.Windows.Forms.NumericUpDown();
            trackBarTransparency = new System.Windows.Forms.TrackBar();
            groupBox1 = new System.Windows.Forms.GroupBox();
            linkLabelOK = new System.Windows.Forms.LinkLabel();
            linkLabelCancel = new System.Windows.Forms.LinkLabel();
            layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            panelPreviewBackground = new System.Windows.Forms.Panel();
            panelPreview = new System.Windows.Forms.Panel();
            toolTip = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(numericUpDownTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarTransparency)).BeginInit();
            groupBox1.SuspendLayout();
            panelPreviewBackground.SuspendLayout();
            SuspendLayout();
            // 
            // numericUpDownTransparency
            // 
            numericUpDownTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            numericUpDownTransparency.Location = new System.Drawing.Point(123, 19);
            numericUpDownTransparency.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDownTransparency.Name = "numericUpDownTransparency";
            numericUpDownTransparency.Size = new System.Drawing.Size(44, 20);
            numericUpDownTransparency.TabIndex = 2;
            toolTip.SetToolTip(numericUpDownTransparency, "Set transparency level");
            numericUpDownTransparency.ValueChanged += NumericUpDownTransparency_ValueChanged;
            // 
            // trackBarTransparency
            // 
            trackBarTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            trackBarTransparency.LargeChange = 8;
            trackBarTransparency.Location = new System.Drawing.Point(6, 19);
            trackBarTransparency.Maximum = 255;
            trackBarTransparency.Name = "trackBarTransparency";
            trackBarTransparency.Size = new System.Drawing.Size(111, 45);
            trackBarTransparency.TabIndex = 3;
            trackBarTransparency.TickFrequency = 16;
            toolTip.SetToolTip(trackBarTransparency, "Set transparency level");
            trackBarTransparency.Scroll += TrackBarTransparency_Scroll;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupBox1.Controls.Add(numericUpDownTransparency);
            groupBox1.Controls.Add(trackBarTransparency);
            groupBox1.Location = new System.Drawing.Point(2, 149);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(173, 51);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Transparency";
            // 
            // linkLabelOK
            // 
            linkLabelOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            linkLabelOK.AutoSize = true;
            linkLabelOK.Location = new System.Drawing.Point(132, 203);
            linkLabelOK.Name = "linkLabelOK";
            linkLabelOK.Size = new System.Drawing.Size(33, 13);
            linkLabelOK.TabIndex = 5;
            linkLabelOK.TabStop = true;
            linkLabelOK.Text = "Apply";
            toolTip.SetToolTip(linkLabelOK, "Apply changes");
            linkLabelOK.LinkClicked += LinkLabelOK_LinkClicked;
            // 
            // linkLabelCancel
            // 
            linkLabelCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            linkLabelCancel.AutoSize = true;
            linkLabelCancel.Location = new System.Drawing.Point(12, 203);
            linkLabelCancel.Name = "linkLabelCancel";
            linkLabelCancel.Size = new System.Drawing.Size(40, 13);
            linkLabelCancel.TabIndex = 6;
            linkLabelCancel.TabStop = true;
            linkLabelCancel.Text = "Cancel";
            toolTip.SetToolTip(linkLabelCancel, "Cancel changes");
            linkLabelCancel.LinkClicked += LinkLabelCancel_LinkClicked;
            // 
            // layoutPanel
            // 
            layoutPanel.BackColor = System.Drawing.Color.White;
            layoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            layoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Margin = new System.Windows.Forms.Padding(5);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.Padding = new System.Windows.Forms.Padding(5);
            layoutPanel.Size = new System.Drawing.Size(177, 65);
            layoutPanel.TabIndex = 0;
            toolTip.SetToolTip(layoutPanel, "Choose color");
            // 
            // panelPreviewBackground
            // 
            panelPreviewBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            panelPreviewBackground.BackColor = System.Drawing.SystemColors.Control;
            panelPreviewBackground.BackgroundImage = Properties.Resources.checkers;
            panelPreviewBackground.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelPreviewBackground.Controls.Add(panelPreview);
            panelPreviewBackground.Location = new System.Drawing.Point(8, 73);
            panelPreviewBackground.Name = "panelPreviewBackground";
            panelPreviewBackground.Size = new System.Drawing.Size(161, 70);
            panelPreviewBackground.TabIndex = 7;
            // 
            // panelPreview
            // 
            panelPreview.Location = new System.Drawing.Point(37, 13);
            panelPreview.Name = "panelPreview";
            panelPreview.Size = new System.Drawing.Size(85, 40);
            panelPreview.TabIndex = 0;
            toolTip.SetToolTip(panelPreview, "Color preview");
            // 
            // ColorsCombo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(177, 225);
            ControlBox = false;
            Controls.Add(panelPreviewBackground);
            Controls.Add(linkLabelCancel);
            Controls.Add(linkLabelOK);
            Controls.Add(groupBox1);
            Controls.Add(layoutPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ColorsCombo";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "ColorsCombo";
            TopMost = true;
            Deactivate += ColorsCombo_Deactivate;
            Load += ColorsCombo_Load;
            Shown += ColorsCombo_Shown;
            VisibleChanged += ColorsCombo_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)(numericUpDownTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarTransparency)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panelPreviewBackground.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
