/*
 * Shows this computer's hardware id, checks a software key against it, and lets the user register
 * through a SOAP licence service. The hardware id comes from a SHA-256 fingerprint of the machine
 * name, processor count and network physical addresses. A key is valid only when its Base64
 * decodes to an RSA SHA-256 signature of that id under the embedded public key. Registering first
 * runs the required-field and format checks through the error provider, then sends the id and
 * contact data to the service and shows its answer. Continue saves a valid key and asks the parent
 * form to open the main form; Sair exits the application.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors.Controls;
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

        /// <summary>
        /// Proxy for the licence web service; newForm sets its Url from settings before any call is
        /// made.
        /// </summary>
        private ActivationService _lockWS = null;

        /// <summary>
        /// The public key of the licence keys: a key is the signature, by the licence issuer, of the
        /// hardware id of the computer it is for.
        /// </summary>
        private const string LicencePublicKey = "<RSAKeyValue><Modulus>r+kX5pa8XRU8GIVFjdvowd8EVPx7n3c69WV6tVxRJ1zpELIC5R03L5cdF7KF/EP7HsW1u6u4NgU5bss2nxofNgDt635FlKi06r9ZZpWyVaMy3b//JDlrk9TiM9xsvAupG83bNABR049Abe8g8asJipOQAFvB3ANfjqVlC+PxcbxZOXSENju3pHEzt+kRAWMHz/wFi9+dnJUWtOstISqJcY6mDY8cN3owf7IB4CnWYrHGrcl8fChEne9Hm4t1pEzs+5/AYuKihelyMNdLLMgUbTdcrcpk74piYryb/9fCXgSH5+gtDN7GbVK8K3p6lkcT8AArlLoAkj7KmJSaAMh7iQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Error text for an empty required field; the validators pass an empty string instead to
        /// clear the error.
        /// </summary>
        private const string RequiredText = "Campo obrigatório";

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

            // With no parent given, the active form is used; the "as" cast leaves _parentForm null
            // if that form is not a FormDefault.
            this._parentForm = (parentFormRef == null) ? FormDefault.ActiveForm as FormDefault : parentFormRef;
            this.newForm();
        }

        #endregion

        /* =============================================================
        * MÉTODOS PRIVADOS
        * =============================================================
        */
        #region MÉTODOS PRIVADOS
        #region NEW FORM
        /// <summary>
        /// Liga ao servidor de licenças e carrega o formulario
        /// </summary>
        private void newForm()
        {
            // The proxy is created and pointed at the stored URL. Nothing in newForm calls the
            // service, because LoadLicenceData checks the key locally.
            this._lockWS = new ActivationService();
            this._lockWS.Url = Properties.Settings.Default.LicenceServiceUrl;

            this.refreshLayOut();
            this.refreshBackColor();
            this.refreshFontColor();
            this.refreshFontSize();
            // Runs last, after the colours and fonts are applied.
            this.LoadLicenceData();
        }
        #endregion

        #region REFRESH LAYOUT
        /// <summary>
        /// Actualiza o formulario de acordo com o parâmetros de linguagem definidos
        /// </summary>
        private void refreshLayOut()
        {
            this.RightToLeft = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? RightToLeft.Yes : RightToLeft.No;
        }
        #endregion

        #region REFRESH BACK COLOR
        /// <summary>
        /// Actualiza as cores de fundo de acordo com o escolhido pelo utilizador
        /// </summary>
        private void refreshBackColor()
        {
            this.BackColor = Properties.Settings.Default.BackColor;
            this.layoutControl1.BackColor = Properties.Settings.Default.BackColor;
        }
        #endregion

        #region REFRESH FONT COLOR
        /// <summary>
        /// Actualiza as cores de letras de acordo com o escolhido pelo utilizador
        /// </summary>
        private void refreshFontColor()
        {
            this.layoutControl1.ForeColor = Properties.Settings.Default.FontColor;
        }
        #endregion

        #region REFRESH FONT SIZE
        /// <summary>
        /// Actualiza os tamanhos de letras de acordo com o escolhido pelo utilizador
        /// </summary>
        private void refreshFontSize()
        {
            // Only the size comes from settings; the current font family is kept.
            this.layoutControl1.Font = new System.Drawing.Font(this.layoutControl1.Font.FontFamily, Properties.Settings.Default.FontSize);
        }
        #endregion

        #region LOAD ALL LICENCE DATA
        public void LoadLicenceData()
        {
            ArrayList countries = new ArrayList();
            // One entry per country: several cultures share a region, such as en-CA and fr-CA for
            // Canada, so duplicate display names are dropped before the alphabetical sort.
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                string country = new RegionInfo(culture.Name).DisplayName;
                if (!countries.Contains(country))
                    countries.Add(country);
            }
            countries.Sort();
            this.lookUpEditCountry.Properties.DataSource = countries;
            // The lookup's value is the display name itself, and that is the text later sent to
            // the service as the country.
            this.lookUpEditCountry.EditValue = RegionInfo.CurrentRegion.DisplayName;

            // Recomputed from the hardware on each load, while the key comes from settings. A key
            // saved for another fingerprint therefore shows "Software não registado".
            this.textEditHardwareID.Text = this.valueExtractor2();
            this.textEditSoftwareKey.Text = Properties.Settings.Default.LicenceKey;
            this.emptySpaceItemEvaluationPeriod.Text = this.validateKey() ? "Licença válida para este computador." : "Software não registado.";
        }
        #endregion LOAD ALL LICENCE DATA

        #region EVENTOS
        #region EVENTOS RELACIONADOS COM A INTERFACE GRÁFICA

        #region BUTTON REGISTER EVENT
        private void simpleButtonRegister_Click(object sender, System.EventArgs e)
        {
            // All five checks run rather than stopping at the first, so every bad field is marked
            // before HasErrors is tested.
            this.validateName();
            this.validateCompany(this.textEditCompany);
            this.validateEmail();
            this.validateAddress();
            // Runs after validateAddress on the same memo, so when the memo has text its
            // postal-code result is the one that remains.
            this.validatePostalCode(this.memoEditAdress);
            if (this.dxErrorProvider1.HasErrors)
                return;

            string answer;
            try
            {
                // The id is computed again here rather than read from the text box. Only SOAP and
                // web errors are caught below; other exceptions reach the caller.
                answer = this._lockWS.RegisterLicence(this.valueExtractor2(), this.textEditName.Text.Trim(), this.textEditCompany.Text.Trim(),
                                                      this.textEditEmail.Text.Trim(), this.textEditTelefone.Text.Trim(),
                                                      this.memoEditAdress.Text.Trim(), Convert.ToString(this.lookUpEditCountry.EditValue));
            }
            catch (SoapException ex)
            {
                answer = ex.Message;
            }
            catch (WebException ex)
            {
                answer = ex.Message;
            }
            // The service's answer, or the error message, is shown as it is.
            XtraMessageBox.Show(answer, "Registo", MessageBoxButtons.OK);
        }
        #endregion
        #region BUTTON CONTINUE EVENT
        private void simpleButtonContinue_Click(object sender, System.EventArgs e)
        {
            // The key is checked again here, so edits made to the box after loading are taken into
            // account.
            if (!this.validateKey())
            {
                XtraMessageBox.Show("A chave do software não é válida para este computador.", "Licença", MessageBoxButtons.OK);
                return;
            }
            // Saved trimmed, matching how validateKey reads the box, so the next load finds the
            // same valid key.
            Properties.Settings.Default.LicenceKey = this.textEditSoftwareKey.Text.Trim();
            Properties.Settings.Default.Save();
            this._parentForm.openFormMain();
        }
        #endregion
        #region BUTTON OUT EVENT
        private void simpleButtonOut_Click(object sender, System.EventArgs e)
        {
            // simpleButtonOut has CausesValidation off, so empty or invalid fields do not stop the
            // user from leaving.
            Application.Exit();
        }
        #endregion

        #region PROCESSO
        #region GET CURRENT VERSION
        public string GetCurrentVersion(int productID)
        {
            try
            {
                // Returns null on a SOAP fault; other failures, such as a WebException, propagate
                // to the caller.
                return this._lockWS.GetCurrentVersion(productID);
            }
            catch (SoapException)
            {
                return null;
            }
        }
        #endregion
        #region REMOVE 390 AND 423
        /// <summary>
        /// True when data is the licence issuer's signature of value.
        /// </summary>
        private bool validateBytes(byte[] data, string value)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                // Loads the embedded public key, so the check needs no network access.
                rsa.FromXmlString(LicencePublicKey);
                // A signature is exactly as long as the key.
                if (data.Length != rsa.KeySize / 8)
                    return false;
                try
                {
                    // What was signed is the hardware id string in UTF-8, for example
                    // "1A2B-3C4D-5E6F-7081-92A3". A cryptographic error while verifying is treated
                    // as an invalid key.
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(value), "SHA256", data);
                }
                catch (CryptographicException)
                {
                    return false;
                }
            }
        }
        #endregion
        #region VALIDAÇÃO DA CHAVE
        /// <summary>
        /// The software key, in Base64, must be the signature of this computer's hardware id.
        /// </summary>
        private bool validateKey()
        {
            byte[] key;
            try
            {
                // Text that is not valid Base64, including stray characters, counts as an invalid
                // key instead of throwing.
                key = Convert.FromBase64String(this.textEditSoftwareKey.Text.Trim());
            }
            catch (FormatException)
            {
                return false;
            }
            return this.validateBytes(key, this.valueExtractor2());
        }
        #endregion
        #region SERVICE EXISTS
        public static bool ServiceExists(string url)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);
                // The timeout is in milliseconds, so the wait is 5 seconds.
                request.Timeout = 5000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                // Any HTTP answer counts as present, even 404 or 500, because the exception then
                // carries a response. Only failures with no response, such as a timeout or an
                // unknown host, give false. Other exception types, such as a malformed URL,
                // propagate.
                return ex.Response != null;
            }
        }

        #endregion

        #region valueExtractor
        /// <summary>
        /// The computer's fingerprint: SHA-256 of its name, its processor count and the physical
        /// addresses of its network interfaces.
        /// </summary>
        private byte[] valueExtractor()
        {
            ArrayList addresses = new ArrayList();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Loopback interfaces are skipped. Any change of machine name, processor count or
                // adapters changes the id, and the saved key then no longer verifies.
                if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    addresses.Add(networkInterface.GetPhysicalAddress().ToString());
            }
            // Sorting makes the string the same whatever order the system lists the interfaces in.
            addresses.Sort();
            // Example input: "PC1|4|001122334455|AABBCCDDEEFF", where the physical addresses are
            // upper-case hex without separators.
            string data = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + string.Join("|", (string[])addresses.ToArray(typeof(string)));
            using (SHA256 sha = SHA256.Create())
            {
                // 32 bytes; valueExtractor2 uses only the first ten.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(data));
            }
        }
        #endregion

        #region valueExtractor 2
        /// <summary>
        /// The hardware id shown to the user: the first ten bytes of the fingerprint, in groups of four
        /// hexadecimal digits.
        /// </summary>
        private string valueExtractor2()
        {
            byte[] fingerprint = this.valueExtractor();
            StringBuilder id = new StringBuilder();
            // Five steps of two bytes give five groups of four upper-case hex digits joined by
            // dashes: bytes 1A 2B 3C 4D ... give "1A2B-3C4D-...", 24 characters in all.
            for (int i = 0; i < 10; i += 2)
            {
                if (id.Length > 0)
                    id.Append('-');
                id.Append(fingerprint[i].ToString("X2")).Append(fingerprint[i + 1].ToString("X2"));
            }
            return id.ToString();
        }
        #endregion

        #region CONTROLE RULES FORM
        #region RULE TO VALIDATE POSTAL CODE
        private void validatePostalCode(DevExpress.XtraEditors.BaseEdit edit)
        {
            // Only non-empty text is checked, so an empty memo gets its error from validateAddress
            // alone. The pattern only has to appear somewhere, so "Rua A 1, 1000-001 Lisboa"
            // passes.
            if (edit.Text.Trim().Length > 0)
                this.dxErrorProvider1.SetError(edit, Regex.IsMatch(edit.Text, @"\b\d{4}-\d{3}\b") ? "" : "Indique o código postal (0000-000).");
        }
        #endregion
        #region Event to call the method
        private void postalCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraEditors.BaseEdit edit = (DevExpress.XtraEditors.BaseEdit)sender;
            this.validatePostalCode(edit);
            // Focus is held in the memo only when it has text without a valid code; an empty memo
            // can be left.
            e.Cancel = edit.Text.Trim().Length > 0 && this.dxErrorProvider1.GetError(edit).Length > 0;
        }
        #endregion
        #region RULE TO OBLIGHE MEMO CONTROL TO FILL

        private void validateAddress()
        {
            this.dxErrorProvider1.SetError(this.memoEditAdress, this.memoEditAdress.Text.Trim().Length == 0 ? RequiredText : "");
        }

        #endregion
        #region RULE TO VALIDATE COMPANY
        private void validateCompany(DevExpress.XtraEditors.BaseEdit edit)
        {
            this.dxErrorProvider1.SetError(edit, edit.Text.Trim().Length == 0 ? RequiredText : "");
        }
        #endregion
        #region Event to call the method
        private void company_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // These Validating handlers only mark the field and never set Cancel, so focus can
            // still move on.
            this.validateCompany((DevExpress.XtraEditors.BaseEdit)sender);
        }
        #endregion

        #region Event to call the method
        private void address_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.validateAddress();
        }
        #endregion



        #region Event to call the method
        private void name_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.validateName();
        }
        #endregion

        #region Event to call the method
        private void email_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.validateEmail();
        }
        #endregion

        #region RULE TO VALIDATE NAME
        private void validateName()
        {
            this.dxErrorProvider1.SetError(this.textEditName, this.textEditName.Text.Trim().Length == 0 ? RequiredText : "");
        }
        #endregion

        #region RULE TO VALIDATE EMAIL
        private void validateEmail()
        {
            string email = this.textEditEmail.Text.Trim();
            this.dxErrorProvider1.SetError(this.textEditEmail, email.Length == 0 ? RequiredText
                                           : Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$") ? "" : "Endereço de e-mail inválido.");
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
            // components is created in InitializeComponent and owns dxErrorProvider1, so disposing
            // it also releases the error provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer setup: the address memo gets two Validating handlers, the required check and
        /// then the postal-code check. The hardware id box is read-only, and the status text item
        /// is made visible so LoadLicenceData's message shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.textEditHardwareID = new DevExpress.XtraEditors.TextEdit();
            this.textEditSoftwareKey = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditCompany = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmail = new DevExpress.XtraEditors.TextEdit();
            this.textEditTelefone = new DevExpress.XtraEditors.TextEdit();
            this.memoEditAdress = new DevExpress.XtraEditors.MemoEdit();
            this.lookUpEditCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.textEditLogicWebSite = new DevExpress.XtraEditors.TextEdit();
            this.textEditLogicEmail = new DevExpress.XtraEditors.TextEdit();
            this.textEditLogicFax = new DevExpress.XtraEditors.TextEdit();
            this.textEditLogicPhone = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonRegister = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonContinue = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOut = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupLicenceState = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOut = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemEvaluationPeriod = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemEvaluationPeriod2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "Licença";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit2.Properties.ShowMenu = false;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.textEditHardwareID.Properties.ReadOnly = true;
            this.textEditName.Validating += new System.ComponentModel.CancelEventHandler(this.name_Validating);
            this.textEditCompany.Validating += new System.ComponentModel.CancelEventHandler(this.company_Validating);
            this.textEditEmail.Validating += new System.ComponentModel.CancelEventHandler(this.email_Validating);
            this.memoEditAdress.Validating += new System.ComponentModel.CancelEventHandler(this.address_Validating);
            this.memoEditAdress.Validating += new System.ComponentModel.CancelEventHandler(this.postalCode_Validating);
            this.textEditLogicWebSite.Properties.ReadOnly = true;
            this.textEditLogicEmail.Properties.ReadOnly = true;
            this.textEditLogicFax.Properties.ReadOnly = true;
            this.textEditLogicPhone.Properties.ReadOnly = true;
            this.simpleButtonRegister.Text = "Registar";
            this.simpleButtonRegister.Click += new System.EventHandler(this.simpleButtonRegister_Click);
            this.simpleButtonContinue.Text = "Continuar";
            this.simpleButtonContinue.Click += new System.EventHandler(this.simpleButtonContinue_Click);
            this.simpleButtonOut.CausesValidation = false;
            this.simpleButtonOut.Text = "Sair";
            this.simpleButtonOut.Click += new System.EventHandler(this.simpleButtonOut_Click);
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlGroupLicenceState,
            this.layoutControlGroup3,
            this.layoutControlGroup2,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItemOut,
            this.emptySpaceItem5});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem10.Control = this.pictureEdit1;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Size = new System.Drawing.Size(120, 170);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlGroupLicenceState.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItemEvaluationPeriod,
            this.layoutControlItem1,
            this.layoutControlItem15,
            this.emptySpaceItemEvaluationPeriod2});
            this.layoutControlGroupLicenceState.Location = new System.Drawing.Point(120, 0);
            this.layoutControlGroupLicenceState.Size = new System.Drawing.Size(420, 170);
            this.layoutControlGroupLicenceState.Text = "Estado da licença";
            this.emptySpaceItemEvaluationPeriod.TextVisible = true;
            this.layoutControlItem1.Control = this.textEditHardwareID;
            this.layoutControlItem1.Text = "ID do hardware";
            this.layoutControlItem15.Control = this.textEditSoftwareKey;
            this.layoutControlItem15.Text = "Chave do software";
            this.emptySpaceItemEvaluationPeriod2.Text = "Registe o software e introduza a chave recebida; depois prima Continuar.";
            this.emptySpaceItemEvaluationPeriod2.TextVisible = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.emptySpaceItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(540, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(300, 170);
            this.layoutControlGroup3.Text = "Contactos";
            this.layoutControlItem9.Control = this.pictureEdit2;
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem11.Control = this.textEditLogicWebSite;
            this.layoutControlItem11.Text = "Sítio web";
            this.layoutControlItem12.Control = this.textEditLogicEmail;
            this.layoutControlItem12.Text = "E-mail";
            this.layoutControlItem13.Control = this.textEditLogicFax;
            this.layoutControlItem13.Text = "Fax";
            this.layoutControlItem14.Control = this.textEditLogicPhone;
            this.layoutControlItem14.Text = "Telefone";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.layoutControlItem16,
            this.emptySpaceItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 170);
            this.layoutControlGroup2.Text = "Registo";
            this.layoutControlItem4.Control = this.textEditName;
            this.layoutControlItem4.Text = "Nome";
            this.layoutControlItem5.Control = this.textEditCompany;
            this.layoutControlItem5.Text = "Empresa";
            this.layoutControlItem7.Control = this.textEditEmail;
            this.layoutControlItem7.Text = "E-mail";
            this.layoutControlItem8.Control = this.textEditTelefone;
            this.layoutControlItem8.Text = "Telefone";
            this.layoutControlItem6.Control = this.memoEditAdress;
            this.layoutControlItem6.Text = "Morada e código postal";
            this.layoutControlItem16.Control = this.lookUpEditCountry;
            this.layoutControlItem16.Text = "País";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 420);
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 430);
            this.emptySpaceItem3.Size = new System.Drawing.Size(500, 26);
            this.layoutControlItem2.Control = this.simpleButtonRegister;
            this.layoutControlItem2.Location = new System.Drawing.Point(500, 430);
            this.layoutControlItem2.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.simpleButtonContinue;
            this.layoutControlItem3.Location = new System.Drawing.Point(610, 430);
            this.layoutControlItem3.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItemOut.Control = this.simpleButtonOut;
            this.layoutControlItemOut.Location = new System.Drawing.Point(720, 430);
            this.layoutControlItemOut.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItemOut.TextVisible = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 456);
            this.emptySpaceItem5.Size = new System.Drawing.Size(10, 10);
            this.dxErrorProvider1.ContainerControl = this;
            this.Controls.Add(this.groupControl1);
            this.Name = "LicenceForm";
            this.Size = new System.Drawing.Size(880, 600);
        }
    }
}
