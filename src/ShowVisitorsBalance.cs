/*
 * Shows the balances of visitors picked from a tree of locations, and opens stored report layouts
 * in a designer. The constructor reads visitors and locations through AccessTrack, builds a tree
 * of locations with their visitors as leaf nodes, and lists the report names. Refresh rebuilds
 * selectedVisitors from the checked visitor nodes, optionally keeping only master visitors, then
 * passes their Ids to a BackgroundWorker. The worker reads each balance, merges them and updates
 * progress through delegates invoked on the UI thread. On completion the merged table feeds the
 * grid, unless the run was cancelled or failed. A checked report opens in a designer whose Save
 * writes its layout back.
 */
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
    [ToolboxItem(false)]
    public class ShowVisitorsBalance : XtraUserControl {

        // Variables 

        FormMain main;
        /// <summary>
        /// Visitor rows are read once at construction. The tree builder selects them by LocationId,
        /// and updateSelectedVisitors looks up each checked Id here to read its Master flag.
        /// </summary>
        private DataTable dtVisitors;
        private System.Collections.ArrayList selectedDepartments;
        private System.Collections.ArrayList selectedVisitors;
        private string listIdVisitors;
        /// <summary>
        /// Set by the worker thread only at the end of a run that was not cancelled, and read by
        /// worker_RunWorkerCompleted; a cancelled run leaves the previous table in place.
        /// </summary>
        private DataTable balancesToShow;
        /// <summary>
        /// Written by the worker thread while it runs and used to build the progress text.
        /// </summary>
        private int selectedNodesCount = 0;
        private int processedCount = 0;

        private BackgroundWorker _worker;

        /// <summary>
        /// Delegate types let the worker thread pass progress updates to Control.Invoke, which
        /// takes a Delegate instance.
        /// </summary>
        public delegate void SetMaxValueBar(int value);
        public delegate void SetStepBar(int value);
        public delegate void SetValueBar(int value);
        public delegate void SetProgressText(string text);
        public delegate void SetProgressVisible(bool visible);

        /// <summary>
        /// Set in the constructor to lambdas that change the progress bar and its layout item.
        /// Because these must run on the UI thread, the worker calls them through Invoke, while
        /// ActivateBackground and the completion handler call them directly.
        /// </summary>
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
        private CheckedComboBoxEdit checkedComboBoxEditReports;
        private LayoutControlItem layoutControlItemReports;
        private ProgressBar progressBar;
        private LayoutControlItem layoutControlItemProgress;
        private AccessTrack acTrack;
        private DataTable dtLocations;

        /// <summary>
        /// loadVisitors must run before loadTree, which selects from both dtLocations and
        /// dtVisitors. The worker is created once here and reused for every refresh.
        /// </summary>
        public ShowVisitorsBalance(AccessTrack acTrackRef) {
            this.InitializeComponent();
            this.acTrack = acTrackRef;
            this.selectedVisitors = new System.Collections.ArrayList();
            this._maxValueBar = value => this.progressBar.Maximum = value;
            this._setValueBar = value => this.progressBar.Value = value;
            this._setProgressText = text => this.layoutControlItemProgress.Text = text;
            this._setProgressVisible = visible => this.layoutControlItemProgress.Visible = visible;
            this._worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            this._worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.loadVisitors();
            this.loadTree();
            this.loadReportsList();
        }

        public void setFormMainReference(FormMain fm) {
            main = fm;
        }

        /// <summary>
        /// Also asks the main form to maximize its preview, so setFormMainReference must be called
        /// before Refresh is.
        /// </summary>
        public override void Refresh() {
            base.Refresh();
            main.setPreviewMaximized();
        }

        private void loadVisitors() {
            this.dtVisitors = this.acTrack.ReadVisitors();
            this.dtLocations = this.acTrack.ReadLocations();
        }

        /// <summary>
        /// Runs on the worker thread, and the argument is the object array built by
        /// ActivateBackground. Each Id goes through Convert.ToInt32, and its balance table is read
        /// and merged into one table. Cancellation is checked before each visitor; on cancel it
        /// returns without assigning balancesToShow. Example: three Ids set the maximum to 3, and
        /// the text then steps from "Visitantes: 1 de 3" to "3 de 3".
        /// </summary>
        private void fillVisitorsBalance(BackgroundWorker worker, DoWorkEventArgs e) {
            object[] visitors = (object[])e.Argument;
            DataTable balances = new DataTable();
            this.selectedNodesCount = visitors.Length;
            this.processedCount = 0;
            // Invoke waits until the UI thread has applied the value, so the maximum is set before
            // any value update arrives.
            this.Invoke(this._maxValueBar, this.selectedNodesCount);
            foreach (object id in visitors) {
                if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
                }
                // Merging into the empty table takes on the schema of the first balance table;
                // later tables add their rows and any columns not yet present.
                balances.Merge(this.acTrack.ReadVisitorBalance(Convert.ToInt32(id)));
                this.processedCount++;
                this.Invoke(this._setValueBar, this.processedCount);
                this.Invoke(this._setProgressText, "Visitantes: " + this.processedCount + " de " + this.selectedNodesCount);
            }
            this.balancesToShow = balances;
        }

        /// <summary>
        /// Appends each visitor whose LocationId equals this node's Id as a child of type "V",
        /// holding its name and number. The node's Id is placed into the filter text as it stands.
        /// </summary>
        private void addLocalsToTree(TreeListNode loc) {
            foreach (DataRow row in this.dtVisitors.Select("LocationId = " + loc.GetValue(this.treeListColumnId)))
                this.treeList1.AppendNode(new object[] { row["Id"], "V", row["Name"], row["Number"] }, loc);
        }

        /// <summary>
        /// Starts from the locations with no parent, and addLocation recurses through their
        /// sublocations. BeginUnboundLoad and EndUnboundLoad bracket the appends, so the tree
        /// updates once.
        /// </summary>
        private void loadTree() {
            this.treeList1.ClearNodes();
            this.treeList1.BeginUnboundLoad();
            foreach (DataRow row in this.dtLocations.Select("ParentId IS NULL"))
                this.addLocation(Convert.ToString(row["Id"]), null);
            this.treeList1.EndUnboundLoad();
        }

        /// <summary>
        /// Looks up the location row by Id, and the [0] index throws if no row matches. The row is
        /// appended as an "L" node with no number. Sublocations are added before the location's own
        /// visitors, so inside a location the sublocation nodes come first.
        /// </summary>
        private void addLocation(string location, TreeListNode root) {
            DataRow row = this.dtLocations.Select("Id = " + location)[0];
            TreeListNode node = this.treeList1.AppendNode(new object[] { row["Id"], "L", row["Name"], null }, root);
            if (this.currentLocationHasSubLocation(row["Id"]))
                this.addSublocationsToTree(node);
            this.addLocalsToTree(node);
        }

        private bool currentLocationHasSubLocation(object location) {
            return this.dtLocations.Select("ParentId = " + location).Length > 0;
        }

        /// <summary>
        /// Calls addLocation for every child location, which in turn descends further, so the whole
        /// subtree is built depth first.
        /// </summary>
        private void addSublocationsToTree(TreeListNode rootNode) {
            foreach (DataRow row in this.dtLocations.Select("ParentId = " + rootNode.GetValue(this.treeListColumnId)))
                this.addLocation(Convert.ToString(row["Id"]), rootNode);
        }

        private void setChildrenCheck(TreeListNode root, bool check) {
            DepartmentTree.CheckChildren(root, check);
        }

        /// <summary>
        /// Sets the node, then passes it to DepartmentTree for its children and its parents. Both
        /// the Space key and a click on the state image come through here.
        /// </summary>
        private void setChildrenCheckedUnchecked(TreeListNode root, bool check) {
            root.Checked = check;
            this.setChildrenCheck(root, check);
            this.setParentCheck(root);
        }

        /// <summary>
        /// The image index is the node's CheckState cast to int, so imageCollection1 must hold its
        /// images in the enum's order: Unchecked 0, Checked 1, Indeterminate 2.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e) {
            e.NodeImageIndex = (int)e.Node.CheckState;
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space && this.treeList1.FocusedNode != null)
                this.setChildrenCheckedUnchecked(this.treeList1.FocusedNode, !this.treeList1.FocusedNode.Checked);
        }

        /// <summary>
        /// Only a click on the state image toggles the check; clicks elsewhere on a node leave its
        /// state unchanged.
        /// </summary>
        private void treeList1_MouseUp(object sender, MouseEventArgs e) {
            TreeListHitInfo hit = this.treeList1.CalcHitInfo(e.Location);
            if (hit.HitInfoType == HitInfoType.StateImage)
                this.setChildrenCheckedUnchecked(hit.Node, !hit.Node.Checked);
        }

        private void setParentCheck(TreeListNode node) {
            DepartmentTree.CheckParents(node, node.Checked);
        }

        /// <summary>
        /// Shows a count such as "3 visitantes" as the editor's text.
        /// </summary>
        private void popupContainerEdit_Select() {
            this.popupContainerEditVisitors.EditValue = this.selectedVisitors.Count + " visitantes";
        }

        /// <summary>
        /// The selection is rebuilt first, so the worker gets the current checks even if the popup
        /// was not closed after the last change.
        /// </summary>
        private void simpleButtonRefreshData_Click(object sender, EventArgs e) {
            this.updateSelectedVisitors();
            this.ActivateBackground();
        }

        /// <summary>
        /// This only requests cancellation. The worker stops at its next check between visitors,
        /// and the completion handler then hides the progress item.
        /// </summary>
        private void simpleButtonCancelar_Click(object sender, EventArgs e) {
            this.DeactivateBackground();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e) {
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        private void setSelectedVisitorsValue(bool value) {
            
        }

        private void setSelectedDepartmentsValue(bool value) {
            
        }

        private void setOnlyMasterValue(bool value) {
            
        }

        private void popupContainerEditVisitors_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
            this.updateSelectedVisitors();
            this.popupContainerEdit_Select();
        }

        /// <summary>
        /// Walks every tree node and keeps the checked visitor ("V") nodes; location nodes are
        /// never added. With the master box checked, the visitor row's Master column must also be
        /// true. Example: checked visitors 5 (master) and 8 (not master) give [5, 8], or [5] with
        /// the box checked.
        /// </summary>
        private void updateSelectedVisitors() {
            this.selectedVisitors.Clear();
            foreach (TreeListNode node in this.treeList1.GetNodeList())
                if (node.Checked && Convert.ToString(node.GetValue(this.treeListColumnType)) == "V"
                    && (!this.checkEditOnlyMaster.Checked || Convert.ToBoolean(this.dtVisitors.Select("Id = " + node.GetValue(this.treeListColumnId))[0]["Master"])))
                    this.selectedVisitors.Add(node.GetValue(this.treeListColumnId));
        }

        private void simpleButtonExport_Click(object sender, EventArgs e) {
            this.exportData();
        }

        /// <summary>
        /// Writes the grid view's rows as CSV to the chosen file; cancelling the dialog writes
        /// nothing.
        /// </summary>
        private void exportData() {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "SaldoVisitantes.csv" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    this.gridView1.ExportToCsv(dialog.FileName);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e) {
            this.fillVisitorsBalance((BackgroundWorker)sender, e);
        }

        /// <summary>
        /// Runs on the UI thread. An error is logged through the main form, and both a failed and a
        /// cancelled run leave the grid's current data as it is.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            this._setProgressVisible(false);
            if (e.Error != null)
                this.main.Log.LogEvent(e.Error);
            else if (!e.Cancelled)
                this.gridControl1.DataSource = this.balancesToShow;
        }

        /// <summary>
        /// Returns at once while a run is still busy, so a second refresh is ignored. The delegates
        /// are called directly because this runs on the UI thread. ToArray copies the selection, so
        /// later changes to selectedVisitors don't reach the running worker.
        /// </summary>
        public void ActivateBackground() {
            if (this._worker.IsBusy)
                return;
            this._setValueBar(0);
            this._setProgressText("Visitantes: 0 de " + this.selectedVisitors.Count);
            this._setProgressVisible(true);
            this._worker.RunWorkerAsync(this.selectedVisitors.ToArray());
        }

        public void DeactivateBackground() {
            this._worker.CancelAsync();
        }

        private void loadReportsList() {
            this.loadReportsListByUser(DataLayer.Report.ReadAll());
        }

        /// <summary>
        /// Adds each row's Name as an item; editReport uses the same name as the key to find the
        /// layout.
        /// </summary>
        private void loadReportsListByUser(DataTable reports) {
            this.checkedComboBoxEditReports.Properties.Items.Clear();
            foreach (DataRow row in reports.Rows)
                this.checkedComboBoxEditReports.Properties.Items.Add(row["Name"]);
        }

        /// <summary>
        /// Fires whenever the checked set changes. Convert.ToString of a null value gives an empty
        /// string, so the reset to null at the end of editReport doesn't open the designer again.
        /// </summary>
        private void repositoryItemCheckedComboBoxEdit1_EditValueChanged(object sender, EventArgs e) {
            if (Convert.ToString(this.checkedComboBoxEditReports.EditValue) != string.Empty)
                this.editReport();
        }

        /// <summary>
        /// Re-reads the reports table and keys it by Name, so Rows.Find can take an item's value.
        /// Each checked report is loaded from its Layout bytes and opened modally, one after
        /// another. DesignerLoaded attaches a SaveCommandHandler to each design panel. Setting
        /// EditValue to null afterwards clears the selection.
        /// </summary>
        private void editReport() {
            DataTable reports = DataLayer.Report.ReadAll();
            reports.PrimaryKey = new DataColumn[] { reports.Columns["Name"] };
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.checkedComboBoxEditReports.Properties.Items) {
                if (item.CheckState != CheckState.Checked)
                    continue;
                // Name carries the report's name, so SaveCommandHandler saves under the same key
                // it was loaded by.
                XtraReport report = new XtraReport { Name = Convert.ToString(item.Value) };
                report.LoadLayout(new System.IO.MemoryStream((byte[])reports.Rows.Find(item.Value)["Layout"]));
                using (CustomDesignForm designer = new CustomDesignForm()) {
                    this.mdiController = designer.DesignMdiController;
                    this.mdiController.DesignerLoaded += new EventHandler<DesignerLoadedEventArgs>(this.mdiController_DesignerLoaded);
                    this.mdiController.OpenReport(report);
                    designer.ShowDialog();
                }
            }
            this.checkedComboBoxEditReports.EditValue = null;
        }

        /// <summary>
        /// Command handler attached to each design panel, so that Save writes the layout into the
        /// reports table through DataLayer.Report instead of to a file.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler {
            // Fields
            private XRDesignPanel panel;

            // Methods
            public SaveCommandHandler(XRDesignPanel panel) {
                this.panel = panel;
            }

            /// <summary>Stores the report's layout in the reports table.</summary>
            public void HandleCommand(ReportCommand command, object[] args) {
                // Serializes the current layout to memory and stores the bytes under the report's
                // Name, the key editReport loads by.
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                this.panel.Report.SaveLayout(stream);
                DataLayer.Report.Save(this.panel.Report.Name, stream.ToArray());
            }

            /// <summary>Only the Save command; the others go on to the designer's own handling.</summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler) {
                useNextHandler = command != ReportCommand.SaveFile;
                return !useNextHandler;
            }

            private void CreateSavePanel() {
                
            }
        }

        // Fields
        private XRDesignMdiController mdiController;

        // EVENTOS DOS CONTROLES

        private void designDockPanel1_Shown(object sender, EventArgs e) {
            
        }

        /// <summary>
        /// The sender is the design panel that just loaded; giving it the handler here sends its
        /// Save to the reports table.
        /// </summary>
        private void mdiController_DesignerLoaded(object sender, DesignerLoadedEventArgs e) {
            ((XRDesignPanel)sender).AddCommandHandler(new SaveCommandHandler((XRDesignPanel)sender));
        }

        private void simpleButtonHelp_Click(object sender, EventArgs e) {
            
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in code. The grid columns bind by field name to the balance table's
        /// columns, and the tree sits inside the visitors popup. The progress item starts hidden
        /// until ActivateBackground shows it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumnCardNumber = new GridColumn();
            this.gridColumnVisitorNumber = new GridColumn();
            this.gridColumnVisitorName = new GridColumn();
            this.gridColumnCompany = new GridColumn();
            this.gridColumnRequisitionDate = new GridColumn();
            this.gridColumnBalance = new GridColumn();
            this.gridColumnExpiringDate = new GridColumn();
            this.popupContainerEditVisitors = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new TreeListColumn();
            this.treeListColumnType = new TreeListColumn();
            this.treeListColumnName = new TreeListColumn();
            this.treeListColumnNumber = new TreeListColumn();
            this.imageCollection1 = new ImageCollection(this.components);
            this.checkEditOnlyMaster = new CheckEdit();
            this.checkedComboBoxEditReports = new CheckedComboBoxEdit();
            this.progressBar = new ProgressBar();
            this.simpleButtonRefreshData = new SimpleButton();
            this.simpleButtonCancelar = new SimpleButton();
            this.simpleButtonExport = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItemReports = new LayoutControlItem();
            this.layoutControlItemProgress = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Saldo dos visitantes";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumnCardNumber,
            this.gridColumnVisitorNumber,
            this.gridColumnVisitorName,
            this.gridColumnCompany,
            this.gridColumnRequisitionDate,
            this.gridColumnBalance,
            this.gridColumnExpiringDate});
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridColumnCardNumber.Caption = "Cartão";
            this.gridColumnCardNumber.FieldName = "CardNumber";
            this.gridColumnCardNumber.VisibleIndex = 0;
            this.gridColumnVisitorNumber.Caption = "Número";
            this.gridColumnVisitorNumber.FieldName = "Number";
            this.gridColumnVisitorNumber.VisibleIndex = 1;
            this.gridColumnVisitorName.Caption = "Nome";
            this.gridColumnVisitorName.FieldName = "Name";
            this.gridColumnVisitorName.VisibleIndex = 2;
            this.gridColumnCompany.Caption = "Empresa";
            this.gridColumnCompany.FieldName = "Company";
            this.gridColumnCompany.VisibleIndex = 3;
            this.gridColumnRequisitionDate.Caption = "Data de requisição";
            this.gridColumnRequisitionDate.FieldName = "RequisitionDate";
            this.gridColumnRequisitionDate.VisibleIndex = 4;
            this.gridColumnBalance.Caption = "Saldo";
            this.gridColumnBalance.FieldName = "Balance";
            this.gridColumnBalance.VisibleIndex = 5;
            this.gridColumnExpiringDate.Caption = "Data de validade";
            this.gridColumnExpiringDate.FieldName = "ExpiringDate";
            this.gridColumnExpiringDate.VisibleIndex = 6;
            this.popupContainerEditVisitors.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEditVisitors.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEditVisitors_Closed);
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerControl1.Size = new System.Drawing.Size(300, 250);
            this.treeList1.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumnId,
            this.treeListColumnType,
            this.treeListColumnName,
            this.treeListColumnNumber});
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.GetStateImage += new GetStateImageEventHandler(this.treeList1_GetStateImage);
            this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseUp += new MouseEventHandler(this.treeList1_MouseUp);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnName.Caption = "Local / visitante";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.VisibleIndex = 1;
            this.checkEditOnlyMaster.Properties.Caption = "Apenas titulares";
            this.checkedComboBoxEditReports.Properties.EditValueChanged += new EventHandler(this.repositoryItemCheckedComboBoxEdit1_EditValueChanged);
            this.simpleButtonRefreshData.Text = "Atualizar";
            this.simpleButtonRefreshData.Click += new EventHandler(this.simpleButtonRefreshData_Click);
            this.simpleButtonCancelar.Text = "Cancelar";
            this.simpleButtonCancelar.Click += new EventHandler(this.simpleButtonCancelar_Click);
            this.simpleButtonExport.Text = "Exportar";
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlItem1,
            this.layoutControlItemProgress,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layoutControlItemReports});
            this.layoutControlGroup3.Text = "Filtro";
            this.layoutControlItem7.Control = this.popupContainerEditVisitors;
            this.layoutControlItem7.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem7.Text = "Visitantes";
            this.layoutControlItem3.Control = this.checkEditOnlyMaster;
            this.layoutControlItem3.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(150, 24);
            this.layoutControlItem3.TextVisible = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(450, 0);
            this.emptySpaceItem2.Size = new System.Drawing.Size(50, 24);
            this.layoutControlItemReports.Control = this.checkedComboBoxEditReports;
            this.layoutControlItemReports.Location = new System.Drawing.Point(500, 0);
            this.layoutControlItemReports.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItemReports.Text = "Relatórios";
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItemProgress.Control = this.progressBar;
            this.layoutControlItemProgress.Visible = false;
            this.layoutControlItem6.Control = this.simpleButtonRefreshData;
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem5.Control = this.simpleButtonCancelar;
            this.layoutControlItem5.Location = new System.Drawing.Point(100, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonExport;
            this.layoutControlItem4.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem4.TextVisible = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem2.Control = this.simpleButtonClose;
            this.layoutControlItem2.Location = new System.Drawing.Point(500, 0);
            this.layoutControlItem2.TextVisible = false;
            this.Controls.Add(this.groupControl1);
        }
    }
}
