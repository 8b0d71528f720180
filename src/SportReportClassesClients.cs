/*
 * Lists the clients enrolled in one sport class on a chosen date, using the class and user tables
 * held on FormMain. setFormMainReference stores the form and calls loadClasses, which asks main to
 * refill its sport tables; refreshData then binds the class lookup and shows the full user list.
 * Choosing a class, by hand or through loadSportReportClasses, fires the lookup's change handler.
 * That handler filters the user list to the class and date, copies the result into
 * dtVisitorsInClasses and shows it. Refresh reloads everything and reapplies that filter, while
 * export and print preview work on the grid as shown.
 */
namespace Access.Track
{
    using AccessLogic;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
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

    public class SportReportClassesClients : XtraUserControl
    {
        /// <summary>
        /// Set in setFormMainReference; loadClasses, refreshData and the class filter all read
        /// main's tables through it.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Holds main's class table as of the last loadClasses; the lookup itself is bound directly
        /// to main.dtSportClasses.
        /// </summary>
        private DataTable dtClasses;
        /// <summary>
        /// Table of the filtered rows, separate from main's user list because of ToTable.
        /// </summary>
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

        public SportReportClassesClients(AccessTrack acTrackRef)
        {
            try
            {
                this.InitializeComponent();
                this.Images.Add("background", Properties.Resources.shadow2);
                this.defaultMen = Properties.Resources.defaultMen;
                // The date filter starts at today, so the first selection lists clients whose
                // enrolment has not ended before today.
                this.dateEdit.DateTime = DateTime.Today;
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
                this.loadClasses();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("SetFormMainReference->(OPEN):" + exception.Message);
            }
        }

        private void loadClasses()
        {
            // Main refreshes its tables before they are read, so the bindings in refreshData see
            // current data.
            this.main.div.Visit.fillSportVisitors();
            this.dtClasses = this.main.dtSportClasses;
            this.refreshData();
        }

        private void gridViewSportList_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Builds the unbound photo cell from the row's Photo bytes.
            if (e.Column == this.gridColumnPhoto)
                e.Value = this.getBitmapFromBytes(((DataRowView)e.Row)["Photo"] as byte[]);
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // loadClasses rebinds the grid to the full user list, so the class filter is reapplied
            // right after it. The date takes effect only here or on a class change, not when the
            // date alone is edited.
            this.loadClasses();
            this.lookUpEditClasses_EditValueChanged(sender, e);
        }

        public void refreshData()
        {
            try
            {
                // The lookup's ValueMember is BD_ID, so its EditValue is the class id that the
                // filter compares with ClassId.
                this.lookUpEditClasses.Properties.DataSource = this.main.dtSportClasses;
                this.gridControlSportList.DataSource = this.main.dtSportUserList;
                this.gridViewSportList.BestFitColumns();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("refreshData->SportReportClasses(OPEN):" + exception.Message);
            }
        }

        private Bitmap getBitmapFromBytes(byte[] bytes)
        {
            // Null or empty bytes give the shared placeholder.
            if ((bytes == null) || (bytes.Length == 0))
            {
                return this.defaultMen;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    // Bitmap.FromStream is the inherited Image.FromStream. Copying into a new
                    // Bitmap frees the image from the stream that the using block disposes, and
                    // the image read is disposed too.
                    using (Image image = Bitmap.FromStream(stream))
                        return new Bitmap(image);
                }
            }
            catch (Exception)
            {
                // Bytes that cannot be decoded also give the placeholder.
                return this.defaultMen;
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Replaces this view on the main form with an empty one.
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            new AccessUtils.ExportAccess().exportToExcel(this.gridViewSportList);
        }

        private void simpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
            // Previews the grid as currently bound, so once a class is chosen it prints the
            // filtered list.
            this.gridControlSportList.ShowPrintPreview();
        }

        /// <summary>The clients of the class still enrolled on the date.</summary>
        private void lookUpEditClasses_EditValueChanged(object sender, EventArgs e)
        {
            // The date is formatted with the invariant culture as #MM/dd/yyyy#, the literal form
            // that DataView filters read, and this drops the time of day. For example, class 7
            // gives ClassId = 7 AND (EndDate IS NULL OR EndDate >= #MM/dd/yyyy#), which keeps open
            // enrolments and those ending on or after that day. A null selection converts to 0 and
            // filters on ClassId = 0.
            this.dtVisitorsInClasses = new DataView(this.main.dtSportUserList, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "ClassId = {0} AND (EndDate IS NULL OR EndDate >= #{1:MM/dd/yyyy}#)", Convert.ToInt32(this.lookUpEditClasses.EditValue), this.dateEdit.DateTime), "", DataViewRowState.CurrentRows).ToTable();
            this.gridControlSportList.DataSource = this.dtVisitorsInClasses;
        }

        public int loadSportReportClasses(string idSportClasses)
        {
            int result;
            try
            {
                // A changed EditValue raises EditValueChanged, which runs the class filter.
                // Non-numeric text throws and the method returns 0; otherwise it returns 1.
                this.lookUpEditClasses.EditValue = Convert.ToInt32(idSportClasses);
                result = 1;
            }
            catch (Exception exception)
            {
                Trace.WriteLine("loadSportReportClasses(OPEN):" + exception.Message);
                result = 0;
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the image collection registered with it.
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
        /// Builds the layout in code. The photo column is unbound and filled by
        /// gridViewSportList_CustomUnboundColumnData, and the class lookup shows Name while storing
        /// BD_ID.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.gridControlSportList = new GridControl();
            this.gridViewSportList = new GridView();
            this.gridColumnPhoto = new GridColumn();
            this.gridColumnNumber = new GridColumn();
            this.gridColumnName = new GridColumn();
            this.gridColumnClass = new GridColumn();
            this.gridColumnBirthdate = new GridColumn();
            this.gridColumnFiscalNumber = new GridColumn();
            this.gridColumnCellphone = new GridColumn();
            this.gridColumnClassMaxNumber = new GridColumn();
            this.gridColumnClassUsers = new GridColumn();
            this.gridColumnIdVisitors = new GridColumn();
            this.gridColumnEndDate = new GridColumn();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            this.imageCollection1 = new ImageCollection(this.components);
            this.repositoryItemPictureEdit2 = new RepositoryItemPictureEdit();
            this.lookUpEditClasses = new LookUpEdit();
            this.dateEdit = new DateEdit();
            this.simpleButtonRefresh = new SimpleButton();
            this.simpleButtonGenerateReport = new SimpleButton();
            this.simpleButtonExport = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Clientes das aulas";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControlSportList.MainView = this.gridViewSportList;
            this.gridViewSportList.Columns.AddRange(new GridColumn[] {
            this.gridColumnPhoto,
            this.gridColumnNumber,
            this.gridColumnName,
            this.gridColumnBirthdate,
            this.gridColumnFiscalNumber,
            this.gridColumnCellphone,
            this.gridColumnClassMaxNumber,
            this.gridColumnClassUsers,
            this.gridColumnEndDate});
            this.gridViewSportList.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridViewSportList_CustomUnboundColumnData);
            this.gridColumnPhoto.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnPhoto.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumnPhoto.Caption = "Foto";
            this.gridColumnPhoto.FieldName = "PhotoImage";
            this.gridColumnPhoto.VisibleIndex = 0;
            this.gridColumnNumber.Caption = "Número";
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.VisibleIndex = 1;
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.VisibleIndex = 2;
            this.gridColumnBirthdate.Caption = "Data de nascimento";
            this.gridColumnBirthdate.FieldName = "BirthDate";
            this.gridColumnBirthdate.VisibleIndex = 4;
            this.gridColumnFiscalNumber.Caption = "NIF";
            this.gridColumnFiscalNumber.FieldName = "TaxNumber";
            this.gridColumnFiscalNumber.VisibleIndex = 5;
            this.gridColumnCellphone.Caption = "Telemóvel";
            this.gridColumnCellphone.FieldName = "Cellphone";
            this.gridColumnCellphone.VisibleIndex = 6;
            this.gridColumnClassMaxNumber.Caption = "Máximo";
            this.gridColumnClassMaxNumber.FieldName = "MaxUsers";
            this.gridColumnClassMaxNumber.VisibleIndex = 7;
            this.gridColumnClassUsers.Caption = "Utentes";
            this.gridColumnClassUsers.FieldName = "Users";
            this.gridColumnClassUsers.VisibleIndex = 8;
            this.gridColumnEndDate.Caption = "Data de fim";
            this.gridColumnEndDate.FieldName = "EndDate";
            this.gridColumnEndDate.VisibleIndex = 9;
            this.lookUpEditClasses.Properties.DisplayMember = "Name";
            this.lookUpEditClasses.Properties.ValueMember = "BD_ID";
            this.lookUpEditClasses.EditValueChanged += new EventHandler(this.lookUpEditClasses_EditValueChanged);
            this.simpleButtonRefresh.Text = "Atualizar";
            this.simpleButtonRefresh.Click += new EventHandler(this.simpleButtonRefresh_Click);
            this.simpleButtonGenerateReport.Text = "Gerar relatório";
            this.simpleButtonGenerateReport.Click += new EventHandler(this.simpleButtonGenerateReport_Click);
            this.simpleButtonExport.Text = "Exportar";
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.layoutControlItem7.Control = this.lookUpEditClasses;
            this.layoutControlItem7.Text = "Aula";
            this.layoutControlItem5.Control = this.dateEdit;
            this.layoutControlItem5.Location = new Point(300, 0);
            this.layoutControlItem5.Text = "Data";
            this.layoutControlItem3.Control = this.simpleButtonRefresh;
            this.layoutControlItem3.Location = new Point(600, 0);
            this.layoutControlItem1.Control = this.gridControlSportList;
            this.layoutControlItem6.Control = this.simpleButtonGenerateReport;
            this.layoutControlItem2.Control = this.simpleButtonExport;
            this.layoutControlItem2.Location = new Point(100, 0);
            this.layoutControlItem4.Control = this.simpleButtonClose;
            this.layoutControlItem4.Location = new Point(400, 0);
            this.Controls.Add(this.groupControl1);
        }
    }
}
