/*
 * Adds an employee from a small form and can fill the card field from a USB card reader. The
 * constructor loads the groups and the enabled card readers from the AccessTrack object into two
 * lookups, and the form then waits for button clicks. Picking a reader stores its address. Read
 * opens a DeviceConnection for it once, and that connection's card event sends the number through
 * ReadCard, ShowCardNumber and SetCardNumber to FormatCardNumber, the same check the card field
 * runs when it loses focus. Add checks the fields against the stored employees and cards, inserts
 * the employee and clears the form.
 */
using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Converter;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DeviceConnections;

namespace Access.Track
{
    public class AddQuickEmployee : XtraUserControl
    {
        /// <summary>
        /// Null until setFormMainReference is called. Every warning, the log and Close go through
        /// it, so it must be set before the user acts on the form.
        /// </summary>
        private FormMain main;
        private AccessLogic.AccessTrack acTrack;
        private DataTable dtEnabledDevices;
        /// <summary>
        /// Created on the first Read for the selected reader and reused by later reads. It is set
        /// back to null when another reader is picked.
        /// </summary>
        private DeviceConnection deviceUSB;
        /// <summary>
        /// Address of the chosen reader, since the lookup's value member is Address. Empty means
        /// none is chosen, and Read then refuses to start.
        /// </summary>
        private string selectedDevice;
        private string previousHelpMenu;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit txtNumber;
        private LayoutControlItem layoutControlItem1;
        private TextEdit txtCardNumber;
        private TextEdit txtName;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItem3;
        private LookUpEdit lookUpEditGroups;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem5;
        private SimpleButton btnAddEmployee;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem6;
        private SimpleButton btnClosed;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem7;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlGroup layoutControlGroup13;
        private TextEdit textEditInternalNo;
        private LayoutControlItem layoutControlItem10;
        private LayoutConverter layoutConverter1;
        private EmptySpaceItem emptySpaceItem9;
        private SeparatorControl separatorControl1;
        private LayoutControlItem layoutControlItem12;
        private SeparatorControl separatorControl2;
        private EmptySpaceItem emptySpaceItem10;
        private LayoutControlItem layoutControlItem13;
        private SimpleButton simpleButtonReadCard;
        private LookUpEdit lookUpEditDevicesList;
        private TextEdit textEditCardNumber;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem11;

        public AddQuickEmployee(AccessLogic.AccessTrack acTrackRef)
        {
            // Must come first, because it creates the lookups that the next lines fill.
            this.InitializeComponent();
            this.acTrack = acTrackRef;
            this.lookUpEditGroups.Properties.DataSource = this.acTrack.ReadGroups();
            this.selectedDevice = string.Empty;
            this.LoadDevices();
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        private void textEditCardNumber_Leave(object sender, EventArgs e)
        {
            this.FormatCardNumber();
        }

        private void btnAddEmployee_Click(object sender, EventArgs e)
        {
            int number;
            string card = this.textEditCardNumber.Text.Trim();
            // The checks run in order, and the first that fails shows its warning and stops,
            // leaving the fields as typed. For example, number "12a" passes the empty check but
            // fails TryParse. An empty card skips the card lookup, so an employee can be added
            // without a card.
            if (this.txtNumber.Text.Trim().Length == 0 || this.txtName.Text.Trim().Length == 0)
                this.main.ShowWarningDialog("Preencha o número e o nome do colaborador!");
            else if (!int.TryParse(this.txtNumber.Text.Trim(), out number))
                this.main.ShowWarningDialog("O número do colaborador tem de ser um número inteiro!");
            else if (this.acTrack.EmployeeNumberExists(number))
                this.main.ShowWarningDialog("Já existe um colaborador com este número!");
            else if (card.Length > 0 && this.acTrack.CardExists(card))
                this.main.ShowWarningDialog("Este cartão já está atribuído a outro colaborador!");
            else
            {
                // The group is passed as the lookup's EditValue, which is the group's Id (its
                // value member), or null when no group is picked.
                this.acTrack.InsertEmployee(number, this.txtName.Text.Trim(), this.textEditInternalNo.Text.Trim(), this.lookUpEditGroups.EditValue, card);
                // Only reached after a successful insert, so a failed check keeps the input for
                // correction.
                this.ClearFields();
            }
        }

        /// <summary>
        /// Rejected text is replaced by the empty string that ValidateCardNumber returns, so a bad
        /// card never stays in the field. Exceptions are logged and not passed on to the focus
        /// event or reader callback that called this.
        /// </summary>
        private void FormatCardNumber()
        {
            try
            {
                if (string.IsNullOrEmpty(this.textEditCardNumber.Text))
                    return;
                // Example: "00A1B2C3" is kept as typed, while "123456789" (nine digits) or "12G4"
                // brings a warning and empties the field.
                this.textEditCardNumber.Text = ValidateCardNumber(this.textEditCardNumber.Text);
            }
            catch (Exception ex)
            {
                this.main.Log.LogEvent(ex);
            }
        }

        private void btnClosed_Click(object sender, EventArgs e)
        {
            this.main.setDetailEditorServices(new emtpyControl());
        }

        /// <summary>
        /// Returns cardNumber unchanged when accepted and string.Empty when rejected. Every rejection
        /// of non-empty input shows a warning first, so callers only need to check for empty.
        /// </summary>
        private string ValidateCardNumber(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber))
                return string.Empty;
            // Exact, case-sensitive comparison, so a lowercase form of this value does not match
            // here. It reads the text box, which is also what FormatCardNumber passes in as
            // cardNumber.
            if (this.textEditCardNumber.Text == "FFFFFFFF")
            {
                this.main.ShowWarningDialog("Este cartão contém raparigas!");
                return string.Empty;
            }
            if (IsValidCardFormat(cardNumber))
                return cardNumber;
            this.main.ShowWarningDialog("Cartão com formato inválido!");
            return string.Empty;
        }

        /// <summary>A card number is hexadecimal, of at most 8 digits (FFFFFFFF being the largest).</summary>
        private bool IsValidCardFormat(string cardNumber)
        {            
            // Empty input passes both checks, but ValidateCardNumber returns before calling this.
            // Uri.IsHexDigit accepts upper and lower case letters, so "a1b2" is valid here.
            if (cardNumber.Length > 8)
                return false;
            foreach (char c in cardNumber)
                if (!Uri.IsHexDigit(c))
                    return false;
            return true;
        }

        private void ClearFields()
        {
            this.txtNumber.Text = string.Empty;
            this.txtName.Text = string.Empty;
            this.textEditInternalNo.Text = string.Empty;
            this.lookUpEditGroups.EditValue = null;
            this.textEditCardNumber.Text = string.Empty;
        }

        private void LoadDevices()
        {
            // Kept in a field as the lookup's data source. Name is shown and Address becomes the
            // selected value.
            this.dtEnabledDevices = this.acTrack.ReadCardReaders();
            this.lookUpEditDevicesList.Properties.DataSource = this.dtEnabledDevices;
        }

        private void simpleButtonReadCard_Click(object sender, EventArgs e)
        {
            if (this.selectedDevice.Length == 0)
            {
                this.main.ShowWarningDialog("Escolha um leitor de cartões!");
                return;
            }
            // Handlers are attached only when the connection is created, so repeated clicks on the
            // same reader don't add duplicate handlers.
            if (this.deviceUSB == null)
            {
                this.deviceUSB = new DeviceConnection(this.selectedDevice);
                this.deviceUSB.OnVerifyRFIDCard += new EventHandler<RFIDCardVerifyEventArgs>(this.deviceUSB_OnVerifyRFIDCard);
                this.deviceUSB.OnError += new EventHandler<DeviceConnErrorEventArgs>(this.deviceUSB_OnError);
            }
            // The number does not come back from this call. It arrives through OnVerifyRFIDCard,
            // and failures arrive through OnError.
            this.deviceUSB.ReadCard();
        }

        public void deviceUSB_OnVerifyRFIDCard(object sender, RFIDCardVerifyEventArgs e)
        {
            this.ReadCard(e.CardNumber);
        }

        private void deviceUSB_OnError(object sender, DeviceConnErrorEventArgs e)
        {
            this.main.ShowWarningDialog(e.Message);
        }

        /// <summary>The reader may report from another thread: the field is set on the screen's thread.</summary>
        private void ShowCardNumber(string cardNumber)
        {
            // Invoke waits until SetCardNumber has run on the screen's thread, including any
            // warning dialog it shows.
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(this.SetCardNumber), cardNumber);
            else
                this.SetCardNumber(cardNumber);
        }

        private void SetCardNumber(string cardNumber)
        {
            this.textEditCardNumber.Text = cardNumber;
            // A number from the reader goes through the same format check as a typed one, so an
            // invalid read empties the field after a warning.
            this.FormatCardNumber();
        }

        private void lookUpEditDevicesList_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, so clearing the lookup
            // makes Read ask for a reader again.
            this.selectedDevice = Convert.ToString(this.lookUpEditDevicesList.EditValue);
            // Dropping the old connection makes the next Read open one for the new address.
            this.deviceUSB = null;
        }

        public void ReadCard(string number)
        {
            this.ShowCardNumber(number);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the layout, this wires the Leave, EditValueChanged and Click handlers
        /// that the rest of the class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlGroup13 = new LayoutControlGroup();
            this.txtNumber = new TextEdit();
            this.txtName = new TextEdit();
            this.txtCardNumber = new TextEdit();
            this.textEditInternalNo = new TextEdit();
            this.lookUpEditGroups = new LookUpEdit();
            this.textEditCardNumber = new TextEdit();
            this.lookUpEditDevicesList = new LookUpEdit();
            this.simpleButtonReadCard = new SimpleButton();
            this.btnAddEmployee = new SimpleButton();
            this.btnClosed = new SimpleButton();
            this.separatorControl1 = new SeparatorControl();
            this.separatorControl2 = new SeparatorControl();
            this.layoutConverter1 = new LayoutConverter(this.components);
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem18 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.emptySpaceItem5 = new EmptySpaceItem();
            this.emptySpaceItem6 = new EmptySpaceItem();
            this.emptySpaceItem7 = new EmptySpaceItem();
            this.emptySpaceItem9 = new EmptySpaceItem();
            this.emptySpaceItem10 = new EmptySpaceItem();
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.lookUpEditGroups.Properties.DisplayMember = "Name";
            this.lookUpEditGroups.Properties.ValueMember = "Id";
            this.textEditCardNumber.Leave += new EventHandler(this.textEditCardNumber_Leave);
            this.lookUpEditDevicesList.Properties.DisplayMember = "Name";
            this.lookUpEditDevicesList.Properties.ValueMember = "Address";
            this.lookUpEditDevicesList.EditValueChanged += new EventHandler(this.lookUpEditDevicesList_EditValueChanged);
            this.simpleButtonReadCard.Text = "Ler";
            this.simpleButtonReadCard.Click += new EventHandler(this.simpleButtonReadCard_Click);
            this.btnAddEmployee.Text = "Adicionar";
            this.btnAddEmployee.Click += new EventHandler(this.btnAddEmployee_Click);
            this.btnClosed.Text = "Fechar";
            this.btnClosed.Click += new EventHandler(this.btnClosed_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlItem12,
            this.layoutControlGroup13,
            this.layoutControlItem13,
            this.emptySpaceItem6,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup2.Text = "Adicionar colaborador";
            this.layoutControlGroup13.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem8});
            this.layoutControlGroup13.Text = "Leitor de cartões";
            this.layoutControlItem1.Control = this.txtNumber;
            this.layoutControlItem1.Text = "Número";
            this.layoutControlItem2.Control = this.txtName;
            this.layoutControlItem2.Text = "Nome";
            this.layoutControlItem10.Control = this.textEditInternalNo;
            this.layoutControlItem10.Text = "Número interno";
            this.layoutControlItem3.Control = this.lookUpEditGroups;
            this.layoutControlItem3.Text = "Grupo";
            this.layoutControlItem4.Control = this.textEditCardNumber;
            this.layoutControlItem4.Text = "Cartão";
            this.layoutControlItem12.Control = this.separatorControl1;
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem9.Control = this.lookUpEditDevicesList;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem9.Text = "Leitor";
            this.layoutControlItem8.Control = this.simpleButtonReadCard;
            this.layoutControlItem8.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem8.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem13.Control = this.separatorControl2;
            this.layoutControlItem13.TextVisible = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Control = this.btnAddEmployee;
            this.layoutControlItem5.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = this.btnClosed;
            this.layoutControlItem6.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem6.TextVisible = false;
            this.Controls.Add(this.layoutControl1);
        }
    }
}
