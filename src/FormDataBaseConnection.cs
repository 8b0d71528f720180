/*
 * A dialog that reports a failed database connection and offers one button with two roles. At
 * first the button retries the connection through AccessTrack with the configured connection
 * string. A successful retry closes the dialog with OK. A failed one switches the button to a
 * second role, which clears and saves the stored connection setting and then switches back to
 * retrying. The close button ends the dialog with Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataLayer;
using DevExpress.XtraEditors;

namespace Access.Track
{
    public class FormDataBaseConnection : DevExpress.XtraEditors.XtraForm
    {
        private FormMain main;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTryConnectDB;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCLose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private AccessLogic.AccessTrack _acTrackRef;
        /// <summary>
        /// False while the button retries the connection, true while it resets the parameters. Each
        /// call to changeMode flips it and keeps the button's handler and caption in step.
        /// </summary>
        private bool defaultMode;

        public FormDataBaseConnection(AccessLogic.AccessTrack accessTrack)
        {
            InitializeComponent();
            this._acTrackRef = accessTrack;
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>Tenta a ligação com os parâmetros configurados; falhando, o botão passa a repô-los.</summary>
        private void selectDatabase(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult to OK closes it and
            // returns OK to the caller. On failure the form stays open and the button switches to
            // resetting the parameters.
            if (this._acTrackRef.connectDataBase(Properties.Settings.Default.ConfiguredConnectionString))
                this.DialogResult = DialogResult.OK;
            else
                this.changeMode();
        }

        /// <summary>Repõe os parâmetros de ligação por omissão (os do App.config).</summary>
        private void setDefaultDBParams(object sender, EventArgs e)
        {
            // Saving right away keeps the cleared setting across restarts. The switch back
            // afterwards lets the next click retry the connection.
            Properties.Settings.Default.DataBaseConnection = "";
            Properties.Settings.Default.Save();
            this.changeMode();
        }

        /// <summary>Troca o botão entre tentar a ligação e repor os parâmetros por omissão.</summary>
        private void changeMode()
        {
            // Flipping first makes the next two lines read the new mode. Going from false to true
            // removes selectDatabase and adds setDefaultDBParams, and the reverse happens on the
            // next flip.
            this.defaultMode = !this.defaultMode;
            // Removing a freshly created delegate still detaches the earlier handler, because
            // delegates compare equal when method and target match. Without this removal, one
            // click would run both handlers.
            this.simpleButtonTryConnectDB.Click -= this.defaultMode ? new EventHandler(this.selectDatabase) : new EventHandler(this.setDefaultDBParams);
            this.simpleButtonTryConnectDB.Click += this.defaultMode ? new EventHandler(this.setDefaultDBParams) : new EventHandler(this.selectDatabase);
            this.simpleButtonTryConnectDB.Text = this.defaultMode ? "Repor parâmetros por omissão" : "Tentar ligar";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonTryConnectDB = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCLose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "Base de dados";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.simpleButtonTryConnectDB.Text = "Tentar ligar";
            this.simpleButtonTryConnectDB.Click += new System.EventHandler(this.selectDatabase);
            this.simpleButtonCLose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCLose.Text = "Fechar";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.emptySpaceItem4,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.TextVisible = false;
            this.emptySpaceItem2.Text = "Não foi possível ligar à base de dados com os parâmetros configurados.";
            this.emptySpaceItem2.TextVisible = true;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 30);
            this.emptySpaceItem4.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem1.Control = this.simpleButtonTryConnectDB;
            this.layoutControlItem1.Location = new System.Drawing.Point(120, 30);
            this.layoutControlItem1.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonCLose;
            this.layoutControlItem2.Location = new System.Drawing.Point(320, 30);
            this.layoutControlItem2.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem2.TextVisible = false;
            this.ClientSize = new System.Drawing.Size(480, 110);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ligação à base de dados";
        }
    }
}
