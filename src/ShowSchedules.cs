using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using AccessTrackControlManager.Properties;
using DevExpress.XtraGrid.Columns;
using AccessLogic;
using DataLayer;
using AccessUtils;

namespace Access.Track
{
    /// <summary>
    /// Kept out of the designer toolbox, so this screen is not dropped onto other forms by hand.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class ShowSchedules : DevExpress.XtraEditors.XtraUserControl
    {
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
        }

        /// <summary>
        /// main stays null until this is called, and the Close button dereferences it, so this must
        /// be called before Close can be clicked.
        /// </summary>
        public void SetFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        #region Botões

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs explicit confirmation. "Sim" maps to OK and only OK goes on to
            // delete; any other result leaves the schedules untouched.
            AlertDialog ad = new AlertDialog(Access.Track.GlobalAccessTrack.Actions.LANGUAGE_ALERT_DIALOG_DELETE,
                            new AlertDialog.AlertDialogButton("Sim", DialogResult.OK),
                            new AlertDialog.AlertDialogButton("Não", DialogResult.Cancel));
            DialogResult result = ad.ShowDialog();

            if (result == DialogResult.OK)
                deleteSchedules();
        }

        private void deleteSchedules()
        {
        }

        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {
            showSchedules();
            // Leaves the screen usable again once the query has run.
            this.Enabled = true;
        }

        private void showSchedules()
        {
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Refreshes the list, then hands control back to the main form. It clears the form
            // location, reapplies the template built from previousHelpMenu, reloads the main
            // screen and points help back to that same entry.
            showSchedules();

            this.main.setLocationOfForm("");

            this.main.configAccordingTemplate(
                                    new AccessTemplate(previousHelpMenu));

            this.main.reloadFormPrincipal();

            this.main.Help_Navigate_To = previousHelpMenu;
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The export reads from gridView1, so its output follows that view rather than a
            // separate query.
            ExportAccess exportAccess = new ExportAccess();
            exportAccess.exportToExcel(this.gridView1);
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
        }
    }
}
