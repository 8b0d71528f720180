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
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;

using DevExpress.XtraPrinting.Drawing;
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

        private System.Data.DataTable soft = null;

        /// <summary>
        /// This field is never initialised here, so it reads 0 until code assigns the chosen
        /// integration source.
        /// </summary>
        private int selectedSoft;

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

        public FormMain Main
        {
            get { return default(FormMain); }
        }
        #endregion

        #region CONSTRUTOR
        public ImportExport(AccessLogic.AccessTrack acTrackRef)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The list is built after InitializeComponent so the designer-created controls are in
            // the tree. It is a snapshot, so controls added to the tree later are not in it unless
            // it is rebuilt.
            allControls = GetAllControlsRecursive(this);
            newForm();
        }
        #endregion

        #region SETREFENCES
        public void SetFormMainReference(FormMain form)
        {
        }
        #endregion

        #region REFRESH
        public override void Refresh()
        {


        }
        #endregion

        #region MÉTODOS RELACIONADOCS COM A INTERFACE GRÁFICA
        #region REFRESHCOMBO
        /// <summary>
        /// Carrega os combos do formulário
        /// </summary>
        private void refreshCombo()
        {
        }
        #endregion

        #region ONLOADFORM
        private void ImportExport_Load(object sender, System.EventArgs e)
        {
        }

        #endregion
        #endregion

        #region PROCESSO

        #region PROCESSO EFECUTADO OBTER A OPÇÃO SELECIONADA
        private void processSelectedOption(int option)
        {       
        }
        #endregion
        #endregion

        #region EVENTOS
        # region EVENTOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region SOFTWARES
        /// <summary>
        /// EditValueChanged also fires when EditValue is set from code, not only when the user
        /// picks an item. The handler can therefore run while the lookup is still being filled.
        /// </summary>
        private void lookUpEditSoft_EditValueChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region ACTIVAR
        private void activate()
        {
        }
        #endregion

      #endregion
        #endregion

        #region OnPaint for Linear borders of GroupControl
        /// <summary>
        /// e.Graphics is only valid for the duration of this handler. Anything drawn has to be
        /// redrawn on every Paint, and the Graphics object must not be kept.
        /// </summary>
        private void groupControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
        #endregion

        #region DISPOSE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }
        #endregion

        private void InitializeComponent()
        {
        }
    }
}
