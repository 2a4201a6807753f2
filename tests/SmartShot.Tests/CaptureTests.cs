/*
 * Drives the app through its global hotkeys. It checks that the app starts hidden with one notice
 * and holds both hotkeys, that Ctrl+PrintScreen takes the focused window or falls back to the
 * whole screen, and that Shift+PrintScreen takes the whole screen. It also checks that hiding
 * waits for the next hotkey and that disposing releases the hotkeys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartShot.WinAPI;
using Xunit;

namespace SmartShot.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// Modifier and virtual-key values handed to RegisterHotKey, matching the combinations the
        /// app is expected to hold.
        /// </summary>
        private const int Control = 2, Shift = 4, PrintScreen = 0x2C;

        [Fact]
        public void StartsHiddenWithTheNoticeAndBothHotkeysTaken()
        {
            using (var app = new App())
            using (var other = new Form())
            {
                Assert.Contains("works in background", Assert.Single(app.Messages));
                app.Form.Show();
                Assert.False(app.Form.Visible);
                // Registering the same combination from another window fails while the app holds
                // it; since both calls fail, reusing id 1 does no harm.
                Assert.False(WindowsAPI.RegisterHotKey(other.Handle, 1, Control, PrintScreen));
                Assert.False(WindowsAPI.RegisterHotKey(other.Handle, 1, Shift, PrintScreen));
            }
        }

        [Fact]
        public void CtrlPrintScreenCapturesTheFocusedWindowElseTheWholeScreen()
        {
            using (var app = new App())
            using (var window = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(50, 60), ClientSize = new Size(240, 130) })
            {
                var shown = false;
                window.Shown += (s, e) => shown = true;
                window.Show();
                // Pumps messages until Shown has fired, so the window is on screen before it is
                // focused.
                App.PumpUntil(() => shown);
                App.Focus(window.Handle);
                Assert.True(app.Press("ctrl+Print"));
                // The capture matches the window's outer Size, borders included, not its 240 by
                // 130 client area.
                Assert.Equal(window.Size, app.Box.Image.Size);
                Assert.Empty(app.Messages.FindAll(m => m.StartsWith("Could not")));

                // A maximized window is taken by its monitor's work area, the whole screen here.
                app.Form.Hide();
                App.Maximize(window.Handle);
                App.Focus(window.Handle);
                Assert.True(app.Press("ctrl+Print"));
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, app.Box.Image.Size);

                app.Form.Hide();
                // A handle that names no window makes the window lookup fail, which must produce
                // the fallback notice and a full-screen capture.
                App.Focus((IntPtr)1);
                Assert.True(app.Press("ctrl+Print"));
                Assert.Contains("Could not get current window's information. Capturing whole screen.", app.Messages);
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, app.Box.Image.Size);
            }
        }

        [Fact]
        public void ShiftPrintScreenCapturesTheWholeScreen()
        {
            using (var app = new App())
            {
                Assert.True(app.Press("shift+Print"));
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, app.Box.Image.Size);
            }
        }

        [Fact]
        public void HideForANewShotShowsTheNoticeAndWaitsForTheNextHotkey()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                app.Click("buttonHide");
                Assert.False(app.Form.Visible);
                // The start notice plus one more shown on hiding.
                Assert.Equal(2, app.Messages.Count);
                Assert.True(app.Press("shift+Print"));
            }
        }

        [Fact]
        public void ClosingReleasesTheHotkeys()
        {
            using (var other = new Form())
            {
                new App().Dispose();
                // Both combinations can be registered from another window only once the disposed
                // app has released them; they are unregistered again so later tests can take them.
                Assert.True(WindowsAPI.RegisterHotKey(other.Handle, 1, Control, PrintScreen));
                Assert.True(WindowsAPI.RegisterHotKey(other.Handle, 2, Shift, PrintScreen));
                WindowsAPI.UnregisterHotKey(other.Handle, 1);
                WindowsAPI.UnregisterHotKey(other.Handle, 2);
            }
        }
    }
}
