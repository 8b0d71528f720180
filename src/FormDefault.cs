using System;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.XtraEditors;

namespace Access.Track
{
    /// <summary>
    /// The program's window before the licence is accepted: it holds the licence screen, and a valid
    /// licence opens the main window from it. FormMain derives from it.
    /// </summary>
    public partial class FormDefault : XtraForm
    {
        public AccessTrack _acTrackRef;
        public DevExpress.XtraBars.Docking.DockPanel dockPanelAddCountPeopleManualValues2;

        public FormDefault()
        {
            InitializeComponent();
        }

        public FormDefault(AccessTrack acTrackRef) : this()
        {
            this._acTrackRef = acTrackRef;
        }

        /// <summary>
        /// Shows the licence screen, which asks for the registration or goes on to the main window.
        /// </summary>
        public void showLicence()
        {
            LicenceForm licence = new LicenceForm(this, this._acTrackRef, true);
            licence.Dock = DockStyle.Fill;
            this.Controls.Add(licence);
        }

        /// <summary>
        /// Opens the main window in place of this one; closing it ends the program.
        /// </summary>
        public void openFormMain()
        {
            FormMain main = new FormMain(this._acTrackRef);
            main.FormClosed += (sender, e) => this.Close();
            this.Hide();
            main.Show();
        }

        private void InitializeComponent()
        {
            this.dockPanelAddCountPeopleManualValues2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.SuspendLayout();
            this.dockPanelAddCountPeopleManualValues2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelAddCountPeopleManualValues2.Text = "Entradas e saídas manuais";
            this.dockPanelAddCountPeopleManualValues2.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelAddCountPeopleManualValues2.Width = 340;
            // 
            // FormDefault
            // 
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.dockPanelAddCountPeopleManualValues2);
            this.Name = "FormDefault";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Controlo de acessos e assiduidade";
            this.ResumeLayout(false);
        }
    }
}
