/*
 * Lists all articles in a read-only grid and starts creating, editing and deleting them.
 * RefreshData reloads the table behind a wait form and rebinds the grid. It runs on Load, after a
 * delete, and whenever ArticlesDetails returns to this screen. Novo and Editar pass an empty or
 * the selected id to FormMain's ArticlesDetails instance and switch to it. Eliminar asks for
 * confirmation, sends the delete and reloads the list. setFormMainReference must be called before
 * any button is used.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.ComponentModel;

using Logic = AccessLogic;
using Data = DataLayer;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Access.Track;
using DevExpress.XtraEditors.Repository;
using AccessLogic;
using DevExpress.XtraSplashScreen;

namespace Access.Track {
	[ToolboxItem(false)]
	public partial class ShowArticles : DevExpress.XtraEditors.XtraUserControl {
		/// <summary>
		/// The table last bound to the grid; it is replaced on each read that does not fail.
		/// </summary>
		private System.Data.DataTable allArticles;
		FormMain main;
		private string previousHelpMenu;
		#region Designer
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntryNumber;
		/// <summary>
		/// Has no VisibleIndex, so it is not shown; the selected row's ArtId is read through its
		/// Name.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdArticle;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.LabelControl labelControlNumberOfArticles;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPrice;
		//Client
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		//End Client
		private SimpleButton simpleButtonNew;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private SimpleButton simpleButtonUpdate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private SimpleButton simpleButtonDelete;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private IContainer components;

		private void InitializeComponent() {
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEntryNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnIdArticle = new DevExpress.XtraGrid.Columns.GridColumn();
			this.labelControlNumberOfArticles = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.groupControl1.Controls.Add(this.layoutControl1);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Text = "Artigos";
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.ViewCollection.Add(this.gridView1);
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumnNumber,
			this.gridColumnName,
			this.gridColumnPrice,
			this.gridColumnEntryNumber,
			this.gridColumnIdArticle});
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridColumnNumber.Caption = "Número";
			this.gridColumnNumber.FieldName = "ArtNumber";
			this.gridColumnNumber.VisibleIndex = 0;
			this.gridColumnName.Caption = "Nome";
			this.gridColumnName.FieldName = "ArtName";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.VisibleIndex = 1;
			this.gridColumnPrice.Caption = "Preço";
			this.gridColumnPrice.FieldName = "ArtPrice";
			this.gridColumnPrice.VisibleIndex = 2;
			this.gridColumnEntryNumber.Caption = "Entradas";
			this.gridColumnEntryNumber.FieldName = "ArtEntryNumber";
			this.gridColumnEntryNumber.VisibleIndex = 3;
			this.gridColumnIdArticle.FieldName = "ArtId";
			this.gridColumnIdArticle.Name = "gridColumnIdArticle";
			this.simpleButtonNew.Text = "Novo";
			this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
			this.simpleButtonUpdate.Text = "Editar";
			this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
			this.simpleButtonDelete.Text = "Eliminar";
			this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
			this.simpleButtonCancel.Text = "Fechar";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3,
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.layoutControlItem5,
			this.layoutControlItem6,
			this.emptySpaceItem1,
			this.layoutControlItem4});
			this.layoutControlItem3.Control = this.labelControlNumberOfArticles;
			this.layoutControlItem1.Control = this.gridControl1;
			this.layoutControlItem2.Control = this.simpleButtonNew;
			this.layoutControlItem5.Control = this.simpleButtonUpdate;
			this.layoutControlItem5.Location = new System.Drawing.Point(100, 0);
			this.layoutControlItem6.Control = this.simpleButtonDelete;
			this.layoutControlItem6.Location = new System.Drawing.Point(200, 0);
			this.emptySpaceItem1.Location = new System.Drawing.Point(300, 0);
			this.layoutControlItem4.Control = this.simpleButtonCancel;
			this.layoutControlItem4.Location = new System.Drawing.Point(600, 0);
			this.Controls.Add(this.groupControl1);
			this.Load += new System.EventHandler(this.ShowArticles_Load);
		}

		#endregion

		#region Constructors
		public ShowArticles(Logic.AccessTrack acTrackRef) {
			InitializeComponent();
		}
		#endregion

		#region Exchange eventhandling references with other objects
		public void setFormMainReference(FormMain fm) {
			this.main = fm;
		}
		#endregion

		#region Articles overview, display and update

		/// <summary>
		/// Overrides Control.Refresh to select the first grid row instead of calling the base
		/// repaint; it does nothing when the grid is empty.
		/// </summary>
		public override void Refresh() {
			if (gridView1.RowCount > 0)
				gridView1.SelectRow(0);
		}
		
		private void displayArticles() {
			this.RefreshData();
			this.labelControlNumberOfArticles.Text = "Número de artigos: " + this.gridView1.RowCount;
		}
		#endregion

		#region Manage Articles data
		// Get selected Article's id
		public string getSelectedRowID() {
			// Returns the value from the first selected row, or null when no row is selected; the
			// cast needs the ArtId cell to hold a string.
			if (gridView1.GetSelectedRows().Length > 0)
				return (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnIdArticle.Name]);

			return null;
		}

		// Get selected Article's name
		public string getSelectedRowName() {
			// Same as getSelectedRowID, but for the ArtName cell.
			if (gridView1.GetSelectedRows().Length > 0)
				return (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnName.Name]);

			return null;
		}

		// Update datagrid with Articles
		public void RefreshData() {
			// Clean datagrid
			if (this.gridControl1.DataSource != null) 
				((DataTable)this.gridControl1.DataSource).Dispose();

			// The wait form stays open during the read and is closed below.
			SplashScreenManager.ShowDefaultWaitForm("A carregar dados...", "");

			// Load Articles
			Data.Article articles = new Data.Article(false);
			String receivedData = "";
			int rc = articles.Request(out receivedData);
			// The grid is rebound to what comes back, also to no rows. For a negative result,
			// DataSource is left as it was and the user is told why.
			if (rc < 0) {
				if (receivedData == null)
					receivedData = "";
			} else {
				allArticles = articles.Response();
				this.gridControl1.DataSource = allArticles;
			}

			// The wait form is closed before any failure message, so the message shows with no
			// wait form open.
			SplashScreenManager.CloseForm(false);
			if (rc < 0)
				XtraMessageBox.Show("Os artigos não foram lidos.\n\n" + receivedData, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);
			// Counts the rows the grid shows; after a failed read, this is the count of the table
			// that is still bound.
			this.labelControlNumberOfArticles.Text = "Número de artigos: " + this.gridView1.RowCount;
		}

		// Add a new Article
		private void simpleButtonNew_Click(object sender, EventArgs e) {
			main.showArticlesDetails.Text = "Novo artigo";

			// An empty id resets the details form to a new article, so its save sends an insert.
			main.articlesDetails.AddArticlesDataToForm(String.Empty);

			main.workspaceManager.PresentModuleScreen("ArticlesDetails", main.mainPanel);
		}

		private void simpleButtonUpdate_Click(object sender, EventArgs e) {
			// Does nothing when no row is selected.
			if (gridView1.GetSelectedRows().Length > 0) {
				string rowId = (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnIdArticle.Name]);

				main.showArticlesDetails.Text = "Editar artigo";

				main.articlesDetails.AddArticlesDataToForm(rowId);

				main.workspaceManager.PresentModuleScreen("ArticlesDetails", main.mainPanel);
			}
		}

		private void simpleButtonDelete_Click(object sender, EventArgs e) {
			// Millisecond is only the 0 to 999 part of the clock time; the failure path below uses
			// it to pad the wait to about one second.
			int start = System.DateTime.Now.Millisecond;
			string receivedData;
			string alert;
			if (gridView1.GetSelectedRows().Length > 0) {
				string rowId = (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnIdArticle.Name]);
				if (!rowId.Equals("00000000-0000-0000-0000-000000000000")) {
					alert = "Deseja eliminar o artigo ?";
					// Nothing is sent unless the confirmation dialog returns true.
					if (Common.ConfirmationDialog.Execute(this.ParentForm, alert)) {
						// Try deleting Article
						DataLayer.Article deleteArticle = new Data.Article(true);
						deleteArticle.SetId(rowId);
						// A result above zero counts as deleted.
						int rcDELETE = deleteArticle.RequestDelete(out receivedData);
						// The grid is reloaded after the delete, whether it succeeded or not.
						if (rcDELETE > 0) {
							// Delete Article and show the list without it
							this.RefreshData();
						} else {
							// Delete Article denied
							int timewatch = System.DateTime.Now.Millisecond - start;
							// Example: a start of 200 and a now of 450 give timewatch 250 and a
							// 750 ms sleep; a start of 900 and a now of 100 give -800 and an 1800
							// ms sleep.
							Thread.Sleep(1000 - timewatch);
							this.RefreshData();
							alert = "O artigo não foi apagado.";
							if (receivedData != null)
								alert += "\n\n" + receivedData;

							XtraMessageBox.Show(alert, "Aviso", System.Windows.Forms.MessageBoxButtons.OK);
						}
					}
				}
			}
		}

		#endregion

		#region Handle GUI Events
		/// <summary>
		/// The list is first read when the control loads, and the count label is set from it.
		/// </summary>
		private void ShowArticles_Load(object sender, EventArgs e) {
			this.displayArticles();
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e) {
			// Fechar replaces the main view with an empty one.
			this.main.setContainerInfoView(new EmptyViewInfo());
		}
		#endregion

		#region Limpeza general
		/// <summary>
		/// Disposes the container only when components has been set.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
