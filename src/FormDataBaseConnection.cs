using System;
using System.ComponentModel;
using System.Windows.Forms;
using LogicPulse;
using DataLayer;
using Access.Track.BLL;
using Access.Track.Classes;
using DevExpress.LookAndFeel;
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

        public FormDataBaseConnection(AccessLogic.AccessTrack accessTrack)
        {
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        private void selectDatabase(object sender, EventArgs e)
        {
        }

        private void setDefaultDBParams(object sender, EventArgs e)
        {
        }
        private void changeMode()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
