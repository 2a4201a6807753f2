/*
 * Holds the drawing defaults for tools in a single shared instance, created when the type is first
 * used. The private constructor keeps Instance as the only way to reach it.
 */
using System.Drawing;

namespace SmartShot.Settings
{
    public class PreferencesSet
    {
        private static PreferencesSet instance = new PreferencesSet();

        private PreferencesSet()
        {
            LineColor = Color.Red;
            // An alpha of 205 out of 255 makes this black fill partly transparent.
            FillColor = Color.FromArgb(205, Color.Black);
            TextColor = Color.White;

            LineWidth = 2;

            TextFont = SystemFonts.DefaultFont;
        }

        public static PreferencesSet Instance
        {
            get
            {
                return instance;
            }
        }

        public Font TextFont { get; set; }

        public Color LineColor { get; set; }

        public Color FillColor { get; set; }

        public Color TextColor { get; set; }

        public int LineWidth { get; set; }
    }
}
