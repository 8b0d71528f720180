/*
 * Shows a live sport panel: a movement list for one device, a per-class entry grid and a blinking
 * animation, all fed by data held on FormMain. After construction, setFormMainReference must be
 * called. It stores the form, loads the device lookup and starts a 30-second timer. Each tick asks
 * main to refill its sport visitors, then refreshData rebinds both grids from main's tables and
 * loads movements for the selected device, movement filter and date range. The Refresh button
 * writes the chosen device back to main before running the same tick, and a second one-second
 * timer alternates the animation picture once startChangePhotoTimer supplies its two images.
 */
namespace Access.Track
{
    using AccessLogic;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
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
    /// Nothing here works until main is set, because every data path goes through FormMain.
    /// </summary>
    public class SportDashboard : XtraUserControl
    {
        /// <summary>
        /// Set by setFormMainReference; the timer tick, the buttons and refreshData all dereference
        /// it, so they fail before that call.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Device table from ReadDevices, bound to the device lookup whose ValueMember is Id, so
        /// the lookup's EditValue is a device Id.
        /// </summary>
        private DataTable allDevices;
        private string previousHelpMenu;
        /// <summary>
        /// Holds the background resource under the key "background"; startChangePhotoTimer reads it
        /// back as one of the two animation images.
        /// </summary>
        private System.Collections.Hashtable Images = new System.Collections.Hashtable();
        /// <summary>
        /// Fires every 30 seconds once setFormMainReference starts it; it is registered with
        /// components, so Dispose releases it.
        /// </summary>
        private Timer _sportTimer = new Timer();
        /// <summary>
        /// Fires every second to flip the animation picture; it is started only by
        /// startChangePhotoTimer.
        /// </summary>
        private Timer _changePictureTimer = new Timer();
        /// <summary>
        /// Placeholder portrait returned for missing or unreadable photos; every such row gets the
        /// same instance.
        /// </summary>
        private Bitmap defaultMen;
        private System.Drawing.Image defaultImage;
        private System.Drawing.Image animationImage;
        private int _type;
        /// <summary>
        /// Movements loaded by refreshData; it is also the source of the visitor Ids offered when
        /// adding a movement.
        /// </summary>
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
        /// type is stored in _type. Any failure during setup, including inside InitializeComponent,
        /// is only traced, leaving the control partly built.
        /// </summary>
        public SportDashboard(AccessTrack acTrackRef, int type)
        {
            try
            {
                this._type = type;
                this.InitializeComponent();
                this.Images.Add("background", Properties.Resources.shadow2);
                this.defaultMen = Properties.Resources.defaultMen;
                // Both bounds start at today, so the first load covers just today's movements
                // unless the user widens the range.
                this.dateEditStartDate.DateTime = this.dateEditEndDate.DateTime = DateTime.Today;
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SportDashboard->(OPEN):" + exception.Message);
            }
        }

        /// <summary>
        /// Must run after construction so that defaultMen is already set; the timer then alternates
        /// between the background image and the default portrait.
        /// </summary>
        public void startChangePhotoTimer()
        {
            this.defaultImage = (Image)this.Images["background"];
            this.animationImage = this.defaultMen;
            this._changePictureTimer.Start();
        }

        private void sportTimer_Tick(object sender, EventArgs e)
        {
            // Main's sport tables are refilled first, because refreshData only rebinds what main
            // already holds.
            this.main.div.Visit.fillSportVisitors();
            this.refreshData();
        }

        private void changePictureTimer_Tick(object sender, EventArgs e)
        {
            // Toggles by reference. Any image other than animationImage, including the initial
            // null, is replaced by animationImage, so the first tick shows the portrait and later
            // ticks alternate every second.
            this.pictureEditAnimation.Image = this.pictureEditAnimation.Image == this.animationImage ? this.defaultImage : this.animationImage;
        }

        public void setFormMainReference(FormMain fm)
        {
            try
            {
                // main is set before loadDevices and the timer start because both depend on it; if
                // loadDevices throws, the timer is never started.
                this.main = fm;
                this.loadDevices();
                this._sportTimer.Start();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SetFormMainReference->(OPEN):" + exception.Message);
            }
        }

        private void loadDevices()
        {
            this.allDevices = this.main._acTrackRef.ReadDevices();
            this.lookUpEditDevices.Properties.DataSource = this.allDevices;
        }

        private void gridViewSportList_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The photo column is unbound, so its value is built for each row from the byte array
            // in that row's Photo column.
            if (e.Column == this.gridColumnPhoto)
                e.Value = this.getBitmapFromBytes(((DataRowView)e.Row)["Photo"] as byte[]);
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // The chosen device is stored on main before refreshing, because refreshData writes
            // main.idDeviceSport back into the lookup and would otherwise undo the user's choice.
            // A null selection converts to 0, which makes getDevices pass an empty list.
            this.main.idDeviceSport = Convert.ToInt32(this.lookUpEditDevices.EditValue);
            this.sportTimer_Tick(sender, e);
        }

        public void refreshData()
        {
            try
            {
                // The grid is bound to the user list here and then rebound to the movements
                // further down; only the last binding stays visible.
                this.gridControlSportList.DataSource = this.main.dtSportUserList;
                this.gridViewSportList.BestFitColumns();

                this.gridControlClasses.DataSource = this.main.dtSportClasses;
                this.gridViewClasses.BestFitColumns();

                // Reselects the device stored on main, keeping the lookup in step with what is
                // loaded.
                this.lookUpEditDevices.EditValue = this.main.idDeviceSport;

                // The filter value comes from the radio group: 0 is all, 1 is entries and 2 is
                // exits, per its item captions.
                this.dtMoviments = this.main._acTrackRef.LoadSportMoviments(this.getDevices(), Convert.ToInt32(this.radioGroupFiltrer.EditValue), startDate: this.dateEditStartDate.DateTime, endDate: this.dateEditEndDate.DateTime);
                this.gridControlSportList.DataSource = this.dtMoviments;
                this.gridViewSportList.BestFitColumns();
            }
            catch (Exception exception)
            {
                // On failure, the grids keep whatever binding was applied before the exception.
                Trace.WriteLine("SportDashboard->refreshData(OPEN):" + exception.Message);
            }
        }

        /// <summary>
        /// Returns an object[] holding the selected Id, or an empty array when nothing or 0 is
        /// selected. For example, EditValue 5 gives {5}, while null or 0 gives {}.
        /// </summary>
        private object getDevices()
        {
            List<object> list = new List<object>();
            try
            {
                if (this.lookUpEditDevices.EditValue != null && Convert.ToInt32(this.lookUpEditDevices.EditValue) != 0)
                {
                    list.Add(this.lookUpEditDevices.EditValue);
                }
                return list.ToArray();
            }
            catch (Exception exception)
            {
                // When EditValue cannot be converted to an int, the method falls back to the Id of
                // the first row in the lookup's data source.
                Trace.WriteLine("getDevices->refreshData(OPEN):" + exception.Message);
                list.Clear();
                list.Add(this.lookUpEditDevices.Properties.GetDataSourceValue(this.lookUpEditDevices.Properties.ValueMember, 0));
                return list.ToArray();
            }
        }

        private Bitmap getBitmapFromBytes(byte[] bytes)
        {
            // Null or empty bytes fall back to the shared placeholder without any decoding
            // attempt.
            if ((bytes == null) || (bytes.Length == 0))
            {
                return this.defaultMen;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    // Image.FromStream needs its stream for the image's lifetime. Copying into a
                    // new Bitmap lets the stream and the image read be disposed.
                    using (Image image = Image.FromStream(stream))
                        return new Bitmap(image);
                }
            }
            catch (Exception)
            {
                // Bytes that are not a readable image also yield the placeholder instead of an
                // error in the grid.
                return this.defaultMen;
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Closing replaces this view on the main form with an empty one.
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Exports the movement grid as it is currently bound and filtered in the view.
            new AccessUtils.ExportAccess().exportToExcel(this.gridViewSportList);
        }

        private void simpleButtonAddMovement_Click(object sender, EventArgs e)
        {
            VisitorsAddMoviment movement = new VisitorsAddMoviment(this.main._acTrackRef);
            movement.setFormMainReference(this.main);
            // Passes the distinct visitor Ids from the movements' current view; dtMoviments must
            // already have been loaded by refreshData.
            movement.setVisitors(this.dtMoviments.DefaultView.ToTable(true, "Id"));
            this.main.setDetailEditorServices(movement);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes both timers and the image collection registered
            // with it in InitializeComponent.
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

        /// <summary>
        /// Builds the layout in code. The two timers are registered with components and wired to
        /// their tick handlers, the photo column is declared unbound so
        /// gridViewSportList_CustomUnboundColumnData supplies it, and the device lookup shows Name
        /// while storing Id.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.gridControlSportList = new GridControl();
            this.gridViewSportList = new GridView();
            this.gridColumnPhoto = new GridColumn();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.gridColumnNumber = new GridColumn();
            this.gridColumnName = new GridColumn();
            this.gridColumnDate = new GridColumn();
            this.gridColumnType = new GridColumn();
            this.gridColumnInfo = new GridColumn();
            this.repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            this.imageCollection1 = new ImageCollection(this.components);
            this.repositoryItemPictureEdit2 = new RepositoryItemPictureEdit();
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonRefresh = new SimpleButton();
            this.pictureEditAnimation = new PictureEdit();
            this.gridControlClasses = new GridControl();
            this.gridViewClasses = new GridView();
            this.gridColumnClassName = new GridColumn();
            this.gridColumnClassTime = new GridColumn();
            this.gridColumnClassEntries = new GridColumn();
            this.gridColumnClassTotal = new GridColumn();
            this.repositoryItemPictureEdit3 = new RepositoryItemPictureEdit();
            this.repositoryItemImageComboBox2 = new RepositoryItemImageComboBox();
            this.repositoryItemPictureEdit4 = new RepositoryItemPictureEdit();
            this.lookUpEditDevices = new LookUpEdit();
            this.radioGroupFiltrer = new RadioGroup();
            this.simpleButtonExport = new SimpleButton();
            this.simpleButtonAddMovement = new SimpleButton();
            this.dateEditStartDate = new DateEdit();
            this.dateEditEndDate = new DateEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.components.Add(this._sportTimer);
            this.components.Add(this._changePictureTimer);
            this._sportTimer.Interval = 30000;
            this._sportTimer.Tick += new EventHandler(this.sportTimer_Tick);
            this._changePictureTimer.Interval = 1000;
            this._changePictureTimer.Tick += new EventHandler(this.changePictureTimer_Tick);
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Painel do desporto";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControlSportList.MainView = this.gridViewSportList;
            this.gridViewSportList.Columns.AddRange(new GridColumn[] {
            this.gridColumnPhoto,
            this.gridColumnNumber,
            this.gridColumnName,
            this.gridColumnDate,
            this.gridColumnType,
            this.gridColumnInfo});
            this.gridViewSportList.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridViewSportList_CustomUnboundColumnData);
            this.gridColumnPhoto.Caption = "Foto";
            this.gridColumnPhoto.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnPhoto.FieldName = "PhotoImage";
            this.gridColumnPhoto.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumnPhoto.VisibleIndex = 0;
            this.gridColumnNumber.Caption = "Número";
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.VisibleIndex = 1;
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.VisibleIndex = 2;
            this.gridColumnDate.Caption = "Data";
            this.gridColumnDate.FieldName = "MovementDate";
            this.gridColumnDate.VisibleIndex = 3;
            this.gridColumnType.Caption = "Tipo";
            this.gridColumnType.FieldName = "Type";
            this.gridColumnType.VisibleIndex = 4;
            this.gridColumnInfo.Caption = "Informação";
            this.gridColumnInfo.FieldName = "Info";
            this.gridColumnInfo.VisibleIndex = 5;
            this.gridControlClasses.MainView = this.gridViewClasses;
            this.gridViewClasses.Columns.AddRange(new GridColumn[] {
            this.gridColumnClassName,
            this.gridColumnClassEntries,
            this.gridColumnClassTotal});
            this.gridColumnClassName.Caption = "Aula";
            this.gridColumnClassName.FieldName = "Name";
            this.gridColumnClassName.VisibleIndex = 0;
            this.gridColumnClassEntries.Caption = "Entradas";
            this.gridColumnClassEntries.FieldName = "Entries";
            this.gridColumnClassEntries.VisibleIndex = 1;
            this.gridColumnClassTotal.Caption = "Total";
            this.gridColumnClassTotal.FieldName = "MaxUsers";
            this.gridColumnClassTotal.VisibleIndex = 2;
            this.lookUpEditDevices.Properties.DisplayMember = "Name";
            this.lookUpEditDevices.Properties.ValueMember = "Id";
            this.radioGroupFiltrer.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(0, "Todos"),
            new RadioGroupItem(1, "Entradas"),
            new RadioGroupItem(2, "Saídas")});
            this.radioGroupFiltrer.EditValue = 0;
            this.simpleButtonRefresh.Text = "Atualizar";
            this.simpleButtonRefresh.Click += new EventHandler(this.simpleButtonRefresh_Click);
            this.simpleButtonExport.Text = "Exportar";
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonAddMovement.Text = "Adicionar movimento";
            this.simpleButtonAddMovement.Click += new EventHandler(this.simpleButtonAddMovement_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem5});
            this.layoutControlItem7.Control = this.lookUpEditDevices;
            this.layoutControlItem7.Text = "Equipamento";
            this.layoutControlItem8.Control = this.radioGroupFiltrer;
            this.layoutControlItem8.Location = new Point(300, 0);
            this.layoutControlItem11.Control = this.dateEditStartDate;
            this.layoutControlItem11.Location = new Point(600, 0);
            this.layoutControlItem11.Text = "De";
            this.layoutControlItem12.Control = this.dateEditEndDate;
            this.layoutControlItem12.Location = new Point(800, 0);
            this.layoutControlItem12.Text = "Até";
            this.layoutControlItem1.Control = this.gridControlSportList;
            this.layoutControlItem6.Control = this.gridControlClasses;
            this.layoutControlItem6.Size = new Size(400, 100);
            this.layoutControlItem3.Control = this.pictureEditAnimation;
            this.layoutControlItem3.Location = new Point(400, 0);
            this.layoutControlItem3.Size = new Size(100, 100);
            this.layoutControlItem4.Control = this.simpleButtonRefresh;
            this.layoutControlItem9.Control = this.simpleButtonExport;
            this.layoutControlItem9.Location = new Point(100, 0);
            this.layoutControlItem10.Control = this.simpleButtonAddMovement;
            this.layoutControlItem10.Location = new Point(200, 0);
            this.layoutControlItem5.Control = this.simpleButtonClose;
            this.layoutControlItem5.Location = new Point(500, 0);
            this.Controls.Add(this.groupControl1);
        }
    }
}
