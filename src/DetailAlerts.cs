using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using AccessTrackControlManager.Properties;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using AccessLogic;
using System.Collections;
using DataLayer;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using AccessUtils;

namespace Access.Track
{
    /// <summary>
    /// Editor for one alert. It covers when the alert fires (date, time, repeat days or once a
    /// month on a given day). It also covers who receives it: employees, superiors, a specific
    /// address or devices, by e-mail or SMS. Each audience has its own subject and body.
    /// </summary>
    public class DetailAlerts : System.Windows.Forms.UserControl
    {
        private FormMain main;
        private System.Data.DataTable _dtVisitors;
        private System.Data.DataTable dtResult;
        /// <summary>
        /// ArrayList is untyped, so every read needs a cast. A wrong element type only fails at run
        /// time, when that cast is made.
        /// </summary>
        private System.Collections.ArrayList selectedDepartments;
        private System.Collections.ArrayList selectedEmployees;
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
        /// <summary>
        /// Superiors and employees have separate subject and body fields. Text entered for one
        /// audience is not shared with the other.
        /// </summary>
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
        /// <summary>
        /// SMS sending is chosen separately from e-mail, for superiors and for employees alike, so
        /// each channel can be switched on alone.
        /// </summary>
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

        /// <summary>
        /// Builds the child controls only. The main form reference is supplied afterwards through
        /// setFormMainReference.
        /// </summary>
        public DetailAlerts(AccessTrack acTrackRef)
        {
            InitializeComponent();
        }

        private void LoadPermissions()
        {

        }

        /// <summary>
        /// main is null until this runs. Any handler here that reaches the main form needs this
        /// called first.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {

        }

        #region toolbar

        public int AddAlertsDataToForm(string idAlerts)
        {
            return 0;
        }

        #endregion

        #region treeview events

        private bool filter(TreeListNode item, string searchText)
        {
            return false;
        }

        private void treeListEmployees_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void treeListEmployees_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void treeListEmployees_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void treeListEmployees_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {

        }

        private void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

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

        }

        private void _checkParentNodes(TreeListNode node, bool checkState)
        {

        }

        private void _onNodeCheckChanged(TreeListNode node)
        {
        }
        
        private void _clearParentNode(TreeListNode node)
        {
        }

        #endregion events
        
        #region Métodos
        
        private void setSelectedEmployees(string s)      
        {

        }

        #endregion

        /// <summary>
        /// The container is released only on an explicit Dispose. On the finalizer path (disposing
        /// is false), managed members are left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Built by the Windows Forms designer. Change the layout in the designer, since hand edits
        /// to this method can be overwritten.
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
        }
    }
}
