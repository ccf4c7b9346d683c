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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = new Rectangle(8, 6, Math.Max(0, Width - 16), Font.Height + 2);
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis;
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
