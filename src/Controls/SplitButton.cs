/*
 * A button with a drop-down arrow area on its right: a press and a release both inside the 16 px
 * arrow strip open SplitMenu below the button, and any other click behaves normally. arrowPressed
 * is set on mouse down and cleared after the base mouse-up handling, and it suppresses Click for
 * any press that starts on the arrow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InstantUpdate.Controls
{
    public class SplitButton : Button
    {
        private const int ArrowWidth = 16;

        private ContextMenuStrip splitMenu;
        private bool arrowPressed;

        public ContextMenuStrip SplitMenu
        {
            get { return splitMenu; }
            set { splitMenu = value; }
        }

        private Rectangle ArrowBounds
        {
            get { return new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height); }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            // Room for the arrow is added only under AutoSize; a fixed-size button lets its text
            // run under the arrow strip.
            if (AutoSize)
            {
                size.Width += ArrowWidth;
            }
            return size;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;
            Rectangle arrow = ArrowBounds;
            int lineX = arrow.Left;
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                g.DrawLine(pen, lineX, 4, lineX, Height - 5);
            }
            // A small downward triangle centered in the strip; e.g. a 100 by 23 button centers it
            // at x 92, y 11.
            int cx = arrow.Left + arrow.Width / 2;
            int cy = Height / 2;
            Point[] triangle = new Point[]
            {
                new Point(cx - 3, cy - 1),
                new Point(cx + 4, cy - 1),
                new Point(cx, cy + 3)
            };
            // Greyed when the button is disabled, like the button text.
            using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                g.FillPolygon(brush, triangle);
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            arrowPressed = mevent.Button == MouseButtons.Left && ArrowBounds.Contains(mevent.Location);
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Base Button.OnMouseUp raises Click, so the flag must still be set at that point to
            // block it, and is cleared only afterwards.
            bool showMenu = arrowPressed && ArrowBounds.Contains(mevent.Location);
            base.OnMouseUp(mevent);
            arrowPressed = false;
            if (showMenu && splitMenu != null)
            {
                // The menu opens at the button's bottom-left corner.
                splitMenu.Show(this, new Point(0, Height));
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Keyboard clicks never set the flag, so Space and Enter always raise Click; a press
            // on the arrow released over the main part raises nothing.
            if (arrowPressed)
            {
                return;
            }
            base.OnClick(e);
        }
    }
}
