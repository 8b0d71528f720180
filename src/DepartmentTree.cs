using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Access.Track
{
    /// <summary>
    /// The checked trees of the screens (departments, locations): a node checked or unchecked takes its
    /// children with it, and a parent is checked or unchecked when all its children are, else
    /// indeterminate.
    /// </summary>
    internal static class DepartmentTree
    {
        /// <summary>The departments, each under its parent, as nodes (Id, "D", Name, Number).</summary>
        public static void Load(TreeList tree, DataTable departments)
        {
            tree.ClearNodes();
            tree.BeginUnboundLoad();
            AddChildren(tree, departments, DBNull.Value, null);
            tree.EndUnboundLoad();
        }

        private static void AddChildren(TreeList tree, DataTable departments, object parentId, TreeListNode parent)
        {
            foreach (DataRow row in departments.Rows)
                if (Equals(row["ParentId"], parentId))
                    AddChildren(tree, departments, row["Id"], tree.AppendNode(new object[] { row["Id"], "D", row["Name"], null }, parent));
        }

        public static void CheckChildren(TreeListNode node, bool check)
        {
            foreach (TreeListNode child in node.Nodes)
            {
                child.Checked = check;
                CheckChildren(child, check);
            }
        }

        public static void CheckParents(TreeListNode node, bool check)
        {
            TreeListNode parent = node.ParentNode;
            if (parent == null)
                return;
            CheckState state = check ? CheckState.Checked : CheckState.Unchecked;
            foreach (TreeListNode child in parent.Nodes)
                if (child.CheckState != state)
                    state = CheckState.Indeterminate;
            parent.CheckState = state;
            CheckParents(parent, check);
        }
    }
}
