/*
 * Shows a fixed-size message window with an OK button and, for ALERT_CONFIRM_ID only, a Cancel
 * button. Each button closes the window with its own DialogResult. Any other alertId gives the
 * OK-only Aviso window.
 */
using System.Drawing;
using System.Windows.Forms;
using Access.Track;
using DevExpress.XtraEditors;

namespace AccessLogic
{
    /// <summary>
    /// The program's message window: ALERT_INCORRECTINFO_ID tells the user of wrong or missing data
    /// (OK), ALERT_CONFIRM_ID asks for a confirmation (OK or Cancel).
    /// </summary>
    public class FormAlert : XtraForm
    {
        public const int ALERT_INCORRECTINFO_ID = 0;
        public const int ALERT_CONFIRM_ID = 1;

        private LabelControl labelControlInfo;
        private SimpleButton simpleButtonOk;
        private SimpleButton simpleButtonCancel;
        private FlowLayoutPanel panelButtons;

        public FormAlert(AccessTrack acTrackRef, FormMain main, int alertId)
        {
            InitializeComponent();
            this.Owner = main;
            this.simpleButtonCancel.Visible = alertId == ALERT_CONFIRM_ID;
            this.Text = alertId == ALERT_CONFIRM_ID ? "Confirmação" : "Aviso";
        }

        public void setInfoLabelText(string text)
        {
            this.labelControlInfo.Text = text;
        }

        /// <summary>
        /// Cancel is added first to the right-to-left panel, so it sits rightmost with OK to its
        /// left; Enter presses OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.AutoSize = false;
            this.labelControlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Padding = new System.Windows.Forms.Padding(12);
            this.labelControlInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.simpleButtonCancel);
            this.panelButtons.Controls.Add(this.simpleButtonOk);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Height = 36;
            this.panelButtons.Name = "panelButtons";
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Text = "OK";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Text = "Cancelar";
            // 
            // FormAlert
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.labelControlInfo);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
