namespace SmartShot.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("SmartShot.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap GetBitmap(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static global::System.Drawing.Bitmap wand_hat
        {
            get { return GetBitmap("wand_hat"); }
        }

        internal static global::System.Drawing.Bitmap _3dbkg
        {
            get { return GetBitmap("_3dbkg"); }
        }

        internal static global::System.Drawing.Bitmap draw_line
        {
            get { return GetBitmap("draw_line"); }
        }

        internal static global::System.Drawing.Bitmap textfield
        {
            get { return GetBitmap("textfield"); }
        }

        internal static global::System.Drawing.Bitmap draw_rectangle
        {
            get { return GetBitmap("draw_rectangle"); }
        }

        internal static global::System.Drawing.Bitmap arrow_135_small
        {
            get { return GetBitmap("arrow_135_small"); }
        }

        internal static global::System.Drawing.Bitmap draw_ellipse
        {
            get { return GetBitmap("draw_ellipse"); }
        }

        internal static global::System.Drawing.Bitmap cursor
        {
            get { return GetBitmap("cursor"); }
        }

        internal static global::System.Drawing.Bitmap image_crop
        {
            get { return GetBitmap("image_crop"); }
        }

        internal static global::System.Drawing.Bitmap page_copy
        {
            get { return GetBitmap("page_copy"); }
        }

        internal static global::System.Drawing.Bitmap picture_save
        {
            get { return GetBitmap("picture_save"); }
        }

        internal static global::System.Drawing.Bitmap arrow_undo
        {
            get { return GetBitmap("arrow_undo"); }
        }

        internal static global::System.Drawing.Bitmap checkers
        {
            get { return GetBitmap("checkers"); }
        }

        internal static global::System.Drawing.Bitmap comboArrow
        {
            get { return GetBitmap("comboArrow"); }
        }

        internal static global::System.Drawing.Bitmap comboArrowHighlighted
        {
            get { return GetBitmap("comboArrowHighlighted"); }
        }
    }
}
