/*
 * Lets the user tick clients from the visitor list and shows just those clients' details in a grid
 * that can be exported. SetFormMainReference must run before the control loads, because the Load
 * handler reads visitors through main. That handler fills the checked combo with each visitor's Id
 * and Name. Consult turns the checked Ids into a DataView filter over the same visitor table.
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
    using System.Windows.Forms;

    /// <summary>
    /// Keeps the control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class SportReportClients : XtraUserControl
    {
        /// <summary>
        /// Must be set by SetFormMainReference before Load fires, because loadClients dereferences
        /// it.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Visitor table read at load; both the combo items and the grid view come from it.
        /// </summary>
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
        private GridControl gridClients;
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
            // Load runs when the control is first shown, and nothing in this control reads the
            // client list again afterwards.
            this.loadClients();
        }

        private void loadClients()
        {
            this._dtVisitors = this.main._acTrackRef.ReadVisitors();
            // Each visitor becomes one combo item whose value is its Id and whose text is its
            // Name.
            foreach (DataRow row in this._dtVisitors.Rows)
                this.checkedComboBoxEditClients.Properties.Items.Add(row["Id"], Convert.ToString(row["Name"]));
        }

        private void simpleButtonConsult_Click(object sender, EventArgs e)
        {
            // EditValue holds the checked values as text; Convert.ToString yields an empty string
            // when the value is null.
            string ids = Convert.ToString(this.checkedComboBoxEditClients.EditValue);
            // The leading 0 keeps the IN list valid when nothing is checked. For example, an
            // EditValue of "3, 5" gives Id IN (0, 3, 5), and an empty value gives Id IN (0), which
            // matches only an Id of 0.
            this.gridClients.DataSource = new DataView(this._dtVisitors, "Id IN (0" + (ids.Length > 0 ? ", " + ids : "") + ")", "", DataViewRowState.CurrentRows);
        }

        private void exportClients()
        {
            new AccessUtils.ExportAccess().exportToExcel(this.gridView1);
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            this.exportClients();
        }

        public void UserDeletedComplete()
        {
            try
            {
                // Only asks main to refill its sport visitor data; this control's own table and
                // combo items are not reloaded.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Releases the components created with this.components.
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
        /// Builds the layout in code. The grid columns bind by FieldName to the visitor table's
        /// columns, and Load is wired to SportReportClients_Load, which calls loadClients.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.checkedComboBoxEditClients = new CheckedComboBoxEdit();
            this.simpleButtonConsult = new SimpleButton();
            this.gridClients = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumnID = new GridColumn();
            this.colNumber = new GridColumn();
            this.colName = new GridColumn();
            this.gridColumnCompany = new GridColumn();
            this.gridColumnObservations = new GridColumn();
            this.gridColumnDocNumber = new GridColumn();
            this.gridColumnDateBirth = new GridColumn();
            this.gridColumnProfession = new GridColumn();
            this.gridColumnAddress = new GridColumn();
            this.gridColumnNIF = new GridColumn();
            this.gridColumnCellphone = new GridColumn();
            this.gridColumnEmail = new GridColumn();
            this.simpleButtonExport = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Text = "Clientes";
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.gridClients.MainView = this.gridView1;
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colNumber,
            this.colName,
            this.gridColumnCompany,
            this.gridColumnObservations,
            this.gridColumnDocNumber,
            this.gridColumnDateBirth,
            this.gridColumnProfession,
            this.gridColumnAddress,
            this.gridColumnNIF,
            this.gridColumnCellphone,
            this.gridColumnEmail});
            this.colNumber.Caption = "Número";
            this.colNumber.FieldName = "Number";
            this.colNumber.VisibleIndex = 0;
            this.colName.Caption = "Nome";
            this.colName.FieldName = "Name";
            this.colName.VisibleIndex = 1;
            this.gridColumnCompany.Caption = "Empresa";
            this.gridColumnCompany.FieldName = "Company";
            this.gridColumnCompany.VisibleIndex = 2;
            this.gridColumnObservations.Caption = "Observações";
            this.gridColumnObservations.FieldName = "Observations";
            this.gridColumnObservations.VisibleIndex = 3;
            this.gridColumnDocNumber.Caption = "Documento";
            this.gridColumnDocNumber.FieldName = "Document";
            this.gridColumnDocNumber.VisibleIndex = 4;
            this.gridColumnDateBirth.Caption = "Data de nascimento";
            this.gridColumnDateBirth.FieldName = "BirthDate";
            this.gridColumnDateBirth.VisibleIndex = 5;
            this.gridColumnProfession.Caption = "Profissão";
            this.gridColumnProfession.FieldName = "Profession";
            this.gridColumnProfession.VisibleIndex = 6;
            this.gridColumnAddress.Caption = "Morada";
            this.gridColumnAddress.FieldName = "Address";
            this.gridColumnAddress.VisibleIndex = 7;
            this.gridColumnNIF.Caption = "NIF";
            this.gridColumnNIF.FieldName = "TaxNumber";
            this.gridColumnNIF.VisibleIndex = 8;
            this.gridColumnCellphone.Caption = "Telemóvel";
            this.gridColumnCellphone.FieldName = "Cellphone";
            this.gridColumnCellphone.VisibleIndex = 9;
            this.gridColumnEmail.Caption = "E-mail";
            this.gridColumnEmail.FieldName = "Email";
            this.gridColumnEmail.VisibleIndex = 10;
            this.simpleButtonConsult.Text = "Consultar";
            this.simpleButtonConsult.Click += new EventHandler(this.simpleButtonConsult_Click);
            this.simpleButtonExport.Text = "Exportar";
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem4});
            this.layoutControlGroup3.Text = "Filtro";
            this.layoutControlItem6.Control = this.checkedComboBoxEditClients;
            this.layoutControlItem6.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem6.Text = "Clientes";
            this.layoutControlItem4.Control = this.simpleButtonConsult;
            this.layoutControlItem4.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(100, 24);
            this.layoutControlItem3.Control = this.gridClients;
            this.layoutControlItem1.Control = this.simpleButtonExport;
            this.Controls.Add(this.groupControlMain);
            this.Load += new EventHandler(this.SportReportClients_Load);
        }
    }
}
