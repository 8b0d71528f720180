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
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using AccessLogic;
using DevExpress.XtraSplashScreen;

namespace Access.Track {
	[ToolboxItem(false)]
	public partial class ShowArticles : DevExpress.XtraEditors.XtraUserControl {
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

		#region News Overview News display and update

		public override void Refresh() {
			// Only moves the selection to the first row, and only when the grid has rows.
			if (gridView1.RowCount > 0)
				gridView1.SelectRow(0);
		}
		
		private void displayNews() {
		}
		#endregion

		#region Manage Articles data
		// Get selected Article's id
		public string getSelectedRowID() {
			// Returns null when nothing is selected and uses the first selected row otherwise. The
			// cast expects the id cell to hold a string.
			int n = gridView1.GetSelectedRows().Length;
			if (n > 0)
				return (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnIdArticle.Name]);

			return null;
		}

		// Get selected Article's name
		public string getSelectedRowName() {
			int n = gridView1.GetSelectedRows().Length;
			if (n > 0)
				return (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnName.Name]);

			return null;
		}

		// Update datagrid with Articles
		public void RefreshData() {
			// Clean datagrid
			if (this.gridControl1.DataSource != null) 
				((DataTable)this.gridControl1.DataSource).Dispose();

			// This wait form is closed again once the load finishes.
			SplashScreenManager.ShowDefaultWaitForm("A carregar dados...", "");

			// Load Articles
			Data.Article articles = new Data.Article(false);
			String s = "";
			int l = articles.Request(ref s);
			// The grid is rebound only when rows come back. For zero or a negative result,
			// DataSource is left as it was.
			if (l < 0) {
				if (s == null)
					s = "";
			} else if (l > 0) {
				allArticles = articles.Response();
				this.gridControl1.DataSource = allArticles;
			}

			SplashScreenManager.CloseForm(false);
		}

		// Add a new Article
		private void simpleButtonNew_Click(object sender, EventArgs e) {
			((DevExpress.XtraEditors.XtraUserControl)main.showArticlesDetails).Text = "Novo artigo";

			// An empty id is passed for a new article, and the return code of the load is ignored.
			main.articlesDetails.AddArticlesDataToForm(String.Empty);

			main.workspaceManager.PresentModuleScreen("ArticlesDetails", main.mainPanel);
		}

		private void simpleButtonUpdate_Click(object sender, EventArgs e) {
			int n = gridView1.GetSelectedRows().Length;
			if (n > 0) {
				// Reads the id of the first selected row in the same way as getSelectedRowID.
				string rowId = (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnIdArticle.Name]);

				((DevExpress.XtraEditors.XtraUserControl)main.showArticlesDetails).Text = "Editar artigo";

				main.articlesDetails.AddArticlesDataToForm(rowId);

				main.workspaceManager.PresentModuleScreen("ArticlesDetails", main.mainPanel);
			}
		}

		private void simpleButtonDelete_Click(object sender, EventArgs e) {
			int rc;
			// Millisecond is only the 0-999 part of the current second, not an elapsed count.
			int start = System.DateTime.Now.Millisecond;
			string receivedData;
			string alert;
			int n = gridView1.GetSelectedRows().Length;
			if (n > 0) {
				string rowId = (string)gridView1.GetRowCellValue(gridView1.GetSelectedRows()[0], gridView1.Columns[this.gridColumnIdArticle.Name]);
				// For the all-zero id, no prompt is shown and no delete is sent.
				if (!rowId.Equals("00000000-0000-0000-0000-000000000000")) {
					alert = "Deseja eliminar o artigo ?";
					if (Common.ConfirmationDialog.Execute(this.ParentForm, alert)) {
						// Try deleting Article
						DataLayer.Article deleteArticle = new Data.Article(true);
						deleteArticle.SetId(rowId);
						int rcDELETE = deleteArticle.RequestDelete(out receivedData);
						// On success only the empty cancel handler runs. The grid is reloaded only
						// on the failure path.
						if (rcDELETE > 0) {
							// Delete Article and go back to ShowUsers screen
							this.simpleButtonCancel_Click(null, null);
						} else {
							// Delete Article denied
							int timewatch = System.DateTime.Now.Millisecond - start;
							// Pads the failure path to roughly one second after the click before
							// reloading. For example, start 100 and now 300 give a sleep of 800.
							// Both readings lie in 0-999, so the argument stays between 1 and
							// 1999. If the second rolls over, for example start 900 and now 150,
							// the sleep is 1750.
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
		private void ShowArticles_Load(object sender, EventArgs e) {
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e) {

		}
		#endregion

		#region Limpeza general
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
