/*
 * A PictureBox that hands its mouse and key input to a pluggable ImageTool and repaints after the
 * input events so the tool's overlay stays current. The tool draws that overlay in OnPaint through
 * Decorate. Key events come from the parent control, not from the box: OnParentChanged moves the
 * KeyPress and KeyDown subscriptions to each new parent, and OnMouseDown focuses the parent so it
 * gets the keystrokes. The input handlers and OnPaint do nothing in design mode, and the input
 * handlers also do nothing when no image is loaded. ApplyTool commits the active tool to the box
 * and clears it, which ends the edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartShot.ImageTools;

namespace SmartShot.Controls
{
    public class EditablePictureBox : PictureBox
    {
        /// <summary>
        /// Null means no tool is active. Callers set it, and ApplyTool clears it.
        /// </summary>
        internal ImageTool CurrentTool { get; set; }

        /// <summary>
        /// The parent whose KeyPress and KeyDown this box is subscribed to.
        /// </summary>
        private Control keyParent;

        public EditablePictureBox()
            :base ()
        {
            InitializeComponent();

            CurrentTool = null;
        }

        public void ApplyTool()
        {
            if (CurrentTool == null)
                return;

            CurrentTool.Apply(this);
            // Cleared after Apply so that later input and paints no longer reach the applied tool.
            // The Refresh below then repaints without its decoration.
            CurrentTool = null;

            Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (DesignMode)
                return;

            if (Image == null)
                return;

            // Keys typed after a click go to the focused parent, and this box listens to that
            // parent's KeyPress and KeyDown.
            Parent.Focus();

            if (CurrentTool != null)
            {
                CurrentTool.OnMouseDown(this, e);
                Refresh();
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Handles the parent's KeyPress, wired up in OnParentChanged. The box repaints even when
        /// no tool is set.
        /// </summary>
        protected void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (DesignMode)
                return;

            if (Image == null)
                return;

            if (CurrentTool != null)
                CurrentTool.OnKeyPress(this, e);

            Refresh();

            // Raises this box's own KeyPress event for its subscribers, after the tool has seen
            // the key.
            base.OnKeyPress(e);
        }

        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (DesignMode)
                return;

            if (Image == null)
                return;

            if (CurrentTool != null)
                CurrentTool.OnKeyDown(this, e);

            Refresh();

            base.OnKeyDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (DesignMode)
                return;

            if (Image == null)
                return;

            if (CurrentTool != null)
                CurrentTool.OnMouseUp(this, e);

            Refresh();

            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (DesignMode)
                return;

            if (Image == null)
                return;

            if (CurrentTool != null)
                CurrentTool.OnMouseMove(this, e);

            Refresh();

            base.OnMouseMove(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // In design mode the parent's events are not subscribed, and base.OnParentChanged is
            // skipped too.
            if (DesignMode)
                return;

            base.OnParentChanged(e);

            // The old parent's handlers are removed, so only the current parent's keys reach this
            // box.
            if (keyParent != null)
            {
                keyParent.KeyPress -= new KeyPressEventHandler(OnKeyPress);
                keyParent.KeyDown -= new KeyEventHandler(OnKeyDown);
            }
            // Recorded before the null check, so a removed parent leaves keyParent null and
            // nothing is unsubscribed twice later.
            keyParent = Parent;

            if (Parent == null)
                return;

            Parent.KeyPress += new KeyPressEventHandler(OnKeyPress);
            Parent.KeyDown += new KeyEventHandler(OnKeyDown);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (DesignMode)
                return;

            base.OnPaint(pe);

            if (Image == null)
                return;

            // Restricts tool decoration to a rectangle the image's width and height, starting at
            // the top-left corner of the client area.
            pe.Graphics.SetClip(new Rectangle(0, 0, Image.Width, Image.Height));

            if (CurrentTool != null)
                CurrentTool.Decorate(this, pe.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
