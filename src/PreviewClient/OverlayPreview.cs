/*
 * A double-buffered control that paints a back image, then an overlay image on top of it. Both are
 * drawn at their own size from the top-left corner, and setting either property repaints the
 * control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PreviewClient
{
    public class OverlayPreview : Control
    {
        private Image backImage;
        private Image overlayImage;

        public OverlayPreview()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Registers the control with a container, which disposes its components when it is
        /// disposed. A null container is skipped.
        /// </summary>
        public OverlayPreview(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Image BackImage
        {
            get { return backImage; }
            set
            {
                backImage = value;
                Invalidate();
            }
        }

        public Image OverlayImage
        {
            get { return overlayImage; }
            set
            {
                overlayImage = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (backImage != null)
            {
                e.Graphics.DrawImage(backImage, 0, 0, backImage.Width, backImage.Height);
            }
            // The overlay is drawn second, so it covers the back image. Neither image is scaled to
            // the control's size.
            if (overlayImage != null)
            {
                e.Graphics.DrawImage(overlayImage, 0, 0, overlayImage.Width, overlayImage.Height);
            }
        }
    }
}
