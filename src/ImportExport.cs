/*
 * Runs the import/export screen. A lookup offers two fixed choices, Excel (Id 1) and the other
 * software's database (Id 2). Picking one clears panelControlMain and puts a new integration
 * control, docked to fill, in its place. On Load, activate selects the first row, and that change
 * event shows the Excel integration by default. SetFormMainReference must be called before any
 * choice is processed, because both integration controls are built from main.AccessTrack and main.
 * The close button asks main to show an empty view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using AccessLogic;
using AccessUtils;
using System.Web.Services;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;

using CLICSBaseDataConnector;


namespace Access.Track
{
    /// <summary>
    /// Summary description for ImportExport.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ImportExport : DevExpress.XtraEditors.XtraUserControl
    {
        /* =============================================================
        * DECLARAÇÕES / REFERENCIAS
        * =============================================================
        */
        #region DECLARAÇÕES
        #region CONTROLE PRINCIPAL
        private FormMain main = null;

        /// <summary>
        /// Two-row data source for lookUpEditSoft, with columns Id and Name; every refreshCombo
        /// call replaces it.
        /// </summary>
        private System.Data.DataTable soft = null;

        /// <summary>
        /// Id of the last option chosen; only 1 selects the Excel integration, and any other value
        /// selects the database one.
        /// </summary>
        private int selectedSoft;

        /// <summary>
        /// Every control under this one, collected once in the constructor.
        /// </summary>
        private ArrayList allControls = null; //Lista dos controlos

        private String previousHelpMenu = "";

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSoft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Read-only; it stays null until SetFormMainReference assigns it.
        /// </summary>
        public FormMain Main
        {
            get { return this.main; }
        }
        #endregion

        #region CONSTRUTOR
        public ImportExport(AccessLogic.AccessTrack acTrackRef)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This must come after InitializeComponent, otherwise the control tree is still empty
            // and the list would be too.
            allControls = GetAllControlsRecursive(this);
            newForm();
        }
        #endregion

        #region NEW FORM
        private void newForm()
        {
            this.refreshCombo();
        }

        /// <summary>
        /// Todos os controlos contidos no controlo, a qualquer nível
        /// </summary>
        private ArrayList GetAllControlsRecursive(Control parent)
        {
            ArrayList controls = new ArrayList();
            // Depth-first with the parent before its children, so for this control the list starts
            // with groupControlMain, then layoutControl1, then the controls inside the layout.
            foreach (Control control in parent.Controls)
            {
                controls.Add(control);
                controls.AddRange(this.GetAllControlsRecursive(control));
            }
            return controls;
        }
        #endregion

        #region SETREFENCES
        /// <summary>
        /// Must be called before the lookup fires, since processSelectedOption and the close button
        /// both use main.
        /// </summary>
        public void SetFormMainReference(FormMain form)
        {
            this.main = form;
        }
        #endregion

        #region REFRESH
        public override void Refresh()
        {
            // Rebuilds and rebinds the two-row table before the base repaint.
            this.refreshCombo();
            base.Refresh();
        }
        #endregion

        #region MÉTODOS RELACIONADOCS COM A INTERFACE GRÁFICA
        #region REFRESHCOMBO
        /// <summary>
        /// Carrega os combos do formulário
        /// </summary>
        private void refreshCombo()
        {
            // A fresh table on each call, so repeated refreshes never duplicate the two rows.
            this.soft = new System.Data.DataTable();
            this.soft.Columns.Add("Id", typeof(int));
            this.soft.Columns.Add("Name");
            this.soft.Rows.Add(1, "Microsoft Excel");
            this.soft.Rows.Add(2, "Base de dados de outro software");
            this.lookUpEditSoft.Properties.DataSource = this.soft;
        }
        #endregion

        #region ONLOADFORM
        /// <summary>
        /// Load comes after the constructor, so the data source set by refreshCombo is already in
        /// place when activate picks the first row.
        /// </summary>
        private void ImportExport_Load(object sender, System.EventArgs e)
        {
            this.activate();
        }

        #endregion
        #endregion

        #region PROCESSO

        #region PROCESSO EFECUTADO OBTER A OPÇÃO SELECIONADA
        private void processSelectedOption(int option)
        {
            // Removes the current integration before building a new one, so switching back to an
            // option always starts from a new instance.
            this.panelControlMain.Controls.Clear();
            Control integration;
            if (option == 1)
            {
                IntegrationMicrosoftExcel excel = new IntegrationMicrosoftExcel(this.main.AccessTrack, this.main);
                // Each integration gets this screen through SetFormReference so it can refer back
                // to its host.
                excel.SetFormReference(this);
                integration = excel;
            }
            else
            {
                Integration_SoftwaresDalbevia database = new Integration_SoftwaresDalbevia(this.main.AccessTrack, this.main);
                database.SetFormReference(this);
                integration = database;
            }
            // Fill docking makes the chosen integration take the whole panel.
            integration.Dock = DockStyle.Fill;
            this.panelControlMain.Controls.Add(integration);
        }
        #endregion
        #endregion

        #region EVENTOS
        # region EVENTOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region SOFTWARES
        private void lookUpEditSoft_EditValueChanged(object sender, System.EventArgs e)
        {
            // A null value, as when the lookup is cleared, keeps the integration already shown.
            if (this.lookUpEditSoft.EditValue == null)
                return;
            // The value is the Id column (1 or 2), because InitializeComponent sets ValueMember to
            // "Id".
            this.selectedSoft = Convert.ToInt32(this.lookUpEditSoft.EditValue);
            this.processSelectedOption(this.selectedSoft);
        }
        #endregion

        #region ACTIVAR
        /// <summary>
        /// Mostra a integração do primeiro software
        /// </summary>
        private void activate()
        {
            // Setting ItemIndex 0 changes EditValue to 1, which raises
            // lookUpEditSoft_EditValueChanged and loads the Excel integration.
            this.lookUpEditSoft.ItemIndex = 0;
        }

        private void simpleButtonClose_Click(object sender, System.EventArgs e)
        {
            // Replaces this screen in the main container; main must already be set.
            this.main.setContainerInfoView(new EmptyViewInfo());
        }
        #endregion

      #endregion
        #endregion

        #region OnPaint for Linear borders of GroupControl
        private void groupControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Control group = (Control)sender;
            // Width - 1 and Height - 1 keep the right and bottom edges inside the control: a
            // 100-pixel-wide box drawn from 0 ends at pixel 99.
            e.Graphics.DrawRectangle(System.Drawing.SystemPens.ControlDark, 0, 0, group.Width - 1, group.Height - 1);
        }
        #endregion

        #region DISPOSE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer setup; wiring EditValueChanged and Load here is what drives the whole selection
        /// flow described above.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lookUpEditSoft = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControlMain.Controls.Add(this.layoutControl1);
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlMain.Text = "Importar / Exportar";
            this.groupControlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl_Paint);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.lookUpEditSoft.Properties.DisplayMember = "Name";
            this.lookUpEditSoft.Properties.ValueMember = "Id";
            this.lookUpEditSoft.EditValueChanged += new System.EventHandler(this.lookUpEditSoft_EditValueChanged);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.lookUpEditSoft;
            this.layoutControlItem1.Text = "Software";
            this.layoutControlItem3.Control = this.panelControlMain;
            this.layoutControlItem3.TextVisible = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 500);
            this.emptySpaceItem1.Size = new System.Drawing.Size(500, 26);
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Location = new System.Drawing.Point(500, 500);
            this.layoutControlItem2.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem2.TextVisible = false;
            this.Controls.Add(this.groupControlMain);
            this.Load += new System.EventHandler(this.ImportExport_Load);
        }
    }
}
