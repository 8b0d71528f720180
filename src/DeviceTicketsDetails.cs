using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

using Logic = AccessLogic;
using Defs = CardLib.Defines;
using Data = DataLayer;

using System.ComponentModel;

using Utils = Common.Utils;
using Access.Track;
using AccessLogic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Access.Track {
	[ToolboxItem(false)]
	public partial class DeviceTicketsDetails : XtraUserControl {
		FormMain main;
		private string _idArticle;
		private string previousHelpMenu;
		#region Designer
		private DevExpress.XtraEditors.GroupControl groupControlAddEmployee;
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
		}

		private void simpleButtonSave_Click(object sender, EventArgs e) {
			// Check required fields
			dxErrorProvider1.ClearErrors();

			// Gather data
			string receivedData;
			int rc;

			// Get values form fields
			string strPrinterNameButton1 = this.textEditPrinterNameButton1.Text.Trim();
			// The names are trimmed but not otherwise checked, so an empty box sends an empty name
			// for that button. All four names go to AllowedDevice in one Edit call.
			string strPrinterNameButton2 = this.textEditPrinterNameButton2.Text.Trim();
			string strPrinterNameButton3 = this.textEditPrinterNameButton3.Text.Trim();
			string strPrinterNameButton4 = this.textEditPrinterNameButton4.Text.Trim();

			// Save

			// New Device 
			Data.AllowedDevice newClientEmployee = new Data.AllowedDevice(true);
			// Set fields
			newClientEmployee.SetPrinterNameButton1(strPrinterNameButton1);
			newClientEmployee.SetPrinterNameButton2(strPrinterNameButton2);
			newClientEmployee.SetPrinterNameButton3(strPrinterNameButton3);
			newClientEmployee.SetPrinterNameButton4(strPrinterNameButton4);

			// Send request
			rc = newClientEmployee.Edit(out receivedData);

			string alert;
			// Edit returning above zero counts as success. Zero or a negative value shows the
			// failure text instead.
			if (rc > 0) {
				alert = "Dispositivo alterado com sucesso.";
			} else {
				alert = "O dispositivo não foi alterado.";

				// The message from the data layer is appended only when one came back.
				if (receivedData != null)
					alert += "\n\n" + receivedData;
			}

			XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);

		}

		private void simpleButtonCancel_Click(object sender, EventArgs e) {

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
