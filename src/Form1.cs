/*
 * Runs the screenshot window, which stays hidden and waits for two global hotkeys. Each hotkey
 * message captures the active window or the whole screen into an editable picture box and then
 * lets the form appear. Toolbar buttons swap the picture box's current drawing tool. The colour,
 * width and font choosers write into the shared PreferencesSet instance, which the sample-text
 * label mirrors. A flag that only a capture sets gates visibility, so the window cannot show
 * itself before a first shot exists, and the hotkeys stay registered until the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartShot.Controls;
using SmartShot.ImageTools;
using SmartShot.Settings;
using SmartShot.WinAPI;
using SmartShot.Undo;

namespace SmartShot
{
	public partial class Form1 : Form
	{
		#region Variables

		/// <summary>
		/// Read by SetVisibleCore: while false every request to show the form is turned into hide;
		/// only HandleHotkey sets it, and nothing clears it again.
		/// </summary>
		private bool allowShowCore = false;

		private EditablePictureBox pictureBoxMain;

		//For hotkeys
		GlobalHotkey hotKeySingleWindow, hotKeyWholeScreen;

		#endregion

		#region Form stuff

		public Form1()
		{
			// Created first: when the form is scaled to the system font, InitializeComponent
			// resizes panelImage, whose Resize handler centres this box.
			pictureBoxMain = new EditablePictureBox();
			InitializeComponent();

			pictureBoxMain.MaximumSize = new Size(10000, 10000);
			pictureBoxMain.SizeMode = PictureBoxSizeMode.AutoSize;
			panelImage.Controls.Add(pictureBoxMain);

			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

			//Register hotkeys
			hotKeySingleWindow = new GlobalHotkey((int)GlobalHotkey.KeyModifier.Control, Keys.Snapshot, this);
			// The modifier given here is the value HandleHotkey later matches, so Ctrl+PrintScreen
			// and Shift+PrintScreen are told apart only by it.
			hotKeyWholeScreen = new GlobalHotkey((int)GlobalHotkey.KeyModifier.Shift, Keys.Snapshot, this);

			// Each chooser loads its starting colour from preferences just before it expands and
			// writes the picked colour back, then refreshes the sample label.
			colorChooserLine.ColorChosen += delegate(object s, ColorEventArgs ea) { PreferencesSet.Instance.LineColor = ea.SelectedColor; UpdateSampleText(); }; 
			colorChooserLine.BeforeExpanding += delegate(object s, ColorEventArgs ea) { ea.SelectedColor = PreferencesSet.Instance.LineColor;};

			colorChooserFill.ColorChosen += delegate(object s, ColorEventArgs ea) { PreferencesSet.Instance.FillColor = ea.SelectedColor; UpdateSampleText(); }; 
			colorChooserFill.BeforeExpanding += delegate(object s, ColorEventArgs ea) { ea.SelectedColor = PreferencesSet.Instance.FillColor;};

			colorChooserText.ColorChosen += delegate(object s, ColorEventArgs ea) { PreferencesSet.Instance.TextColor = ea.SelectedColor; UpdateSampleText(); };
			colorChooserText.BeforeExpanding += delegate(object s, ColorEventArgs ea) { ea.SelectedColor = PreferencesSet.Instance.TextColor; };

			widthChooser.WidthChosen += delegate(object s, WidthEventArgs ea)
			{
				PreferencesSet.Instance.LineWidth = ea.SelectedWidth;
			};

			hotKeySingleWindow.Register();
			hotKeyWholeScreen.Register();

			// Runs during construction, so the usage message appears before the form has ever been
			// shown.
			MoveToBackground();
		} 

		protected override void WndProc(ref Message m)
		{
			//0x0312 is the WM_HOTKEY message
			if (m.Msg == 0x0312)
			{
				// Masking to the low 16 bits drops the virtual-key code held in the high word of
				// lParam.
				int modifier = m.LParam.ToInt32() & 0xffff;
				/* modifier = The modifier of the hotkey that has been pressed. 0x0001 = ALT, 0x0002 = CTRL,
				 * 0x0004 = SHIFT, 0x0008 = WINDOWS.
				 */

				HandleHotkey(modifier);
			}
			//And finaly, call the parent class' m WProc so everything will keep working nicely
			base.WndProc(ref m);
		}

		protected override void SetVisibleCore(bool value)
		{
			// Hide requests always pass through; show requests succeed only after a capture has
			// set allowShowCore.
			base.SetVisibleCore(allowShowCore ? value : false);
		}

		private void ButtonHide_Click(object sender, EventArgs e)
		{
			MoveToBackground();
		}

		private void MoveToBackground()
		{
			Hide();
			MessageBox.Show("SmartShot now works in background.\r\n" +
				"- use [ctrl + Print Screen] to capture active window\r\n" +
				"- use [shift + Print Screen] to capture whole desktop");
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Unregister hotkeys
			hotKeySingleWindow.Unregister();
			// Releases both system-wide key combinations so they stop reaching this window once it
			// closes.
			hotKeyWholeScreen.Unregister();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Copies the stored preferences into the choosers' displayed colours; the width
			// chooser keeps its designer value.
			colorChooserLine.CurrentColor = PreferencesSet.Instance.LineColor;
			colorChooserFill.CurrentColor = PreferencesSet.Instance.FillColor;
			colorChooserText.CurrentColor = PreferencesSet.Instance.TextColor;

			CenterPictureBox();
			UpdateSampleText();
		}

		private void ButtonNoTool_Click(object sender, EventArgs e)
		{
			SetCurrentTool(null);

			pictureBoxMain.Refresh();
		}

		private void ButtonCrop_Click(object sender, EventArgs e)
		{
			SetCurrentTool(new CropTool(pictureBoxMain));
		}

		private void SetCurrentTool(ImageTool tool)
		{
			pictureBoxMain.CurrentTool = tool;
		}

		private void ButtonLine_Click(object sender, EventArgs e)
		{
			// The line runs from the tool's start point to the start plus its width and height,
			// e.g. (10,10) with size (30,-5) ends at (40,5).
			SetCurrentTool(new SimpleTool(pictureBoxMain, delegate(Graphics g, Pen pen, Brush brush, ImageTool tool)
			{ 
				g.DrawLine(pen, tool.ToolX, tool.ToolY, tool.ToolX + tool.ToolWidth, tool.ToolY + tool.ToolHeight); 
			}));
		}

		private void ButtonEllipse_Click(object sender, EventArgs e)
		{
			SetCurrentTool(new SimpleTool(pictureBoxMain, 
				delegate(Graphics g, Pen pen, Brush brush, ImageTool tool)
				{
					// Fill comes first so the outline is drawn on top of the filled area's edge.
					g.FillEllipse(brush, tool.GetToolRectangle());
					g.DrawEllipse(pen, tool.GetToolRectangle());
				})
				);
		}

		private void ButtonRectangle_Click(object sender, EventArgs e)
		{
			SetCurrentTool(new SimpleTool(pictureBoxMain, 
				delegate(Graphics g, Pen pen, Brush brush, ImageTool tool)
				{
					g.FillRectangle(brush, tool.GetToolRectangle());
					g.DrawRectangle(pen, tool.GetToolRectangle());
				})
				);
		}

		private void ButtonUndo_Click(object sender, EventArgs e)
		{
			UndoManager.Instance.UndoLastChange(pictureBoxMain);
		}

		private void PanelImage_Resize(object sender, EventArgs e)
		{
			CenterPictureBox();
		}

		private void CenterPictureBox()
		{
			// With client width 851 and box width 600, Left becomes 251/2 = 125 by integer
			// division; a box wider than the panel sits at 0 so AutoScroll can reach its left
			// edge.
			if (pictureBoxMain.Width < panelImage.ClientSize.Width)
				pictureBoxMain.Left = (panelImage.ClientSize.Width - pictureBoxMain.Width) / 2;
			else
				pictureBoxMain.Left = 0;

			if (pictureBoxMain.Height < panelImage.ClientSize.Height)
				pictureBoxMain.Top = (panelImage.ClientSize.Height - pictureBoxMain.Height) / 2;
			else
				pictureBoxMain.Top = 0;
		}

		private void ButtonText_Click(object sender, EventArgs e)
		{
			SetCurrentTool(new TextTool(pictureBoxMain));
		}

		private void ButtonFont_Click(object sender, EventArgs e)
		{
			// A cancelled dialog leaves the stored font and the sample label unchanged.
			if (fontDialog.ShowDialog() != DialogResult.OK)
				return;

			PreferencesSet.Instance.TextFont = fontDialog.Font;

			UpdateSampleText();
		}

		private void UpdateSampleText()
		{
			labelSampleText.Font = PreferencesSet.Instance.TextFont;
			labelSampleText.ForeColor = PreferencesSet.Instance.TextColor;
			labelSampleText.BackColor = PreferencesSet.Instance.FillColor;
		}

		private void ButtonSave_Click(object sender, EventArgs e)
		{
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
				return;

			try
			{
				// Any failure, including when no capture exists yet and Image is null, is reported
				// as the exception text instead of ending the program.
				pictureBoxMain.Image.Save(saveFileDialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void ButtonArrowTool_Click(object sender, EventArgs e)
		{
			SetCurrentTool(new ArrowTool(pictureBoxMain));
		}

		private void ButtonCopy_Click(object sender, EventArgs e)
		{
			// Without a capture there is nothing to copy, so the clipboard is left as it was.
			if (pictureBoxMain.Image != null)
				Clipboard.SetImage(pictureBoxMain.Image);
		}

		/// <summary>
		/// Used to do stuff when the user presses the hotkeys.
		/// </summary>
		/// <param name="modifier">Should get either 2 (Ctrl, active window) or 4 (Shift, whole screen)</param>
		private void HandleHotkey(int modifier)
		{
			var previousImage = pictureBoxMain.Image;
			switch (modifier)
			{
				case (int)GlobalHotkey.KeyModifier.Control:
					pictureBoxMain.Image = ScreenShooter.GetActiveWindow();
					break;
				case (int)GlobalHotkey.KeyModifier.Shift:
					pictureBoxMain.Image = ScreenShooter.GetWholeScreen();
					break;
				// An unmatched modifier returns before anything changes, so the image stays as it
				// was and the form stays hidden.
				default:
					return;
			}

			// The picture that the capture replaced is no longer shown, so its memory is freed.
			if (previousImage != null)
				previousImage.Dispose();

			// AutoSize has resized the box to the new image, so its position must be recomputed.
			CenterPictureBox();

			// The flag must be set before Show, otherwise SetVisibleCore would turn the call back
			// into hide.
			allowShowCore = true;
			this.Show();
		}

		private void LinkLabelAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The using block disposes the about box once its modal dialog closes.
			using (AboutBox aBox = new AboutBox())
				aBox.ShowDialog();
		}

		#endregion
	}
}
