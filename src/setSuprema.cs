/*
 * Shows the identity and network settings of a Suprema terminal and writes changed settings back
 * to it. The constructor stores its references, and InitializeForm builds the controls, opens a
 * SupremaTerminal for the device Id at the address AccessTrack holds for it, and reads it into the
 * form. Configure builds a SupremaNetworkConfig from the fields, writes it and reads the terminal
 * again, so the form shows what the terminal reports rather than what was typed. The DHCP and Use
 * server check boxes enable or disable the fields they govern.
 */
using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Suprema;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Access.Track
{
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
        private AccessTrack atAccessTrack;
        private SupremaTerminal terminal;

        /// <summary>
        /// The three fields are set before InitializeForm, which reads atAccessTrack and _idDevice
        /// to reach the terminal.
        /// </summary>
        public setSuprema(AccessLogic.AccessTrack acTrck, FormMain fm, string idDevice)
        {
            this.atAccessTrack = acTrck;
            this.main = fm;
            this._idDevice = idDevice;
            this.InitializeForm();
        }

        /// <summary>Connects to the terminal where the device is and shows what it reports.</summary>
        private void InitializeForm()
        {
            // The controls must exist before readTerminal writes into them.
            this.InitializeComponent();
            // The terminal is reached at the address AccessTrack stores for this device Id. The
            // same object serves every later read and write.
            this.terminal = new SupremaTerminal(this._idDevice, this.atAccessTrack.getDeviceAddress(this._idDevice));
            this.readTerminal();
        }

        private void readTerminal()
        {
            // The identity comes from the terminal object's properties, and the network settings
            // come from the config that ReadConfig returns.
            SupremaNetworkConfig config = this.terminal.ReadConfig();
            this.addDataToForm(this.terminal.DeviceID, this.terminal.MAC, this.terminal.Firmware, config.DHCP, config.UseServer, config.SyncTime,
                               config.IPAddress, config.Gateway, config.SubnetMask, config.ServerIP, config.Port);
        }

        public void addDataToForm(string deviceID, string mac, string firmware, bool dhcp, bool useServer,
                                  bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            this.textEditID.Text = deviceID;
            this.textEditMAC.Text = mac;
            this.textEditFirmwareVersion.Text = firmware;
            // Setting Checked raises CheckedChanged only when the value changes, which keeps the
            // fields' enabled state in step. The form starts with DHCP off (address fields
            // enabled) and Use server off (server fields disabled). So reading dhcp = true
            // disables IP, gateway and mask, and reading useServer = true enables server IP and
            // port.
            this.checkEditDHCP.Checked = dhcp;
            this.checkEditUserServer.Checked = useServer;
            this.checkEditSynchTime.Checked = syncTime;
            this.textEditIP.Text = ipAddress;
            this.textEditGateway.Text = gateway;
            this.textEditMask.Text = subnetMask;
            this.textEditServerIP.Text = serverIP;
            this.textEditPort.Text = port;
        }

        /// <summary>Sends the settings to the terminal and shows what it reports back.</summary>
        private void simpleButtonConfigure_Click(object sender, EventArgs e)
        {
            // Text is trimmed. Fields disabled by the check boxes are still read and sent as they
            // stand, and Port is passed as text.
            this.terminal.WriteConfig(new SupremaNetworkConfig
            {
                DHCP = this.checkEditDHCP.Checked, UseServer = this.checkEditUserServer.Checked, SyncTime = this.checkEditSynchTime.Checked,
                IPAddress = this.textEditIP.Text.Trim(), Gateway = this.textEditGateway.Text.Trim(), SubnetMask = this.textEditMask.Text.Trim(),
                ServerIP = this.textEditServerIP.Text.Trim(), Port = this.textEditPort.Text.Trim()
            });
            // Rereading replaces the typed values with those the terminal now reports.
            this.readTerminal();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        /// <summary>With DHCP the terminal takes its address, gateway and mask from the network.</summary>
        private void checkEditDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // One assignment chain sets all three Enabled properties to the same value.
            this.textEditIP.Enabled = this.textEditGateway.Enabled = this.textEditMask.Enabled = !this.checkEditDHCP.Checked;
        }

        private void checkEditUserServer_CheckedChanged(object sender, EventArgs e)
        {
            // Server IP and port are only editable while Use server is checked.
            this.textEditServerIP.Enabled = this.textEditPort.Enabled = this.checkEditUserServer.Checked;
        }

        private void checkEditSynchTime_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so only base.Dispose does any
            // work here.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Server IP and port start disabled to match the unchecked Use server box. Only the DHCP
        /// and Use server boxes get CheckedChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlMain = new GroupControl();
            this.layoutControlMain = new LayoutControl();
            this.groupControl1 = new GroupControl();
            this.groupControl2 = new GroupControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.gridColumnFromIdEmployee = new GridColumn();
            this.gridColumnFromNumber = new GridColumn();
            this.gridColumnFromName = new GridColumn();
            this.gridColumnFromId = new GridColumn();
            this.textEditID = new TextEdit();
            this.textEditMAC = new TextEdit();
            this.textEditFirmwareVersion = new TextEdit();
            this.checkEditDHCP = new CheckEdit();
            this.textEditIP = new TextEdit();
            this.textEditGateway = new TextEdit();
            this.textEditMask = new TextEdit();
            this.checkEditUserServer = new CheckEdit();
            this.textEditServerIP = new TextEdit();
            this.textEditPort = new TextEdit();
            this.checkEditSynchTime = new CheckEdit();
            this.simpleButtonConfigure = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroupTo = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.layoutControlItem16 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.groupControlMain.Controls.Add(this.layoutControlMain);
            this.groupControlMain.Dock = DockStyle.Fill;
            this.groupControlMain.Text = "Terminal Suprema";
            this.layoutControlMain.Dock = DockStyle.Fill;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.textEditID.Properties.ReadOnly = true;
            this.textEditMAC.Properties.ReadOnly = true;
            this.textEditFirmwareVersion.Properties.ReadOnly = true;
            this.checkEditDHCP.Properties.Caption = "DHCP";
            this.checkEditDHCP.CheckedChanged += new System.EventHandler(this.checkEditDHCP_CheckedChanged);
            this.checkEditUserServer.Properties.Caption = "Usar servidor";
            this.checkEditUserServer.CheckedChanged += new System.EventHandler(this.checkEditUserServer_CheckedChanged);
            this.textEditServerIP.Enabled = false;
            this.textEditPort.Enabled = false;
            this.checkEditSynchTime.Properties.Caption = "Sincronizar a hora";
            this.simpleButtonConfigure.Text = "Configurar";
            this.simpleButtonConfigure.Click += new System.EventHandler(this.simpleButtonConfigure_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroupTo,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem7});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroupTo.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItem8});
            this.layoutControlGroupTo.Text = "Terminal";
            this.layoutControlItem5.Control = this.textEditID;
            this.layoutControlItem5.Text = "ID do dispositivo";
            this.layoutControlItem2.Control = this.textEditMAC;
            this.layoutControlItem2.Text = "MAC";
            this.layoutControlItem8.Control = this.textEditFirmwareVersion;
            this.layoutControlItem8.Text = "Firmware";
            this.layoutControlItem10.Control = this.checkEditDHCP;
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem11.Control = this.textEditIP;
            this.layoutControlItem11.Text = "IP";
            this.layoutControlItem12.Control = this.textEditGateway;
            this.layoutControlItem12.Text = "Gateway";
            this.layoutControlItem13.Control = this.textEditMask;
            this.layoutControlItem13.Text = "Máscara";
            this.layoutControlItem14.Control = this.checkEditUserServer;
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlItem15.Control = this.textEditServerIP;
            this.layoutControlItem15.Text = "IP do servidor";
            this.layoutControlItem16.Control = this.textEditPort;
            this.layoutControlItem16.Text = "Porta";
            this.layoutControlItem17.Control = this.checkEditSynchTime;
            this.layoutControlItem17.TextVisible = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 400);
            this.emptySpaceItem1.Size = new System.Drawing.Size(400, 26);
            this.layoutControlItem4.Control = this.simpleButtonConfigure;
            this.layoutControlItem4.Location = new System.Drawing.Point(400, 400);
            this.layoutControlItem4.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem7.Control = this.simpleButtonClose;
            this.layoutControlItem7.Location = new System.Drawing.Point(510, 400);
            this.layoutControlItem7.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem7.TextVisible = false;
            this.Controls.Add(this.groupControlMain);
        }
    }
}
