// Stand-in for DevExpress.XtraTreeList: a TreeView of nodes holding one value per column. The check
// state of each node is shown as its state image: the index GetStateImage gives, else the state itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, StateImage, SelectImage, Button, Empty }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
    }

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) { Node = node; NodeImageIndex = -1; }
        public TreeListNode Node { get; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class TreeListOptionsView
    {
        public bool ShowCheckBoxes { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Nothing in this stub reads Editable; in DevExpress, it decides whether cells can be
        /// edited in place.
        /// </summary>
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// This TreeList wraps a WinForms TreeView and shows each node as one text line, unlike
    /// DevExpress, which draws columns of cells. StateImageList and SelectImageList are stored but
    /// never shown; the state images come from three check boxes drawn here.
    /// </summary>
    public class TreeList : ScrollableControl
    {
        internal readonly TreeView View = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private static ImageList checkImages;

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            Nodes = new TreeListNodes(this, null);
            Controls.Add(View);
            View.StateImageList = CheckImages();
            View.MouseDown += (s, e) => OnMouseDown(e);
            View.MouseUp += (s, e) => OnMouseUp(e);
            View.MouseClick += (s, e) => OnMouseClick(e);
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.AfterSelect += (s, e) => FocusedNodeChanged?.Invoke(this, new NodeEventArgs(FocusedNode));
            View.NodeMouseClick += (s, e) =>
            {
                TreeListNode node = e.Node?.Tag as TreeListNode;
                if (node != null && OptionsView.ShowCheckBoxes && View.HitTest(e.Location).Location == TreeViewHitTestLocations.StateImage)
                {
                    node.CheckState = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
                }
            };
            Size = new Size(250, 200);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public object StateImageList { get; set; }
        public object SelectImageList { get; set; }

        public event GetStateImageEventHandler GetStateImage;
        public event NodeEventHandler AfterCheckNode;
        public event NodeEventHandler FocusedNodeChanged;

        public TreeListNode FocusedNode
        {
            get { return View.SelectedNode?.Tag as TreeListNode; }
            set { View.SelectedNode = value?.Shown; }
        }

        /// <summary>Adds a node holding one value per column, in column order, under parentNode (null for a root).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNodes owner = parentNode == null ? Nodes : parentNode.Nodes;
            TreeListNode node = new TreeListNode(this, parentNode, nodeData as object[] ?? new[] { nodeData });
            owner.AddNode(node);
            return node;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId)); }

        public TreeListNode FindNodeByID(int id) { return GetNodeList().FirstOrDefault(n => n.Id == id); }

        public List<TreeListNode> GetNodeList() { return Nodes.Descendants().ToList(); }

        public void ClearNodes() { Nodes.Clear(); }
        public void BeginUnboundLoad() { View.BeginUpdate(); }
        public void EndUnboundLoad() { View.EndUpdate(); }
        public void BeginUpdate() { View.BeginUpdate(); }
        public void EndUpdate() { View.EndUpdate(); }
        public void ExpandAll() { View.ExpandAll(); }
        public void CollapseAll() { View.CollapseAll(); }

        /// <summary>
        /// Only Empty, StateImage, Button and Cell are ever reported, while DevExpress also reports
        /// hits on select images and other parts of the control.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeViewHitTestInfo hit = View.HitTest(point);
            TreeListHitInfo info = new TreeListHitInfo { Node = hit.Node?.Tag as TreeListNode };
            info.HitInfoType = hit.Node == null ? HitInfoType.Empty
                : hit.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.StateImage
                : hit.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button : HitInfoType.Cell;
            return info;
        }

        internal int NextId;

        internal void ShowNode(TreeListNode node)
        {
            TreeNode shown = node.Shown;
            shown.Text = string.Join("  ", Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex)
                                              .Select(c => Convert.ToString(node.GetValue(c))).Where(t => t.Length > 0));
            if (shown.Text.Length == 0) shown.Text = string.Join("  ", node.Values.Select(v => Convert.ToString(v)));
            GetStateImageEventArgs args = new GetStateImageEventArgs(node);
            GetStateImage?.Invoke(this, args);
            bool images = args.NodeImageIndex >= 0 || OptionsView.ShowCheckBoxes;
            // A NodeImageIndex above 2 is shown as image 2, as only three check images exist here;
            // DevExpress takes the index into StateImageList instead.
            shown.StateImageIndex = !images ? -1 : args.NodeImageIndex >= 0 ? Math.Min(args.NodeImageIndex, 2)
                : node.CheckState == CheckState.Checked ? 1 : node.CheckState == CheckState.Indeterminate ? 2 : 0;
        }

        private static ImageList CheckImages()
        {
            if (checkImages != null) return checkImages;
            checkImages = new ImageList { ImageSize = new Size(16, 16) };
            foreach (ButtonState state in new[] { ButtonState.Normal, ButtonState.Checked, ButtonState.Checked | ButtonState.Inactive })
            {
                Bitmap image = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(image)) ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, state | ButtonState.Flat);
                checkImages.Images.Add(image);
            }
            return checkImages;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        private int visibleIndex = -1;
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Visible = value >= 0; } }
        public int Width { get; set; }
        internal int AbsoluteIndex { get; set; }
    }

    public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn column in columns) Add(column); }
        public TreeListColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); } }
        protected override void InsertItem(int index, TreeListColumn column) { base.InsertItem(index, column); for (int i = 0; i < Count; i++) this[i].AbsoluteIndex = i; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private CheckState checkState;
        internal readonly TreeNode Shown = new TreeNode();
        internal readonly List<object> Values;

        internal TreeListNode(TreeList tree, TreeListNode parent, object[] values)
        {
            TreeList = tree;
            ParentNode = parent;
            Values = new List<object>(values);
            Id = tree.NextId++;
            Nodes = new TreeListNodes(tree, this);
            Shown.Tag = this;
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public int Id { get; }
        public object Tag { get; set; }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool Expanded { get { return Shown.IsExpanded; } set { if (value) Shown.Expand(); else Shown.Collapse(); } }

        public CheckState CheckState { get { return checkState; } set { checkState = value; TreeList.ShowNode(this); } }
        public bool Checked { get { return checkState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }

        /// <summary>The value of a column, given as the column, its field name or its index.</summary>
        public object GetValue(object column)
        {
            int index = IndexOf(column);
            return index >= 0 && index < Values.Count ? Values[index] : null;
        }

        public void SetValue(object column, object value)
        {
            int index = IndexOf(column);
            if (index < 0) return;
            while (Values.Count <= index) Values.Add(null);
            Values[index] = value;
            TreeList.ShowNode(this);
        }

        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }

        private int IndexOf(object column)
        {
            if (column is int number) return number;
            TreeListColumn found = column as TreeListColumn ?? TreeList.Columns[Convert.ToString(column)];
            return found == null ? -1 : TreeList.Columns.IndexOf(found);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        private readonly TreeList tree;
        private readonly TreeListNode owner;

        internal TreeListNodes(TreeList tree, TreeListNode owner) { this.tree = tree; this.owner = owner; }

        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index]; } }
        public TreeListNode FirstNode { get { return nodes.FirstOrDefault(); } }
        public TreeListNode ParentNode { get { return owner; } }

        internal void AddNode(TreeListNode node)
        {
            nodes.Add(node);
            (owner == null ? tree.View.Nodes : owner.Shown.Nodes).Add(node.Shown);
            tree.ShowNode(node);
        }

        public void Remove(TreeListNode node) { nodes.Remove(node); node.Shown.Remove(); }

        public void Clear()
        {
            nodes.Clear();
            if (owner == null) tree.View.Nodes.Clear(); else owner.Shown.Nodes.Clear();
        }

        internal IEnumerable<TreeListNode> Descendants() { foreach (TreeListNode node in nodes) { yield return node; foreach (TreeListNode child in node.Nodes.Descendants()) yield return child; } }

        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
