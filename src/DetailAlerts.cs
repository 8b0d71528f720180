/*
 * Edits one alert. AddAlertsDataToForm rebuilds the recipient lists through LoadPermissions, then
 * copies each column of the stored alert into its editor, using a default when there is no alert
 * or the column is DBNull. The chosen employees are held in selectedEmployees as id strings and
 * mirrored by the checked employee nodes of the popup's tree. setSelectedEmployees keeps the two
 * in step, both on loading and on each check change. Save checks the name and the type, gathers
 * the editors into a dictionary keyed by column name, hands it to SaveAlert and closes back to the
 * info view. setFormMainReference must run first, since Close uses main.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using AccessLogic;
using System.Collections;
using System.Collections.Generic;
using DataLayer;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using AccessUtils;

namespace Access.Track
{
    public class DetailAlerts : System.Windows.Forms.UserControl
    {
        private FormMain main;
        private AccessTrack atAccessTrack;
        /// <summary>
        /// Visitors read by LoadPermissions; their Id values back the items of the visitors box.
        /// </summary>
        private System.Data.DataTable _dtVisitors;
        private System.Data.DataTable dtResult;
        private System.Collections.ArrayList selectedDepartments;
        /// <summary>
        /// Ids of the employee recipients, as strings split from a comma list. ArrayList.Contains
        /// compares with Equals, so a tree node matches only when its Id value is a string with the
        /// same text.
        /// </summary>
        private System.Collections.ArrayList selectedEmployees;
        /// <summary>
        /// Id of the alert on screen, null or empty for a new one; Save passes it to SaveAlert and
        /// keeps the id that call returns.
        /// </summary>
        private string _idAlerts;
        private string previousHelpMenu;
        private bool bodyEmployee;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.CheckEdit checkEditActive;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemActive;
        private DevExpress.XtraEditors.DateEdit dateEditDate;
        private DevExpress.XtraEditors.TimeEdit timeEditTime;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditType;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEditRepeat;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditDaysToRepeat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRepeat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddTemplate;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditTemplate;
        private DevExpress.XtraEditors.SpinEdit spinEditDay;
        private DevExpress.XtraEditors.CheckEdit checkEditOneTimeMonth;
        private DevExpress.XtraEditors.MemoEdit memoEditBodySuperior;
        private DevExpress.XtraEditors.MemoEdit memoEditBodyEmployee;
        private DevExpress.XtraEditors.TextEdit textEditSubjectSuperior;
        private DevExpress.XtraEditors.TextEdit textEditSubjectEmployee;
        private DevExpress.XtraEditors.CheckEdit checkEditSendToSuperior;
        private DevExpress.XtraEditors.CheckEdit checkEditSendEmployees;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSendEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSendToSuperior;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOneTimeMonth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditProperties;
        private DevExpress.XtraEditors.SpinEdit spinEditProperties;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSpin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChecked;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditVisitors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEditSpecificEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.CheckEdit checkEditSendSuperiorSMS;
        private DevExpress.XtraEditors.TextEdit textEditSSpecificSMS;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditToDevices;
        private DevExpress.XtraEditors.SpinEdit spinEditResend;
        private DevExpress.XtraEditors.CheckEdit checkEditGroup;
        private DevExpress.XtraEditors.CheckEdit checkEditSendEmployeesSMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSendEmployeesSMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemResend;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDevice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSendSuperiorSMS;

        public DetailAlerts(AccessTrack acTrackRef)
        {
            InitializeComponent();
            this.atAccessTrack = acTrackRef;
            // Created here so that Save can join an empty list into "" even before any alert is
            // loaded.
            this.selectedEmployees = new ArrayList();
        }

        /// <summary>
        /// What the alert may be sent to: the departments with their employees in the popup's tree
        /// (employees of no department at its root), the visitors and the devices.
        /// </summary>
        private void LoadPermissions()
        {
            // Both tables are read once and then scanned by the local AddChildren at every level
            // of the tree.
            DataTable departments = this.atAccessTrack.ReadDepartments();
            DataTable employees = this.atAccessTrack.ReadEmployees();
            // Cleared first so that a second load does not append the same nodes again.
            this.treeList1.ClearNodes();
            this.treeList1.BeginUnboundLoad();
            // Appends under parent each department whose ParentId equals departmentId, recursing
            // into it at once so that its subtree follows it, and then the employees whose
            // DepartmentId equals it. Static object.Equals compares the boxed values, so ParentId
            // and Id must hold the same type, and DBNull matches DBNull. Node values follow the
            // tree's column order Id, Type, Name, Number, with "D" or "E" as the Type and no
            // Number for departments.
            void AddChildren(object departmentId, TreeListNode parent)
            {
                foreach (DataRow row in departments.Rows)
                    if (Equals(row["ParentId"], departmentId))
                        AddChildren(row["Id"], this.treeList1.AppendNode(new object[] { row["Id"], "D", row["Name"], null }, parent));
                foreach (DataRow row in employees.Rows)
                    if (Equals(row["DepartmentId"], departmentId))
                        this.treeList1.AppendNode(new object[] { row["Id"], "E", row["Name"], row["Number"] }, parent);
            }
            // Starting from DBNull puts the departments without a parent and the employees without
            // a department at the root.
            AddChildren(DBNull.Value, null);
            this.treeList1.EndUnboundLoad();

            this._dtVisitors = this.atAccessTrack.ReadAlertVisitors();
            // Items take the Id as value and the Name as text; clearing first keeps a reload from
            // doubling them.
            this.checkedComboBoxEditVisitors.Properties.Items.Clear();
            foreach (DataRow row in this._dtVisitors.Rows)
                this.checkedComboBoxEditVisitors.Properties.Items.Add(row["Id"], row["Name"].ToString());
            // The devices get the same treatment, read straight into the box without being kept in
            // a field.
            this.checkedComboBoxEditToDevices.Properties.Items.Clear();
            foreach (DataRow row in this.atAccessTrack.ReadAlertDevices().Rows)
                this.checkedComboBoxEditToDevices.Properties.Items.Add(row["Id"], row["Name"].ToString());
        }

        /// <summary>
        /// Must be called before Save or Close, since both reach main.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Stores the alert with its recipients once the name and the type are given, and goes back to
        /// the list.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Errors from an earlier attempt are cleared first. Both checks then run before the
            // return, so an empty name and a missing type are flagged together.
            this.dxErrorProvider1.ClearErrors();
            if (this.textEditName.Text.Trim().Length == 0)
                this.dxErrorProvider1.SetError(this.textEditName, UserUtils.RequiredResource, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            if (this.lookUpEditType.EditValue == null)
                this.dxErrorProvider1.SetError(this.lookUpEditType, UserUtils.RequiredResource, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            if (this.dxErrorProvider1.HasErrors)
                return;

            // Keys are the column names that AddAlertsDataToForm reads back, so a key renamed here
            // must be renamed there too.
            Dictionary<string, object> alert = new Dictionary<string, object>();
            alert["Name"] = this.textEditName.Text.Trim();
            alert["Type"] = this.lookUpEditType.EditValue;
            alert["AlertDate"] = this.dateEditDate.EditValue;
            // An empty time editor is stored as null instead of the value of its Time property.
            alert["AlertTime"] = this.timeEditTime.EditValue == null ? null : (object)this.timeEditTime.Time;
            alert["RepeatAlert"] = this.checkEditRepeat.Checked;
            alert["DaysToRepeat"] = this.checkedComboBoxEditDaysToRepeat.EditValue;
            alert["OneTimeMonth"] = this.checkEditOneTimeMonth.Checked;
            alert["MonthDay"] = this.spinEditDay.Value;
            alert["Active"] = this.checkEditActive.Checked;
            // Ids are joined with commas: for example, "4" and "9" give "4,9", the form that
            // setSelectedEmployees splits on load.
            alert["Employees"] = string.Join(",", this.selectedEmployees.ToArray());
            alert["SendEmployees"] = this.checkEditSendEmployees.Checked;
            alert["SendEmployeesSMS"] = this.checkEditSendEmployeesSMS.Checked;
            alert["SubjectEmployee"] = this.textEditSubjectEmployee.Text;
            alert["BodyEmployee"] = this.memoEditBodyEmployee.Text;
            alert["SendToSuperior"] = this.checkEditSendToSuperior.Checked;
            alert["SendSuperiorSMS"] = this.checkEditSendSuperiorSMS.Checked;
            alert["SubjectSuperior"] = this.textEditSubjectSuperior.Text;
            alert["BodySuperior"] = this.memoEditBodySuperior.Text;
            alert["SpecificEmail"] = this.textEditSpecificEmail.Text.Trim();
            alert["SpecificSMS"] = this.textEditSSpecificSMS.Text.Trim();
            alert["Visitors"] = this.checkedComboBoxEditVisitors.EditValue;
            alert["Devices"] = this.checkedComboBoxEditToDevices.EditValue;
            alert["TemplateId"] = this.lookUpEditTemplate.EditValue;
            alert["Resend"] = this.spinEditResend.Value;
            alert["GroupAlert"] = this.checkEditGroup.Checked;
            alert["Properties"] = this.checkedComboBoxEditProperties.EditValue;
            alert["PropertyValue"] = this.spinEditProperties.Value;
            // SaveAlert gets the current id, null or empty for a new alert, and the id it returns
            // replaces it.
            this._idAlerts = this.atAccessTrack.SaveAlert(this._idAlerts, alert);
            // Close ignores its arguments, so nulls are passed.
            this.simpleButtonClose_Click(null, null);
        }

        /// <summary>
        /// Returns the main panel to the "InfoView" screen and refreshes the alert list so that a
        /// saved change shows there.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.main.workspaceManager.PresentModuleScreen("InfoView", this.main.mainPanel);
            this.main.showAlerts.RefreshData();
        }

        #region toolbar

        /// <summary>
        /// Shows the alert with the id, with all its recipients, or an empty new alert when the id is
        /// empty. Returns 1 when no alert has the id (the form is then empty), else 0.
        /// </summary>
        public int AddAlertsDataToForm(string idAlerts)
        {
            // The id is stored first so that a later Save writes to this alert.
            this._idAlerts = idAlerts;
            this.dxErrorProvider1.ClearErrors();
            // Must run before setSelectedEmployees below, which checks nodes of the tree rebuilt
            // here; the rebuild also drops the checks left by the previous alert.
            this.LoadPermissions();
            // Templates are bound before TemplateId is set so that the lookup can find that value.
            this.lookUpEditTemplate.Properties.DataSource = this.atAccessTrack.ReadAlertTemplates();
            // With an empty id nothing is read, and every editor takes its default.
            DataRow alert = string.IsNullOrEmpty(idAlerts) ? null : this.atAccessTrack.ReadAlert(idAlerts);
            // Gives the column's value, or empty when no alert was read or the value is DBNull.
            // For example, for a new alert Value("AlertDate", DateTime.Today) gives today's date.
            object Value(string column, object empty) { return alert == null || alert[column] is DBNull ? empty : alert[column]; }

            this.textEditName.EditValue = Value("Name", "");
            this.lookUpEditType.EditValue = Value("Type", null);
            this.dateEditDate.EditValue = Value("AlertDate", DateTime.Today);
            this.timeEditTime.EditValue = Value("AlertTime", null);
            this.checkEditRepeat.EditValue = Value("RepeatAlert", false);
            this.checkedComboBoxEditDaysToRepeat.EditValue = Value("DaysToRepeat", "");
            this.checkEditOneTimeMonth.EditValue = Value("OneTimeMonth", false);
            this.spinEditDay.EditValue = Value("MonthDay", 0);
            this.checkEditActive.EditValue = Value("Active", true);
            // The cast needs the Employees column to hold a string; DBNull or no alert becomes "",
            // which selects nobody.
            this.setSelectedEmployees((string)Value("Employees", ""));
            this.checkEditSendEmployees.EditValue = Value("SendEmployees", false);
            this.checkEditSendEmployeesSMS.EditValue = Value("SendEmployeesSMS", false);
            this.textEditSubjectEmployee.EditValue = Value("SubjectEmployee", "");
            this.memoEditBodyEmployee.EditValue = Value("BodyEmployee", "");
            this.checkEditSendToSuperior.EditValue = Value("SendToSuperior", false);
            this.checkEditSendSuperiorSMS.EditValue = Value("SendSuperiorSMS", false);
            this.textEditSubjectSuperior.EditValue = Value("SubjectSuperior", "");
            this.memoEditBodySuperior.EditValue = Value("BodySuperior", "");
            this.textEditSpecificEmail.EditValue = Value("SpecificEmail", "");
            this.textEditSSpecificSMS.EditValue = Value("SpecificSMS", "");
            this.checkedComboBoxEditVisitors.EditValue = Value("Visitors", "");
            this.checkedComboBoxEditToDevices.EditValue = Value("Devices", "");
            this.lookUpEditTemplate.EditValue = Value("TemplateId", null);
            this.spinEditResend.EditValue = Value("Resend", 0);
            this.checkEditGroup.EditValue = Value("GroupAlert", false);
            this.checkedComboBoxEditProperties.EditValue = Value("Properties", "");
            this.spinEditProperties.EditValue = Value("PropertyValue", 0);
            // Gives 1 only when an id was given and ReadAlert returned null; an empty id means a
            // new alert and gives 0.
            return alert == null && !string.IsNullOrEmpty(idAlerts) ? 1 : 0;
        }

        #endregion

        #region treeview events

        private bool filter(TreeListNode item, string searchText)
        {
            return false;
        }

        /// <summary>
        /// Only a click on a node's state image toggles its check; clicks elsewhere leave checks
        /// alone. The toggle goes through _onNodeCheckChanged, as the Space key does.
        /// </summary>
        private void treeListEmployees_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeListHitInfo hit = this.treeList1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (hit.HitInfoType == HitInfoType.StateImage)
            {
                hit.Node.Checked = !hit.Node.Checked;
                this._onNodeCheckChanged(hit.Node);
            }
        }

        private void treeListEmployees_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void treeListEmployees_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// The image index is the CheckState number (Unchecked 0, Checked 1, Indeterminate 2), so
        /// imageCollection1 must hold its images in that order.
        /// </summary>
        private void treeListEmployees_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            e.NodeImageIndex = (int)e.Node.CheckState;
        }

        /// <summary>
        /// Space toggles the focused node by the same path as a click on its image; nothing happens
        /// when no node is focused.
        /// </summary>
        private void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TreeListNode node = this.treeList1.FocusedNode;
            if (e.KeyCode == Keys.Space && node != null)
            {
                node.Checked = !node.Checked;
                this._onNodeCheckChanged(node);
            }
        }

        private void treeList1_NodeMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private bool _isAnyParentNodeChecked(object node)
        {
            return true;
        }

        private void _checkParentNode(TreeListNode node)
        {

        }

        private void _checkChildNodes(TreeListNode node, bool checkState)
        {
            DepartmentTree.CheckChildren(node, checkState);
        }

        /// <summary>A parent is checked or unchecked when all its children are, else indeterminate.</summary>
        private void _checkParentNodes(TreeListNode node, bool checkState)
        {
            DepartmentTree.CheckParents(node, checkState);
        }

        /// <summary>A node checked or unchecked takes its children and parents with it; the employees checked are the recipients.</summary>
        private void _onNodeCheckChanged(TreeListNode node)
        {
            // Children are set before parents, so the parents are worked out once the node's
            // subtree is final.
            this._checkChildNodes(node, node.Checked);
            this._checkParentNodes(node, node.Checked);
            // Ids are gathered from every checked employee node of the whole tree, so the list is
            // rebuilt from scratch each time. For example, with employee 2 checked, checking a
            // department holding 4 and 9 yields the three ids 2, 4 and 9.
            ArrayList ids = new ArrayList();
            foreach (TreeListNode item in this.treeList1.GetNodeList())
                if (item.Checked && "E".Equals(item.GetValue(this.treeListColumnType)))
                    ids.Add(item.GetValue(this.treeListColumnId));
            // Passing through setSelectedEmployees also rewrites the names shown in the popup's
            // box.
            this.setSelectedEmployees(string.Join(",", ids.ToArray()));
        }
        
        private void _clearParentNode(TreeListNode node)
        {
        }

        #endregion events
        
        #region Métodos
        
        /// <summary>
        /// The employees whose ids employeeIds lists (comma-separated) become the recipients: checked in
        /// the tree and named in the popup's box.
        /// </summary>
        private void setSelectedEmployees(string employeeIds)      
        {
            // RemoveEmptyEntries makes "" an empty list and "4,,9" two ids.
            this.selectedEmployees = new ArrayList(employeeIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            ArrayList names = new ArrayList();
            // Only the employee nodes listed get checked; nodes not listed are not unchecked here,
            // so a load relies on LoadPermissions having rebuilt the tree first.
            foreach (TreeListNode item in this.treeList1.GetNodeList())
                if ("E".Equals(item.GetValue(this.treeListColumnType)) && this.selectedEmployees.Contains(item.GetValue(this.treeListColumnId)))
                {
                    item.Checked = true;
                    // Each match updates its parents so that departments show as checked or
                    // indeterminate.
                    this._checkParentNodes(item, true);
                    names.Add(item.GetValue(this.treeListColumnName));
                }
            // Names are joined in tree order with ", ", so two names show as "first, second".
            this.popupContainerEditEmployees.EditValue = string.Join(", ", names.ToArray());
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires Save, Close and the tree's state image, key and mouse-down
        /// events. The tree's columns are Id, Type, Name and Number, the order in which
        /// LoadPermissions fills node values, and only Name and Number are shown. The Type choices
        /// and the weekday items are fixed lists set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditDate = new DevExpress.XtraEditors.DateEdit();
            this.timeEditTime = new DevExpress.XtraEditors.TimeEdit();
            this.lookUpEditType = new DevExpress.XtraEditors.LookUpEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditRepeat = new DevExpress.XtraEditors.CheckEdit();
            this.checkedComboBoxEditDaysToRepeat = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRepeat = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonAddTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpEditTemplate = new DevExpress.XtraEditors.LookUpEdit();
            this.spinEditDay = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditOneTimeMonth = new DevExpress.XtraEditors.CheckEdit();
            this.memoEditBodySuperior = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditBodyEmployee = new DevExpress.XtraEditors.MemoEdit();
            this.textEditSubjectSuperior = new DevExpress.XtraEditors.TextEdit();
            this.textEditSubjectEmployee = new DevExpress.XtraEditors.TextEdit();
            this.checkEditSendToSuperior = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSendEmployees = new DevExpress.XtraEditors.CheckEdit();
            this.popupContainerEditEmployees = new DevExpress.XtraEditors.PopupContainerEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSendEmployees = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSendToSuperior = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOneTimeMonth = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkedComboBoxEditProperties = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.spinEditProperties = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemSpin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChecked = new DevExpress.XtraLayout.LayoutControlItem();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkedComboBoxEditVisitors = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditSpecificEmail = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkEditSendSuperiorSMS = new DevExpress.XtraEditors.CheckEdit();
            this.textEditSSpecificSMS = new DevExpress.XtraEditors.TextEdit();
            this.checkedComboBoxEditToDevices = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.spinEditResend = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditGroup = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSendEmployeesSMS = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemSendEmployeesSMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemResend = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDevice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSendSuperiorSMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "Alerta";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.simpleButtonSave.Text = "Guardar";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.checkEditActive.Properties.Caption = "Ativo";
            this.lookUpEditType.Properties.DataSource = new string[] { "Aviso", "Ausência", "Atraso" };
            this.checkEditRepeat.Properties.Caption = "Repetir";
            this.checkedComboBoxEditDaysToRepeat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Segunda-Feira"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Terça-Feira"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Quarta-Feira"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Quinta-Feira"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Sexta-Feira"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Sábado"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Domingo")});
            this.checkEditOneTimeMonth.Properties.Caption = "Uma vez por mês";
            this.checkedComboBoxEditProperties.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Número"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Nome"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Departamento"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Data"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Hora")});
            this.checkEditSendEmployees.Properties.Caption = "Enviar por e-mail aos colaboradores";
            this.checkEditSendEmployeesSMS.Properties.Caption = "Enviar por SMS aos colaboradores";
            this.popupContainerEditEmployees.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Size = new System.Drawing.Size(300, 250);
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnId,
            this.treeListColumnType,
            this.treeListColumnName,
            this.treeListColumnNumber});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListEmployees_GetStateImage);
            this.treeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListEmployees_MouseDown);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.VisibleIndex = 1;
            this.checkEditSendToSuperior.Properties.Caption = "Enviar por e-mail aos superiores";
            this.checkEditSendSuperiorSMS.Properties.Caption = "Enviar por SMS aos superiores";
            this.simpleButtonAddTemplate.Text = "Adicionar modelo";
            this.lookUpEditTemplate.Properties.ValueMember = "Id";
            this.lookUpEditTemplate.Properties.DisplayMember = "Name";
            this.checkEditGroup.Properties.Caption = "Agrupar";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItemActive,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItemRepeat,
            this.layoutControlItem8,
            this.layoutControlItemOneTimeMonth,
            this.layoutControlItem18,
            this.layoutControlItemChecked,
            this.layoutControlItemSpin,
            this.layoutControlItemSendEmployees,
            this.layoutControlItemSendEmployeesSMS,
            this.layoutControlItem10,
            this.layoutControlItem16,
            this.layoutControlItem14,
            this.layoutControlItemSendToSuperior,
            this.layoutControlItemSendSuperiorSMS,
            this.layoutControlItem15,
            this.layoutControlItem13,
            this.layoutControlItem21,
            this.layoutControlItem24,
            this.layoutControlItem3,
            this.layoutControlItemDevice,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItemResend,
            this.layoutControlItemGroup,
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem1});
            this.layoutControlItem7.Control = this.textEditName;
            this.layoutControlItem7.Text = "Nome";
            this.layoutControlItem6.Control = this.lookUpEditType;
            this.layoutControlItem6.Text = "Tipo";
            this.layoutControlItemActive.Control = this.checkEditActive;
            this.layoutControlItemActive.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem4.Control = this.dateEditDate;
            this.layoutControlItem4.Text = "Data";
            this.layoutControlItem5.Control = this.timeEditTime;
            this.layoutControlItem5.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem5.Text = "Hora";
            this.layoutControlItemRepeat.Control = this.checkEditRepeat;
            this.layoutControlItem8.Control = this.checkedComboBoxEditDaysToRepeat;
            this.layoutControlItem8.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem8.Text = "Dias da semana";
            this.layoutControlItemOneTimeMonth.Control = this.checkEditOneTimeMonth;
            this.layoutControlItem18.Control = this.spinEditDay;
            this.layoutControlItem18.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem18.Text = "Dia do mês";
            this.layoutControlItemChecked.Control = this.checkedComboBoxEditProperties;
            this.layoutControlItemChecked.Text = "Dados na mensagem";
            this.layoutControlItemSpin.Control = this.spinEditProperties;
            this.layoutControlItemSpin.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItemSpin.Text = "Tolerância (minutos)";
            this.layoutControlItemSendEmployees.Control = this.checkEditSendEmployees;
            this.layoutControlItemSendEmployeesSMS.Control = this.checkEditSendEmployeesSMS;
            this.layoutControlItemSendEmployeesSMS.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem10.Control = this.popupContainerEditEmployees;
            this.layoutControlItem10.Text = "Colaboradores";
            this.layoutControlItem16.Control = this.textEditSubjectEmployee;
            this.layoutControlItem16.Text = "Assunto";
            this.layoutControlItem14.Control = this.memoEditBodyEmployee;
            this.layoutControlItem14.Text = "Mensagem";
            this.layoutControlItemSendToSuperior.Control = this.checkEditSendToSuperior;
            this.layoutControlItemSendSuperiorSMS.Control = this.checkEditSendSuperiorSMS;
            this.layoutControlItemSendSuperiorSMS.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem15.Control = this.textEditSubjectSuperior;
            this.layoutControlItem15.Text = "Assunto (superiores)";
            this.layoutControlItem13.Control = this.memoEditBodySuperior;
            this.layoutControlItem13.Text = "Mensagem (superiores)";
            this.layoutControlItem21.Control = this.textEditSpecificEmail;
            this.layoutControlItem21.Text = "E-mail específico";
            this.layoutControlItem24.Control = this.textEditSSpecificSMS;
            this.layoutControlItem24.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem24.Text = "SMS específico";
            this.layoutControlItem3.Control = this.checkedComboBoxEditVisitors;
            this.layoutControlItem3.Text = "Visitantes";
            this.layoutControlItemDevice.Control = this.checkedComboBoxEditToDevices;
            this.layoutControlItemDevice.Text = "Dispositivos";
            this.layoutControlItem19.Control = this.lookUpEditTemplate;
            this.layoutControlItem19.Size = new System.Drawing.Size(300, 0);
            this.layoutControlItem19.Text = "Modelo";
            this.layoutControlItem20.Control = this.simpleButtonAddTemplate;
            this.layoutControlItem20.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem20.Size = new System.Drawing.Size(100, 0);
            this.layoutControlItemResend.Control = this.spinEditResend;
            this.layoutControlItemResend.Text = "Reenvios";
            this.layoutControlItemGroup.Control = this.checkEditGroup;
            this.layoutControlItemGroup.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem2.Control = this.simpleButtonSave;
            this.emptySpaceItem2.Location = new System.Drawing.Point(100, 0);
            this.layoutControlItem1.Control = this.simpleButtonClose;
            this.layoutControlItem1.Location = new System.Drawing.Point(400, 0);
            this.Controls.Add(this.groupControl1);
        }
    }
}
