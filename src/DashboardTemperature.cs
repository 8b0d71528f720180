/*
 * Loads temperature records for the period picked in the radio group, shows them in the grid with
 * one photo per record, and splits the readings at the value 37560 into a count and a chart for
 * each side. refreshData does all of this and is called by the Refresh button, by a change of the
 * radio selection, by a click on pictureBox1, and once by a timer five seconds after Load. The
 * Close button hands the main form an EmptyViewInfo, so setFormMainReference must have been called
 * before it is clicked.
 */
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
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

using System.Data.SqlClient;
using AccessUtils;

namespace Access.Track {
    public partial class DashboardTemperature : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Main form that Close reports to; it stays null until setFormMainReference is called.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Data access object that supplies the records and their images; it is set once in the
        /// constructor.
        /// </summary>
        AccessTrack acTrackRef;
        string previousHelpMenu;
        System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Current grid source; refreshData replaces it with a new table on each call.
        /// </summary>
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnImage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBoxPhotoAddPhoto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTotalNormal;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTotalElevated;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// acTrackRef is only stored here; the first read happens when the timer fires after Load.
        /// </summary>
        public DashboardTemperature(AccessTrack acTrackRef) {
            this.InitializeComponent();
            this.acTrackRef = acTrackRef;
        }

        private void DashboardTemperature_Load(object sender, EventArgs e)
        {
            // The timer is created at Load rather than in the constructor, so Dispose must allow
            // it to be null.
            _timer = new System.Windows.Forms.Timer();
            // 5000 ms, so the grid stays empty for five seconds after the control loads unless a
            // refresh is triggered sooner.
            _timer.Interval = 5000;
            // Stopping inside the handler makes the timer a one-shot: it fires one refresh and
            // never ticks again.
            _timer.Tick += (s, a) =>
            {
                refreshData();
                _timer.Stop();
            };
            _timer.Start();
        }

        /// <summary>
        /// Must be called before Close is clicked, because simpleButtonClose_Click dereferences
        /// main.
        /// </summary>
        public void setFormMainReference(FormMain fm) {
			this.main = fm;
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            refreshData();
        }

        /// <summary>
        /// Rebuilds the whole table, binds it to the grid, then recounts and rebinds both charts
        /// from the Temperature column. Everything after loading sits in finally, so if reading
        /// fails partway, the grid and totals still show the rows added before the failure.
        /// </summary>
        public void refreshData()
        {
            // A new table on each call gives the grid a fresh source instead of adding rows to the
            // previous result.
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
                // EditValue is the radio item value: 1, 7, 30, or 0 for "Todas". Each record also
                // costs a second read through getImage for its photo, and IdPerson is always left
                // null.
                foreach (DataRow row in this.acTrackRef.ReadTemperatureRecords(Convert.ToInt32(this.radioGroupFiltrer.EditValue)).Rows)
                    dtTemperatureRecord.Rows.Add(row["IdTemperatureRecord"], null, row["Number"], row["Name"], row["Device"], Convert.ToString(row["Date"]),
                                                 this.getImage(Convert.ToInt32(row["IdTemperatureRecord"])), row["Temperature"]);
            }
            catch (Exception ex)
            {
                // Failures are only written to debug output; the user sees no message and the
                // finally block still binds whatever was loaded.
                Debug.WriteLine("Log message.", ex.Message);
            }
            finally
            {
                if (dtTemperatureRecord != null)
                {
                    int TotalTemperatureNormal = 0;
                    this.gridControlDashboardTemperature.DataSource = dtTemperatureRecord;
                    // The temperatures are copied into an int array once so that the count and
                    // both chart filters work on the same values.
                    int[] values = new int[dtTemperatureRecord.Rows.Count];
                    for (int i = 0; i < dtTemperatureRecord.Rows.Count; i++)
                    {
                        values[i] = Convert.ToInt32(dtTemperatureRecord.Rows[i]["Temperature"]);
                    }

                    for (int i = 0; i < dtTemperatureRecord.Rows.Count; i++)
                    {
                        // The split is strict: with readings 36500, 37560 and 38000 the normal
                        // count is 1, and 37560 itself counts as elevated.
                        if (values[i] < 37560)
                        {
                            TotalTemperatureNormal = TotalTemperatureNormal + 1;
                        }
                    }

                    this.emptySpaceItemTotalNormal.Text = TotalTemperatureNormal.ToString();

                    // The elevated total is derived as all rows minus normal rows. In the example
                    // above that is 3 − 1 = 2, which matches the >= filter used for the elevated
                    // chart.
                    this.emptySpaceItemTotalElevated.Text = Convert.ToString(dtTemperatureRecord.Rows.Count - TotalTemperatureNormal);

                    // Each chart shows the readings of its own kind.
                    this.chartControlNormalTemperature.DataSource = Array.FindAll(values, v => v < 37560);

                    this.chartControlElevatedTemperature.DataSource = Array.FindAll(values, v => v >= 37560);

                }
            }
        }

        /// <summary>
        /// Returns the reader's result as object so it can go straight into the byte[] Image
        /// column, which the grid shows through the picture editor.
        /// </summary>
        private object getImage(int idTemperatureRecord)
        {
            return this.acTrackRef.ReadTemperatureImage(idTemperatureRecord);
        }

        private Bitmap getimage(byte[] value)
        {

            MemoryStream ms = new MemoryStream(value);
            return new Bitmap(ms);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            refreshData();
        }

        /// <summary>
        /// Swaps this dashboard out of the main form's container for an empty view; main must
        /// already be set.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the timer only when it was created by Load.
            if (disposing)
                this._timer?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid columns, the filter items, the buttons and the layout, and wires the
        /// events. The radio EditValue is set to 1 before SelectedIndexChanged is hooked, so
        /// setting the default does not trigger a refresh. The totals sit above their charts:
        /// normal at x 0, elevated at x 400.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.chartControlNormalTemperature = new ChartControl();
            this.chartControlElevatedTemperature = new ChartControl();
            this.gridControlDashboardTemperature = new DevExpress.XtraGrid.GridControl();
            this.gridViewDashboardTemperature = new GridView();
            this.gridColumnIdTemperatureRecord = new GridColumn();
            this.gridColumnNumber = new GridColumn();
            this.gridColumnName = new GridColumn();
            this.gridColumnDevice = new GridColumn();
            this.gridColumnDate = new GridColumn();
            this.gridColumnTemperature = new GridColumn();
            this.gridColumnImage = new GridColumn();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.repositoryItemPictureEdit2 = new RepositoryItemPictureEdit();
            this.repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonRefresh = new SimpleButton();
            this.radioGroupFiltrer = new RadioGroup();
            this.pictureBox1 = new PictureBox();
            this.pictureBoxPhotoAddPhoto = new PictureBox();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.emptySpaceItemTotalNormal = new EmptySpaceItem();
            this.emptySpaceItemTotalElevated = new EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Painel de temperaturas";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.chartControlNormalTemperature.Text = "Temperaturas normais";
            this.chartControlElevatedTemperature.Text = "Temperaturas elevadas";
            this.gridControlDashboardTemperature.MainView = this.gridViewDashboardTemperature;
            this.gridViewDashboardTemperature.Columns.AddRange(new GridColumn[] {
            this.gridColumnIdTemperatureRecord,
            this.gridColumnNumber,
            this.gridColumnName,
            this.gridColumnDevice,
            this.gridColumnDate,
            this.gridColumnTemperature,
            this.gridColumnImage});
            this.gridViewDashboardTemperature.OptionsBehavior.Editable = false;
            this.gridColumnIdTemperatureRecord.FieldName = "IdTemperatureRecord";
            this.gridColumnNumber.Caption = "Número";
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.VisibleIndex = 0;
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.VisibleIndex = 1;
            this.gridColumnDevice.Caption = "Dispositivo";
            this.gridColumnDevice.FieldName = "Device";
            this.gridColumnDevice.VisibleIndex = 2;
            this.gridColumnDate.Caption = "Data";
            this.gridColumnDate.FieldName = "Date";
            this.gridColumnDate.VisibleIndex = 3;
            this.gridColumnTemperature.Caption = "Temperatura";
            this.gridColumnTemperature.FieldName = "Temperature";
            this.gridColumnTemperature.VisibleIndex = 4;
            this.gridColumnImage.Caption = "Foto";
            this.gridColumnImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnImage.FieldName = "Image";
            this.gridColumnImage.VisibleIndex = 5;
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonRefresh.Text = "Atualizar";
            this.simpleButtonRefresh.Click += new EventHandler(this.simpleButtonRefresh_Click);
            this.radioGroupFiltrer.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(1, "Hoje"),
            new RadioGroupItem(7, "Últimos 7 dias"),
            new RadioGroupItem(30, "Últimos 30 dias"),
            new RadioGroupItem(0, "Todas")});
            this.radioGroupFiltrer.EditValue = 1;
            this.radioGroupFiltrer.SelectedIndexChanged += new EventHandler(this.simpleButtonRefresh_Click);
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem8,
            this.emptySpaceItemTotalNormal,
            this.emptySpaceItemTotalElevated,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem8.Control = this.radioGroupFiltrer;
            this.emptySpaceItemTotalNormal.Location = new Point(0, 30);
            this.emptySpaceItemTotalNormal.TextVisible = true;
            this.emptySpaceItemTotalElevated.Location = new Point(400, 30);
            this.emptySpaceItemTotalElevated.TextVisible = true;
            this.layoutControlItem6.Control = this.pictureBox1;
            this.layoutControlItem6.Location = new Point(0, 50);
            this.layoutControlItem6.Size = new Size(40, 200);
            this.layoutControlItem2.Control = this.chartControlNormalTemperature;
            this.layoutControlItem2.Location = new Point(40, 50);
            this.layoutControlItem2.Size = new Size(360, 200);
            this.layoutControlItem7.Control = this.pictureBoxPhotoAddPhoto;
            this.layoutControlItem7.Location = new Point(400, 50);
            this.layoutControlItem7.Size = new Size(40, 200);
            this.layoutControlItem5.Control = this.chartControlElevatedTemperature;
            this.layoutControlItem5.Location = new Point(440, 50);
            this.layoutControlItem5.Size = new Size(360, 200);
            this.layoutControlItem1.Control = this.gridControlDashboardTemperature;
            this.layoutControlItem1.Location = new Point(0, 250);
            this.emptySpaceItem1.Location = new Point(0, 600);
            this.emptySpaceItem1.Size = new Size(600, 26);
            this.layoutControlItem3.Control = this.simpleButtonRefresh;
            this.layoutControlItem3.Location = new Point(600, 600);
            this.layoutControlItem3.Size = new Size(100, 26);
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlItem4.Location = new Point(700, 600);
            this.layoutControlItem4.Size = new Size(100, 26);
            this.Controls.Add(this.groupControl1);
            this.Load += new EventHandler(this.DashboardTemperature_Load);
        }
    }
}
