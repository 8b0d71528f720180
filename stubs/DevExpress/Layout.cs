// Stand-in for DevExpress.XtraLayout: a panel that places each item's caption beside its control.
// Items sharing a Location.Y form one row; rows holding a large control share the spare height.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout.Converter
{
    public class LayoutConverter : Component
    {
        public LayoutConverter() { }
        public LayoutConverter(IContainer container) { container.Add(this); }
    }
}

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component
    {
        private string text = "";
        private bool textVisible = true;
        private LayoutVisibility visibility = LayoutVisibility.Always;

        public string Name { get; set; }
        /// <summary>
        /// Location and Size don't place the item in this stub. Items with the same Location.Y and
        /// rising X share a row, and Size.Width only weights the item's share of that row's width.
        /// Heights come mostly from the controls. DevExpress puts each item at its Location with
        /// its Size.
        /// </summary>
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public LayoutControlGroup Parent { get; internal set; }

        public string Text { get { return text; } set { text = value ?? ""; Relayout(); } }
        public bool TextVisible { get { return textVisible; } set { textVisible = value; Relayout(); } }
        public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Relayout(); } }
        /// <summary>
        /// Any visibility other than Never counts as shown here, so OnlyInCustomization items
        /// appear at run time. DevExpress shows those items only in customization mode.
        /// </summary>
        public bool Visible { get { return visibility != LayoutVisibility.Never; } set { Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never; } }

        internal LayoutControl Owner { get { BaseLayoutItem item = this; while (item.Parent != null) item = item.Parent; return (item as LayoutControlGroup)?.Control; } }
        protected void Relayout() { Owner?.PerformLayout(); }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        public Control Control { get { return control; } set { control = value; Relayout(); } }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }

        public LayoutItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        internal LayoutControl Control { get; set; }

        /// <summary>Puts this group on top of the others: in the layout it is the first of its parent's items.</summary>
        public void BringToFront()
        {
            if (Parent == null) return;
            Parent.Items.Remove(this);
            Parent.Items.Insert(0, this);
        }
    }

    public class LayoutItemCollection : System.Collections.ObjectModel.Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;
        internal LayoutItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem item in items) Add(item); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); group.Control?.PerformLayout(); }
    }

    public class LayoutControl : Panel
    {
        private const int Gap = 4, CaptionHeight = 20;
        private LayoutControlGroup root;
        private readonly Dictionary<BaseLayoutItem, Label> captions = new Dictionary<BaseLayoutItem, Label>();
        private readonly List<KeyValuePair<string, Rectangle>> frames = new List<KeyValuePair<string, Rectangle>>();
        private readonly HashSet<Control> hidden = new HashSet<Control>();

        /// <summary>Items that don't fit scroll.</summary>
        public LayoutControl() { AutoScroll = true; }

        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); PerformLayout(); }

        public LayoutControlGroup Root
        {
            get { return root; }
            // The root's borders are turned off when it is assigned, and Framed never frames a
            // group without a parent. So the root gets no border or caption here even if
            // GroupBordersVisible is later set true, whereas DevExpress draws them then.
            set { root = value; if (root != null) { root.Control = this; root.GroupBordersVisible = false; } PerformLayout(); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null) return;
            frames.Clear();
            foreach (Label label in captions.Values) label.Visible = false;
            // Mono's ClientSize keeps the width of the vertical scroll bar shown when the items don't fit.
            int width = ClientSize.Width - 2 * Gap - (PreferredHeight(root) > ClientSize.Height - 2 * Gap ? SystemInformation.VerticalScrollBarWidth : 0);
            Arrange(root, new Rectangle(Gap + AutoScrollPosition.X, Gap + AutoScrollPosition.Y, Math.Max(0, width), Math.Max(0, ClientSize.Height - 2 * Gap)));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<string, Rectangle> frame in frames)
            {
                e.Graphics.DrawRectangle(SystemPens.ControlDark, frame.Value);
                TextRenderer.DrawText(e.Graphics, frame.Key, Font, new Point(frame.Value.X + 6, frame.Value.Y + 3), ForeColor);
            }
        }

        private static bool Shown(BaseLayoutItem item)
        {
            return item.Visible;
        }

        private static bool IsLarge(BaseLayoutItem item)
        {
            if (item is LayoutControlGroup group) return group.Items.Any(i => Shown(i) && IsLarge(i));
            Control control = (item as LayoutControlItem)?.Control;
            if (control == null) return false;
            return control is TextBoxBase || control is ListControl || control is TreeView || control is TabControl || control is PictureBox || control is MonthCalendar
                || control is DevExpress.XtraEditors.MemoEdit || control is DevExpress.XtraEditors.PictureEdit || control is Panel || control is UserControl
                || control.GetType().Name.EndsWith("Control") && !(control is DevExpress.XtraEditors.LabelControl) && !(control is DevExpress.XtraEditors.SeparatorControl);
        }

        private int PreferredHeight(BaseLayoutItem item)
        {
            if (item is LayoutControlGroup group)
                return Rows(group).Sum(row => row.Max(PreferredHeight) + Gap) + (Framed(group) ? CaptionHeight + Gap : 0);
            Control control = (item as LayoutControlItem)?.Control;
            if (control == null) return item.TextVisible && item.Text.Length > 0 ? CaptionHeight : (item.Size.Height > 0 ? Math.Min(item.Size.Height, 10) : 0);
            return IsLarge(item) ? 80 : control.Height;
        }

        private static bool Framed(LayoutControlGroup group) { return group.GroupBordersVisible && group.TextVisible && group.Parent != null; }

        /// <summary>
        /// The rows of a group, in the order of Location.Y and then of the items: an item joins the row
        /// of the one before it when it has the same Y and a greater X; otherwise it starts a row.
        /// </summary>
        private static List<List<BaseLayoutItem>> Rows(LayoutControlGroup group)
        {
            List<List<BaseLayoutItem>> rows = new List<List<BaseLayoutItem>>();
            BaseLayoutItem previous = null;
            foreach (BaseLayoutItem item in group.Items.Where(Shown).OrderBy(i => i.Location.Y))
            {
                if (previous == null || item.Location.Y != previous.Location.Y || item.Location.X <= previous.Location.X)
                    rows.Add(new List<BaseLayoutItem>());
                rows[rows.Count - 1].Add(item);
                previous = item;
            }
            return rows;
        }

        private void Arrange(LayoutControlGroup group, Rectangle area)
        {
            if (Framed(group))
            {
                frames.Add(new KeyValuePair<string, Rectangle>(group.Text, area));
                area = new Rectangle(area.X + Gap, area.Y + CaptionHeight, area.Width - 2 * Gap, area.Height - CaptionHeight - Gap);
            }
            List<List<BaseLayoutItem>> rows = Rows(group);
            int captionWidth = group.Items.OfType<LayoutControlItem>().Where(i => Shown(i) && i.TextVisible && i.Text.Length > 0)
                                    .Select(i => i.TextSize.Width > 0 ? i.TextSize.Width : TextRenderer.MeasureText(i.Text, Font).Width).DefaultIfEmpty(0).Max();
            int[] heights = rows.Select(row => row.Max(PreferredHeight)).ToArray();
            int large = rows.Count(row => row.Any(IsLarge));
            int spare = area.Height - heights.Sum() - Gap * rows.Count;
            int y = area.Y;
            for (int r = 0; r < rows.Count; r++)
            {
                int height = heights[r] + (large > 0 && spare > 0 && rows[r].Any(IsLarge) ? spare / large : 0);
                int totalWeight = rows[r].Sum(i => Math.Max(1, i.Size.Width));
                int x = area.X;
                foreach (BaseLayoutItem item in rows[r])
                {
                    int width = item == rows[r].Last() ? area.Right - x : area.Width * Math.Max(1, item.Size.Width) / totalWeight;
                    Place(item, new Rectangle(x, y, Math.Max(0, width - Gap), height), captionWidth);
                    x += width;
                }
                y += height + Gap;
            }
            foreach (BaseLayoutItem item in group.Items.Where(i => !Shown(i))) Hide(item);
        }

        private void Place(BaseLayoutItem item, Rectangle bounds, int captionWidth)
        {
            if (item is LayoutControlGroup group) { Arrange(group, bounds); return; }
            Control control = (item as LayoutControlItem)?.Control;
            bool caption = item.TextVisible && item.Text.Length > 0;
            if (caption)
            {
                Label label;
                if (!captions.TryGetValue(item, out label))
                {
                    label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                    captions[item] = label;
                    Controls.Add(label);
                }
                label.Text = item.Text;
                label.Visible = true;
                int width = control == null ? bounds.Width : captionWidth + Gap;
                label.Bounds = new Rectangle(bounds.X, bounds.Y, width, Math.Min(bounds.Height, CaptionHeight));
                bounds = new Rectangle(bounds.X + width, bounds.Y, Math.Max(0, bounds.Width - width), bounds.Height);
            }
            if (control == null) return;
            if (hidden.Remove(control)) control.Visible = true;
            if (control.Parent != this) Controls.Add(control);
            control.Bounds = IsLarge(item) ? bounds : new Rectangle(bounds.X, bounds.Y, bounds.Width, control.Height);
        }

        private void Hide(BaseLayoutItem item)
        {
            if (item is LayoutControlGroup group) { foreach (BaseLayoutItem child in group.Items) Hide(child); return; }
            Control control = (item as LayoutControlItem)?.Control;
            if (control != null && control.Visible) { control.Visible = false; hidden.Add(control); }
        }
    }
}
