/*
 * A side toolbox control drawn entirely by hand: groups made of a header entry and item entries, a
 * collapse toggle in the top-right corner, and the selected entry's description below the rows.
 * GetRows recomputes the row rectangles from the group lists and the current width on every paint
 * and click, so layout and hit testing always agree. A left click either toggles Collapsed, which
 * shrinks the width and later restores it, or selects the row under the pointer; both raise their
 * event with the current group and item indices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace InstantUpdate.Controls
{
    public delegate void ChangeHandler(object sender, ToolboxEventArgs e);

    /// <summary>
    /// Entry 0 of a group is its header, so a header click reports item 0 and the first real item
    /// is 1.
    /// </summary>
    public class ToolboxEventArgs : EventArgs
    {
        public ToolboxEventArgs(int group, int item)
        {
            GroupNumber = group;
            ItemNumber = item;
        }

        public int GroupNumber { get; private set; }

        public int ItemNumber { get; private set; }
    }

    public class IupToolbox : Control
    {
        private const int ToggleHeight = 20;
        private const int GroupHeight = 30;
        private const int ItemHeight = 24;
        private const int CollapsedWidth = 32;

        private class Entry
        {
            public string Title;
            public string Description;
            public Image Image;
        }

        private class Row
        {
            public int Group;
            public int Item;
            public Rectangle Bounds;
        }

        // Each group is a list whose entry 0 is the group header.
        private readonly List<List<Entry>> groups = new List<List<Entry>>();
        /// <summary>
        /// Both start at 0, the first group's header; paint checks them against the lists before
        /// use, since the toolbox may be empty.
        /// </summary>
        private int selectedGroup;
        private int selectedItem;
        private bool collapsed;
        /// <summary>
        /// Holds 0 until the first collapse.
        /// </summary>
        private int expandedWidth;
        private ImageList imageList;

        public event ChangeHandler SelectChanged;
        public event ChangeHandler CollapseChanged;

        public IupToolbox()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public IupToolbox(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public int SelectedGroupIndex
        {
            get { return selectedGroup; }
        }

        public int SelectedItemIndex
        {
            get { return selectedItem; }
        }

        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                // Setting the same value does nothing and raises no event.
                if (value == collapsed)
                {
                    return;
                }
                collapsed = value;
                if (collapsed)
                {
                    // Remembers the width so expanding restores it exactly; any resize made while
                    // collapsed is discarded on expand.
                    expandedWidth = Width;
                    Width = CollapsedWidth;
                }
                else if (expandedWidth > 0)
                {
                    Width = expandedWidth;
                }
                Invalidate();
                if (CollapseChanged != null)
                {
                    CollapseChanged(this, new ToolboxEventArgs(selectedGroup, selectedItem));
                }
            }
        }

        public void AddGroup(string title, string description, string imageFilename)
        {
            List<Entry> group = new List<Entry>();
            group.Add(CreateEntry(title, description, imageFilename));
            groups.Add(group);
            Invalidate();
        }

        public void AddItem(int group, string title, string description, string imageFilename)
        {
            // The group index is not checked, so a bad one throws from the list indexer.
            groups[group].Add(CreateEntry(title, description, imageFilename));
            Invalidate();
        }

        public void Select(int group, int item)
        {
            // Out-of-range indices are ignored silently with no event; selecting the same entry
            // again still raises SelectChanged.
            if (group < 0 || group >= groups.Count || item < 0 || item >= groups[group].Count)
            {
                return;
            }
            selectedGroup = group;
            selectedItem = item;
            Invalidate();
            if (SelectChanged != null)
            {
                SelectChanged(this, new ToolboxEventArgs(group, item));
            }
        }

        private static Entry CreateEntry(string title, string description, string imageFilename)
        {
            Entry entry = new Entry();
            entry.Title = title;
            entry.Description = description;
            entry.Image = LoadImage(imageFilename);
            return entry;
        }

        private static Image LoadImage(string filename)
        {
            try
            {
                // Any failure, including a null or missing path, yields no image, and such entries
                // draw their title text only.
                return Image.FromFile(filename);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private Rectangle ToggleBounds
        {
            // A 32 by 20 strip at the right end of the top band, above the first row.
            get { return new Rectangle(Width - CollapsedWidth, 0, CollapsedWidth, ToggleHeight); }
        }

        private List<Row> GetRows()
        {
            List<Row> rows = new List<Row>();
            // Rows start below the toggle band, 30 px for headers and 24 px for items; e.g. a
            // first group with two items puts rows at y 20, 50 and 74, and the next header at 98.
            int y = ToggleHeight;
            for (int g = 0; g < groups.Count; g++)
            {
                for (int i = 0; i < groups[g].Count; i++)
                {
                    Row row = new Row();
                    row.Group = g;
                    row.Item = i;
                    int height = i == 0 ? GroupHeight : ItemHeight;
                    row.Bounds = new Rectangle(0, y, Width, height);
                    rows.Add(row);
                    y += height;
                }
            }
            return rows;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            TextRenderer.DrawText(g, collapsed ? "»" : "«", Font, ToggleBounds, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            // Tracks the bottom of the last row so the description stays below the list even when
            // the rows run long.
            int bottom = ToggleHeight;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                foreach (Row row in GetRows())
                {
                    Entry entry = groups[row.Group][row.Item];
                    bool isGroup = row.Item == 0;
                    bool selected = row.Group == selectedGroup && row.Item == selectedItem;
                    Rectangle r = row.Bounds;
                    bottom = r.Bottom;
                    Color textColor = ForeColor;
                    if (selected)
                    {
                        g.FillRectangle(SystemBrushes.Highlight, r);
                        textColor = SystemColors.HighlightText;
                    }

                    int imageSize = isGroup ? 24 : 16;
                    // Collapsed, icons center in the 32 px column, at x 4 for headers and 8 for
                    // items; expanded, headers sit at 4 and items indent to 20.
                    int imageX = collapsed ? (CollapsedWidth - imageSize) / 2 : (isGroup ? 4 : 20);
                    if (entry.Image != null)
                    {
                        g.DrawImage(entry.Image, imageX, r.Y + (r.Height - imageSize) / 2, imageSize, imageSize);
                    }
                    if (!collapsed)
                    {
                        // Text starts 4 px after the icon slot even when there is no image, and
                        // the width is clamped at 0 for very narrow controls.
                        Rectangle textBounds = new Rectangle(imageX + imageSize + 4, r.Y, Math.Max(0, Width - imageX - imageSize - 4), r.Height);
                        TextRenderer.DrawText(g, entry.Title, isGroup ? bold : Font, textBounds, textColor,
                            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                }
            }

            // The bounds check covers an empty toolbox, where the default 0, 0 selection names no
            // entry.
            if (!collapsed && selectedGroup < groups.Count && selectedItem < groups[selectedGroup].Count)
            {
                string description = groups[selectedGroup][selectedItem].Description;
                // The 76 px description box goes 80 px above the bottom or 8 px below the rows,
                // whichever is lower; e.g. Height 400 with rows ending at 98 gives y = max(106,
                // 320) = 320.
                Rectangle descBounds = new Rectangle(4, Math.Max(bottom + 8, Height - 80), Math.Max(0, Width - 8), 76);
                TextRenderer.DrawText(g, description, Font, descBounds, SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The toggle is tested first; it sits above the rows, so the two areas never overlap.
            if (ToggleBounds.Contains(e.Location))
            {
                Collapsed = !Collapsed;
                return;
            }
            // Clicks on the description area or below the last row match no row and change
            // nothing.
            foreach (Row row in GetRows())
            {
                if (row.Bounds.Contains(e.Location))
                {
                    Select(row.Group, row.Item);
                    return;
                }
            }
        }
    }
}
