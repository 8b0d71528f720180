using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AccessLogic;
using DeviceConnections;
using DevExpress.XtraEditors;
using DataLayer;
using DevExpress.XtraScheduler;
using System.Security.Cryptography;

namespace Access.Track
{
    /// <summary>
    /// Derives from XtraUserControl, so this panel is hosted inside another form rather than shown
    /// as a window of its own.
    /// </summary>
    public class DashboardEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declarations
        FormMain main;
        System.Drawing.Bitmap defaultMen;
        System.Drawing.Bitmap defaultWomen;

        System.Drawing.Bitmap photo;

        string previousHelpMenu;

        /// <summary>
        /// Container for designer-created components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditCardNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl labelError;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.TextEdit textEditNumber;
        private DevExpress.XtraEditors.TextEdit textEditFormCardNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditPaymentDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.PictureBox pictureBoxPhotoAddPhoto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        #endregion Declarations

        #region Constructors
        /// <summary>
        /// The constructor receives only the AccessTrack reference; the FormMain reference is a
        /// separate argument to setFormMainReference, so callers must make both calls.
        /// </summary>
        public DashboardEmployees(AccessLogic.AccessTrack acTrackRef)
        {
                       
        }
        #endregion Constructors

        #region Public_Functions
        /// <summary>
        /// Takes the FormMain reference that the constructor does not receive.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
        }
        private void OnDashboardLoad(object sender, EventArgs e)
        {
        }
        public void SetCardNumber(string cardNumber)
        {
        }
        #endregion Public_Functions

        #region Auxiliary_Functions
        public void BindInfo()
        {
        }
        private DeviceConnections.DeviceConnection GetDeviceConnection(string cardNumber)
        {
            return null;
        }
        private void ProcessCard(string cardNumber)
        {            
        }
        private System.Drawing.Bitmap LoadBitmap(byte[] data)
        {
            return null;
        }
        private void ShowEmployee(string cardNumber)
        {
            
        }
        private void OnCardNumberKeyDown(object sender, KeyEventArgs e)
        {

        }
        private void OnTimerTick(object sender, EventArgs e)
        {
        }
        private void OnCloseClick(object sender, EventArgs e)
        {
        }
        private void OnPhotoClick(object sender, EventArgs e)
        {
            
            
        }
        private void ClearFields()
        {
                       
        }
        private void OnHelpClick(object sender, EventArgs e)
        {
                        
        }
        #endregion Auxiliary_Functions

        #region Overrides
        protected override void Dispose(bool disposing)
        {
        }
        #endregion Overrides

        #region Events
        private void ApplyLayout()
        {
        }

        #endregion Events
    }
}
