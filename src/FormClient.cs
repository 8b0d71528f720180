/*
 * A modal dialog that asks for a single login text, with its captions read from the shared
 * AccessTrack resource manager in that object's current culture. OK stores the trimmed entry in
 * _client and closes with DialogResult.OK. Close closes with DialogResult.Cancel, so a caller can
 * tell the two outcomes apart from ShowDialog's return value.
 */
using AccessLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Access.Track
{
    public class FormClient : XtraForm
    {
        /// <summary>
        /// Assigned only by the OK handler, so a caller should read it only after ShowDialog
        /// returned OK.
        /// </summary>
        public string _client;

        private IContainer components;

        private LayoutControl layoutControl1;

        private LayoutControlGroup layoutControlGroup1;

        private SimpleButton simpleButtonClose;

        private SimpleButton simpleButtonOk;

        private TextEdit textEditLogin;

        private LayoutControlItem layoutControlItem2;

        private LayoutControlItem layoutControlItem4;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlGroup layoutControlGroup2;

        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem1;

        private AccessTrack _acTrackRef;

        public FormClient(AccessTrack accessTrack)
        {
            // Controls are built first and _acTrackRef is set next, because
            // InitializeLanguageResource writes captions onto those controls and reads RM through
            // that reference.
            this.InitializeComponent();
            this._acTrackRef = accessTrack;
            this.InitializeLanguageResource();
        }

        public void InitializeLanguageResource()
        {
            System.Resources.ResourceManager rm = this._acTrackRef.RM;
            // One resource string serves as both the window caption and the caption of the group
            // around the login field.
            this.Text = this.layoutControlGroup2.Text = rm.GetString("FormClientTitle", this._acTrackRef.CurrentCulture);
            this.layoutControlItem2.Text = rm.GetString("FormClientLogin", this._acTrackRef.CurrentCulture);
            this.simpleButtonOk.Text = rm.GetString("FormClientOk", this._acTrackRef.CurrentCulture);
            this.simpleButtonClose.Text = rm.GetString("FormClientClose", this._acTrackRef.CurrentCulture);
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            // The text is trimmed, so "  abc " is stored as "abc"; an all-space entry is stored as
            // an empty string and still returns OK.
            this._client = this.textEditLogin.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.pictureEdit1 = new PictureEdit();
            this.textEditLogin = new TextEdit();
            this.simpleButtonOk = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup2,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.pictureEdit1;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlItem2.Control = this.textEditLogin;
            this.layoutControlItem4.Control = this.simpleButtonOk;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 200);
            this.layoutControlItem4.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.simpleButtonClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(100, 200);
            this.layoutControlItem5.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem5.TextVisible = false;
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
