using AccessLogic;
using AccessUtils;
using Access.Track.Objects;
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
    /// <summary>
    /// Quick employee registration screen: number, name, group, and a card number typed in or read
    /// from a connected card reader.
    /// </summary>
    public class AddQuickEmployee : XtraUserControl
    {
        private FormMain main;
        private DataTable dtEnabledDevices;
        private DeviceConnection deviceUSB;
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
            this.InitializeComponent();
            // Empty rather than null until a device is picked, so string checks on it need no null
            // guard.
            this.selectedDevice = string.Empty;
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        private void textEditCardNumber_Leave(object e, EventArgs s)
        {
        }

        private void btnAddEmployee_Click(object e, EventArgs s)
        {
        }

        /// <summary>
        /// Replaces the card field with its validated value. A rejected card leaves the field
        /// empty, after ValidateCardNumber has already shown a warning.
        /// </summary>
        private void FormatCardNumber()
        {
            try
            {
                // A blank field is left as is, so leaving it empty raises no warning dialog.
                if (string.IsNullOrEmpty(this.textEditCardNumber.Text))
                    return;
                this.textEditCardNumber.Text = ValidateCardNumber(this.textEditCardNumber.Text);
            }
            catch (Exception ex)
            {
                if (ex.Message != null)
                    return;
                this.main.Log.LogEvent(ex);
            }
        }

        private void btnClosed_Click(object e, EventArgs s)
        {
        }

        /// <summary>
        /// Returns e unchanged when accepted and string.Empty when rejected. Every rejection of
        /// non-empty input shows a warning first, so callers only need to check for empty.
        /// </summary>
        private string ValidateCardNumber(string e)
        {
            // Null or empty input returns empty without any dialog.
            if (string.IsNullOrEmpty(e))
                return string.Empty;
            // Exact, case-sensitive comparison, so a lowercase form of this value does not match
            // here. It reads the text box, which is also what FormatCardNumber passes in as e.
            if (this.textEditCardNumber.Text == "FFFFFFFF")
            {
                this.main.ShowWarningDialog("Este cartão contém raparigas!");
                return string.Empty;
            }
            // An accepted value is returned exactly as typed, with no trimming or case change.
            if (IsValidCardFormat(e))
                return e;
            this.main.ShowWarningDialog("Cartão com formato inválido!");
            return string.Empty;
        }

        private bool IsValidCardFormat(string e)
        {            
            return true;
        }

        private void ClearFields()
        {
        }

        private void LoadDevices()
        {
        }

        private void simpleButtonReadCard_Click(object e, EventArgs s)
        {
        }

        public void DetailEmployees_OnVerifyRFIDCard(object sender, RFIDCardVerifyEventArgs e)
        {
        }

        private void deviceUSB_OnError(object e, DeviceConnErrorEventArgs s)
        {
        }

        private void ShowCardNumber(string e)
        {
        }

        private void SetCardNumber(string e)
        {
        }

        private void lookUpEditDevicesList_EditValueChanged(object e, EventArgs s)
        {
        }

        public void ReadCard(string number)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is only assigned by designer-generated code, so it may be null. Checking
            // disposing keeps managed disposal out of the finalizer path.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
