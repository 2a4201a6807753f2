/*
 * Exercises the main window's other controls: saving to PNG and reporting a failed save, copying
 * to the clipboard, the fill and text colour choosers, the width chooser, the font dialog and the
 * about box. Modal dialogs are answered through app.OnDialog, usually with Accept. Private
 * handlers and fields are reached through App.Call and App.Field so the tests can act without real
 * mouse input.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartShot.Controls;
using SmartShot.Settings;
using Xunit;

namespace SmartShot.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Confirms a modal dialog by clicking its AcceptButton, as pressing Enter would.
        /// </summary>
        private static void Accept(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
        }

        [Fact]
        public void SaveWritesAPngFileAndShowsAFailure()
        {
            using (var app = new App())
            {
                // A 30 by 20 capture, so the saved file's size can be checked after reading it
                // back.
                app.CaptureBlank(30, 20);
                var dialog = app.Get<SaveFileDialog>("saveFileDialog");
                // A folder of its own keeps the dialog's listing short.
                var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
                var file = Path.Combine(folder, "shot.png");
                dialog.FileName = file;
                app.OnDialog = Accept;
                app.Click("buttonSave");
                // The file's first four bytes must be the start of the PNG signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(file).Take(4));
                using (var saved = new Bitmap(file))
                    Assert.Equal(new Size(30, 20), saved.Size);
                // The Bitmap was disposed above, so its lock on the file is gone before the folder
                // is deleted.
                Directory.Delete(folder, true);

                // A path the save is expected to fail on; the failure must be reported as a
                // message naming the exception.
                dialog.FileName = "/proc/self/shot.png";
                app.OnDialog = Accept;
                app.Click("buttonSave");
                Assert.Contains(app.Messages, m => m.Contains("Exception"));
            }
        }

        [Fact]
        public void CopyPutsTheImageOnTheClipboardOnceThereIsOne()
        {
            using (var app = new App())
            {
                Clipboard.Clear();
                // The handler is called directly with no image yet and must leave the clipboard
                // empty.
                App.Call(app.Form, "ButtonCopy_Click", app.Form, EventArgs.Empty);
                Assert.False(Clipboard.ContainsImage());
                app.CaptureBlank();
                app.Click("buttonCopy");
                Assert.True(Clipboard.ContainsImage());
            }
        }

        [Fact]
        public void ColourChoosersOpenOnThePreferenceAndSetIt()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                // Starts from an alpha of 205, which the picker must show as transparency 50 when
                // it opens.
                PreferencesSet.Instance.FillColor = Color.FromArgb(205, Color.Black);
                var chooser = app.Get<ColorChooser>("colorChooserFill");
                var combo = App.Field<ColorsCombo>(chooser, "combo");
                var swatches = App.Field<FlowLayoutPanel>(combo, "layoutPanel").Controls;
                var transparency = App.Field<NumericUpDown>(combo, "numericUpDownTransparency");
                var sample = app.Get<Label>("labelSampleText");

                App.Field<Button>(chooser, "buttonExpand").PerformClick();
                Assert.True(combo.Visible);
                Assert.Equal(50, transparency.Value);
                // Swatch clicks and the OK and Cancel links are invoked through their handlers
                // rather than real mouse input.
                App.Call(swatches[2], "OnClick", EventArgs.Empty);
                transparency.Value = 55;
                App.Call(combo, "LinkLabelOK_LinkClicked", combo, new LinkLabelLinkClickedEventArgs(null));
                Assert.False(combo.Visible);
                // The chosen colour must reach the preferences, the chooser's own CurrentColor and
                // the sample label's background.
                Assert.Equal(Color.FromArgb(200, Color.Red), PreferencesSet.Instance.FillColor);
                Assert.Equal(PreferencesSet.Instance.FillColor, chooser.CurrentColor);
                Assert.Equal(PreferencesSet.Instance.FillColor, sample.BackColor);

                // Cancel keeps the colour as it was.
                App.Field<Button>(chooser, "buttonExpand").PerformClick();
                App.Call(swatches[4], "OnClick", EventArgs.Empty);
                App.Call(combo, "LinkLabelCancel_LinkClicked", combo, new LinkLabelLinkClickedEventArgs(null));
                Assert.Equal(Color.FromArgb(200, Color.Red), PreferencesSet.Instance.FillColor);

                // The text colour is set by its own chooser, and the line colour draws the next shape.
                var text = app.Get<ColorChooser>("colorChooserText");
                var textCombo = App.Field<ColorsCombo>(text, "combo");
                App.Field<Button>(text, "buttonExpand").PerformClick();
                App.Call(App.Field<FlowLayoutPanel>(textCombo, "layoutPanel").Controls[3], "OnClick", EventArgs.Empty);
                App.Call(textCombo, "LinkLabelOK_LinkClicked", textCombo, new LinkLabelLinkClickedEventArgs(null));
                // Swatch 3 gives yellow text; the colours are compared as ARGB since Color
                // equality would also compare how each colour was built.
                Assert.Equal(Color.Yellow.ToArgb(), sample.ForeColor.ToArgb());
            }
        }

        [Fact]
        public void WidthChooserSetsTheWidthOfTheNextShape()
        {
            using (var app = new App())
            {
                PreferencesSet.Instance.LineColor = Color.Black;
                PreferencesSet.Instance.LineWidth = 1;
                app.CaptureBlank();
                var chooser = app.Get<WidthChooser>("widthChooser");
                var combo = App.Field<WidthCombo>(chooser, "combo");
                App.Field<Button>(chooser, "buttonExpand").PerformClick();
                Assert.True(combo.Visible);
                // Selecting the fifth width closes the list on its own, with no OK step, and sets
                // the width to 8.
                App.Field<ListView>(combo, "listViewWidths").Items[4].Selected = true;
                Assert.False(combo.Visible);
                Assert.Equal(8, PreferencesSet.Instance.LineWidth);
                Assert.Equal(8, chooser.CurrentWidth);

                app.Click("buttonLine");
                app.Drag(20, 50, 180, 50);
                var image = (Bitmap)app.Box.Image;
                // An 8-pixel line centred on row 50 reaches row 53 but not row 56.
                Assert.Equal(Color.Black.ToArgb(), image.GetPixel(100, 53).ToArgb());
                Assert.Equal(Color.White.ToArgb(), image.GetPixel(100, 56).ToArgb());
            }
        }

        [Fact]
        public void FontChoiceSetsTheTextFontAndTheSample()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                // The dialog's Font is set beforehand, so accepting it returns that font without
                // user input.
                app.Get<FontDialog>("fontDialog").Font = new Font(FontFamily.GenericSerif, 16, FontStyle.Bold);
                app.OnDialog = Accept;
                app.Click("buttonFont");
                var font = PreferencesSet.Instance.TextFont;
                Assert.Equal(FontFamily.GenericSerif.Name, font.FontFamily.Name);
                Assert.Equal(16, font.Size);
                Assert.True(font.Bold);
                Assert.Equal(font, app.Get<Label>("labelSampleText").Font);
            }
        }

        [Fact]
        public void AboutBoxShowsTheProductAndCloses()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                string[] texts = null;
                // Records every control's text while the about box is open, then closes it with
                // OK.
                app.OnDialog = dialog =>
                {
                    texts = dialog.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    Accept(dialog);
                };
                // Calls the about link's handler directly; OnDialog above answers the dialog
                // before this returns.
                App.Call(app.Form, "LinkLabelAbout_LinkClicked", app.Form, new LinkLabelLinkClickedEventArgs(null));
                Assert.Contains("SmartShot", texts);
                Assert.Contains("Version 1.0.0.0", texts);
                Assert.Contains(texts, t => t.StartsWith("Captures the active window"));
            }
        }
    }
}
