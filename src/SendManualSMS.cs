/*
 * Two employee screens hosted by FormMain, both reading data through AccessTrack and both
 * filtering by a department tree shown in a popup. SendManualSMS lets the user move employees who
 * have a phone between a candidate grid and a recipient grid, then sends one typed message through
 * SmsGateway to each recipient. ShowEmployees lists employees with their decoded photos, filtered
 * by department and by the Enabled flag, and can toggle Enabled, export the grid to CSV and open a
 * quick-add editor in FormMain. In both, closing the popup rebuilds a list of checked department
 * Ids, and that list becomes a "DepartmentId IN (...)" row filter on a fresh DataView copy. The
 * FormMain reference must be set before the close, cancel or quick-add buttons are used.
 */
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
using System.Linq;
using System.Windows.Forms;

namespace Access.Track
{
    /// <summary>
    /// Candidate and recipient rows live in two tables, employees and dtSelected, and MoveEmployees
    /// shifts rows between them. The left grid never shows employees directly but a filtered copy
    /// of it.
    /// </summary>
    [ToolboxItem(false)]
    public class SendManualSMS : XtraUserControl
    {
        private FormMain main;
        private AccessTrack acTrack;
        /// <summary>
        /// Employees with a non-empty Phone, sorted by Number; rows leave this table while they sit
        /// in dtSelected.
        /// </summary>
        private DataTable employees;
        /// <summary>
        /// Same schema as employees, bound directly to gridSelected, so edits to it show after
        /// gridView2 is refreshed.
        /// </summary>
        private DataTable dtSelected;

        /// <summary>
        /// A copy of employees after the department filter, rebuilt on every filter change, so
        /// changes to it never reach employees.
        /// </summary>
        private DataTable dtUsers;

        /// <summary>
        /// Id values of checked nodes whose Type is "D"; an empty list means no department filter.
        /// </summary>
        private ArrayList selectedDepartments;

        private ArrayList selectedDepartmentsName;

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

        private GridColumn gridColumnDepartment;

        private GridColumn gridColumnPhone;

        public SendManualSMS(AccessTrack acTrackRef)
        {
            this.InitializeComponent();
            this.acTrack = acTrackRef;
            // Must exist before LoadInitialData, since UpdateDepartmentFilter reads its Count.
            this.selectedDepartments = new ArrayList();
            this.LoadInitialData();
        }

        public void SetFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        public void LoadInitialData()
        {
            this.LoadDepartments();
            // The filter keeps only rows whose Phone differs from an empty string; ToTable
            // detaches the result from the table ReadEmployees returned.
            this.employees = new DataView(this.acTrack.ReadEmployees(), "Phone <> ''", "Number", DataViewRowState.CurrentRows).ToTable();
            // Clone copies the columns but no rows, so ImportRow in MoveEmployees finds matching
            // columns in both directions.
            this.dtSelected = this.employees.Clone();
            this.gridSelected.DataSource = this.dtSelected;
            // With no department checked yet, the filter is empty and every employee in employees
            // appears on the left.
            this.UpdateDepartmentFilter();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // main is set only by SetFormMainReference, which must run before this button is
            // clicked.
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Trimming makes a whitespace-only message count as empty, so it is rejected.
            string message = this.textEditMessage.Text.Trim();
            if (message.Length == 0)
            {
                XtraMessageBox.Show("Escreva a mensagem a enviar.");
                return;
            }
            if (this.dtSelected.Rows.Count == 0)
            {
                XtraMessageBox.Show("Escolha os colaboradores a quem enviar a mensagem.");
                return;
            }
            // One sender object handles every recipient, in the row order of dtSelected. If Send
            // throws, the remaining rows get no message and the form is not reset.
            SmsGateway.SmsSender gateway = new SmsGateway.SmsSender();
            foreach (DataRow row in this.dtSelected.Rows)
                gateway.Send((string)row["Phone"], message);
            // The reported number is the count of selected rows, not a count of confirmed
            // deliveries.
            XtraMessageBox.Show("Mensagens enviadas: " + this.dtSelected.Rows.Count);
            // After a send, the message is cleared and all recipients go back to the candidate
            // table.
            this.ResetForm();
        }

        private void buttonAddAll_Click(object sender, EventArgs e)
        {
            // Only rows in the left grid are selected, and that grid holds the department-filtered
            // copy, so "add all" moves just the employees currently shown.
            this.gridView1.SelectAll();
            this.buttonAdd_Click(sender, e);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            this.MoveEmployees(this.employees, this.dtSelected, this.gridView1);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            this.MoveEmployees(this.dtSelected, this.employees, this.gridView2);
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Every recipient row is selected so the remove path returns all of them to employees.
            this.gridView2.SelectAll();
            this.buttonRemove_Click(sender, e);
        }

        /// <summary>
        /// Moves the rows selected in view from one table to the other by matching the Id column.
        /// For example, with rows Id 5 and Id 9 selected, those two rows move and every other row
        /// stays put. Ids are compared with object equality, so they match across tables that share
        /// the same column type.
        /// </summary>
        private void MoveEmployees(DataTable from, DataTable to, GridView view)
        {
            // Ids are read from the view rather than from row handles, because the left view is
            // bound to dtUsers while rows are taken from employees.
            var ids = view.GetSelectedRows().Select(handle => view.GetRowCellValue(handle, "Id")).ToList();
            // Select() returns an array snapshot, so removing rows from the table inside the loop
            // does not disturb the iteration.
            foreach (DataRow row in from.Select())
                if (ids.Contains(row["Id"]))
                {
                    // ImportRow copies the row into the target before it is removed from the
                    // source.
                    to.ImportRow(row);
                    from.Rows.Remove(row);
                }
            // dtSelected was changed in place and needs a view refresh. The left side is rebuilt
            // from employees instead, which drops moved rows and re-sorts returned ones by Number
            // even though ImportRow appended them at the end.
            this.gridView2.RefreshData();
            this.UpdateDepartmentFilter();
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            this.buttonRemove_Click(sender, e);
        }

        private void ResetForm()
        {
            this.textEditMessage.Text = string.Empty;
            // Reuses the remove-all handler, which selects every recipient and moves them all
            // back.
            this.buttonRemoveAll_Click(this, EventArgs.Empty);
        }

        private void LoadDepartments()
        {
            DepartmentTree.Load(this.treeList1, this.acTrack.ReadDepartments());
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // The list is rebuilt from scratch each time the popup closes, walking every root node
            // recursively.
            this.selectedDepartments.Clear();
            foreach (TreeListNode node in this.treeList1.Nodes)
                this.CollectCheckedDepartments(node);
            this.UpdateDepartmentFilter();
        }

        private void CollectCheckedDepartments(TreeListNode node)
        {
            // A checked node that is not of type "D" adds nothing, but its children are still
            // visited.
            if (node.Checked && this.IsDepartmentNode(node.GetValue(this.treeListColumnType)))
                this.selectedDepartments.Add(node.GetValue(this.treeListColumnId));
            foreach (TreeListNode child in node.Nodes)
                this.CollectCheckedDepartments(child);
        }

        private void UpdateDepartmentFilter()
        {
            // For example, department Ids 3 and 7 give "DepartmentId IN (3,7)"; the values are
            // joined with their ToString text.
            string filter = this.selectedDepartments.Count == 0 ? string.Empty : "DepartmentId IN (" + string.Join(",", this.selectedDepartments.ToArray()) + ")";
            this.dtUsers = new DataView(this.employees, filter, "Number", DataViewRowState.CurrentRows).ToTable();
            this.gridUserGroup.DataSource = this.dtUsers;
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            this.buttonAdd_Click(sender, e);
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // The state image index is the numeric CheckState (Unchecked 0, Checked 1,
            // Indeterminate 2), so imageCollection1 must hold its images in that order.
            e.NodeImageIndex = (int)e.Node.CheckState;
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && this.treeList1.FocusedNode != null)
                this.SetCheckedNode(this.treeList1.FocusedNode);
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a click on the state image toggles the check; clicks elsewhere on a node just
            // focus it.
            TreeListHitInfo hit = this.treeList1.CalcHitInfo(new Point(e.X, e.Y));
            if (hit.HitInfoType == HitInfoType.StateImage)
                this.SetCheckedNode(hit.Node);
        }

        private bool IsDepartmentNode(object value)
        {
            // A null Type converts to an empty string and so is not a department.
            return Convert.ToString(value) == "D";
        }

        private void SetCheckedNode(TreeListNode node)
        {
            // A checked node becomes unchecked, and an unchecked or indeterminate node becomes
            // checked.
            bool check = node.CheckState != CheckState.Checked;
            node.Checked = check;
            // Children are set before the parents are updated.
            this.SetCheckedChildNodes(node, check);
            this.SetCheckedParentNodes(node, check);
        }

        private void SetCheckedChildNodes(TreeListNode node, bool check)
        {
            DepartmentTree.CheckChildren(node, check);
        }

        private void SetCheckedParentNodes(TreeListNode node, bool check)
        {
            DepartmentTree.CheckParents(node, check);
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

        protected override void Dispose(bool disposing)
        {
            // components owns imageCollection1.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new TreeListColumn();
            this.treeListColumnType = new TreeListColumn();
            this.treeListColumnName = new TreeListColumn();
            this.treeListColumnNumber = new TreeListColumn();
            this.imageCollection1 = new ImageCollection(this.components);
            this.gridUserGroup = new GridControl();
            this.gridView1 = new GridView();
            this.colIdEmployee = new GridColumn();
            this.colNumber = new GridColumn();
            this.colName = new GridColumn();
            this.gridColumnDepartment = new GridColumn();
            this.gridColumnPhone = new GridColumn();
            this.gridSelected = new GridControl();
            this.gridView2 = new GridView();
            this.colId = new GridColumn();
            this.colNum = new GridColumn();
            this.colNameSelected = new GridColumn();
            this.buttonAdd = new SimpleButton();
            this.buttonAddAll = new SimpleButton();
            this.buttonRemove = new SimpleButton();
            this.buttonRemoveAll = new SimpleButton();
            this.textEditMessage = new TextEdit();
            this.simpleButtonSave = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItemMessage = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Text = "Enviar SMS";
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Closed += new ClosedEventHandler(this.popupContainerEdit1_Closed);
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Size = new Size(300, 250);
            this.treeList1.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumnId,
            this.treeListColumnType,
            this.treeListColumnName,
            this.treeListColumnNumber});
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnName.Caption = "Departamento";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnNumber.FieldName = "Number";
            this.gridUserGroup.MainView = this.gridView1;
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colIdEmployee,
            this.colNumber,
            this.colName,
            this.gridColumnDepartment,
            this.gridColumnPhone});
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            this.colIdEmployee.FieldName = "Id";
            this.colNumber.Caption = "Número";
            this.colNumber.FieldName = "Number";
            this.colNumber.VisibleIndex = 0;
            this.colName.Caption = "Nome";
            this.colName.FieldName = "Name";
            this.colName.VisibleIndex = 1;
            this.gridColumnDepartment.Caption = "Departamento";
            this.gridColumnDepartment.FieldName = "Department";
            this.gridColumnDepartment.VisibleIndex = 2;
            this.gridColumnPhone.Caption = "Telefone";
            this.gridColumnPhone.FieldName = "Phone";
            this.gridColumnPhone.VisibleIndex = 3;
            this.gridSelected.MainView = this.gridView2;
            this.gridView2.Columns.AddRange(new GridColumn[] {
            this.colId,
            this.colNum,
            this.colNameSelected});
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.DoubleClick += new EventHandler(this.gridView2_DoubleClick);
            this.colId.FieldName = "Id";
            this.colNum.Caption = "Número";
            this.colNum.FieldName = "Number";
            this.colNum.VisibleIndex = 0;
            this.colNameSelected.Caption = "Nome";
            this.colNameSelected.FieldName = "Name";
            this.colNameSelected.VisibleIndex = 1;
            this.buttonAdd.Text = "Adicionar";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonAddAll.Text = "Adicionar todos";
            this.buttonAddAll.Click += new EventHandler(this.buttonAddAll_Click);
            this.buttonRemove.Text = "Remover";
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            this.buttonRemoveAll.Text = "Remover todos";
            this.buttonRemoveAll.Click += new EventHandler(this.buttonRemoveAll_Click);
            this.simpleButtonSave.Text = "Enviar";
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlGroup3,
            this.layoutControlItem10,
            this.layoutControlItemMessage,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem4.Control = this.popupContainerEdit1;
            this.layoutControlItem4.Location = new Point(0, 0);
            this.layoutControlItem4.Text = "Departamentos";
            this.layoutControlItem3.Control = this.gridUserGroup;
            this.layoutControlItem3.Location = new Point(0, 0);
            this.layoutControlItem3.Size = new Size(425, 300);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.emptySpaceItem3,
            this.layoutControlItem13,
            this.layoutControlItem15});
            this.layoutControlGroup3.Location = new Point(425, 0);
            this.layoutControlGroup3.Size = new Size(150, 300);
            this.layoutControlGroup3.TextVisible = false;
            this.layoutControlItem12.Control = this.buttonAdd;
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem11.Control = this.buttonAddAll;
            this.layoutControlItem11.TextVisible = false;
            this.emptySpaceItem3.Size = new Size(150, 10);
            this.layoutControlItem13.Control = this.buttonRemove;
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem15.Control = this.buttonRemoveAll;
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlItem10.Control = this.gridSelected;
            this.layoutControlItem10.Location = new Point(575, 0);
            this.layoutControlItem10.Size = new Size(425, 300);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItemMessage.Control = this.textEditMessage;
            this.layoutControlItemMessage.Text = "Mensagem";
            this.layoutControlItem1.Control = this.simpleButtonSave;
            this.layoutControlItem1.Location = new Point(400, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Location = new Point(500, 0);
            this.layoutControlItem2.TextVisible = false;
            this.Controls.Add(this.groupControlMain);
        }
    }

    /// <summary>
    /// Employee list screen. allEmployees holds everything read, with an added Picture column. Each
    /// filter change copies the matching rows into showEmp, which is what the grid, the count label
    /// and the export see.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowEmployees : XtraUserControl
    {
        /// <summary>
        /// Replaced by each LoadEmployees call, so the Picture column is added to a new table every
        /// time.
        /// </summary>
        private DataTable allEmployees;
        /// <summary>
        /// Filtered, Number-sorted copy bound to gridControl1.
        /// </summary>
        private DataTable showEmp;
        private FormMain main;
        private AccessTrack acTrack;
        private ArrayList selectedDepartments;
        private string previousHelpMenu;
        /// <summary>
        /// Kept after LoadDepartments has filled treeList1 from it.
        /// </summary>
        private DataTable departments;
        private IContainer components;
        private GroupControl groupControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn gridColumnPhoto;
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
            this.InitializeComponent();
            this.acTrack = acTrackRef;
            // Must exist before LoadEmployees, whose RefreshData reads its Count.
            this.selectedDepartments = new ArrayList();
            this.LoadDepartments();
            this.LoadEmployees();
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Re-reads employees from AccessTrack instead of only repainting; the base repaint is not
        /// called.
        /// </summary>
        public override void Refresh()
        {
            this.LoadEmployees();
        }

        private void LoadEmployees()
        {
            this.allEmployees = this.acTrack.ReadEmployees();
            this.allEmployees.Columns.Add("Picture", typeof(Bitmap));
            foreach (DataRow row in this.allEmployees.Rows)
                row["Picture"] = (object)this.ByteArrayToBitmap(row["Photo"] as byte[]) ?? DBNull.Value;
            // Re-applies the current department and inactive filters to the freshly read data.
            this.RefreshData();
        }

        public string getSelectedRowID()
        {
            // Returns null when no row is focused or the Id value is not a string;
            // DisableOrEnableEmployee uses that null to do nothing.
            return this.gridView1.GetFocusedRowCellValue("Id") as string;
        }

        public int getSelectedRowEmployeeNumber()
        {
            // Convert.ToInt32 turns a null value, as with no focused row, into 0.
            return Convert.ToInt32(this.gridView1.GetFocusedRowCellValue("Number"));
        }

        public string getSelectedRowEmployeeName()
        {
            return this.gridView1.GetFocusedRowCellValue("Name") as string;
        }

        public bool getCheckEditState()
        {
            return this.checkEditShowInactive.Checked;
        }

        /// <summary>
        /// Shows the active employees (all with Show inactive) of the departments checked (all when none is).
        /// </summary>
        public void RefreshData()
        {
            // For example, with inactive hidden and departments 2 and 4 checked the filter is
            // "Enabled = true AND DepartmentId IN (2,4)"; with inactive shown and nothing checked
            // it is empty.
            string filter = this.checkEditShowInactive.Checked ? string.Empty : "Enabled = true";
            if (this.selectedDepartments.Count > 0)
                filter += (filter.Length > 0 ? " AND " : string.Empty) + "DepartmentId IN (" + string.Join(",", this.selectedDepartments.ToArray()) + ")";
            this.ApplyDepartmentFilter(filter);
        }

        private Bitmap ByteArrayToBitmap(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            // The stream is not disposed here, because a Bitmap made from a stream keeps reading
            // from it for its lifetime. Bytes that are not an image throw and stop LoadEmployees.
            return new Bitmap(new System.IO.MemoryStream(data));
        }

        private DataTable FilterEmployees(DataTable table, string filter)
        {
            // Only current rows are kept, sorted by Number, and ToTable copies them, so changes to
            // the result never reach the source table.
            return new DataView(table, filter, "Number", DataViewRowState.CurrentRows).ToTable();
        }

        private void checkEditShowInactive_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        private void LoadDepartments()
        {
            this.departments = this.acTrack.ReadDepartments();
            DepartmentTree.Load(this.treeList1, this.departments);
        }

        private bool IsDepartmentNode(object value)
        {
            return Convert.ToString(value) == "D";
        }

        private void SetCheckedNode(TreeListNode node)
        {
            // Same toggle rule as in SendManualSMS: a checked node becomes unchecked, anything
            // else becomes checked.
            bool check = node.CheckState != CheckState.Checked;
            node.Checked = check;
            this.SetCheckedChildNodes(node, check);
            this.SetCheckedParentNodes(node, check);
        }

        private void SetCheckedChildNodes(TreeListNode node, bool check)
        {
            DepartmentTree.CheckChildren(node, check);
        }

        /// <summary>A parent is checked or unchecked when all its children are, else indeterminate.</summary>
        private void SetCheckedParentNodes(TreeListNode node, bool check)
        {
            DepartmentTree.CheckParents(node, check);
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            e.NodeImageIndex = (int)e.Node.CheckState;
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && this.treeList1.FocusedNode != null)
                this.SetCheckedNode(this.treeList1.FocusedNode);
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hit = this.treeList1.CalcHitInfo(new Point(e.X, e.Y));
            // Only a click on the check image toggles the node.
            if (hit.HitInfoType == HitInfoType.StateImage)
                this.SetCheckedNode(hit.Node);
        }

        private void CollectCheckedDepartments(TreeListNode node)
        {
            // Only checked nodes of type "D" add their Id, and the walk continues into every
            // child.
            if (node.Checked && this.IsDepartmentNode(node.GetValue(this.treeListColumnType)))
                this.selectedDepartments.Add(node.GetValue(this.treeListColumnId));
            foreach (TreeListNode child in node.Nodes)
                this.CollectCheckedDepartments(child);
        }

        private void ApplyDepartmentFilter(string filter)
        {
            // showEmp is assigned before UpdateEmployeeCount, which reads its row count.
            this.showEmp = this.FilterEmployees(this.allEmployees, filter);
            this.gridControl1.DataSource = this.showEmp;
            this.UpdateEmployeeCount();
        }

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // Cleared first so departments unchecked since the last close drop out of the filter.
            this.selectedDepartments.Clear();
            foreach (TreeListNode node in this.treeList1.Nodes)
                this.CollectCheckedDepartments(node);
            this.RefreshData();
        }

        private void UpdateEmployeeCount()
        {
            // Counts the rows that pass the filter, not all the employees that were read.
            this.labelControlNumberOfEmployees.Text = "Número de colaboradores: " + this.showEmp.Rows.Count;
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void DisableOrEnableEmployee()
        {
            string id = this.getSelectedRowID();
            if (id == null)
                return;
            // The new state is the opposite of the focused row's Enabled value; a null value
            // converts to false, so such a row is set to enabled.
            this.acTrack.SetEmployeeEnabled(id, !Convert.ToBoolean(this.gridView1.GetFocusedRowCellValue("Enabled")));
            // Reloading re-applies the filters, so a newly disabled employee disappears while
            // inactive rows are hidden.
            this.LoadEmployees();
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Only the rows in gridView1 are written, which means the filtered set, and only if
            // the user confirms a file name.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "Colaboradores.csv" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    this.gridView1.ExportToCsv(dialog.FileName);
        }

        private void simpleButtonDisableEnable_Click(object sender, EventArgs e)
        {
            this.DisableOrEnableEmployee();
        }

        internal void SetCheckEditState(bool state)
        {
            // A change of Checked raises CheckedChanged, which runs RefreshData; setting the value
            // it already has does nothing.
            this.checkEditShowInactive.Checked = state;
        }

        private void simpleButtonNewEmployee_Click(object sender, EventArgs e)
        {
            this.simpleButtonQuickAdd_Click(sender, e);
        }

        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void gridView1_FocusedRowChanged(object sender, EventArgs e)
        {
            object enabled = this.gridView1.GetFocusedRowCellValue("Enabled");
            // With no focused row, or an enabled one, the button shows the deactivate caption;
            // only a disabled row switches it to the activate caption.
            this.simpleButtonDisableEnable.Text = enabled != null && !Convert.ToBoolean(enabled) ? "Ativar" : "Desativar";
        }

        private void simpleButtonQuickAdd_Click(object sender, EventArgs e)
        {
            // main must already be set; the new editor gets the same AccessTrack and FormMain
            // references and is shown in FormMain's detail area.
            AddQuickEmployee quickAdd = new AddQuickEmployee(this.acTrack);
            quickAdd.setFormMainReference(this.main);
            this.main.setDetailEditorServices(quickAdd);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumnIdEmployee = new GridColumn();
            this.gridColumnPhoto = new GridColumn();
            this.gridColumnNumber = new GridColumn();
            this.gridColumnName = new GridColumn();
            this.gridColumnCity = new GridColumn();
            this.gridColumnDepartment = new GridColumn();
            this.gridColumnEnable = new GridColumn();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.repositoryItemRadioGroup1 = new RepositoryItemRadioGroup();
            this.repositoryItemComboBox1 = new RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new TreeListColumn();
            this.treeListColumnType = new TreeListColumn();
            this.treeListColumnName = new TreeListColumn();
            this.treeListColumnNumber = new TreeListColumn();
            this.imageCollection1 = new ImageCollection(this.components);
            this.checkEditShowInactive = new CheckEdit();
            this.labelControlNumberOfEmployees = new LabelControl();
            this.simpleButtonQuickAdd = new SimpleButton();
            this.simpleButtonNewEmployee = new SimpleButton();
            this.simpleButtonDisableEnable = new SimpleButton();
            this.simpleButtonUpdate = new SimpleButton();
            this.simpleButtonExport = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Colaboradores";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemRadioGroup1,
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1,
            this.repositoryItemImageComboBox1});
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumnIdEmployee,
            this.gridColumnPhoto,
            this.gridColumnNumber,
            this.gridColumnName,
            this.gridColumnCity,
            this.gridColumnDepartment,
            this.gridColumnEnable});
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridColumnIdEmployee.FieldName = "Id";
            this.gridColumnPhoto.Caption = "Fotografia";
            this.gridColumnPhoto.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnPhoto.FieldName = "Picture";
            this.gridColumnPhoto.VisibleIndex = 0;
            this.gridColumnNumber.Caption = "Número";
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.VisibleIndex = 1;
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.VisibleIndex = 2;
            this.gridColumnCity.Caption = "Localidade";
            this.gridColumnCity.FieldName = "City";
            this.gridColumnCity.VisibleIndex = 3;
            this.gridColumnDepartment.Caption = "Departamento";
            this.gridColumnDepartment.FieldName = "Department";
            this.gridColumnDepartment.VisibleIndex = 4;
            this.gridColumnEnable.Caption = "Ativo";
            this.gridColumnEnable.FieldName = "Enabled";
            this.gridColumnEnable.VisibleIndex = 5;
            this.repositoryItemPictureEdit1.SizeMode = PictureSizeMode.Zoom;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Closed += new ClosedEventHandler(this.popupContainerEdit1_Closed);
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Size = new Size(300, 250);
            this.treeList1.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumnId,
            this.treeListColumnType,
            this.treeListColumnName,
            this.treeListColumnNumber});
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnName.Caption = "Departamento";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnNumber.FieldName = "Number";
            this.checkEditShowInactive.Properties.Caption = "Mostrar inativos";
            this.checkEditShowInactive.CheckedChanged += new EventHandler(this.checkEditShowInactive_CheckedChanged);
            this.simpleButtonQuickAdd.Text = "Adição rápida";
            this.simpleButtonQuickAdd.Click += new EventHandler(this.simpleButtonQuickAdd_Click);
            this.simpleButtonNewEmployee.Text = "Novo";
            this.simpleButtonNewEmployee.Click += new EventHandler(this.simpleButtonNewEmployee_Click);
            this.simpleButtonDisableEnable.Text = "Desativar";
            this.simpleButtonDisableEnable.Click += new EventHandler(this.simpleButtonDisableEnable_Click);
            this.simpleButtonUpdate.Text = "Atualizar";
            this.simpleButtonUpdate.Click += new EventHandler(this.simpleButtonUpdate_Click);
            this.simpleButtonExport.Text = "Exportar";
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonCancel.Text = "Cancelar";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem10,
            this.layoutControlItem9,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.emptySpaceItem2,
            this.layoutControlItem4});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem5.Control = this.popupContainerEdit1;
            this.layoutControlItem5.Location = new Point(0, 0);
            this.layoutControlItem5.Text = "Departamentos";
            this.layoutControlItem2.Control = this.checkEditShowInactive;
            this.layoutControlItem2.Location = new Point(300, 0);
            this.layoutControlItem2.TextVisible = false;
            this.emptySpaceItem1.Location = new Point(450, 0);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem3.Control = this.labelControlNumberOfEmployees;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem10.Control = this.simpleButtonQuickAdd;
            this.layoutControlItem10.Location = new Point(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem9.Control = this.simpleButtonNewEmployee;
            this.layoutControlItem9.Location = new Point(100, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem7.Control = this.simpleButtonDisableEnable;
            this.layoutControlItem7.Location = new Point(200, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = this.simpleButtonUpdate;
            this.layoutControlItem8.Location = new Point(300, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem6.Control = this.simpleButtonExport;
            this.layoutControlItem6.Location = new Point(400, 0);
            this.layoutControlItem6.TextVisible = false;
            this.emptySpaceItem2.Location = new Point(500, 0);
            this.layoutControlItem4.Control = this.simpleButtonCancel;
            this.layoutControlItem4.Location = new Point(650, 0);
            this.layoutControlItem4.TextVisible = false;
            this.Controls.Add(this.groupControl1);
        }

        private void InitializeLanguageResource()
        {
        }
    }
}
