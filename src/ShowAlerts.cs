using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using AccessTrackControlManager.Properties;
using DevExpress.XtraGrid.Columns;
using AccessLogic;
using System.Data;
using DataLayer;
using AccessUtils;

namespace Access.Track
{
    /// <summary>
    /// Kept out of the designer toolbox, so this screen is not dropped onto other forms by hand.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class ShowAlerts : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main;
        private DataTable _dtAllAlerts;
        private DataTable _dtShowAlerts;
        private string previousHelpMenu;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlSearch;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonConsult;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControlAlerts;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAlerts;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnidAlerts;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnActive;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        
        public ShowAlerts(AccessTrack acTrackRef)
        {
            InitializeComponent();
        }

        public void InitializeLanguageResource()
        {
        }
        
        /// <summary>
        /// Loads _dtAllAlerts from main straight away, so fm must not be null. A null reference
        /// throws here, not later.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            this._dtAllAlerts = this.main.GetTableAlerts();
        }

        private void _changeAdvanced()
        {

        }
        
        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {

        }

        public String getSelectedRowID()
        {
            return null;
        }

        public void RefreshData()
        {
        }

        #region interface related methods

        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonInsert_Click(object sender, EventArgs e)
        {
            // The main form switches to the detail panel and clears its inputs on every insert. A
            // new alert therefore does not start from values left by a previous edit.
            this.main.hideTabs(true, false, true);
            this.main.showUserControlInPanel(MainAccessPanelControl.ALERT_DETAIL);
            this.main.clearDetailAlertsInput();
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
        }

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

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlSearch = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonConsult = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControlAlerts = new DevExpress.XtraGrid.GridControl();
            this.gridViewAlerts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnidAlerts = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        }
    }
}
