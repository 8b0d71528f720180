using System;
using System.Data;
using System.Windows.Forms;
using AccessLogic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using DevExpress.XtraReports.UserDesigner;
 
namespace Access.Track {
    /// <summary>
    /// Kept off the Visual Studio toolbox. The only constructor takes an AccessTrack, so the
    /// designer could not create it with a parameterless call anyway.
    /// </summary>
    [ToolboxItem(false)]
    public class ShowVisitorsBalance : XtraUserControl {

        // Variables 

        FormMain main;
        private DataTable dtVisitors;
        private System.Collections.ArrayList selectedDepartments;
        private System.Collections.ArrayList selectedVisitors;
        private string listIdVisitors;
        private DataTable emplToShow;
        private int selectedNodesCount = 0;
        private int processedCount = 0;

        private BackgroundWorker _worker;

        public delegate void SetMaxValueBar(int value);
        public delegate void SetStepBar(int value);
        public delegate void SetValueBar(int value);
        public delegate void SetProgressText(string text);
        public delegate void SetProgressVisible(bool visible);

        private SetMaxValueBar _maxValueBar;
        private SetStepBar _stepBar;
        private SetValueBar _setValueBar;
        private SetProgressText _setProgressText;
        private SetProgressVisible _setProgressVisible;

        private string reportsLocation;
        private string previousHelpMenu;

        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonClose;
        private GridControl gridControl1;
        private GridView gridView1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton simpleButtonRefreshData;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlGroup layoutControlGroup3;
        private ImageCollection imageCollection1;
        private GridColumn gridColumnCardNumber;
        private GridColumn gridColumnVisitorNumber;
        private GridColumn gridColumnVisitorName;
        private GridColumn gridColumnCompany;
        private GridColumn gridColumnRequisitionDate;
        private SimpleButton simpleButtonCancelar;
        private LayoutControlItem layoutControlItem5;
        private GridColumn gridColumnBalance;
        private GridColumn gridColumnExpiringDate;
        private PopupContainerControl popupContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private PopupContainerEdit popupContainerEditVisitors;
        private LayoutControlItem layoutControlItem7;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleButton simpleButtonExport;
        private LayoutControlItem layoutControlItem4;
        private CheckEdit checkEditOnlyMaster;
        private LayoutControlItem layoutControlItem3;

        public ShowVisitorsBalance(AccessTrack acTrackRef) {
            
        }

        /// <summary>
        /// Must be called before Refresh: main is assigned only here, and Refresh dereferences it.
        /// </summary>
        public void setFormMainReference(FormMain fm) {
            main = fm;
        }

        /// <summary>
        /// Repaints through the base class first, then asks the main form to maximise its preview.
        /// It throws NullReferenceException if setFormMainReference has not been called yet.
        /// </summary>
        public override void Refresh() {
            base.Refresh();
            main.setPreviewMaximized();
        }

        private void loadVisitors() {
            
        }

        /// <summary>
        /// The parameters match a BackgroundWorker DoWork handler. When run from there it executes
        /// off the UI thread, so WinForms controls such as the grid and tree must not be touched
        /// directly from this method.
        /// </summary>
        private void fillVisitorsBalance(BackgroundWorker worker, DoWorkEventArgs e) {
            
        }

        private void addLocalsToTree(TreeListNode loc) {
            
        }

        private void loadTree() {
            
        }

        private void addLocation(string location, TreeListNode root) {
            
        }

        private bool currentLocationHasSubLocation(object location) {
            return true;
        }

        private void addSublocationsToTree(TreeListNode rootNode) {
            
        }

        private void setChildrenCheck(TreeListNode root, bool check) {
            
        }

        private void setChildrenCheckedUnchecked(TreeListNode root, bool check) {
            
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e) {
            
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e) {
            
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e) {
            
        }

        private void setParentCheck(TreeListNode node) {
            
        }

        private void popupContainerEdit_Select() {
            
        }

        private void simpleButtonRefreshData_Click(object sender, EventArgs e) {
            
        }

        private void simpleButtonCancelar_Click(object sender, EventArgs e) {
            
        }

        private void simpleButtonClose_Click(object sender, EventArgs e) {
            
        }

        private void setSelectedVisitorsValue(bool b) {
            
        }

        private void setSelectedDepartmentsValue(bool b) {
            
        }

        private void setOnlyMasterValue(bool b) {
            
        }

        private void popupContainerEditVisitors_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
            
        }

        private void updateSelectedVisitors() {
            
        }

        private void simpleButtonExport_Click(object sender, EventArgs e) {
            
        }

        private void exportData() {
            
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e) {
            
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            
        }

        public void ActivateBackground() {
            
        }

        public void DeactivateBackground() {
            
        }

        private void loadReportsList() {
            
        }

        private void loadReportsListByUser(DataTable reports) {
            
        }

        private void repositoryItemCheckedComboBoxEdit1_EditValueChanged(object sender, EventArgs e) {
            
        }

        private void editReport() {
            
        }

        /// <summary>
        /// Designer command handler bound to the single XRDesignPanel passed to its constructor.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler {
            // Fields
            private XRDesignPanel panel;

            // Methods
            public SaveCommandHandler(XRDesignPanel panel) {
                
            }

            public void HandleCommand(ReportCommand command, object[] args) {
                
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler) {
                return true;
            }

            private void CreateSavePanel() {
                
            }
        }

        // Fields
        private XRDesignMdiController mdiController;

        // EVENTOS DOS CONTROLES

        private void designDockPanel1_Shown(object sender, EventArgs e) {
            
        }

        private void mdiController_DesignerLoaded(object sender, DesignerLoadedEventArgs e) {
            
        }

        private void simpleButtonHelp_Click(object sender, EventArgs e) {
            
        }

        /// <summary>
        /// Components are released only on explicit disposal. On the finalizer path (disposing
        /// false), other managed objects may already have been collected, so they are left alone.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            
        }
    }
}
