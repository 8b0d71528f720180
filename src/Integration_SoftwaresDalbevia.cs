using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.Data.Filtering;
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

        private System.Data.DataTable operations = null;

        /// <summary>
        /// This field is never initialised here, so it reads 0 until some code assigns a selection.
        /// </summary>
        private int selectedOperation;

        private ArrayList allControls = null; //Lista dos controlos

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
            // Keep this order. The designer fields are only created by InitializeComponent, so
            // newForm must come after it.
            this.newForm(acTrackRef, main);
        }
        #endregion

        #region SETFORMREFERENCES
        public void SetFormReference(ImportExport frm)
        {
        }
        #endregion

        #region REFRESH
        /// <summary>
        /// This overrides Control.Refresh, so a refresh requested by the hosting screen lands here
        /// rather than in the base implementation.
        /// </summary>
        public override void Refresh()
        {
        }
        #endregion

        #region REFRESH LAYOUT
        /// <summary>
        /// Actualiza o formulario de acordo com o parâmetros de linguagem definidos
        /// </summary>
        private void refreshLayOut()
        {
        }
        #endregion

        #region REFRESH BACK COLOR
        /// <summary>
        /// Actualiza as cores de fundo de acordo com o escolhido pelo utilizador
        /// </summary>
        private void refreshBackColor(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region REFRESH COMBO
        /// <summary>
        /// Carrega os combos do formulário
        /// </summary>
        private void refreshCombo(int type, string value)
        {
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
        }
        #endregion
        #endregion

        #region propriedades

        public SoftwaresDalbeviaDataConnector SoftwaresDalbeviaData
        {
            get { return null; }
            set
            {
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

        private void connect()
        {
        }

        #endregion LIGAR



        #region DISPOSE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }
        #endregion

        #region INITIALISECOMPONENT - REQUIRED
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
