using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using AccessLogic;
using AccessUtils;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using ExcelDataReader;
using System.Web.Services;
using DevExpress.XtraScheduler;
using CLICSBaseDataConnector;
using log4net;

namespace Access.Track
{
    /// <summary>
    /// Summary description for IntegrationMicrosoftExcel.
    /// </summary>
    [ToolboxItem(false)]
    public partial class IntegrationMicrosoftExcel : DevExpress.XtraEditors.XtraUserControl
    {
        /* =============================================================
        * DECLARAÇÕES
        * =============================================================
        */
        #region DECLARAÇÕES
        private ImportExport form = null;
        /// <summary>
        /// A non-generic ArrayList holds its items as object, so every item read from it must be
        /// cast back to a control type before use.
        /// </summary>
        private ArrayList allControls = null; //Lista dos controlos
        private string excelFileName = "";

        private System.Data.DataTable result = null;

        private int numLines;
        private int numColumns;
        private FormMain main = null;  //forma da aplicação principal.

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditExcelFile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpenFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl gridControlEmployees;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEmployees;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImpEmployees;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditLine;
        private DevExpress.XtraEditors.TextEdit textEditColumn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemColumn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLine;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumber;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        #endregion

        /* =============================================================
        * CONSTRUTOR
        * =============================================================
        */
        #region CONSTRUTOR
        public IntegrationMicrosoftExcel(AccessLogic.AccessTrack acTrackRef, FormMain main)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // InitializeComponent has to run first because it creates the editors, grid and layout
            // items. Anything newForm does with those fields would hit null references if the two
            // calls were swapped.
            this.newForm(acTrackRef, main);
        }
        #endregion

        /* =============================================================
        * MÉTODOS PRIVADOS
        * =============================================================
        */
        #region SETFORMREFERENCES
        public void SetFormReference(ImportExport frm)
        {
        }
        #endregion

        #region REFRESH
        /// <summary>
        /// This overrides Control.Refresh, so any caller that refreshes this control, even through
        /// a plain Control reference, runs this method instead of the base one.
        /// </summary>
        public override void Refresh()
        {
        }
        #endregion

        #region MÉTODOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region REFRESH COMBO
        /// <summary>
        /// Carrega os combos do formulário
        /// </summary>
        private void refreshCombo()
        {
        }
        #endregion

        #region CARREGA INFORMAÇÃO SOBRE A UNIDADE SELECIONADA
        private void loadSelectedUnit(int type, string name)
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
        #endregion

        #region EVENTOS
        #region EVENTOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region PESQUISAM AS UNIDADES EXISTENTES CONFORME O TIPO SELECIONADO
        private void searchUnits_Changed(object sender, System.EventArgs e)
        {
           
        }
        #endregion

        #region LIGAR
        private string connect()
        {
            return null;
        }
        #endregion

        #region DEFINE Control
        /// <summary>
        /// Limpa os controlos
        /// </summary>
        public void ClearControl(int type)
        {
        }

        #endregion DEFINE Control
       
        #endregion

        #region EVENTOS RELACIONADOS COM A INTEGRAÇÃO

        #region ABRIR FICHEIRO EXCEL
        private void openExcelFile()
        {
        }
        #endregion

        #region EVENTO DE ABERTURA DE FICHEIROS DE EXCEL
        private void openFile_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region ABERTURA E IMPORTAÇAO DO FICHEIRO EXCEL
        
        #region ABERTURA E IMPORTAÇAO DO FICHEIRO EXCEL FOLHA 1
        private void loadExcelSheet(string fileName)
        {
              
        }
        #endregion

        #region IMPORTAÇÃO DOS DADOS PARA BASE DE DADOS EXCEL
        private void importEmployees_Click(object sender, System.EventArgs e)
        {
            
        }
        #endregion
        #endregion
        #endregion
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
