// Stand-in for wyDay's TitleLabel: a control that paints a light gradient, an optional image and its caption.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace wyDay
{
    public class TitleLabel : Control
    {
        private Image image;

        public TitleLabel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            CaptionTextAlignment = StringAlignment.Near;
            GradientDirection = LinearGradientMode.Vertical;
        }

        public StringAlignment CaptionTextAlignment { get; set; }

        public LinearGradientMode GradientDirection { get; set; }

        public bool TextAntialias { get; set; }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0)
                return;

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.White, Color.LightSteelBlue, GradientDirection))
                e.Graphics.FillRectangle(brush, rect);

            int left = 0;
            if (image != null)
            {
                e.Graphics.DrawImage(image, 2, (rect.Height - image.Height) / 2, image.Width, image.Height);
                left = image.Width + 4;
            }

            e.Graphics.TextRenderingHint = TextAntialias ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
            RectangleF textRect = new RectangleF(left, 0, rect.Width - left, rect.Height);
            using (StringFormat format = new StringFormat())
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                format.Alignment = CaptionTextAlignment;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(Text, Font, textBrush, textRect, format);
            }

            base.OnPaint(e);
        }
    }
}
