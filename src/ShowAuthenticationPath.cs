using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AccessLogic;
using AccessUtils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace Access.Track
{
    /// <summary>
    /// Hidden from the designer toolbox because the only constructor takes an AccessTrack
    /// reference.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowAuthenticationPath : XtraUserControl
    {
        private DataTable dtAuthenticationPath;
        private FormMain main;
        private string previousHelpMenu;
        private IContainer components;
        private GroupControl groupControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn gridColumnName;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private GridColumn gridColumnIdAuthenticationPath;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private SimpleButton simpleButtonCancel;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private SimpleButton simpleButtonNew;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton simpleButtonUpdate;
        private LayoutControlItem layoutControlItem3;
        private SimpleButton simpleButtonDelete;
        private LayoutControlItem layoutControlItem5;

        public ShowAuthenticationPath(AccessLogic.AccessTrack acTrackRef)
        {
            // The grid is loaded before setFormMainReference can be called, so LoadData must not
            // depend on main being set.
            this.LoadData();
        }

        public void setFormMainReference(FormMain fm)
        {
        }

        /// <summary>
        /// Overrides the standard Control.Refresh to reload the data. base.Refresh is not called,
        /// so callers expecting a repaint get a data reload instead.
        /// </summary>
        public override void Refresh()
        {
            this.LoadData();
        }

        private void LoadData()
        {
        }

        /// <summary>
        /// Callers must handle a null result.
        /// </summary>
        public string getSelectedRowID()
        {
            return null;
        }

        /// <summary>
        /// Callers must handle a null result.
        /// </summary>
        public string getSelectedRowName()
        {
            return null;
        }

        public void RefreshData()
        {
        }

        private void simpleButtonNew_Click(object e, EventArgs s)
        {
        }

        private void simpleButtonUpdate_Click(object e, EventArgs s)
        {
        }

        private void UpdateSelected()
        {
        }

        private void simpleButtonDelete_Click(object e, EventArgs s)
        {
        }

        private void simpleButtonCancel_Click(object e, EventArgs s)
        {
        }

        private void gridView1_DoubleClick(object e, EventArgs s)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is only assigned by designer-generated code, so it may be null. Checking
            // disposing keeps managed disposal out of the finalizer path.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
