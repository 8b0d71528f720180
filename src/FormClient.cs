using AccessLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;

namespace Access.Track
{
    public class FormClient : XtraForm
    {
        /// <summary>
        /// This is a public field, not a property, so any holder of the form can read or overwrite
        /// it directly. No validation or change notification runs when it is set.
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

        public FormClient(AccessTrack accessTrack)
        {
        }

        public void InitializeLanguageResource()
        {
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When disposing is true, the call came through Dispose() and the designer container may
        /// be released. When it is false, the call came from the finalizer and managed members must
        /// be left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
