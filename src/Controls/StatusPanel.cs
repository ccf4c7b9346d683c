/*
 * A double-buffered panel that paints one title line, ErrorTitle in bold when it is set and Text
 * otherwise. Null titles and messages are stored as empty strings so painting can test their
 * length, and each setter invalidates to repaint. It also moves itself to its parent's
 * bottom-right corner when shown and gives each Button added to it the standard control
 * background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InstantUpdate.Controls
{
    public class StatusPanel : Panel
    {
        private string errorTitle = "";
        private string errorMessage = "";

        public StatusPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
        }

        public StatusPanel(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Shows and serializes Text in the designer, which Panel otherwise hides.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        public string ErrorTitle
        {
            get { return errorTitle; }
            set
            {
                errorTitle = value ?? "";
                Invalidate();
            }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set
            {
                errorMessage = value ?? "";
                Invalidate();
            }
        }

        // Mono leaves a hidden anchored control where it was while its parent resizes:
        // take the bottom right corner of the parent when shown.
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && Parent != null && Anchor == (AnchorStyles.Bottom | AnchorStyles.Right))
            {
                // Keeps a 10 px margin; e.g. a 200 by 60 panel in a 400 by 300 client area goes to
                // 190, 230. Only the exact Bottom and Right anchor triggers this.
                Location = new Point(Parent.ClientSize.Width - Width - 10, Parent.ClientSize.Height - Height - 10);
            }
            base.OnVisibleChanged(e);
        }

        // its buttons keep the look of ordinary buttons on the dark panel
        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (e.Control is Button)
            {
                // Only the BackColor at the moment of adding is set; a later change on the button
                // is kept.
                e.Control.BackColor = SystemColors.Control;
            }
            base.OnControlAdded(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A single line at 8, 6, one font height plus 2 px tall and inset 8 px on each side;
            // NoPrefix draws & literally instead of as a mnemonic.
            Rectangle bounds = new Rectangle(8, 6, Math.Max(0, Width - 16), Font.Height + 2);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (errorTitle.Length > 0)
            {
                using (Font bold = new Font(Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, errorTitle, bold, bounds, ForeColor, flags);
                }
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, bounds, ForeColor, flags);
            }
        }
    }
}
