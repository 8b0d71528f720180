// Stand-in for DevExpress.XtraBars: the ribbon (a tab per page, a button per item link) and the dock
// manager with its panels, whose layout can be saved to a stream and restored from it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { if (Enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
    }

    public class BarButtonItem : BarItem { }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public List<DevExpress.XtraBars.BarItem> ItemLinks { get; } = new List<DevExpress.XtraBars.BarItem>();
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    /// <summary>Shows each page as a tab holding its groups, each group a box of buttons for its item links.</summary>
    public class RibbonControl : ScrollableControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private int shownPages = -1;

        public RibbonControl() { Dock = DockStyle.Top; Height = 96; Controls.Add(tabs); }

        public List<DevExpress.XtraBars.BarItem> Items { get; } = new List<DevExpress.XtraBars.BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public int MaxItemId { get; set; }

        /// <summary>The groups wrap onto more rows when they don't fit; the ribbon grows to show them.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // The tabs are rebuilt only when the number of pages changes, so groups, items,
            // captions or Enabled states changed on existing pages stay as first drawn. A
            // DevExpress ribbon shows such changes at once.
            if (shownPages != Pages.Count) Build();
            base.OnLayout(e);
            int height = 34;
            foreach (TabPage tab in tabs.TabPages)
                height = Math.Max(height, tab.Controls[0].GetPreferredSize(new Size(Math.Max(ClientSize.Width - 8, 1), 0)).Height + 34);
            if (Height != height) Height = height;
        }

        private void Build()
        {
            shownPages = Pages.Count;
            tabs.TabPages.Clear();
            foreach (RibbonPage page in Pages)
            {
                TabPage tab = new TabPage(page.Text);
                FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (RibbonPageGroup group in page.Groups)
                {
                    GroupBox box = new GroupBox { Text = group.Text, Height = 62 };
                    FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, Location = new Point(4, 16), WrapContents = false };
                    // Only items whose Visibility is Always get a button, so OnlyInRuntime items
                    // are hidden as well. DevExpress shows those items at run time.
                    foreach (DevExpress.XtraBars.BarItem item in group.ItemLinks.Where(i => i.Visibility == DevExpress.XtraBars.BarItemVisibility.Always))
                    {
                        Button button = new Button { Text = item.Caption, AutoSize = true, Enabled = item.Enabled, Name = item.Name };
                        DevExpress.XtraBars.BarItem target = item;
                        button.Click += (s, e) => target.PerformClick();
                        buttons.Controls.Add(button);
                    }
                    box.Controls.Add(buttons);
                    box.Width = Math.Max(buttons.PreferredSize.Width, TextRenderer.MeasureText(group.Text, box.Font).Width) + 12;
                    groups.Controls.Add(box);
                }
                tab.Controls.Add(groups);
                tabs.TabPages.Add(tab);
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class ControlContainer : Panel { }

    public class DockPanel : Panel
    {
        private DockingStyle dock;

        public DockPanel()
        {
            ControlContainer = new ControlContainer { Dock = DockStyle.Fill };
            Controls.Add(ControlContainer);
            Size = new Size(200, 200);
        }

        public Guid ID { get; set; } = Guid.NewGuid();
        public ControlContainer ControlContainer { get; }
        public Size OriginalSize { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                // Float falls back to DockStyle.None, which leaves the panel inside the form.
                // DevExpress moves a floating panel into a window of its own.
                base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Top ? DockStyle.Top
                          : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        /// <summary>
        /// AutoHide counts as Visible and is never read back. In DevExpress an auto-hidden panel
        /// collapses to a tab at the form's edge.
        /// </summary>
        public DockVisibility Visibility { get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; } set { Visible = value != DockVisibility.Hidden; } }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }

        public ContainerControl Form { get; set; }
        public List<DockPanel> Panels { get; } = new List<DockPanel>();
        /// <summary>
        /// Every panel is returned here, while DevExpress lists only the panels that are not held
        /// inside another panel.
        /// </summary>
        public List<DockPanel> RootPanels { get { return Panels; } }

        public void BeginInit() { Form?.SuspendLayout(); }
        public void EndInit() { Form?.ResumeLayout(true); }

        public DockPanel AddPanel(DockingStyle dock)
        {
            DockPanel panel = new DockPanel();
            panel.Dock = dock;
            Panels.Add(panel);
            Form?.Controls.Add(panel);
            return panel;
        }

        /// <summary>Writes each panel's id, caption, docking, size and visibility.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            new XElement("DockLayout", Panels.Select(p => new XElement("Panel",
                new XAttribute("ID", p.ID), new XAttribute("Text", p.Text ?? ""), new XAttribute("Dock", p.Dock),
                new XAttribute("Width", p.Width), new XAttribute("Height", p.Height), new XAttribute("Visible", p.Visibility != DockVisibility.Hidden)))).Save(stream);
        }

        /// <summary>Applies a saved layout to the panels with the same id, else the same caption.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            foreach (XElement saved in XElement.Load(stream).Elements("Panel"))
            {
                DockPanel panel = Panels.FirstOrDefault(p => p.ID.ToString() == (string)saved.Attribute("ID"))
                                  ?? Panels.FirstOrDefault(p => p.Text == (string)saved.Attribute("Text"));
                if (panel == null) continue;
                panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)saved.Attribute("Dock"));
                panel.Size = new Size((int)saved.Attribute("Width"), (int)saved.Attribute("Height"));
                panel.Visibility = (bool)saved.Attribute("Visible") ? DockVisibility.Visible : DockVisibility.Hidden;
            }
        }
    }
}
