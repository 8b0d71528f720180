namespace Access.Track
{
    using AccessLogic;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using ExcelDataReader;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Kept out of the designer toolbox, so the control is only created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class SportReportClients : XtraUserControl
    {
        private FormMain main;
        private DataTable _dtVisitors;
        private string previousHelpMenu;
        private IContainer components;
        private GroupControl groupControlMain;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton simpleButtonClose;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlGroup layoutControlGroup3;
        private GridControl gridUserGroup;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private SimpleButton simpleButtonConsult;
        private SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompany;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnObservations;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDocNumber;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateBirth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProfession;
        private CheckedComboBoxEdit checkedComboBoxEditClients;
        private LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNIF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCellphone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmail;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Construction failures are only traced, so a half-built control can still be shown.
        /// acTrackRef is not kept here.
        /// </summary>
        public SportReportClients(AccessTrack acTrackRef)
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("UserGroupUserControl(OPEN):" + exception.Message);
            }
        }

        public void SetFormMainReference(FormMain fm)
        {
            try
            {
                this.main = fm;
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SetFormMainReference(OPEN):" + exception.Message);
            }
        }

        private void SportReportClients_Load(object sender, EventArgs e)
        {
        }

        private void loadClients()
        {
        }

        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {
        }

        private void exportClients()
        {
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called after a user is deleted, so the sport visitor data held through FormMain is
        /// filled again. A missing reference or a failed refill is traced, not thrown.
        /// </summary>
        public void UserDeletedComplete()
        {
            try
            {
                this.main.div.Visit.fillSportVisitors();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("UserDeletedComplete-(SportReportClients)(OPEN):" + exception.Message);
            }
        }

        private void groupControlMain_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Components are disposed first and a collection is then forced. A failure there is
        /// swallowed so that base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            try
            {
                GC.Collect();
            }
            catch (Exception)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
