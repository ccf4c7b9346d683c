/*
 * A panel with a painted title bar: a 20 px band along the top filled with the theme color, either
 * as a horizontal gradient toward a lighter shade or as a solid fill, with Text drawn inside it
 * and a one-pixel border around the whole panel in the same color. Each property setter
 * invalidates, and ResizeRedraw repaints on resize, so the band and border follow the size and
 * settings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace InstantUpdate.Controls
{
    public enum PanelStyleEnum
    {
        Style1,
        Style2
    }

    public class Panel2006 : Panel
    {
        private const int TitleHeight = 20;

        private PanelStyleEnum panelStyle = PanelStyleEnum.Style1;
        private Color themeColor = Color.MidnightBlue;

        public Panel2006()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
        }

        public PanelStyleEnum PanelStyle
        {
            get { return panelStyle; }
            set
            {
                panelStyle = value;
                Invalidate();
            }
        }

        public Color ThemeColor
        {
            get { return themeColor; }
            set
            {
                themeColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// These attributes bring Text back into the designer's property grid and serialize it,
        /// since Panel hides it.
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Skips painting when the control has no area, as the gradient brush cannot be built
            // from an empty rectangle.
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            Rectangle bar = new Rectangle(0, 0, Width, TitleHeight);
            if (panelStyle == PanelStyleEnum.Style1)
            {
                Color light = ControlPaint.Light(themeColor, 1.5f);
                using (LinearGradientBrush brush = new LinearGradientBrush(bar, themeColor, light, LinearGradientMode.Horizontal))
                {
                    g.FillRectangle(brush, bar);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(themeColor))
                {
                    g.FillRectangle(brush, bar);
                }
            }

            // Text is inset 4 px on each side and cut with an ellipsis; it is drawn in ForeColor,
            // which therefore has to contrast with the theme color.
            Rectangle textBounds = new Rectangle(4, 0, Width - 8, TitleHeight);
            TextRenderer.DrawText(g, Text, Font, textBounds, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

            using (Pen pen = new Pen(themeColor))
            {
                // Width - 1 and Height - 1 keep the right and bottom edges of the border inside
                // the client area.
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
