/*
 * Draws icons for tree and list views rather than loading them. Each lowercase file extension gets
 * one bitmap, and all folders share one. A bitmap is drawn the first time its key is asked for and
 * then cached, so repeat requests return the same ImageList index. The helper class only puts the
 * shared ImageList into a TreeView or ListView slot.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace InstantUpdate.Designer.Icons
{
    public enum SystemImageListSize
    {
        LargeIcons,
        SmallIcons
    }

    public class SystemImageList
    {
        /// <summary>
        /// Cache key for the folder icon. Path.GetExtension returns either an empty string or a
        /// string starting with a dot, so this key never collides with an extension key.
        /// </summary>
        private const string FolderKey = "<folder>";

        private readonly ImageList imageList = new ImageList();
        /// <summary>
        /// Maps an extension, or FolderKey, to its image index. The indexes stay valid because
        /// images are only ever appended.
        /// </summary>
        private readonly Dictionary<string, int> indexes = new Dictionary<string, int>();
        private readonly int size;

        public SystemImageList(SystemImageListSize size)
        {
            // Large is 32 pixels square and small is 16. Every drawing coordinate below is a
            // number of sixteenths of this size.
            this.size = size == SystemImageListSize.LargeIcons ? 32 : 16;
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(this.size, this.size);
        }

        public ImageList ImageList
        {
            get { return imageList; }
        }

        public int IconIndex(string path)
        {
            return IconIndex(path, false);
        }

        public int IconIndex(string path, bool isFolder)
        {
            // Files without an extension share the empty key, so "Makefile" and "README" get one
            // gray icon. "a.TXT" and "b.txt" both map to ".txt".
            string key = isFolder ? FolderKey : (Path.GetExtension(path ?? "") ?? "").ToLowerInvariant();
            int index;
            if (!indexes.TryGetValue(key, out index))
            {
                Bitmap icon = isFolder ? DrawFolder() : DrawFile(key);
                imageList.Images.Add(icon);
                // The new image is the last one, so its index is Count - 1.
                index = imageList.Images.Count - 1;
                indexes[key] = index;
            }
            return index;
        }

        private Bitmap DrawFolder()
        {
            int s = size;
            Bitmap bitmap = new Bitmap(s, s);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Folder outline with a tab. At size 16 the points are (1,3), (6,3), (8,5),
                // (15,5), (15,14) and (1,14).
                Point[] shape = new Point[]
                {
                    new Point(s / 16, s * 3 / 16),
                    new Point(s * 6 / 16, s * 3 / 16),
                    new Point(s * 8 / 16, s * 5 / 16),
                    new Point(s * 15 / 16, s * 5 / 16),
                    new Point(s * 15 / 16, s * 14 / 16),
                    new Point(s / 16, s * 14 / 16)
                };
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(240, 200, 70)))
                {
                    g.FillPolygon(brush, shape);
                }
                using (Pen pen = new Pen(Color.FromArgb(160, 120, 20)))
                {
                    g.DrawPolygon(pen, shape);
                    // Line across the folder front just below the tab, at six sixteenths of the
                    // height.
                    g.DrawLine(pen, s / 16, s * 6 / 16, s * 15 / 16, s * 6 / 16);
                }
            }
            return bitmap;
        }

        private Bitmap DrawFile(string extension)
        {
            int s = size;
            int left = s * 3 / 16;
            int right = s * 13 / 16;
            int top = s / 16;
            int bottom = s * 15 / 16;
            // Size of the folded corner. At 16 pixels the page spans x 3..13 and y 1..15, with a
            // 4-pixel fold.
            int fold = s * 4 / 16;
            Bitmap bitmap = new Bitmap(s, s);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Point[] page = new Point[]
                {
                    new Point(left, top),
                    new Point(right - fold, top),
                    new Point(right, top + fold),
                    new Point(right, bottom),
                    new Point(left, bottom)
                };
                g.FillPolygon(Brushes.White, page);
                using (SolidBrush band = new SolidBrush(BandColor(extension)))
                {
                    // The colored band across the lower middle tells extensions apart. It is
                    // filled before the outline, so the gray border is painted over its edges.
                    g.FillRectangle(band, left + 1, s * 9 / 16, right - left - 1, s * 3 / 16);
                }
                g.DrawPolygon(Pens.Gray, page);
                // The crease of the fold: down from the cut corner, then across to the right edge.
                g.DrawLines(Pens.Gray, new Point[]
                {
                    new Point(right - fold, top),
                    new Point(right - fold, top + fold),
                    new Point(right, top + fold)
                });
            }
            return bitmap;
        }

        private static Color BandColor(string extension)
        {
            // The empty key, meaning no extension, gets plain gray instead of a hashed color.
            if (extension.Length == 0)
            {
                return Color.Gray;
            }
            int hash = 17;
            foreach (char c in extension)
            {
                hash = unchecked(hash * 31 + c);
            }
            // Each channel takes 8 bits of the hash masked with 0x9F (159), so it ranges from 40
            // to 199. This keeps bands away from pure black and white, and the same extension
            // always gets the same color.
            return Color.FromArgb(40 + (hash & 0x9F), 40 + ((hash >> 8) & 0x9F), 40 + ((hash >> 16) & 0x9F));
        }
    }

    public static class SystemImageListHelper
    {
        /// <summary>
        /// forStateImages chooses the state-image slot instead of the normal image list.
        /// </summary>
        public static void SetTreeViewImageList(TreeView treeView, SystemImageList list, bool forStateImages)
        {
            if (forStateImages)
            {
                treeView.StateImageList = list.ImageList;
            }
            else
            {
                treeView.ImageList = list.ImageList;
            }
        }

        public static void SetListViewImageList(ListView listView, SystemImageList list, bool forLargeIcons)
        {
            if (forLargeIcons)
            {
                listView.LargeImageList = list.ImageList;
            }
            else
            {
                listView.SmallImageList = list.ImageList;
            }
        }
    }
}
