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
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Dashboard of sport entries and exits, with class occupancy beside it. setFormMainReference
    /// must run before refreshData, because every data source is read from the FormMain reference.
    /// </summary>
    public class SportDashboard : XtraUserControl
    {
        private FormMain main;
        private DataTable allDevices;
        private string previousHelpMenu;
        private System.Collections.Hashtable Images = new System.Collections.Hashtable();
        private Timer _sportTimer = new Timer();
        private Timer _changePictureTimer = new Timer();
        private Bitmap defaultMen;
        private System.Drawing.Image defaultImage;
        private System.Drawing.Image animationImage;
        private int _type;
        private DataTable dtMoviments;
        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private GridControl gridControlSportList;
        private GridView gridViewSportList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPhoto;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnInfo;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private ImageCollection imageCollection1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonRefresh;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private PictureEdit pictureEditAnimation;
        private GridControl gridControlClasses;
        private GridView gridViewClasses;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClassName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClassTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClassEntries;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnClassTotal;
        private RepositoryItemPictureEdit repositoryItemPictureEdit3;
        private RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private RepositoryItemPictureEdit repositoryItemPictureEdit4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LookUpEdit lookUpEditDevices;
        private LayoutControlItem layoutControlItem7;
        private RadioGroup radioGroupFiltrer;
        private LayoutControlItem layoutControlItem8;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem9;
        private SimpleButton simpleButtonAddMovement;
        private LayoutControlItem layoutControlItem10;
        private DateEdit dateEditStartDate;
        private LayoutControlItem layoutControlItem11;
        private DateEdit dateEditEndDate;
        private LayoutControlItem layoutControlItem12;

        /// <summary>
        /// Construction failures are only traced, so the control can still appear without its
        /// background image. acTrackRef is not kept here; data access goes through the FormMain
        /// reference.
        /// </summary>
        public SportDashboard(AccessTrack acTrackRef, int type)
        {
            try
            {
                this._type = type;
                this.InitializeComponent();
                this.Images.Add("background", Properties.Resources.shadow2);
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SportDashboard->(OPEN):" + exception.Message);
            }
        }

        public void startChangePhotoTimer()
        {
        }

        private void sportTimer_Tick(object sender, EventArgs e)
        {
        }

        private void changePictureTimer_Tick(object sender, EventArgs e)
        {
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

        private void loadDevices()
        {
        }

        private void gridViewSportList_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any failure here, including a FormMain reference that was never set, is traced and
        /// leaves the grids as they were.
        /// </summary>
        public void refreshData()
        {
            try
            {
                this.gridControlSportList.DataSource = this.main.dtSportUserList;
                this.gridViewSportList.BestFitColumns();

                this.gridControlClasses.DataSource = this.main.dtSportClasses;
                this.gridViewClasses.BestFitColumns();

                this.lookUpEditDevices.EditValue = this.main.idDeviceSport;

                // Both dates are reset to the current moment on every refresh, so a range the user
                // picked is overwritten before the movements are loaded.
                this.dateEditStartDate.EditValue = DateTime.Now.ToLocalTime();
                this.dateEditEndDate.EditValue = DateTime.Now.ToLocalTime();

                // Convert.ToInt32 turns a null filter value into 0, so an unset radio group still
                // passes a value to the query.
                this.dtMoviments = this.main._acTrackRef.LoadSportMoviments(this.getDevices(), Convert.ToInt32(this.radioGroupFiltrer.EditValue), startDate: this.dateEditStartDate.DateTime, endDate: this.dateEditEndDate.DateTime);
                // This replaces the user list bound a few lines above, so after a successful
                // refresh the sport grid shows the loaded movements.
                this.gridControlSportList.DataSource = this.dtMoviments;
                this.gridViewSportList.BestFitColumns();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SportDashboard->refreshData(OPEN):" + exception.Message);
            }
        }

        /// <summary>
        /// Returns an array of zero or one device id. A null selection or an id of 0 gives an empty
        /// array.
        /// </summary>
        private object getDevices()
        {
            List<object> list = new List<object>();
            try
            {
                // A selection that is not numeric, or too large for an int, throws here and goes
                // to the fallback below.
                if (this.lookUpEditDevices.EditValue != null && Convert.ToInt32(this.lookUpEditDevices.EditValue) != 0)
                {
                    list.Add(this.lookUpEditDevices.EditValue);
                }
                return list.ToArray();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("getDevices->refreshData(OPEN):" + exception.Message);
                list.Clear();
                // The fallback takes the value-member field of the first row in the device
                // lookup's data source.
                list.Add(this.lookUpEditDevices.Properties.GetDataSourceValue(this.lookUpEditDevices.Properties.ValueMember, 0));
                return list.ToArray();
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
                    // Image.FromStream needs its stream for the image's lifetime. Copying into a
                    // new Bitmap lets the stream be disposed when the using block ends.
                    return new Bitmap(Image.FromStream(stream));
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

        private void simpleButtonAddMovement_Click(object sender, EventArgs e)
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
