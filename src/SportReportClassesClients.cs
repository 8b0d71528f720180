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
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the clients enrolled in the class chosen in the class lookup. setFormMainReference
    /// must run before refreshData or loadSportReportClasses is used.
    /// </summary>
    public class SportReportClassesClients : XtraUserControl
    {
        private FormMain main;
        private DataTable dtClasses;
        private DataTable dtVisitorsInClasses;
        private string previousHelpMenu;
        private System.Collections.Hashtable Images = new System.Collections.Hashtable();
        private Bitmap defaultMen;
        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private GridControl gridControlSportList;
        private GridView gridViewSportList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPhoto;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClass;
        private LayoutControlItem layoutControlItem1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private ImageCollection imageCollection1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonRefresh;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LookUpEdit lookUpEditClasses;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem2;
        private DateEdit dateEdit;
        private LayoutControlItem layoutControlItem5;
        private SimpleButton simpleButtonGenerateReport;
        private LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBirthdate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFiscalNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCellphone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClassMaxNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClassUsers;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdVisitors;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
        private EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// Construction failures are only traced, so the control can still appear without its
        /// background image.
        /// </summary>
        public SportReportClassesClients(AccessTrack acTrackRef)
        {
            try
            {
                this.InitializeComponent();
                this.Images.Add("background", Properties.Resources.shadow2);
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SportReportClasses->(OPEN):" + exception.Message);
            }
        }

        public void setFormMainReference(FormMain fm)
        {
            try
            {
                this.main = fm;
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SetFormMainReference->(OPEN):" + exception.Message);
            }
        }

        private void loadClasses()
        {
        }

        private void gridViewSportList_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The lookup offers the classes held by FormMain, and the grid shows FormMain's user list.
        /// A missing FormMain reference is traced, not thrown.
        /// </summary>
        public void refreshData()
        {
            try
            {
                this.lookUpEditClasses.Properties.DataSource = this.main.dtSportClasses;
                this.gridControlSportList.DataSource = this.main.dtSportUserList;
                this.gridViewSportList.BestFitColumns();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("refreshData->SportReportClasses(OPEN):" + exception.Message);
            }
        }

        /// <summary>
        /// Null or empty bytes, and bytes that cannot be read as an image, all return defaultMen.
        /// </summary>
        private Bitmap getBitmapFromBytes(byte[] e)
        {
            if ((e == null) || (e.Length == 0))
            {
                return this.defaultMen;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(e))
                {
                    // Bitmap.FromStream is the inherited Image.FromStream. Copying into a new
                    // Bitmap frees the image from the stream that the using block disposes.
                    return new Bitmap(Bitmap.FromStream(stream));
                }
            }
            catch (Exception)
            {
                return this.defaultMen;
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
        }

        private void simpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
        }

        private void lookUpEditClasses_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns 1 after the class id is set, and 0 when the id is not numeric or does not fit an
        /// int. A null id becomes 0 through Convert.ToInt32, which still returns 1.
        /// </summary>
        public int loadSportReportClasses(string idSportClasses)
        {
            int num;
            try
            {
                // For example, "12" selects the class with value 12, while "abc" throws
                // FormatException and the method returns 0.
                this.lookUpEditClasses.EditValue = Convert.ToInt32(idSportClasses);
                num = 1;
            }
            catch (Exception exception)
            {
                Trace.WriteLine("loadSportReportClasses(OPEN):" + exception.Message);
                num = 0;
            }
            return num;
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
