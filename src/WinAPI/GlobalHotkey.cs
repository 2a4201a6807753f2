using System.Windows.Forms;

namespace SmartShot.WinAPI
{
    /// <summary>
    /// A system-wide key combination that sends WM_HOTKEY to a form while it is registered.
    /// </summary>
    public class GlobalHotkey
    {
        /// <summary>
        /// The Win32 MOD_ values; WM_HOTKEY carries them in the low word of LParam.
        /// </summary>
        public enum KeyModifier
        {
            Alt = 1,
            Control = 2,
            Shift = 4,
            WinKey = 8
        }

        private static int lastId;

        private readonly int modifier;
        private readonly int key;
        private readonly Form form;
        private readonly int id;

        public GlobalHotkey(int modifier, Keys key, Form form)
        {
            this.modifier = modifier;
            this.key = (int)key;
            this.form = form;
            id = ++lastId;
        }

        public bool Register()
        {
            return WindowsAPI.RegisterHotKey(form.Handle, id, modifier, key);
        }

        public bool Unregister()
        {
            return WindowsAPI.UnregisterHotKey(form.Handle, id);
        }
    }
}
