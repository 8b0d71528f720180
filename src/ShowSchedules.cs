/*
 * Shows the schedules of users or of groups in a multi-select grid, with delete, export and close.
 * Consult and Delete both reload through showSchedules, which asks ReadSchedules for groups only
 * when the radio group holds "G". Delete removes each selected row by its
 * IdTimeZonesGroupsSchedules value after a yes/no dialog. Close reloads the grid and then restores
 * main's location, template and help entry from the value saved by SetFormMainReference.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using AccessLogic;
using DataLayer;
using AccessUtils;

namespace Access.Track
{
    [System.ComponentModel.ToolboxItem(false)]
    public class ShowSchedules : DevExpress.XtraEditors.XtraUserControl
    {
        private AccessTrack acTrack;
        private FormMain main;
        private String previousHelpMenu;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.GridControl gridUserGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.RadioGroup rgUserOrGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton simpleButtonConsult;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDevice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchedule;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIDVisitor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdDevice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTimeZonesGroupsSchedules;

        public ShowSchedules(AccessTrack acTrackRef)
        {
            InitializeComponent();
            this.acTrack = acTrackRef;
        }

        /// <summary>
        /// main stays null until this is called, and the Close button dereferences it, so this must
        /// be called before Close can be clicked. The help entry of the main window is kept for Close.
        /// </summary>
        public void SetFormMainReference(FormMain fm)
        {
            this.main = fm;
            this.previousHelpMenu = fm.Help_Navigate_To;
        }

        #region Botões

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            AlertDialog ad = new AlertDialog(Access.Track.GlobalAccessTrack.Actions.LANGUAGE_ALERT_DIALOG_DELETE,
                            new AlertDialog.AlertDialogButton("Sim", DialogResult.OK),
                            new AlertDialog.AlertDialogButton("Não", DialogResult.Cancel));
            DialogResult result = ad.ShowDialog();

            // Only the button returning OK, captioned "Sim", deletes.
            if (result == DialogResult.OK)
                deleteSchedules();
        }

        private void deleteSchedules()
        {
            // Each selected row is deleted by one call, then the grid is reloaded once; with
            // nothing selected, only the reload happens.
            foreach (int handle in this.gridView1.GetSelectedRows())
                this.acTrack.DeleteSchedule(Convert.ToInt32(this.gridView1.GetRowCellValue(handle, "IdTimeZonesGroupsSchedules")));
            showSchedules();
        }

        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {
            showSchedules();
            this.Enabled = true;
        }

        /// <summary>
        /// Lists the schedules of the employees, or of the groups when the radio group says so.
        /// </summary>
        private void showSchedules()
        {
            // Static object.Equals is false both for the default "U" and for a null value, so
            // anything but "G" lists users.
            this.gridUserGroup.DataSource = this.acTrack.ReadSchedules(Equals(this.rgUserOrGroup.EditValue, "G"));
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            showSchedules();

            this.main.setLocationOfForm("");

            // previousHelpMenu builds the template restored here and becomes the help entry again
            // below.
            this.main.configAccordingTemplate(
                                    new AccessTemplate(previousHelpMenu));

            this.main.reloadFormPrincipal();

            this.main.Help_Navigate_To = previousHelpMenu;
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            ExportAccess exportAccess = new ExportAccess();
            exportAccess.exportToExcel(this.gridView1);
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
        /// Builds the controls with the radio group starting on "U", and with multi-select on and
        /// editing off in the grid, and wires the four buttons. Columns ID, IdDevice, IdUser and
        /// IdTimeZonesGroupsSchedules get no VisibleIndex; Delete reads the last of them by field
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridUserGroup = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rgUserOrGroup = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonConsult = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumnDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDevice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSchedule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnIDVisitor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIdDevice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIdUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIdTimeZonesGroupsSchedules = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlMain.Text = "Horários";
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.rgUserOrGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("U", "Utilizadores"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("G", "Grupos")});
            this.rgUserOrGroup.EditValue = "U";
            this.gridUserGroup.MainView = this.gridView1;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnID,
            this.colNumber,
            this.colName,
            this.gridColumnDepartment,
            this.gridColumnDevice,
            this.gridColumnSchedule,
            this.gridColumnStartDate,
            this.gridColumnEndDate,
            this.gridColumnIdDevice,
            this.gridColumnIdUser,
            this.gridColumnIdTimeZonesGroupsSchedules});
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridColumnID.FieldName = "ID";
            this.colNumber.Caption = "Número";
            this.colNumber.FieldName = "Number";
            this.colNumber.VisibleIndex = 0;
            this.colName.Caption = "Nome";
            this.colName.FieldName = "Name";
            this.colName.VisibleIndex = 1;
            this.gridColumnDepartment.Caption = "Departamento";
            this.gridColumnDepartment.FieldName = "Department";
            this.gridColumnDepartment.VisibleIndex = 2;
            this.gridColumnDevice.Caption = "Dispositivo";
            this.gridColumnDevice.FieldName = "Device";
            this.gridColumnDevice.VisibleIndex = 3;
            this.gridColumnSchedule.Caption = "Horário";
            this.gridColumnSchedule.FieldName = "Schedule";
            this.gridColumnSchedule.VisibleIndex = 4;
            this.gridColumnStartDate.Caption = "Início";
            this.gridColumnStartDate.FieldName = "StartDate";
            this.gridColumnStartDate.VisibleIndex = 5;
            this.gridColumnEndDate.Caption = "Fim";
            this.gridColumnEndDate.FieldName = "EndDate";
            this.gridColumnEndDate.VisibleIndex = 6;
            this.gridColumnIdDevice.FieldName = "IdDevice";
            this.gridColumnIdUser.FieldName = "IdUser";
            this.gridColumnIdTimeZonesGroupsSchedules.FieldName = "IdTimeZonesGroupsSchedules";
            this.simpleButtonConsult.Text = "Consultar";
            this.simpleButtonConsult.Click += new System.EventHandler(this.simpleButtonConsult_Click);
            this.simpleButtonDelete.Text = "Eliminar";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            this.simpleButtonExport.Text = "Exportar";
            this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem4,
            this.layoutControlGroup3,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem16.Control = this.rgUserOrGroup;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Size = new System.Drawing.Size(400, 0);
            this.layoutControlItem16.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonConsult;
            this.layoutControlItem4.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(100, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup3.Text = "Horários";
            this.layoutControlItem3.Control = this.gridUserGroup;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem5.Control = this.simpleButtonDelete;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 1);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem1.Control = this.simpleButtonExport;
            this.layoutControlItem1.Location = new System.Drawing.Point(100, 1);
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(200, 1);
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Location = new System.Drawing.Point(500, 1);
            this.layoutControlItem2.TextVisible = false;
            this.Controls.Add(this.groupControlMain);
        }
    }
}
