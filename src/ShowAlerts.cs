/*
 * Lists the alerts and opens them for editing. setFormMainReference reads the whole alert table
 * from main once. Consult copies the rows whose name holds the typed text into a second table
 * bound to the grid, and RefreshData reads again before filtering. Edit and New switch main's
 * panel to the alert detail and load it, by the focused row's Id or cleared. Delete confirms,
 * deletes by that Id and refreshes. setFormMainReference must come before the buttons are used,
 * since they reach main or the table it fills.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using AccessLogic;
using System.Data;
using DataLayer;
using AccessUtils;

namespace Access.Track
{
    [System.ComponentModel.ToolboxItem(false)]
    public class ShowAlerts : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main;
        private AccessTrack atAccessTrack;
        /// <summary>
        /// Every alert as last read from main; Consult filters it without changing it.
        /// </summary>
        private DataTable _dtAllAlerts;
        /// <summary>
        /// The filtered copy bound to the grid, replaced by each Consult.
        /// </summary>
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
            this.atAccessTrack = acTrackRef;
        }

        public void InitializeLanguageResource()
        {
        }
        
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
            this._dtAllAlerts = this.main.GetTableAlerts();
        }

        private void _changeAdvanced()
        {

        }
        
        /// <summary>
        /// Lists the alerts whose name holds the text typed (all of them when it is empty).
        /// </summary>
        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {
            string name = this.textEditName.Text.Trim();
            // Clone copies only the schema, so matching rows are imported into a new table and the
            // full one stays whole.
            this._dtShowAlerts = this._dtAllAlerts.Clone();
            foreach (DataRow row in this._dtAllAlerts.Rows)
                if (row["Name"].ToString().IndexOf(name, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    this._dtShowAlerts.ImportRow(row);
            this.gridControlAlerts.DataSource = this._dtShowAlerts;
        }

        public String getSelectedRowID()
        {
            // Gives null when the Id cell value is null or not a string; Edit and Delete then do
            // nothing.
            return this.gridViewAlerts.GetFocusedRowCellValue(this.gridColumnidAlerts) as string;
        }

        /// <summary>
        /// Reads the alerts again and lists them with the name typed.
        /// </summary>
        public void RefreshData()
        {
            this._dtAllAlerts = this.main.GetTableAlerts();
            // The Consult handler is reused so that the name still typed filters the newly read
            // rows.
            this.simpleButtonConsult_Click(null, null);
        }

        #region interface related methods

        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            string id = this.getSelectedRowID();
            if (id == null)
                return;
            // The detail panel is shown before its form is filled.
            this.main.showUserControlInPanel(MainAccessPanelControl.ALERT_DETAIL);
            this.main.detailAlerts.AddAlertsDataToForm(id);
        }

        private void simpleButtonInsert_Click(object sender, EventArgs e)
        {
            this.main.hideTabs(true, false, true);
            this.main.showUserControlInPanel(MainAccessPanelControl.ALERT_DETAIL);
            this.main.clearDetailAlertsInput();
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            string id = this.getSelectedRowID();
            // The dialog appears only when a row is focused, and the alert is deleted only on
            // confirmation.
            if (id != null && Common.ConfirmationDialog.Execute(this.ParentForm, "Deseja eliminar o alerta?"))
            {
                this.atAccessTrack.DeleteAlert(id);
                this.RefreshData();
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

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
            this.groupControlSearch.Controls.Add(this.layoutControl1);
            this.groupControlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlSearch.Text = "Alertas";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControlAlerts.MainView = this.gridViewAlerts;
            this.gridControlAlerts.ViewCollection.Add(this.gridViewAlerts);
            this.gridViewAlerts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnidAlerts,
            this.gridColumnName,
            this.gridColumnActive});
            this.gridViewAlerts.OptionsBehavior.Editable = false;
            this.gridColumnidAlerts.FieldName = "Id";
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.VisibleIndex = 0;
            this.gridColumnActive.Caption = "Ativo";
            this.gridColumnActive.FieldName = "Active";
            this.gridColumnActive.VisibleIndex = 1;
            this.simpleButtonConsult.Text = "Consultar";
            this.simpleButtonConsult.Click += new System.EventHandler(this.simpleButtonConsult_Click);
            this.simpleButtonNew.Text = "Novo";
            this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonInsert_Click);
            this.simpleButtonUpdate.Text = "Editar";
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonEdit_Click);
            this.simpleButtonDelete.Text = "Eliminar";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            this.simpleButtonCancel.Text = "Cancelar";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemName,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.Size = new System.Drawing.Size(400, 0);
            this.layoutControlItemName.Text = "Nome";
            this.layoutControlItem3.Control = this.simpleButtonConsult;
            this.layoutControlItem3.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(100, 0);
            this.layoutControlItem5.Control = this.gridControlAlerts;
            this.layoutControlItem4.Control = this.simpleButtonNew;
            this.layoutControlItem6.Control = this.simpleButtonUpdate;
            this.layoutControlItem6.Location = new System.Drawing.Point(100, 0);
            this.layoutControlItem7.Control = this.simpleButtonDelete;
            this.layoutControlItem7.Location = new System.Drawing.Point(200, 0);
            this.emptySpaceItem1.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem1.Control = this.simpleButtonCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(600, 0);
            this.Controls.Add(this.groupControlSearch);
        }
    }
}
