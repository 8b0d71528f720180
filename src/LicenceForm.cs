using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.iCalendar.Components;
using DevExpress.XtraReports.Design;
using DevExpress.XtraScheduler;
using Access.Track.pt.dalbevia.licence;

namespace Access.Track
{
    /// <summary>
    /// Summary description for LicenceForm.
    /// </summary>
    public partial class LicenceForm : DevExpress.XtraEditors.XtraUserControl
    {
        /* =============================================================
        * DECLARAÇÕES
        * =============================================================
        */
        #region DECLARAÇÕES

        private FormDefault _parentForm = null;

        private ActivationService _lockWS = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditHardwareID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemEvaluationPeriod;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRegister;
        private DevExpress.XtraEditors.SimpleButton simpleButtonContinue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemEvaluationPeriod2;
        private DevExpress.XtraEditors.MemoEdit memoEditAdress;
        private DevExpress.XtraEditors.TextEdit textEditTelefone;
        private DevExpress.XtraEditors.TextEdit textEditEmail;
        private DevExpress.XtraEditors.TextEdit textEditCompany;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// An error set on this provider for an editor stays visible until it is set again for that
        /// same editor with empty text.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLicenceState;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.TextEdit textEditLogicWebSite;
        private DevExpress.XtraEditors.TextEdit textEditLogicEmail;
        private DevExpress.XtraEditors.TextEdit textEditLogicFax;
        private DevExpress.XtraEditors.TextEdit textEditLogicPhone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOut;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOut;
        private DevExpress.XtraEditors.TextEdit textEditSoftwareKey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditCountry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        #endregion

        /* =============================================================
        * CONSTRUTOR
        * =============================================================
        */
        #region CONSTRUTOR
        public LicenceForm(FormDefault parentFormRef, AccessLogic.AccessTrack aTrack, bool runOnApp)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // If no parent is passed, this falls back to the form that is currently active. If no
            // form is active, or the active form is not a FormDefault, the "as" cast leaves
            // _parentForm null.
            this._parentForm = (parentFormRef == null) ? FormDefault.ActiveForm as FormDefault : parentFormRef;
            // This runs after InitializeComponent and after _parentForm is set, so newForm sees
            // both the controls and the parent reference.
            this.newForm();
        }

        #endregion

        /* =============================================================
        * MÉTODOS PRIVADOS
        * =============================================================
        */
        #region MÉTODOS PRIVADOS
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
        private void refreshBackColor()
        {
        }
        #endregion

        #region REFRESH FONT COLOR
        /// <summary>
        /// Actualiza as cores de letras de acordo com o escolhido pelo utilizador
        /// </summary>
        private void refreshFontColor()
        {
        }
        #endregion

        #region REFRESH FONT SIZE
        /// <summary>
        /// Actualiza os tamanhos de letras de acordo com o escolhido pelo utilizador
        /// </summary>
        private void refreshFontSize()
        {
        }
        #endregion

        #region LOAD ALL LICENCE DATA
        public void LoadLicenceData()
        {
        }
        #endregion LOAD ALL LICENCE DATA

        #region EVENTOS
        #region EVENTOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region BUTTON REGISTER EVENT
        private void simpleButtonRegister_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region BUTTON CONTINUE EVENT
        private void simpleButtonContinue_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region BUTTON OUT EVENT
        private void simpleButtonOut_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region PROCESSO
        #region GET CURRENT VERSION
        public string GetCurrentVersion(int productID)
        {
            return null;
        }
        #endregion
        #region REMOVE 390 AND 423
        private bool validateBytes(byte[] data, string value)
        {
            return true;
        }
        #endregion
        #region VALIDAÇÃO DA CHAVE
        private bool validateKey()
        {
            return true;
        }
        #endregion
        #region SERVICE EXISTS
        /// <summary>
        /// Because this method is static, it can be called without a LicenceForm instance. It
        /// depends only on the address passed in.
        /// </summary>
        public static bool ServiceExists(string url)
        {
            return true;
        }

        #endregion

        #region valueExtractor
        private byte[] valueExtractor()
        {
            return null;
        }
        #endregion

        #region valueExtractor 2
        private string valueExtractor2()
        {
            return null;
        }
        #endregion

        #region CONTROLE RULES FORM
        #region RULE TO VALIDATE POSTAL CODE
        /// <summary>
        /// This takes a BaseEdit instead of a specific editor, so the same rule can run against
        /// whichever editor holds the postal code.
        /// </summary>
        private void validatePostalCode(DevExpress.XtraEditors.BaseEdit edit)
        {
        }
        #endregion
        #region Event to call the method
        /// <summary>
        /// Setting e.Cancel to true in a Validating handler keeps focus in the editor and
        /// suppresses its Validated event. The user cannot leave the field until the rule passes.
        /// </summary>
        private void postalCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion
        #region RULE TO OBLIGHE MEMO CONTROL TO FILL

        private void validateAddress()
        {
        }

        #endregion
        #region RULE TO VALIDATE COMPANY
        private void validateCompany(DevExpress.XtraEditors.BaseEdit edit)
        {
        }
        #endregion
        #region Event to call the method
        /// <summary>
        /// Validating only fires for controls whose CausesValidation is true, either on focus loss
        /// or through ValidateChildren. A field the user never enters is not checked unless
        /// validation is triggered explicitly.
        /// </summary>
        private void company_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region Event to call the method
        /// <summary>
        /// The address is a MemoEdit, so Enter inserts a line break instead of moving on.
        /// Validation runs when focus leaves the memo by mouse or Tab.
        /// </summary>
        private void address_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion



        #region Event to call the method
        private void name_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region Event to call the method
        private void email_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region RULE TO VALIDATE NAME
        private void validateName()
        {
        }
        #endregion

        #region RULE TO VALIDATE EMAIL
        private void validateEmail()
        {
        }
        #endregion
        #endregion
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
