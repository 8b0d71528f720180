/*
 * Shows an employee's record when a card number arrives, either from the first configured card
 * reader or typed into the card box and confirmed with Enter. The constructor builds the controls
 * in code. The Load event connects to the reader, whose card events flow through SetCardNumber
 * into ProcessCard. ProcessCard clears the form, looks the card up through AccessTrack, and fills
 * the read-only fields and photo or shows the error label. A ten-second timer, restarted on each
 * card, then blanks the form. Dispose disconnects the reader, and setFormMainReference must be
 * called before Close is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccessLogic;
using DeviceConnections;
using DevExpress.XtraEditors;
using DataLayer;
using DevExpress.XtraScheduler;
using System.Security.Cryptography;

namespace Access.Track
{
    public class DashboardEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declarations
        /// <summary>
        /// Set only by setFormMainReference and read only by OnCloseClick.
        /// </summary>
        FormMain main;
        AccessTrack acTrack;
        /// <summary>
        /// Stays null when no reader is configured, so Dispose reaches it through a
        /// null-conditional call.
        /// </summary>
        DeviceConnection deviceConnection;
        /// <summary>
        /// The image shown when an employee row has no photo bytes.
        /// </summary>
        System.Drawing.Bitmap defaultMen;
        System.Drawing.Bitmap defaultWomen;

        /// <summary>
        /// Holds the bitmap of the most recent successful lookup and is replaced on each one.
        /// </summary>
        System.Drawing.Bitmap photo;

        string previousHelpMenu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditCardNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl labelError;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.TextEdit textEditNumber;
        private DevExpress.XtraEditors.TextEdit textEditFormCardNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditPaymentDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.PictureBox pictureBoxPhotoAddPhoto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// A one-shot delay: ProcessCard restarts it and OnTimerTick stops it, so the form clears
        /// ten seconds after the last card.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        #endregion Declarations

        #region Constructors
        /// <summary>
        /// The AccessTrack reference is kept for the reader and employee queries. The layout is
        /// built before the default images are loaded.
        /// </summary>
        public DashboardEmployees(AccessLogic.AccessTrack acTrackRef)
        {
            this.acTrack = acTrackRef;
            // Must run before any card is processed, because it creates the text edits, label,
            // picture box and timer that ProcessCard uses.
            this.ApplyLayout();
            this.defaultMen = Access.Track.Properties.Resources.defaultMen;
            this.defaultWomen = Access.Track.Properties.Resources.defaultWomen;
        }
        #endregion Constructors

        #region Public_Functions
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }
        private void OnDashboardLoad(object sender, EventArgs e)
        {
            // Only the first row's Address is used. With no rows there is no reader connection,
            // and the typed card box remains the only way to enter a number.
            System.Data.DataTable readers = this.acTrack.ReadCardReaders();
            if (readers.Rows.Count > 0)
                this.deviceConnection = this.GetDeviceConnection(Convert.ToString(readers.Rows[0]["Address"]));
        }
        /// <summary>
        /// The common entry point for reader events and outside callers; it takes the same path as
        /// a typed card.
        /// </summary>
        public void SetCardNumber(string cardNumber)
        {
            this.ProcessCard(cardNumber);
        }
        #endregion Public_Functions

        #region Auxiliary_Functions
        public void BindInfo()
        {
        }
        /// <summary>The connection to the card reader at this address: each card presented is shown.</summary>
        private DeviceConnections.DeviceConnection GetDeviceConnection(string address)
        {
            DeviceConnection connection = new DeviceConnection(address);
            // The handler is attached before Connect, so every card event raised once the reader
            // is connected reaches SetCardNumber.
            connection.OnVerifyRFIDCard += (s, e) => this.SetCardNumber(e.CardNumber);
            connection.Connect();
            return connection;
        }
        private void ProcessCard(string cardNumber)
        {            
            // Clearing first removes the previous employee, the error label and the typed input. A
            // failed lookup then leaves an empty form instead of stale data.
            this.ClearFields();
            // Trimming makes " 1234 " and "1234" look up the same card.
            this.ShowEmployee(cardNumber.Trim());
            this.timer.Stop();
            // Stop followed by Start resets the countdown. With a card at 0 s and another at 6 s,
            // the form clears at 16 s rather than 10 s.
            this.timer.Start();
        }
        private System.Drawing.Bitmap LoadBitmap(byte[] data)
        {
            // Both null, from a missing or DBNull column, and an empty array fall back to the
            // default image instead of failing to decode.
            if (data == null || data.Length == 0)
                return this.defaultMen;
            // The stream is not closed here, because a GDI+ Bitmap built from a stream needs that
            // stream for its whole lifetime.
            return new System.Drawing.Bitmap(new System.IO.MemoryStream(data));
        }
        private void ShowEmployee(string cardNumber)
        {
            // When several rows match, only the first is shown.
            System.Data.DataTable employee = this.acTrack.ReadEmployeeByCard(cardNumber);
            if (employee.Rows.Count == 0)
            {
                // An unknown card leaves the fields blank from ClearFields and only shows the red
                // "Cartão desconhecido!" label.
                this.labelError.Visible = true;
                return;
            }
            System.Data.DataRow row = employee.Rows[0];
            this.textEditName.Text = Convert.ToString(row["Name"]);
            this.textEditNumber.Text = Convert.ToString(row["Number"]);
            this.textEditFormCardNumber.Text = Convert.ToString(row["CardNumber"]);
            // A DBNull or non-date value becomes an empty string. A DateTime is shown as a short
            // date in the current culture.
            this.textEditPaymentDate.Text = row["PaymentDate"] is DateTime date ? date.ToShortDateString() : string.Empty;
            // The as cast turns DBNull or any non-byte-array value into null, which LoadBitmap
            // maps to the default image.
            this.photo = this.LoadBitmap(row["Photo"] as byte[]);
            this.pictureBoxPhotoAddPhoto.Image = this.photo;
        }
        private void OnCardNumberKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter submits. ProcessCard then empties this same box, so it is ready for the
            // next number.
            if (e.KeyCode == Keys.Enter)
                this.ProcessCard(this.textEditCardNumber.Text);
        }
        private void OnTimerTick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from firing again every ten seconds while the form is
            // idle.
            this.timer.Stop();
            this.ClearFields();
        }
        private void OnCloseClick(object sender, EventArgs e)
        {
            // Hands the main form an empty view in place of this dashboard. A
            // NullReferenceException follows if setFormMainReference was never called.
            this.main.setContainerInfoView(new EmptyViewInfo());
        }
        private void OnPhotoClick(object sender, EventArgs e)
        {
            
            
        }
        /// <summary>
        /// Also empties the card input box and hides the error label, so every card starts from a
        /// blank form.
        /// </summary>
        private void ClearFields()
        {
            this.textEditCardNumber.Text = string.Empty;
            this.textEditName.Text = string.Empty;
            this.textEditNumber.Text = string.Empty;
            this.textEditFormCardNumber.Text = string.Empty;
            this.textEditPaymentDate.Text = string.Empty;
            this.pictureBoxPhotoAddPhoto.Image = null;
            this.labelError.Visible = false;
        }
        private void OnHelpClick(object sender, EventArgs e)
        {
                        
        }
        #endregion Auxiliary_Functions

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the reader connection opened in OnDashboardLoad, if there is one.
                this.deviceConnection?.Disconnect();
                // Disposing the container also disposes the timer, which was created inside it.
                this.components?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Overrides

        #region Events
        /// <summary>
        /// Creates and wires every control in code. Event handlers are attached here, and the Load
        /// handler last, so the reader connects only after the control tree exists.
        /// </summary>
        private void ApplyLayout()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textEditCardNumber = new TextEdit();
            this.labelError = new LabelControl();
            this.pictureBoxPhotoAddPhoto = new PictureBox();
            this.textEditName = new TextEdit();
            this.textEditNumber = new TextEdit();
            this.textEditFormCardNumber = new TextEdit();
            this.textEditPaymentDate = new TextEdit();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            // Passing the container ties the timer's disposal to components.Dispose in Dispose.
            this.timer = new Timer(this.components);
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Painel de colaboradores";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.textEditCardNumber.KeyDown += new KeyEventHandler(this.OnCardNumberKeyDown);
            this.labelError.ForeColor = Color.Red;
            this.labelError.Text = "Cartão desconhecido!";
            this.labelError.Visible = false;
            this.pictureBoxPhotoAddPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.textEditName.Properties.ReadOnly = true;
            this.textEditNumber.Properties.ReadOnly = true;
            this.textEditFormCardNumber.Properties.ReadOnly = true;
            this.textEditPaymentDate.Properties.ReadOnly = true;
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.OnCloseClick);
            // 10000 ms gives the ten-second display time before OnTimerTick clears the form.
            this.timer.Interval = 10000;
            this.timer.Tick += new EventHandler(this.OnTimerTick);
            // The root group holds the card input, the error label, the employee group, and a
            // spacer beside the Close button.
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlGroup2,
            this.emptySpaceItem2,
            this.layoutControlItem2});
            this.layoutControlGroup1.TextVisible = false;
            // The employee group holds the photo and the four read-only fields that ShowEmployee
            // fills.
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem3});
            this.layoutControlGroup2.Text = "Colaborador";
            this.layoutControlItem4.Control = this.textEditCardNumber;
            this.layoutControlItem4.Text = "Cartão";
            this.layoutControlItem5.Control = this.labelError;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem8.Control = this.pictureBoxPhotoAddPhoto;
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem1.Control = this.textEditName;
            this.layoutControlItem1.Text = "Nome";
            this.layoutControlItem6.Control = this.textEditNumber;
            this.layoutControlItem6.Text = "Número";
            this.layoutControlItem7.Control = this.textEditFormCardNumber;
            this.layoutControlItem7.Text = "Cartão";
            this.layoutControlItem3.Control = this.textEditPaymentDate;
            this.layoutControlItem3.Text = "Data de pagamento";
            this.emptySpaceItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Location = new Point(400, 0);
            this.layoutControlItem2.TextVisible = false;
            // The group control is docked to fill the control and carries the whole layout.
            this.Controls.Add(this.groupControl1);
            this.Load += new EventHandler(this.OnDashboardLoad);
        }

        #endregion Events
    }
}
