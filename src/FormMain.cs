using System;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraEditors;

namespace Access.Track
{
    /// <summary>
    /// The main window: the ribbon opens each screen in the info view of the main area; an editor opens
    /// in the detail area beside it. Opened only by a valid licence.
    /// </summary>
    public partial class FormMain : FormDefault
    {
        public WorkspaceManager workspaceManager = new WorkspaceManager();
        public Logger Log = new Logger();

        public FormMain(AccessTrack acTrackRef)
        {
            InitializeComponent();

            this._acTrackRef = acTrackRef;
            this._acTrackRef.FormMain = this;
            this.ribbonControl1.AccessTrack = acTrackRef;
            this.workspaceManager.AddModuleScreen("InfoView", this.containerInfoView);
            this.serviceController = new ServiceController(acTrackRef);
        }

        public AccessTrack AccessTrack { get { return this._acTrackRef; } }

        /// <summary>
        /// Shows a screen in the info view of the main area; an EmptyViewInfo leaves it empty.
        /// </summary>
        public void setContainerInfoView(Control view)
        {
            (view as ShowService)?.setFormMainReference(this);
            this.ReplaceScreen(this.containerInfoView, view);
            this.workspaceManager.PresentModuleScreen("InfoView", this.mainPanel);
        }

        /// <summary>
        /// Shows an editor in the detail area; an emtpyControl closes the area.
        /// </summary>
        public void setDetailEditorServices(Control editor)
        {
            (editor as DetailService)?.setFormMainReference(this);
            this.ReplaceScreen(this.panelDetailEditor, editor);
            this.panelDetailEditor.Visible = !(editor is emtpyControl);
        }

        /// <summary>
        /// Puts the screen alone in the panel. The screens it replaces are disposed once the event
        /// that replaced them (often their own Close) is over, letting go of what they hold (reader, timers).
        /// </summary>
        private void ReplaceScreen(Control panel, Control screen)
        {
            Control[] replaced = new Control[panel.Controls.Count];
            panel.Controls.CopyTo(replaced, 0);
            panel.Controls.Clear();
            screen.Dock = DockStyle.Fill;
            panel.Controls.Add(screen);
            foreach (Control closed in replaced)
                if (closed != screen) this.BeginInvoke(new Action(closed.Dispose));
        }

        private void barButtonItemHolidays_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddHolidays holidays = new AddHolidays(this._acTrackRef);
            holidays.setFormMainReference(this);
            this.setContainerInfoView(holidays);
        }

        private void barButtonItemSendSMS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SendManualSMS sms = new SendManualSMS(this._acTrackRef);
            sms.SetFormMainReference(this);
            this.setContainerInfoView(sms);
        }

        public void ShowWarningDialog(string text)
        {
            XtraMessageBox.Show(text, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Opens the settings of the Suprema terminal recorded in the devices.
        /// </summary>
        private void barButtonItemSuprema_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string idDevice = this._acTrackRef.getSupremaDeviceID();
            if (idDevice == null)
                this.ShowWarningDialog("Não há nenhum terminal Suprema registado nos dispositivos.");
            else
                this.setContainerInfoView(new setSuprema(this._acTrackRef, this, idDevice));
        }

        private void barButtonItemUsers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UsersAdmin users = new UsersAdmin(this._acTrackRef);
            users.setFormMainReference(this);
            this.setContainerInfoView(users);
        }
    }
}
