/*
 * Edits and stores the connection settings for the other software's database, and tries to connect
 * and list its operations each time they are saved. Instance, database, login and password are
 * loaded from application settings when the control is built. Leaving any of those four fields, or
 * pressing the test button, writes all four back, saves the settings and calls connect. connect
 * builds a new connector, reads the operations into a table, puts the outcome in the operations
 * group title and rebinds the operations lookup. Only the test button also shows that title in a
 * message box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Web.Services;
using DevExpress.XtraScheduler;
using DevExpress.XtraLayout;
using CLICSBaseDataConnector;
using log4net;

namespace Access.Track
{
    /// <summary>
    /// Summary description for Integration_SoftwaresDalbevia.
    /// </summary>
    [ToolboxItem(false)]
    public partial class Integration_SoftwaresDalbevia : DevExpress.XtraEditors.XtraUserControl
    {
        #region DECLARAÇÕES
        #region FORMA PRINCIPAL
        private ImportExport form = null;

        /// <summary>
        /// Operations read by the last connect; null after a failed read, which leaves the lookup
        /// with no data.
        /// </summary>
        private System.Data.DataTable operations = null;

        private int selectedOperation;

        private ArrayList allControls = null; //Lista dos controlos

        /// <summary>
        /// Replaced on every connect, whether or not the read then succeeds.
        /// </summary>
        private SoftwaresDalbeviaDataConnector softwaresDalbeviaData = null;

        private FormMain main = null;
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditOperations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperations;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOperationTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperationTitl;
        private DevExpress.XtraEditors.TextEdit textEditInstance;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditLogin;
        private DevExpress.XtraEditors.TextEdit textEditDataBase;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTestDBConnection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        #endregion

        #region CONSTRUTOR
        public Integration_SoftwaresDalbevia(AccessLogic.AccessTrack acTrackRef, FormMain main)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.newForm(acTrackRef, main);
        }
        #endregion

        #region NEW FORM
        /// <summary>
        /// Mostra as definições gravadas da base de dados do outro software
        /// </summary>
        private void newForm(AccessLogic.AccessTrack acTrackRef, FormMain main)
        {
            // The fields are filled from settings right after InitializeComponent. No connection
            // is tried until a field is left or the test button is pressed.
            this.main = main;
            this.refreshLayOut();
            // Called directly with EventArgs.Empty because it has an event-handler signature.
            this.refreshBackColor(this, EventArgs.Empty);
            this.textEditInstance.Text = Properties.Settings.Default.IntegrationInstance;
            this.textEditDataBase.Text = Properties.Settings.Default.IntegrationDataBase;
            this.textEditLogin.Text = Properties.Settings.Default.IntegrationLogin;
            this.textEditPassword.Text = Properties.Settings.Default.IntegrationPassword;
        }
        #endregion

        #region SETFORMREFERENCES
        public void SetFormReference(ImportExport frm)
        {
            this.form = frm;
        }
        #endregion

        #region REFRESH
        public override void Refresh()
        {
            // Reapplies text direction and colours before repainting; the connection fields are
            // not reloaded from settings.
            this.refreshLayOut();
            this.refreshBackColor(this, EventArgs.Empty);
            base.Refresh();
        }
        #endregion

        #region REFRESH LAYOUT
        /// <summary>
        /// Actualiza o formulario de acordo com o parâmetros de linguagem definidos
        /// </summary>
        private void refreshLayOut()
        {
            // Right-to-left follows the current UI culture: an Arabic culture gives Yes and
            // Portuguese gives No.
            this.RightToLeft = System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? RightToLeft.Yes : RightToLeft.No;
        }
        #endregion

        #region REFRESH BACK COLOR
        /// <summary>
        /// Actualiza as cores de fundo de acordo com o escolhido pelo utilizador
        /// </summary>
        private void refreshBackColor(object sender, System.EventArgs e)
        {
            // The same stored colour is applied to the control and to its layout control.
            this.BackColor = Properties.Settings.Default.BackColor;
            this.layoutControlMain.BackColor = Properties.Settings.Default.BackColor;
        }
        #endregion

        #region REFRESH COMBO
        /// <summary>
        /// Carrega os combos do formulário
        /// </summary>
        private void refreshCombo(int type, string value)
        {
            // Rebinds the lookup to whatever connect left in operations, which may be null.
            this.lookUpEditOperations.Properties.DataSource = this.operations;
            // connect passes null, so no operation is selected after any connect. A non-null value
            // would have to be an operation name, since ValueMember is "Name".
            this.lookUpEditOperations.EditValue = value;
        }
        #endregion

        #region GET CONTROL
        /// <summary>
        /// Obtém os controlos a partir do tipo de controlo
        /// </summary>
        private Control getControl(int controlType)
        {
            return null;
        }
        #endregion

        #region Control EVENTS
        #region LOST FOCUS EVENT
        /// <summary>
        /// Save de Definições e Conectar á db
        /// </summary>
        private void control_LostFocus(object sender, System.EventArgs e)
        {
            // Text fields are trimmed, but the password is stored exactly as typed, so leading or
            // trailing spaces in it are kept.
            Properties.Settings.Default.IntegrationInstance = this.textEditInstance.Text.Trim();
            Properties.Settings.Default.IntegrationDataBase = this.textEditDataBase.Text.Trim();
            Properties.Settings.Default.IntegrationLogin = this.textEditLogin.Text.Trim();
            Properties.Settings.Default.IntegrationPassword = this.textEditPassword.Text;
            // Settings are saved before connecting, so they persist even if the connection then
            // fails.
            Properties.Settings.Default.Save();
            // This runs on every Leave of each of the four fields, so tabbing through them tries
            // four connections in turn.
            this.connect();
            // The message is the title connect just set, so it names either the connected database
            // or the error.
            if (sender == this.simpleButtonTestDBConnection)
                XtraMessageBox.Show(this.layoutControlGroupOperationTitle.Text, "Ligação", MessageBoxButtons.OK);
        }
        #endregion
        #endregion

        #region propriedades

        /// <summary>
        /// connect writes through this setter, so any value assigned from outside is replaced by
        /// the next connect.
        /// </summary>
        public SoftwaresDalbeviaDataConnector SoftwaresDalbeviaData
        {
            get { return this.softwaresDalbeviaData; }
            set
            {
                this.softwaresDalbeviaData = value;
            }
        }
        #endregion

        #region LIGAR

        #region DEFINE Control
        /// <summary>
        /// Limpa os controlos
        /// </summary>
        public void ClearControl(int type)
        {
        }

        #endregion DEFINE Control

        /// <summary>
        /// Liga à base de dados indicada e lista as operações que oferece; o título diz se conseguiu
        /// </summary>
        private void connect()
        {
            // A new connector is built on each call from the current field values; the password is
            // passed untrimmed, as in control_LostFocus.
            this.SoftwaresDalbeviaData = new SoftwaresDalbeviaDataConnector(this.textEditInstance.Text.Trim(), this.textEditDataBase.Text.Trim(),
                                                                            this.textEditLogin.Text.Trim(), this.textEditPassword.Text);
            try
            {
                // Any exception from ReadOperations is caught below, where its message goes into
                // the title and operations becomes null.
                this.operations = this.SoftwaresDalbeviaData.ReadOperations();
                this.layoutControlGroupOperationTitle.Text = "Ligado à base de dados " + this.textEditDataBase.Text.Trim();
            }
            catch (Exception ex)
            {
                this.operations = null;
                this.layoutControlGroupOperationTitle.Text = "Sem ligação: " + ex.Message;
            }
            // Runs on both paths, so the lookup is rebound to the new list or to null.
            this.refreshCombo(0, null);
        }

        #endregion LIGAR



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

        #region INITIALISECOMPONENT - REQUIRED
        /// <summary>
        /// Designer setup: the Leave events of the four fields and the test button's Click all
        /// share control_LostFocus. The lookup both shows and returns Name, and the title reads
        /// "Sem ligação" until the first connect.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.textEditInstance = new DevExpress.XtraEditors.TextEdit();
            this.textEditDataBase = new DevExpress.XtraEditors.TextEdit();
            this.textEditLogin = new DevExpress.XtraEditors.TextEdit();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonTestDBConnection = new DevExpress.XtraEditors.SimpleButton();
            this.lookUpEditOperations = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupOperationTitle = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemOperations = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOperationTitl = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlMain.Text = "Base de dados de outro software";
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.textEditInstance.Leave += new System.EventHandler(this.control_LostFocus);
            this.textEditDataBase.Leave += new System.EventHandler(this.control_LostFocus);
            this.textEditLogin.Leave += new System.EventHandler(this.control_LostFocus);
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditPassword.Leave += new System.EventHandler(this.control_LostFocus);
            this.simpleButtonTestDBConnection.Text = "Testar ligação";
            this.simpleButtonTestDBConnection.Click += new System.EventHandler(this.control_LostFocus);
            this.lookUpEditOperations.Properties.DisplayMember = "Name";
            this.lookUpEditOperations.Properties.ValueMember = "Name";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroupOperationTitle});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup2.Text = "Base de dados";
            this.layoutControlItem1.Control = this.textEditInstance;
            this.layoutControlItem1.Text = "Instância";
            this.layoutControlItem2.Control = this.textEditDataBase;
            this.layoutControlItem2.Text = "Base de dados";
            this.layoutControlItem3.Control = this.textEditLogin;
            this.layoutControlItem3.Text = "Utilizador";
            this.layoutControlItem4.Control = this.textEditPassword;
            this.layoutControlItem4.Text = "Palavra-passe";
            this.layoutControlItem5.Control = this.simpleButtonTestDBConnection;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlGroupOperationTitle.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemOperations,
            this.layoutControlItemOperationTitl});
            this.layoutControlGroupOperationTitle.Text = "Sem ligação";
            this.layoutControlItemOperations.Control = this.lookUpEditOperations;
            this.layoutControlItemOperations.Text = "Operações";
            this.layoutControlItemOperationTitl.Control = this.panelControlMain;
            this.layoutControlItemOperationTitl.TextVisible = false;
            this.Controls.Add(this.groupControlMain);
        }
        #endregion
    }
}
