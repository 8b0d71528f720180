/*
 * Edits the four per-button printer names of one allowed device. Load fills the device lookup from
 * the allowed-device table, showing Name and keeping Id. Save trims the four text fields, sends
 * them with the chosen Id in one edit request and reports the result. The text fields are not
 * filled from the chosen device, so they are sent exactly as typed. Fechar clears the main view
 * through FormMain, so setFormMainReference must be called first.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using Logic = AccessLogic;
using Data = DataLayer;

using System.ComponentModel;

using Access.Track;
using AccessLogic;

namespace Access.Track {
	[ToolboxItem(false)]
	public partial class DeviceTicketsDetails : XtraUserControl {
		/// <summary>
		/// Set by setFormMainReference; only Fechar uses it.
		/// </summary>
		FormMain main;
		private string _idArticle;
		private string previousHelpMenu;
		#region Designer
		private DevExpress.XtraEditors.GroupControl groupControlTicketPrinters;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private DevExpress.XtraEditors.TextEdit textEditPrinterNameButton1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.LookUpEdit lookUpEditDevices;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.TextEdit textEditPrinterDriver;
		private DevExpress.XtraEditors.TextEdit textEditTemplateLocation;

		private DevExpress.XtraEditors.TextEdit textEditPrinterNameButton4;


		private DevExpress.XtraEditors.TextEdit textEditPrinterNameButton3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.TextEdit textEditPrinterNameButton2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Builds the controls and layout; the device lookup displays Name and returns Id as its
		/// EditValue.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupControlTicketPrinters = new DevExpress.XtraEditors.GroupControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lookUpEditDevices = new DevExpress.XtraEditors.LookUpEdit();
			this.textEditPrinterNameButton1 = new DevExpress.XtraEditors.TextEdit();
			this.textEditPrinterNameButton2 = new DevExpress.XtraEditors.TextEdit();
			this.textEditPrinterNameButton3 = new DevExpress.XtraEditors.TextEdit();
			this.textEditPrinterNameButton4 = new DevExpress.XtraEditors.TextEdit();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup15 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.groupControlTicketPrinters.Controls.Add(this.layoutControl1);
			this.groupControlTicketPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControlTicketPrinters.Text = "Impressoras de bilhetes";
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.simpleButtonSave.Text = "Gravar";
			this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
			this.simpleButtonCancel.Text = "Fechar";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			this.lookUpEditDevices.Properties.DisplayMember = "Name";
			this.lookUpEditDevices.Properties.ValueMember = "Id";
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup15,
			this.layoutControlItem68,
			this.emptySpaceItem8,
			this.layoutControlItem6});
			this.layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem4,
			this.layoutControlItem3,
			this.layoutControlItem2,
			this.layoutControlItem5});
			this.layoutControlGroup15.Text = "Dispositivo";
			this.layoutControlItem1.Control = this.lookUpEditDevices;
			this.layoutControlItem1.Text = "Dispositivo";
			this.layoutControlItem4.Control = this.textEditPrinterNameButton1;
			this.layoutControlItem4.Text = "Impressora do botão 1";
			this.layoutControlItem3.Control = this.textEditPrinterNameButton2;
			this.layoutControlItem3.Text = "Impressora do botão 2";
			this.layoutControlItem2.Control = this.textEditPrinterNameButton3;
			this.layoutControlItem2.Text = "Impressora do botão 3";
			this.layoutControlItem5.Control = this.textEditPrinterNameButton4;
			this.layoutControlItem5.Text = "Impressora do botão 4";
			this.layoutControlItem68.Control = this.simpleButtonSave;
			this.emptySpaceItem8.Location = new System.Drawing.Point(100, 0);
			this.layoutControlItem6.Control = this.simpleButtonCancel;
			this.layoutControlItem6.Location = new System.Drawing.Point(200, 0);
			this.Controls.Add(this.groupControlTicketPrinters);
			this.Load += new System.EventHandler(this.DeviceTicketsDetails_Load);
		}
		#endregion

		#region Constructors
		public DeviceTicketsDetails(Logic.AccessTrack acTrackRef) {
			InitializeComponent();
		}
		#endregion

		#region Exchange eventhandling references with other objects 
		public string idArticle { get { return this._idArticle; } }
		public void setFormMainReference(FormMain fm) {
			this.main = fm;
		}

		private void DeviceTicketsDetails_Load(object sender, EventArgs e) {
			Data.AllowedDevice devices = new Data.AllowedDevice(false);
			String receivedData = "";
			// Reads the device list on each Load event; its result code is not checked before
			// Response is bound to the lookup.
			devices.Request(ref receivedData);
			this.lookUpEditDevices.Properties.DataSource = devices.Response();
		}

		/// <summary>
		/// No field is required here. ClearErrors only drops marks left from earlier, and empty
		/// names are sent as empty strings.
		/// </summary>
		private void simpleButtonSave_Click(object sender, EventArgs e) {
			// Check required fields
			dxErrorProvider1.ClearErrors();

			// Gather data
			string receivedData;
			int rc;

			// Get values form fields
			string strPrinterNameButton1 = this.textEditPrinterNameButton1.Text.Trim();
			string strPrinterNameButton2 = this.textEditPrinterNameButton2.Text.Trim();
			string strPrinterNameButton3 = this.textEditPrinterNameButton3.Text.Trim();
			string strPrinterNameButton4 = this.textEditPrinterNameButton4.Text.Trim();

			// Save

			// New Device 
			Data.AllowedDevice device = new Data.AllowedDevice(true);
			// Set fields
			device.SetId(this.lookUpEditDevices.EditValue);
			device.SetPrinterNameButton1(strPrinterNameButton1);
			device.SetPrinterNameButton2(strPrinterNameButton2);
			device.SetPrinterNameButton3(strPrinterNameButton3);
			device.SetPrinterNameButton4(strPrinterNameButton4);

			// Send request
			rc = device.Edit(out receivedData);

			string alert;
			// A result above zero counts as success; otherwise the request's text, when present,
			// is added under the failure message.
			if (rc > 0) {
				alert = "Dispositivo alterado com sucesso.";
			} else {
				alert = "O dispositivo não foi alterado.";

				if (receivedData != null)
					alert += "\n\n" + receivedData;
			}

			XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

		}

		private void simpleButtonCancel_Click(object sender, EventArgs e) {
			// Fechar replaces the main view with an empty one.
			this.main.setContainerInfoView(new EmptyViewInfo());
		}



		#endregion

		#region Limpeza general
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
