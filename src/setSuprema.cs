using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;

namespace Access.Track
{
    /// <summary>
    /// Hidden from the designer toolbox. The constructor needs the main form and a device id, so
    /// the control is created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class setSuprema : XtraUserControl
    {
        private FormMain main;
        private string _idDevice;
        private IContainer components;
        private GroupControl groupControlMain;
        private LayoutControl layoutControlMain;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupTo;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private GridColumn gridColumnFromIdEmployee;
        private GridColumn gridColumnFromNumber;
        private GridColumn gridColumnFromName;
        private GridColumn gridColumnFromId;
        private SimpleButton simpleButtonConfigure;
        private LayoutControlItem layoutControlItem4;
        private TextEdit textEditFirmwareVersion;
        private TextEdit textEditMAC;
        private LayoutControlItem layoutControlItem2;
        private TextEdit textEditID;
        private LayoutControlItem layoutControlItem5;
        private SimpleButton simpleButtonClose;
        private LayoutControlItem layoutControlItem7;
        private GroupControl groupControl1;
        private CheckEdit checkEditSynchTime;
        private CheckEdit checkEditUserServer;
        private CheckEdit checkEditDHCP;
        private TextEdit textEditPort;
        private TextEdit textEditServerIP;
        private TextEdit textEditMask;
        private TextEdit textEditGateway;
        private TextEdit textEditIP;
        private GroupControl groupControl2;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem10;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private LayoutControlItem layoutControlItem8;

        public setSuprema(AccessLogic.AccessTrack acTrck, FormMain fm, string idDevice)
        {
            this.InitializeForm();
        }

        private void InitializeForm()
        {
        }

        /// <summary>
        /// Fills the settings fields with values reported by the terminal. Addresses, mask and port
        /// arrive as text, not as parsed IPAddress or int values.
        /// </summary>
        public void addDataToForm(string deviceID, string mac, string firmware, bool dhcp, bool useServer,
                                  bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
        }

        private void simpleButtonConfigure_Click(object e, EventArgs s)
        {
        }

        private void simpleButtonClose_Click(object e, EventArgs s)
        {
        }

        private void checkEditDHCP_CheckedChanged(object e, EventArgs s)
        {
        }

        private void checkEditUserServer_CheckedChanged(object e, EventArgs s)
        {
        }

        private void checkEditSynchTime_CheckedChanged(object e, EventArgs s)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is only assigned by designer-generated code, so it may be null. Checking
            // disposing keeps managed disposal out of the finalizer path.
            if (disposing && this.components != null)
                this.components.Dispose();
            // Always runs, even when components is null, so the base control releases its handle
            // and child controls.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
