using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraCharts;
using Image = System.Drawing.Image;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using System.Data.SqlClient;
using Access.Generic;
using Logicpulse.Identity.Web.SUASDK.Model;
using AccessUtils;
using System.Diagnostics.Eventing.Reader;

namespace Access.Track {
    public partial class DashboardTemperature : DevExpress.XtraEditors.XtraUserControl {
        FormMain main;
        string previousHelpMenu;
        System.Windows.Forms.Timer _timer;
        DataTable dtTemperatureRecord = new DataTable();
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraCharts.ChartControl chartControlNormalTemperature;
        private DevExpress.XtraGrid.GridControl gridControlDashboardTemperature;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDashboardTemperature;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.RadioGroup radioGroupFiltrer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraCharts.ChartControl chartControlElevatedTemperature;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdTemperatureRecord;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDevice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTemperature;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBoxPhotoAddPhoto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTotalNormal;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTotalElevated;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        public DashboardTemperature(AccessTrack acTrackRef) {
            this.InitializeComponent();
        }

        private void DashboardTemperature_Load(object sender, EventArgs e)
        {
            // This is a one-shot refresh. The tick handler stops the timer after its first run, so
            // data loads once, 5000 ms (5 s) after the control loads. Later refreshes come only
            // from the Refresh button or a click on pictureBox1.
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 5000;
            _timer.Tick += (s, a) =>
            {
                refreshData();
                _timer.Stop();
            };
            _timer.Start();
        }

        /// <summary>
        /// The constructor does not set main, so it stays null until this runs.
        /// </summary>
        public void setFormMainReference(FormMain fm) {
			this.main = fm;
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            refreshData();
        }

        public void refreshData()
        {
            // Each refresh builds a new table instead of reusing the old one, so no earlier rows
            // or columns carry over to the grid.
            dtTemperatureRecord = new DataTable();

            try
            {
                dtTemperatureRecord.Clear();
                dtTemperatureRecord.Columns.Add("IdTemperatureRecord", typeof(int));
                dtTemperatureRecord.Columns.Add("IdPerson", typeof(int));
                dtTemperatureRecord.Columns.Add("Number", typeof(int));
                dtTemperatureRecord.Columns.Add("Name", typeof(string));
                dtTemperatureRecord.Columns.Add("Device", typeof(string));
                dtTemperatureRecord.Columns.Add("Date", typeof(string));
                dtTemperatureRecord.Columns.Add("Image", typeof(byte[]));
                dtTemperatureRecord.Columns.Add("Temperature", typeof(int));
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Log message.", ex.Message);
            }
            finally
            {
                // The finally block runs even if adding a column failed, so the grid, totals and
                // charts are rebound on every call.
                if (dtTemperatureRecord != null)
                {
                    int TotalTemperatureNormal = 0;
                    this.gridControlDashboardTemperature.DataSource = dtTemperatureRecord;
                    int[] values = new int[dtTemperatureRecord.Rows.Count];
                    for (int i = 0; i < dtTemperatureRecord.Rows.Count; i++)
                    {
                        // A DBNull Temperature makes Convert.ToInt32 throw InvalidCastException,
                        // while a null one counts as 0. This code runs in the finally block, so no
                        // catch here handles the exception.
                        values[i] = Convert.ToInt32(dtTemperatureRecord.Rows[i]["Temperature"]);
                    }

                    for (int i = 0; i < dtTemperatureRecord.Rows.Count; i++)
                    {
                        // Readings below 37560 count as normal, and 37560 and above count as
                        // elevated. For values 36500, 37560 and 38100 this gives 1 normal and 2
                        // elevated.
                        if (values[i] < 37560)
                        {
                            TotalTemperatureNormal = TotalTemperatureNormal + 1;
                        }
                    }

                    this.emptySpaceItemTotalNormal.Text = TotalTemperatureNormal.ToString();

                    // Elevated is the row count minus the normal count, so the two totals always
                    // add up to the number of rows.
                    this.emptySpaceItemTotalElevated.Text = Convert.ToString(dtTemperatureRecord.Rows.Count - TotalTemperatureNormal);

                    this.chartControlNormalTemperature.DataSource = values;

                    this.chartControlElevatedTemperature.DataSource = values;

                }
            }
        }

        private object getImage(int idTemperatureRecord)
        {
            object img = null;

            return img;
        }

        private Bitmap getimage(byte[] value)
        {

            // GDI+ needs the source stream for the Bitmap's whole lifetime, so the MemoryStream is
            // not disposed here. A null array throws ArgumentNullException, and bytes that are not
            // a readable image throw ArgumentException.
            MemoryStream ms = new MemoryStream(value);
            Bitmap im = new Bitmap(ms);
            return im;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            refreshData();
        }
    }
}
