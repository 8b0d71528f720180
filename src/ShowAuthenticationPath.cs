/*
 * Lists authentication paths read from AccessTrack in a grid and lets the user add, rename and
 * delete them. LoadData reads a fresh DataTable into dtAuthenticationPath, and RefreshData binds
 * it to the grid. Every save or delete writes through AccessTrack and then calls LoadData. The
 * focused row's Id and Name cells decide what Save and Delete act on, and a row without an Id
 * counts as new.
 */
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
    [ToolboxItem(false)]
    public class ShowAuthenticationPath : XtraUserControl
    {
        private DataTable dtAuthenticationPath;
        private AccessTrack acTrack;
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
            this.InitializeComponent();
            this.acTrack = acTrackRef;
            this.LoadData();
        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Rereads from AccessTrack instead of only repainting, so changes made elsewhere show up.
        /// </summary>
        public override void Refresh()
        {
            this.LoadData();
        }

        private void LoadData()
        {
            this.dtAuthenticationPath = this.acTrack.ReadAuthenticationPaths();
            this.RefreshData();
        }

        public string getSelectedRowID()
        {
            // A new row's Id is DBNull, which the as-cast turns into null. An Id of 7 gives "7".
            return (this.gridView1.GetFocusedRowCellValue("Id") as int?)?.ToString();
        }

        public string getSelectedRowName()
        {
            // Null when the name cell is DBNull, as in a new row nobody has typed into.
            return this.gridView1.GetFocusedRowCellValue("Name") as string;
        }

        public void RefreshData()
        {
            this.gridControl1.DataSource = this.dtAuthenticationPath;
        }

        /// <summary>
        /// Adds an empty row at the end of the grid, whose name the user types; Update saves it.
        /// </summary>
        private void simpleButtonNew_Click(object sender, EventArgs e)
        {
            // The added row has no values, so it has no Id until Save inserts it and the table is
            // reread.
            this.dtAuthenticationPath.Rows.Add();
            this.gridView1.FocusedRowHandle = this.gridView1.RowCount - 1;
            this.gridView1.ShowEditor();
        }

        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            this.UpdateSelected();
        }

        /// <summary>
        /// Saves the name of the focused row: a row New added (without an Id) is inserted.
        /// </summary>
        private void UpdateSelected()
        {
            string id = this.getSelectedRowID();
            string name = this.getSelectedRowName();
            // A row with no name is left alone, and nothing is written.
            if (name == null)
                return;
            if (id == null)
                this.acTrack.InsertAuthenticationPath(name);
            else
                this.acTrack.UpdateAuthenticationPath(id, name);
            // The reread replaces the whole table, so other rows added with New but not yet saved
            // disappear.
            this.LoadData();
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            string id = this.getSelectedRowID();
            // Rows without an Id (not yet saved) are skipped. Nothing is deleted unless the user
            // confirms the dialog.
            if (id != null && Common.ConfirmationDialog.Execute(this, GlobalAccessTrack.Actions.LANGUAGE_ALERT_DIALOG_DELETE))
            {
                this.acTrack.DeleteAuthenticationPath(id);
                this.LoadData();
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Needs main, which is set through setFormMainReference.
            this.main.setContainerInfoView(new EmptyViewInfo());
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            this.gridView1.ShowEditor();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the Name column is given a VisibleIndex and a text editor. The Id column is bound
        /// to the Id field.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumnIdAuthenticationPath = new GridColumn();
            this.gridColumnName = new GridColumn();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.repositoryItemImageComboBox1 = new RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButtonNew = new SimpleButton();
            this.simpleButtonUpdate = new SimpleButton();
            this.simpleButtonDelete = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Text = "Percursos de autenticação";
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemImageComboBox1});
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumnIdAuthenticationPath,
            this.gridColumnName});
            this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            this.gridColumnIdAuthenticationPath.FieldName = "Id";
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.VisibleIndex = 0;
            this.simpleButtonNew.Text = "Novo";
            this.simpleButtonNew.Click += new EventHandler(this.simpleButtonNew_Click);
            this.simpleButtonUpdate.Text = "Guardar";
            this.simpleButtonUpdate.Click += new EventHandler(this.simpleButtonUpdate_Click);
            this.simpleButtonDelete.Text = "Eliminar";
            this.simpleButtonDelete.Click += new EventHandler(this.simpleButtonDelete_Click);
            this.simpleButtonCancel.Text = "Fechar";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.emptySpaceItem2,
            this.layoutControlItem4});
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem2.Control = this.simpleButtonNew;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.simpleButtonUpdate;
            this.layoutControlItem3.Location = new System.Drawing.Point(100, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem5.Control = this.simpleButtonDelete;
            this.layoutControlItem5.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem5.TextVisible = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem4.Control = this.simpleButtonCancel;
            this.layoutControlItem4.Location = new System.Drawing.Point(500, 0);
            this.layoutControlItem4.TextVisible = false;
            this.Controls.Add(this.groupControl1);
        }
    }
}
