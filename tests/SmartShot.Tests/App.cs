using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SmartShot.Controls;
using Xunit;

namespace SmartShot.Tests
{
    /// <summary>
    /// Form1 as Program.Main starts it, on the X display of the test run. A timer answers the
    /// modal boxes it opens: message boxes are noted and closed, any other dialog goes to OnDialog.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly Form1 Form;
        public readonly List<string> Messages = new List<string>();
        public Action<Form> OnDialog;
        private int dialogTicks;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public App()
        {
            timer.Tick += (s, e) => AnswerDialogs();
            timer.Start();
            Form = new Form1();
        }

        public EditablePictureBox Box { get { return Get<EditablePictureBox>("pictureBoxMain"); } }

        public T Get<T>(string field)
        {
            return Field<T>(Form, field);
        }

        public static T Field<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Presses keys on the X display, e.g. "shift+Print", and waits until the form is shown.
        /// </summary>
        public bool Press(string keys)
        {
            Run("xdotool", "key " + keys);
            return PumpUntil(() => Form.Visible);
        }

        /// <summary>
        /// A whole-screen capture, then a white picture of the given size to draw on.
        /// </summary>
        public Bitmap CaptureBlank(int width = 200, int height = 120)
        {
            Assert.True(Press("shift+Print"));
            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image))
                g.Clear(Color.White);
            Box.Image = image;
            return image;
        }

        public void Drag(int x1, int y1, int x2, int y2)
        {
            Mouse("OnMouseDown", x1, y1);
            Mouse("OnMouseMove", (x1 + x2) / 2, (y1 + y2) / 2);
            Mouse("OnMouseMove", x2, y2);
            Mouse("OnMouseUp", x2, y2);
        }

        public void ClickAt(int x, int y)
        {
            Mouse("OnMouseDown", x, y);
            Mouse("OnMouseUp", x, y);
        }

        public void Mouse(string handler, int x, int y)
        {
            Call(Box, handler, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Keys reach the picture box through its parent panel, as they do in the program.
        /// </summary>
        public void Type(string text)
        {
            foreach (var c in text)
                Call(Get<Panel>("panelImage"), "OnKeyPress", new KeyPressEventArgs(c));
        }

        public void Key(Keys key)
        {
            Call(Get<Panel>("panelImage"), "OnKeyDown", new KeyEventArgs(key));
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        public static bool PumpUntil(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public static void Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
                process.WaitForExit();
        }

        /// <summary>
        /// Sets the X input focus, as a window manager would; PointerRoot is 1.
        /// </summary>
        public static void Focus(IntPtr window)
        {
            var display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, window, 1, IntPtr.Zero);
            XCloseDisplay(display);
        }

        /// <summary>
        /// Marks a window maximized in its _NET_WM_STATE, as a window manager would.
        /// </summary>
        public static void Maximize(IntPtr window)
        {
            var display = XOpenDisplay(IntPtr.Zero);
            var state = new[] { XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_VERT", false), XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_HORZ", false) };
            // 4 is XA_ATOM; 0 is PropModeReplace.
            XChangeProperty(display, window, XInternAtom(display, "_NET_WM_STATE", false), (IntPtr)4, 32, 0, state, state.Length);
            XCloseDisplay(display);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            timer.Dispose();
        }

        private void AnswerDialogs()
        {
            foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                var text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.Close();
                }
                // Mono's dialogs fill their lists after they show; a click before that hangs, so
                // a dialog is answered after a second.
                else if (OnDialog != null && ++dialogTicks > 20)
                {
                    dialogTicks = 0;
                    var answer = OnDialog;
                    OnDialog = null;
                    answer(dialog);
                }
            }
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);

        [DllImport("libX11.so.6")]
        private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, IntPtr[] data, int count);
    }
}
