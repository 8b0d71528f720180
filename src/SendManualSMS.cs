using AccessLogic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Access.Track
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the Visual Studio toolbox. It can still be
    /// created in code and placed on a form.
    /// </summary>
    [ToolboxItem(false)]
    public class SendManualSMS : XtraUserControl
    {
        private FormMain main;
        private DataTable employees;
        private DataTable dtSelected;

        private DataTable dtUsers;

        /// <summary>
        /// ArrayList is non-generic, so items come back as object and must be cast on read. Nothing
        /// stops elements of different types from being mixed in.
        /// </summary>
        private ArrayList selectedDepartments;

        private ArrayList selectedDepartmentsName;

        /// <summary>
        /// This is a second pair of department lists, separate from selectedDepartments and
        /// selectedDepartmentsName. Do not merge them without checking every reader of each pair.
        /// </summary>
        private ArrayList selectedNewDepartment;

        private ArrayList selectedNewDepartmentName;

        private string previousHelpMenu;
        private string idSelectedDepartment;

        private IContainer components;

        private GroupControl groupControlMain;

        private LayoutControl layoutControlMain;

        private LayoutControlGroup layoutControlGroup1;

        private SimpleButton simpleButtonClose;

        private SimpleButton simpleButtonSave;

        private LayoutControlItem layoutControlItem2;

        private LayoutControlItem layoutControlItem1;

        private EmptySpaceItem emptySpaceItem2;

        private LayoutControlGroup layoutControlGroup3;

        private LayoutControlItem layoutControlItem7;

        private LayoutControlItem layoutControlItem8;

        private GridControl gridUserGroup;

        private GridView gridView1;

        private LayoutControlItem layoutControlItem3;

        private GridColumn colIdEmployee;

        private GridColumn colNumber;

        private DevExpress.XtraGrid.Columns.GridColumn colName;

        private GridControl gridSelected;

        private GridView gridView2;
        private LayoutControlItem layoutControlItem10;

        private EmptySpaceItem emptySpaceItem1;

        private SimpleButton buttonAddAll;

        private LayoutControlItem layoutControlItem11;

        private EmptySpaceItem emptySpaceItem3;

        private SimpleButton buttonAdd;

        private LayoutControlItem layoutControlItem12;

        private SimpleButton buttonRemove;

        private SimpleButton buttonRemoveAll;

        private LayoutControlItem layoutControlItem13;

        private LayoutControlItem layoutControlItem15;

        private GridColumn colId;

        private GridColumn colNum;

        private GridColumn colNameSelected;

        private EmptySpaceItem emptySpaceItem4;

        private ImageCollection imageCollection1;

        private PopupContainerControl popupContainerControl1;

        private TreeList treeList1;

        private TreeListColumn treeListColumnId;

        private TreeListColumn treeListColumnType;

        private TreeListColumn treeListColumnName;

        private TreeListColumn treeListColumnNumber;

        private TreeListColumn treeListColumn1;

        private TreeListColumn treeListColumn2;

        private TreeListColumn treeListColumn3;

        private TreeListColumn treeListColumn4;

        private EmptySpaceItem emptySpaceItem5;

        private EmptySpaceItem emptySpaceItem6;

        private EmptySpaceItem emptySpaceItem7;

        private PopupContainerEdit popupContainerEdit1;

        private LayoutControlItem layoutControlItem4;

        private TreeList treeList2;

        private TextEdit textEditMessage;
        private EmptySpaceItem emptySpaceItem8;
        private LayoutControlItem layoutControlItemMessage;

        private GridColumn gridColumnIdDepartment;

        private GridColumn gridColumnPhone;

        public SendManualSMS(AccessTrack acTrackRef)
        {
        }

        public void SetFormMainReference(FormMain fm)
        {
        }

        public void LoadInitialData()
        {
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
        }

        private void buttonAddAll_Click(object sender, EventArgs e)
        {
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
        }

        private void ResetForm()
        {
        }

        private void LoadDepartments()
        {
        }

        /// <summary>
        /// This is raised after the popup closes. The ClosedEventArgs say how it was closed, so the
        /// handler runs for a cancelled close as well as an accepted one.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
        }

        private void CollectCheckedDepartments(TreeListNode node)
        {
        }

        private void UpdateDepartmentFilter()
        {
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// TreeList raises this for each node it draws, to ask which state image to show. The index
        /// refers to the tree's state image list, so it must stay inside that list's range.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private bool IsDepartmentNode(object value)
        {
            return true;
        }

        private void SetCheckedNode(TreeListNode node)
        {
        }

        private void SetCheckedChildNodes(TreeListNode node, bool check)
        {
        }

        private void SetCheckedParentNodes(TreeListNode node, bool check)
        {
        }

        private void treeList2_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void UpdateNewDepartmentSelection()
        {
        }

        private void CollectNewDepartments(TreeListNode node)
        {
        }

        private void treeList2_GetStateImage(object sender, GetStateImageEventArgs e)
        {
        }

        private void treeList2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// When disposing is true, the call came through Dispose() and managed members such as
        /// components may be released. When it is false, the call came from the finalizer and
        /// managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }

    /// <summary>
    /// ToolboxItem(false) hides this control from the designer toolbox, the same as SendManualSMS.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowEmployees : XtraUserControl
    {
        private DataTable allEmployees;
        private DataTable showEmp;
        private FormMain main;
        private ArrayList selectedDepartments;
        private string previousHelpMenu;
        private DataTable departments;
        private IContainer components;
        private GroupControl groupControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        /// <summary>
        /// A repository item is an editor template shared by every cell of the columns that use it.
        /// Changing its settings affects all rows at once.
        /// </summary>
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn gridColumnNumber;
        private GridColumn gridColumnName;
        private GridColumn gridColumnCity;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private GridColumn gridColumnEnable;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private GridColumn gridColumnIdEmployee;
        private LabelControl labelControlNumberOfEmployees;
        private LayoutControlItem layoutControlItem3;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private SimpleButton simpleButtonCancel;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem2;
        private PopupContainerControl popupContainerControl1;
        private TreeList treeList1;
        private PopupContainerEdit popupContainerEdit1;
        private LayoutControlItem layoutControlItem5;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private ImageCollection imageCollection1;
        private GridColumn gridColumnDepartment;
        private CheckEdit checkEditShowInactive;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton simpleButtonDisableEnable;
        private SimpleButton simpleButtonUpdate;
        private SimpleButton simpleButtonNewEmployee;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private SimpleButton simpleButtonQuickAdd;
        private LayoutControlItem layoutControlItem10;

        public ShowEmployees(AccessTrack acTrackRef)
        {
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        /// <summary>
        /// This overrides Control.Refresh, so every call to Refresh on this control runs this body
        /// instead of the default repaint. RefreshData is a separate public method.
        /// </summary>
        public override void Refresh()
        {
        }

        private void LoadEmployees()
        {
        }

        public string getSelectedRowID()
        {
            return null;
        }

        public int getSelectedRowEmployeeNumber()
        {
            return 0;
        }

        public string getSelectedRowEmployeeName()
        {
            return null;
        }

        public bool getCheckEditState()
        {
            return true;
        }

        public void RefreshData()
        {
        }

        private Bitmap ByteArrayToBitmap(byte[] data)
        {
            return null;
        }

        private DataTable FilterEmployees(DataTable table, string filter)
        {
            return null;
        }

        private void checkEditShowInactive_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
        }

        private void LoadDepartments()
        {
        }

        private bool IsDepartmentNode(object value)
        {
            return true;
        }

        private void SetCheckedNode(TreeListNode node)
        {
        }

        private void SetCheckedChildNodes(TreeListNode node, bool check)
        {
        }

        private void SetCheckedParentNodes(TreeListNode node, bool check)
        {
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void CollectCheckedDepartments(TreeListNode node)
        {
        }

        private void ApplyDepartmentFilter(string filter)
        {
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
        }

        private void UpdateEmployeeCount()
        {
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void DisableOrEnableEmployee()
        {
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonDisableEnable_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This is internal, so only code in the same assembly can set the check state.
        /// getCheckEditState is public.
        /// </summary>
        internal void SetCheckEditState(bool state)
        {
        }

        private void simpleButtonNewEmployee_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
        }

        private void gridView1_FocusedRowChanged(object sender, EventArgs e)
        {
        }

        private void simpleButtonQuickAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The same disposing rule applies here: release components only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        private void InitializeLanguageResource()
        {
        }
    }
}
