/*
 * Lists the cloud services in a read-only grid and lets the user open, create, delete or reload
 * them. updateDataSource runs in the constructor and after a delete; it reads the services, binds
 * them and sets the focus and button states. Edit and new open a DetailService in the main form's
 * detail area, and edit first copies the focused row's id into main.currentServiceId. Delete and
 * refresh also ask serviceController to reload its service data. setFormMainReference has to be
 * called before any button is used.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using AccessLogic;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using AccessUtils;
using System.Resources;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using Access.Track.Properties;
using DevExpress.XtraLayout;

namespace Access.Track
{
    [ToolboxItem(false)]
    public partial class ShowService : XtraUserControl
    {
        private FormMain main;
        /// <summary>
        /// The table last read from ReadCloudsServices; it is emptied before each reload.
        /// </summary>
        private DataTable _dtAllServices = null;
        private string previousHelpMenu;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlSearch;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControlServices;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewServices;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdCloudService;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnable;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRepeat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDaysToRepeat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberDaysBack;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRepeatTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTimeToRepeat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRepeatDuration;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        public ShowService(AccessTrack acTrackRef)
        {
            InitializeComponent();
            
            this.atAccessTrack = acTrackRef;
            // Loads at once, before main is set; updateDataSource does not use main.
            updateDataSource();
        }

        //Idioma de los recursos
        public void InitializeLanguageResource()
        {
            
        }
        
        //Referencia a FormMain
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        //Recarga de la información
        private void updateDataSource()
        {
            // The old table is cleared and rebound first, so the grid shows no rows until the new
            // table is bound.
            if (_dtAllServices != null)
            {
                _dtAllServices.Clear();
                this.gridControlServices.DataSource = _dtAllServices;
                this.gridControlServices.Refresh();
            }

            _dtAllServices = this.atAccessTrack.ReadCloudsServices();
            this.gridControlServices.DataSource = _dtAllServices;

            // Edits happen only in DetailService, never in the grid.
            this.gridViewServices.OptionsBehavior.ReadOnly = true;
            // The focus is read after rebinding and moved one row up, so row 3 becomes row 2 and
            // the first row stays focused.
            int selectedRow = this.gridViewServices.FocusedRowHandle;
            if ( _dtAllServices.Rows.Count > 0)
            {
                this.gridViewServices.FocusedRowHandle = Math.Max(selectedRow - 1, 0);
                simpleButtonDelete.Enabled = simpleButtonEdit.Enabled = true;
            }
            else
            {
                // With no rows, Edit and Delete are turned off.
                this.gridViewServices.FocusedRowHandle = 0;
                simpleButtonDelete.Enabled = false;
                simpleButtonEdit.Enabled = false;
            }
        }
        public string getSelectedRowID()
        {
            // Returns the focused row's id as text.
            return this.gridViewServices.GetFocusedRowCellValue("id").ToString();
        }

        //Cuadro de diálogo de edición
        private void simpleButtonEdit_Click(object sender, EventArgs e)
        {
            // A null id means no row is focused, and then nothing opens.
            if (this.gridViewServices.GetFocusedRowCellValue("id") != null)
            {
                // DetailService reads this id in its Load handler, so it is set before the control
                // is placed.
                this.main.currentServiceId = System.Int32.Parse(gridViewServices.GetFocusedRowCellValue("id").ToString());
                this.main.setDetailEditorServices(new DetailService(this.atAccessTrack));
            }
        }
        
        //Cierre de ventana
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            main.setContainerInfoView(new EmptyViewInfo());
        }

        //Cuadro de diálogo de adición de alerta
        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // No id is set here. A new service relies on currentServiceId already being -1, which
            // DetailService sets on close, save and dispose.
            this.main.setDetailEditorServices(new DetailService(this.atAccessTrack));
        }

        //Eliminar servicio
        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            if (this.gridViewServices.FocusedRowHandle < 0){ return; }

            FormAlert myAlert = new FormAlert(this.atAccessTrack, this.atAccessTrack.FormMain, FormAlert.ALERT_CONFIRM_ID);
            myAlert.setInfoLabelText(this.atAccessTrack.RM.GetString("sconfirm001i", this.atAccessTrack.CurrentCulture));
            myAlert.ShowDialog();

            // Both OK and Yes count as confirmation.
            if (myAlert.DialogResult == DialogResult.OK || myAlert.DialogResult == DialogResult.Yes)
            {
                // Every selected row is deleted by its id, one at a time. A failed delete shows an
                // alert, and the loop goes on with the rest.
                foreach (int handle in this.gridViewServices.GetSelectedRows())
                {
                    if (handle != -1)
                    {
                        if (!this.atAccessTrack.DeleteService(int.Parse(this.gridViewServices.GetRowCellValue(handle, "id").ToString())))
                        {
                            FormAlert alertError = new FormAlert(this.atAccessTrack, this.atAccessTrack.FormMain, FormAlert.ALERT_INCORRECTINFO_ID);
                            alertError.setInfoLabelText(this.atAccessTrack.RM.GetString("sexception012", this.atAccessTrack.CurrentCulture));
                            alertError.ShowDialog();
                        }
                    }
                }

                // Afterwards the selected service id is reset, the controller reloads its data and
                // the grid is read again.
                main.SelectedServiceId = 0;
                Main.serviceController.RefreshServicesData();
                updateDataSource();
            }
        }

        //Actualizar servicio
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // The same reload as updateDataSource, except that the controller is refreshed first
            // and focus always goes to the first row.
            Main.serviceController.RefreshServicesData();

            if (_dtAllServices != null)
            {
                _dtAllServices.Clear();
                this.gridControlServices.DataSource = _dtAllServices;
                this.gridControlServices.Refresh();
            }

            _dtAllServices = this.atAccessTrack.ReadCloudsServices();
            this.gridControlServices.DataSource = _dtAllServices;           
            this.gridViewServices.FocusedRowHandle = 0;

            // The buttons and the reset selected id depend on whether the grid accepted a focused
            // row.
            if (this.gridViewServices.FocusedRowHandle >= 0)
            {
                this.main.SelectedServiceId = 0;
                simpleButtonDelete.Enabled = true;
                simpleButtonEdit.Enabled = true;
            }
            else
            {
                simpleButtonDelete.Enabled = false;
                simpleButtonEdit.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
