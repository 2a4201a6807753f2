namespace SmartShot
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.buttonHide = new System.Windows.Forms.Button();
			this.panelImage = new System.Windows.Forms.Panel();
			this.colorChooserLine = new SmartShot.Controls.ColorChooser();
			this.panelTools = new System.Windows.Forms.Panel();
			this.linkLabelAbout = new System.Windows.Forms.LinkLabel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.buttonLine = new System.Windows.Forms.Button();
			this.buttonText = new System.Windows.Forms.Button();
			this.buttonRectangle = new System.Windows.Forms.Button();
			this.buttonArrowTool = new System.Windows.Forms.Button();
			this.buttonEllipse = new System.Windows.Forms.Button();
			this.buttonNoTool = new System.Windows.Forms.Button();
			this.buttonCrop = new System.Windows.Forms.Button();
			this.buttonCopy = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelSampleText = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.colorChooserText = new SmartShot.Controls.ColorChooser();
			this.buttonFont = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.colorChooserFill = new SmartShot.Controls.ColorChooser();
			this.panel1 = new System.Windows.Forms.Panel();
			this.widthChooser = new SmartShot.Controls.WidthChooser();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonUndo = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelTools.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHide
			// 
			this.buttonHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHide.Image = global::SmartShot.Properties.Resources.wand_hat;
			this.buttonHide.Location = new System.Drawing.Point(772, 21);
			this.buttonHide.Name = "buttonHide";
			this.buttonHide.Size = new System.Drawing.Size(75, 63);
			this.buttonHide.TabIndex = 0;
			this.buttonHide.Text = "Hide\r\n(new shot)";
			this.buttonHide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolTip.SetToolTip(this.buttonHide, "Hide window (grab a new screenshot)");
			this.buttonHide.UseVisualStyleBackColor = true;
			this.buttonHide.Click += new System.EventHandler(this.ButtonHide_Click);
			// 
			// panelImage
			// 
			this.panelImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelImage.AutoScroll = true;
			this.panelImage.BackColor = System.Drawing.Color.Silver;
			this.panelImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelImage.Location = new System.Drawing.Point(12, 99);
			this.panelImage.Name = "panelImage";
			this.panelImage.Size = new System.Drawing.Size(850, 358);
			this.panelImage.TabIndex = 2;
			this.panelImage.Resize += new System.EventHandler(this.PanelImage_Resize);
			// 
			// colorChooserLine
			// 
			this.colorChooserLine.CurrentColor = System.Drawing.Color.Red;
			this.colorChooserLine.Location = new System.Drawing.Point(52, 16);
			this.colorChooserLine.MaximumSize = new System.Drawing.Size(43, 18);
			this.colorChooserLine.MinimumSize = new System.Drawing.Size(43, 18);
			this.colorChooserLine.Name = "colorChooserLine";
			this.colorChooserLine.Size = new System.Drawing.Size(43, 18);
			this.colorChooserLine.TabIndex = 4;
			this.toolTip.SetToolTip(this.colorChooserLine, "Choose line color");
			// 
			// panelTools
			// 
			this.panelTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelTools.Controls.Add(this.linkLabelAbout);
			this.panelTools.Controls.Add(this.panel4);
			this.panelTools.Controls.Add(this.buttonCopy);
			this.panelTools.Controls.Add(this.panel3);
			this.panelTools.Controls.Add(this.panel2);
			this.panelTools.Controls.Add(this.panel1);
			this.panelTools.Controls.Add(this.buttonSave);
			this.panelTools.Controls.Add(this.buttonUndo);
			this.panelTools.Controls.Add(this.buttonHide);
			this.panelTools.Location = new System.Drawing.Point(12, 6);
			this.panelTools.Name = "panelTools";
			this.panelTools.Size = new System.Drawing.Size(850, 87);
			this.panelTools.TabIndex = 5;
			// 
			// linkLabelAbout
			// 
			this.linkLabelAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelAbout.AutoSize = true;
			this.linkLabelAbout.Location = new System.Drawing.Point(803, 5);
			this.linkLabelAbout.Name = "linkLabelAbout";
			this.linkLabelAbout.Size = new System.Drawing.Size(44, 13);
			this.linkLabelAbout.TabIndex = 22;
			this.linkLabelAbout.TabStop = true;
			this.linkLabelAbout.Text = "About...";
			this.linkLabelAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAbout_LinkClicked);
			// 
			// panel4
			// 
			this.panel4.BackgroundImage = global::SmartShot.Properties.Resources._3dbkg;
			this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel4.Controls.Add(this.buttonLine);
			this.panel4.Controls.Add(this.buttonText);
			this.panel4.Controls.Add(this.buttonRectangle);
			this.panel4.Controls.Add(this.buttonArrowTool);
			this.panel4.Controls.Add(this.buttonEllipse);
			this.panel4.Controls.Add(this.buttonNoTool);
			this.panel4.Controls.Add(this.buttonCrop);
			this.panel4.Location = new System.Drawing.Point(419, 5);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(309, 79);
			this.panel4.TabIndex = 21;
			// 
			// buttonLine
			// 
			this.buttonLine.AccessibleDescription = "buttonNoTool";
			this.buttonLine.Image = global::SmartShot.Properties.Resources.draw_line;
			this.buttonLine.Location = new System.Drawing.Point(104, 3);
			this.buttonLine.Name = "buttonLine";
			this.buttonLine.Size = new System.Drawing.Size(33, 23);
			this.buttonLine.TabIndex = 7;
			this.toolTip.SetToolTip(this.buttonLine, "Draw a line");
			this.buttonLine.UseVisualStyleBackColor = true;
			this.buttonLine.Click += new System.EventHandler(this.ButtonLine_Click);
			// 
			// buttonText
			// 
			this.buttonText.AccessibleDescription = "";
			this.buttonText.Image = global::SmartShot.Properties.Resources.textfield;
			this.buttonText.Location = new System.Drawing.Point(143, 3);
			this.buttonText.Name = "buttonText";
			this.buttonText.Size = new System.Drawing.Size(33, 23);
			this.buttonText.TabIndex = 12;
			this.toolTip.SetToolTip(this.buttonText, "Draw a text");
			this.buttonText.UseVisualStyleBackColor = true;
			this.buttonText.Click += new System.EventHandler(this.ButtonText_Click);
			// 
			// buttonRectangle
			// 
			this.buttonRectangle.AccessibleDescription = "";
			this.buttonRectangle.Image = global::SmartShot.Properties.Resources.draw_rectangle;
			this.buttonRectangle.Location = new System.Drawing.Point(182, 3);
			this.buttonRectangle.Name = "buttonRectangle";
			this.buttonRectangle.Size = new System.Drawing.Size(33, 23);
			this.buttonRectangle.TabIndex = 9;
			this.toolTip.SetToolTip(this.buttonRectangle, "Draw a rectangle");
			this.buttonRectangle.UseVisualStyleBackColor = true;
			this.buttonRectangle.Click += new System.EventHandler(this.ButtonRectangle_Click);
			// 
			// buttonArrowTool
			// 
			this.buttonArrowTool.AccessibleDescription = "buttonNoTool";
			this.buttonArrowTool.Image = global::SmartShot.Properties.Resources.arrow_135_small;
			this.buttonArrowTool.Location = new System.Drawing.Point(221, 3);
			this.buttonArrowTool.Name = "buttonArrowTool";
			this.buttonArrowTool.Size = new System.Drawing.Size(33, 23);
			this.buttonArrowTool.TabIndex = 16;
			this.toolTip.SetToolTip(this.buttonArrowTool, "Draw an arrow");
			this.buttonArrowTool.UseVisualStyleBackColor = true;
			this.buttonArrowTool.Click += new System.EventHandler(this.ButtonArrowTool_Click);
			// 
			// buttonEllipse
			// 
			this.buttonEllipse.AccessibleDescription = "buttonNoTool";
			this.buttonEllipse.Image = global::SmartShot.Properties.Resources.draw_ellipse;
			this.buttonEllipse.Location = new System.Drawing.Point(65, 3);
			this.buttonEllipse.Name = "buttonEllipse";
			this.buttonEllipse.Size = new System.Drawing.Size(33, 23);
			this.buttonEllipse.TabIndex = 8;
			this.toolTip.SetToolTip(this.buttonEllipse, "Draw an ellipse");
			this.buttonEllipse.UseVisualStyleBackColor = true;
			this.buttonEllipse.Click += new System.EventHandler(this.ButtonEllipse_Click);
			// 
			// buttonNoTool
			// 
			this.buttonNoTool.AccessibleDescription = "buttonNoTool";
			this.buttonNoTool.Image = global::SmartShot.Properties.Resources.cursor;
			this.buttonNoTool.Location = new System.Drawing.Point(3, 3);
			this.buttonNoTool.Name = "buttonNoTool";
			this.buttonNoTool.Size = new System.Drawing.Size(33, 23);
			this.buttonNoTool.TabIndex = 5;
			this.buttonNoTool.UseVisualStyleBackColor = true;
			this.buttonNoTool.Click += new System.EventHandler(this.ButtonNoTool_Click);
			// 
			// buttonCrop
			// 
			this.buttonCrop.AccessibleDescription = "buttonNoTool";
			this.buttonCrop.Image = global::SmartShot.Properties.Resources.image_crop;
			this.buttonCrop.Location = new System.Drawing.Point(260, 3);
			this.buttonCrop.Name = "buttonCrop";
			this.buttonCrop.Size = new System.Drawing.Size(33, 23);
			this.buttonCrop.TabIndex = 6;
			this.toolTip.SetToolTip(this.buttonCrop, "Crop image");
			this.buttonCrop.UseVisualStyleBackColor = true;
			this.buttonCrop.Click += new System.EventHandler(this.ButtonCrop_Click);
			// 
			// buttonCopy
			// 
			this.buttonCopy.Image = global::SmartShot.Properties.Resources.page_copy;
			this.buttonCopy.Location = new System.Drawing.Point(64, 5);
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(58, 79);
			this.buttonCopy.TabIndex = 20;
			this.buttonCopy.Text = "Copy";
			this.buttonCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolTip.SetToolTip(this.buttonCopy, "Copy image to clipboard");
			this.buttonCopy.UseVisualStyleBackColor = true;
			this.buttonCopy.Click += new System.EventHandler(this.ButtonCopy_Click);
			// 
			// panel3
			// 
			this.panel3.BackgroundImage = global::SmartShot.Properties.Resources._3dbkg;
			this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel3.Controls.Add(this.labelSampleText);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.colorChooserText);
			this.panel3.Controls.Add(this.buttonFont);
			this.panel3.Location = new System.Drawing.Point(293, 5);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(120, 79);
			this.panel3.TabIndex = 19;
			// 
			// labelSampleText
			// 
			this.labelSampleText.AutoSize = true;
			this.labelSampleText.BackColor = System.Drawing.Color.Transparent;
			this.labelSampleText.Location = new System.Drawing.Point(5, 42);
			this.labelSampleText.Name = "labelSampleText";
			this.labelSampleText.Size = new System.Drawing.Size(60, 13);
			this.labelSampleText.TabIndex = 15;
			this.labelSampleText.Text = "sample text";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(4, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Text";
			// 
			// colorChooserText
			// 
			this.colorChooserText.CurrentColor = System.Drawing.Color.Empty;
			this.colorChooserText.Location = new System.Drawing.Point(7, 16);
			this.colorChooserText.MaximumSize = new System.Drawing.Size(43, 18);
			this.colorChooserText.MinimumSize = new System.Drawing.Size(43, 18);
			this.colorChooserText.Name = "colorChooserText";
			this.colorChooserText.Size = new System.Drawing.Size(43, 18);
			this.colorChooserText.TabIndex = 13;
			this.toolTip.SetToolTip(this.colorChooserText, "Choose text color");
			// 
			// buttonFont
			// 
			this.buttonFont.Location = new System.Drawing.Point(59, 16);
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Size = new System.Drawing.Size(51, 23);
			this.buttonFont.TabIndex = 14;
			this.buttonFont.Text = "Font...";
			this.toolTip.SetToolTip(this.buttonFont, "Choose text font");
			this.buttonFont.UseVisualStyleBackColor = true;
			this.buttonFont.Click += new System.EventHandler(this.ButtonFont_Click);
			// 
			// panel2
			// 
			this.panel2.BackgroundImage = global::SmartShot.Properties.Resources._3dbkg;
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.colorChooserFill);
			this.panel2.Location = new System.Drawing.Point(192, 45);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(98, 39);
			this.panel2.TabIndex = 18;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(4, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Fill";
			// 
			// colorChooserFill
			// 
			this.colorChooserFill.CurrentColor = System.Drawing.Color.Empty;
			this.colorChooserFill.Location = new System.Drawing.Point(7, 18);
			this.colorChooserFill.MaximumSize = new System.Drawing.Size(43, 18);
			this.colorChooserFill.MinimumSize = new System.Drawing.Size(43, 18);
			this.colorChooserFill.Name = "colorChooserFill";
			this.colorChooserFill.Size = new System.Drawing.Size(43, 18);
			this.colorChooserFill.TabIndex = 11;
			this.toolTip.SetToolTip(this.colorChooserFill, "Choose fill color");
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::SmartShot.Properties.Resources._3dbkg;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.widthChooser);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.colorChooserLine);
			this.panel1.Location = new System.Drawing.Point(192, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(98, 39);
			this.panel1.TabIndex = 17;
			// 
			// widthChooser
			// 
			this.widthChooser.CurrentWidth = 0;
			this.widthChooser.Location = new System.Drawing.Point(7, 16);
			this.widthChooser.MaximumSize = new System.Drawing.Size(43, 18);
			this.widthChooser.MinimumSize = new System.Drawing.Size(43, 18);
			this.widthChooser.Name = "widthChooser";
			this.widthChooser.Size = new System.Drawing.Size(43, 18);
			this.widthChooser.TabIndex = 21;
			this.toolTip.SetToolTip(this.widthChooser, "Choose line width");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(4, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Line";
			// 
			// buttonSave
			// 
			this.buttonSave.Image = global::SmartShot.Properties.Resources.picture_save;
			this.buttonSave.Location = new System.Drawing.Point(0, 5);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(58, 79);
			this.buttonSave.TabIndex = 15;
			this.buttonSave.Text = "Save";
			this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolTip.SetToolTip(this.buttonSave, "Save image as PNG");
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.ButtonSave_Click);
			// 
			// buttonUndo
			// 
			this.buttonUndo.AccessibleDescription = "buttonNoTool";
			this.buttonUndo.Image = global::SmartShot.Properties.Resources.arrow_undo;
			this.buttonUndo.Location = new System.Drawing.Point(128, 5);
			this.buttonUndo.Name = "buttonUndo";
			this.buttonUndo.Size = new System.Drawing.Size(58, 79);
			this.buttonUndo.TabIndex = 10;
			this.buttonUndo.Text = "Undo";
			this.buttonUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolTip.SetToolTip(this.buttonUndo, "Undo last operation");
			this.buttonUndo.UseVisualStyleBackColor = true;
			this.buttonUndo.Click += new System.EventHandler(this.ButtonUndo_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "PNG files|*.png";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(874, 469);
			this.Controls.Add(this.panelTools);
			this.Controls.Add(this.panelImage);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "Smart Shot";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.panelTools.ResumeLayout(false);
			this.panelTools.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button buttonHide;
		private System.Windows.Forms.Panel panelImage;
		private SmartShot.Controls.ColorChooser colorChooserLine;
		private System.Windows.Forms.Panel panelTools;
		private System.Windows.Forms.Button buttonEllipse;
		private System.Windows.Forms.Button buttonLine;
		private System.Windows.Forms.Button buttonCrop;
		private System.Windows.Forms.Button buttonNoTool;
		private System.Windows.Forms.Button buttonRectangle;
		private System.Windows.Forms.Button buttonUndo;
		private SmartShot.Controls.ColorChooser colorChooserFill;
		private System.Windows.Forms.Button buttonText;
		private SmartShot.Controls.ColorChooser colorChooserText;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.Button buttonFont;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonArrowTool;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonCopy;
		private SmartShot.Controls.WidthChooser widthChooser;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label labelSampleText;
		private System.Windows.Forms.LinkLabel linkLabelAbout;
	}
}
