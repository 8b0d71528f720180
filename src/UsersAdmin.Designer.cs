using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Access.Track
{
	[ToolboxItem(false)]
	public class UsersAdmin : XtraUserControl
	{
		private FormMain main;
		private AccessLogic.AccessTrack acTrack;
		private DataTable employees;
		private DataTable users;
		private DataTable permissions;
		private string selectedIdUser;
		private string permissionUser;
		private ArrayList selectedDepartments;
		private ArrayList dbDepartments;
		private ArrayList selectedDepartmentsName;
		private string previousHelpMenu;
		private bool gridClick;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private LookUpEdit lookUpEditEmployees;
		private TextEdit textEditPhone;
		private CheckEdit checkEditActive;
		private TextEdit textEditPassword1;
		private TextEdit textEditUsername;
		private TextEdit textEditEmail;
		private TextEdit textEditName;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
		private TextEdit textEditPassword2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClean;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnUsername;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnActive;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmail;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPhone;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private LookUpEdit lookUpEditPermissions;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private PopupContainerEdit popupContainerEdit1;
		private PopupContainerControl popupContainerControl1;
		private DevExpress.XtraTreeList.TreeList treeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
		private DevExpress.XtraEditors.SimpleButton btnGenReport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditDevices;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;

		public UsersAdmin(AccessLogic.AccessTrack acTrackRef)
		{
			this.InitializeComponent();
			this.acTrack = acTrackRef;
			this.selectedDepartments = new ArrayList();
			this.selectedDepartmentsName = new ArrayList();
			this.LoadDepartments();
			this.LoadDevices();
			this.LoadData();
			this.ClearFields();
		}

		public void setFormMainReference(FormMain fm)
		{
			this.main = fm;
		}

		public override void Refresh()
		{
			this.LoadData();
		}

		private void LoadData()
		{
			this.gridClick = false;
			this.permissions = this.acTrack.ReadPermissions();
			this.lookUpEditPermissions.Properties.DataSource = this.permissions;
			this.employees = this.acTrack.ReadEmployees();
			this.lookUpEditEmployees.Properties.DataSource = this.employees;
			this.users = this.acTrack.ReadUsers();
			this.gridControl1.DataSource = this.users;
		}

		private void simpleButtonClose_Click(object sender, System.EventArgs e)
		{
			this.main.setContainerInfoView(new EmptyViewInfo());
		}

		private void gridView1_FocusedRowChanged(object sender, System.EventArgs e)
		{
			if (this.gridClick && this.gridView1.GetFocusedRowCellValue("Id") is string id)
				this.LoadUser(id);
		}

		private void LoadUser(string idUser)
		{
			DataRow user = this.users.Select("Id = '" + idUser + "'")[0];
			this.ClearFields();
			this.selectedIdUser = idUser;
			this.lookUpEditEmployees.EditValue = user["EmployeeId"] is DBNull ? null : user["EmployeeId"];
			this.textEditUsername.Text = (string)user["Username"];
			this.textEditName.Text = (string)user["Name"];
			this.textEditEmail.Text = (string)user["Email"];
			this.textEditPhone.Text = (string)user["Phone"];
			this.checkEditActive.Checked = (bool)user["Active"];
			this.lookUpEditPermissions.EditValue = user["PermissionId"];
			this.dbDepartments = this.acTrack.ReadUserDepartments(idUser);
			foreach (TreeListNode node in this.treeList1.Nodes)
				this.CheckUserDepartments(node);
			this.popupContainerEdit1_Closed(null, null);
			this.checkedComboBoxEditDevices.SetEditValue(string.Join(",", this.acTrack.ReadUserDevices(idUser).ToArray()));
		}

		private void ClearFields()
		{
			this.selectedIdUser = null;
			this.lookUpEditEmployees.EditValue = null;
			this.lookUpEditPermissions.EditValue = null;
			this.textEditUsername.Text = this.textEditName.Text = this.textEditEmail.Text = this.textEditPhone.Text = "";
			this.textEditPassword1.Text = this.textEditPassword2.Text = "";
			this.checkEditActive.Checked = false;
			foreach (TreeListNode node in this.treeList1.Nodes)
			{
				node.Checked = false;
				this.SetCheckedNode(node);
			}
			this.popupContainerEdit1_Closed(null, null);
			this.checkedComboBoxEditDevices.SetEditValue("");
			this.dxErrorProvider1.ClearErrors();
		}

		private void simpleButtonClean_Click(object sender, System.EventArgs e)
		{
			this.ClearFields();
		}

		private void simpleButtonSave_Click(object sender, System.EventArgs e)
		{
			this.ValidateFields();
			if (this.dxErrorProvider1.HasErrors)
			{
				this.main.ShowWarningDialog("Corrija os campos assinalados.");
				return;
			}
			if (this.SaveUser() > 0)
			{
				this.ClearFields();
				this.LoadData();
			}
		}

		private int SaveUser()
		{
			ArrayList devices = new ArrayList();
			foreach (CheckedListBoxItem item in this.checkedComboBoxEditDevices.Properties.Items)
				if (item.CheckState == CheckState.Checked)
					devices.Add(item.Value);
			return this.acTrack.SaveUser(this.selectedIdUser, this.textEditUsername.Text.Trim(), this.textEditName.Text.Trim(), this.textEditEmail.Text.Trim(),
				this.textEditPhone.Text.Trim(), this.textEditPassword1.Text.Length > 0 ? this.textEditPassword1.Text : null, this.checkEditActive.Checked,
				this.lookUpEditPermissions.EditValue, this.lookUpEditEmployees.EditValue, this.selectedDepartments, devices);
		}

		private void simpleButtonDel_Click(object sender, System.EventArgs e)
		{
			string id = this.gridView1.GetFocusedRowCellValue("Id") as string;
			if (id == null || XtraMessageBox.Show("Apagar o utilizador " + this.gridView1.GetFocusedRowCellValue("Username") + "?", "Utilizadores",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			this.acTrack.DeleteUser(id);
			this.ClearFields();
			this.LoadData();
		}

		private void lookUpEditEmployees_EditValueChanged(object sender, System.EventArgs e)
		{
			DataRowView employee = this.lookUpEditEmployees.GetSelectedDataRow() as DataRowView;
			if (employee == null)
				return;
			this.textEditName.Text = (string)employee["Name"];
			this.textEditEmail.Text = (string)employee["Email"];
			this.textEditPhone.Text = (string)employee["Phone"];
		}

		private void ValidateFields()
		{
			this.ValidateRequired(this.textEditUsername);
			this.ValidateRequired(this.textEditName);
			this.ValidateEmail(this.textEditEmail);
			this.ValidateRequired(this.lookUpEditPermissions);
			this.ValidatePasswords(this.textEditPassword1, this.textEditPassword2);
		}

		private void ValidateRequired(BaseEdit edit)
		{
			this.dxErrorProvider1.SetError(edit, string.IsNullOrWhiteSpace(Convert.ToString(edit.EditValue)) ? "Campo obrigatório." : "");
		}

		private void ValidateEmail(BaseEdit edit)
		{
			string email = Convert.ToString(edit.EditValue).Trim();
			bool valid = email.Length == 0 || System.Text.RegularExpressions.Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
			this.dxErrorProvider1.SetError(edit, valid ? "" : "E-mail inválido.");
		}

		private void ValidatePasswords(BaseEdit password, BaseEdit confirmation)
		{
			if (this.selectedIdUser == null)
				this.ValidateRequired(password);
			this.dxErrorProvider1.SetError(confirmation, Equals(password.Text, confirmation.Text) ? "" : "As palavras-passe não coincidem.");
		}

		private void editor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (sender == this.textEditEmail)
				this.ValidateEmail(this.textEditEmail);
			else if (sender == this.textEditPassword2)
				this.ValidatePasswords(this.textEditPassword1, this.textEditPassword2);
			else
				this.ValidateRequired((BaseEdit)sender);
		}

		private void LoadDepartments()
		{
			DepartmentTree.Load(this.treeList1, this.acTrack.ReadDepartments());
		}

		private void SetCheckedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			this.SetCheckedChildNodes(node, node.Checked);
			this.SetCheckedParentNodes(node, node.Checked);
		}

		private void SetCheckedChildNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool check)
		{
			DepartmentTree.CheckChildren(node, check);
		}

		private void SetCheckedParentNodes(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool check)
		{
			DepartmentTree.CheckParents(node, check);
		}

		private bool IsChecked(object value)
		{
			return this.dbDepartments.Contains(value);
		}

		private void ToggleNodeState(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			node.Checked = node.CheckState != CheckState.Checked;
			this.SetCheckedNode(node);
		}

		private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
		{
			e.NodeImageIndex = (int)e.Node.CheckState;
		}

		private void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space && this.treeList1.FocusedNode != null)
				this.ToggleNodeState(this.treeList1.FocusedNode);
		}

		private void treeList1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeListHitInfo hit = this.treeList1.CalcHitInfo(e.Location);
			if (hit.HitInfoType == HitInfoType.StateImage)
				this.ToggleNodeState(hit.Node);
		}

		private void CollectSelectedDepartments(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			if (node.Checked)
				this.AddSelectedDepartment(Convert.ToString(node.GetValue(this.treeListColumnId)), Convert.ToString(node.GetValue(this.treeListColumnName)));
			foreach (TreeListNode child in node.Nodes)
				this.CollectSelectedDepartments(child);
		}

		private void AddSelectedDepartment(string id, string name)
		{
			this.selectedDepartments.Add(id);
			this.selectedDepartmentsName.Add(name);
		}

		private void UpdatePopupText()
		{
			this.popupContainerEdit1.Text = string.Join(", ", this.selectedDepartmentsName.ToArray());
		}

		private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.selectedDepartments.Clear();
			this.selectedDepartmentsName.Clear();
			foreach (TreeListNode node in this.treeList1.Nodes)
				this.CollectSelectedDepartments(node);
			this.UpdatePopupText();
		}

		private void CheckUserDepartments(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			if (this.IsChecked(node.GetValue(this.treeListColumnId)))
			{
				node.Checked = true;
				this.SetCheckedNode(node);
			}
			foreach (TreeListNode child in node.Nodes)
				this.CheckUserDepartments(child);
		}

		private void gridView1_Click(object sender, System.EventArgs e)
		{
			if (!(this.gridView1.GetFocusedRowCellValue("Id") is string id))
				return;
			this.LoadUser(id);
			this.gridClick = true;
		}

		private void btnGenReport_Click(object sender, System.EventArgs e)
		{
			this.gridControl1.ShowPrintPreview();
		}

		private void checkedComboBoxEditDevices_EditValueChanged(object sender, System.EventArgs e)
		{
		}

		private void LoadDevices()
		{
			DataLayer.AllowedDevice devices = new DataLayer.AllowedDevice(false);
			string received = null;
			devices.Request(ref received);
			foreach (DataRow row in devices.Response().Rows)
				this.checkedComboBoxEditDevices.Properties.Items.Add(row["Id"], (string)row["Name"]);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnUsername = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEmail = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnPhone = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnActive = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.textEditUsername = new TextEdit();
			this.textEditName = new TextEdit();
			this.textEditEmail = new TextEdit();
			this.textEditPhone = new TextEdit();
			this.textEditPassword1 = new TextEdit();
			this.textEditPassword2 = new TextEdit();
			this.checkEditActive = new CheckEdit();
			this.lookUpEditPermissions = new LookUpEdit();
			this.lookUpEditEmployees = new LookUpEdit();
			this.popupContainerEdit1 = new PopupContainerEdit();
			this.popupContainerControl1 = new PopupContainerControl();
			this.treeList1 = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.checkedComboBoxEditDevices = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.simpleButtonClean = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
			this.btnGenReport = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.groupControl1.Controls.Add(this.layoutControl1);
			this.groupControl1.Dock = DockStyle.Fill;
			this.groupControl1.Text = "Utilizadores";
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit1});
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumnId,
			this.gridColumnUsername,
			this.gridColumnName,
			this.gridColumnEmail,
			this.gridColumnPhone,
			this.gridColumnActive});
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
			this.gridColumnId.FieldName = "Id";
			this.gridColumnUsername.Caption = "Utilizador";
			this.gridColumnUsername.FieldName = "Username";
			this.gridColumnUsername.VisibleIndex = 0;
			this.gridColumnName.Caption = "Nome";
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.VisibleIndex = 1;
			this.gridColumnEmail.Caption = "E-mail";
			this.gridColumnEmail.FieldName = "Email";
			this.gridColumnEmail.VisibleIndex = 2;
			this.gridColumnPhone.Caption = "Telefone";
			this.gridColumnPhone.FieldName = "Phone";
			this.gridColumnPhone.VisibleIndex = 3;
			this.gridColumnActive.Caption = "Ativo";
			this.gridColumnActive.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gridColumnActive.FieldName = "Active";
			this.gridColumnActive.VisibleIndex = 4;
			this.textEditUsername.Validating += new System.ComponentModel.CancelEventHandler(this.editor_Validating);
			this.textEditName.Validating += new System.ComponentModel.CancelEventHandler(this.editor_Validating);
			this.textEditEmail.Validating += new System.ComponentModel.CancelEventHandler(this.editor_Validating);
			this.textEditPassword1.Properties.PasswordChar = '*';
			this.textEditPassword2.Properties.PasswordChar = '*';
			this.textEditPassword2.Validating += new System.ComponentModel.CancelEventHandler(this.editor_Validating);
			this.checkEditActive.Properties.Caption = "Ativo";
			this.lookUpEditPermissions.Properties.DisplayMember = "Name";
			this.lookUpEditPermissions.Properties.ValueMember = "Id";
			this.lookUpEditPermissions.Validating += new System.ComponentModel.CancelEventHandler(this.editor_Validating);
			this.lookUpEditEmployees.Properties.DisplayMember = "Name";
			this.lookUpEditEmployees.Properties.ValueMember = "Id";
			this.lookUpEditEmployees.EditValueChanged += new System.EventHandler(this.lookUpEditEmployees_EditValueChanged);
			this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
			this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
			this.popupContainerControl1.Controls.Add(this.treeList1);
			this.popupContainerControl1.Size = new System.Drawing.Size(300, 250);
			this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.treeListColumnId,
			this.treeListColumnType,
			this.treeListColumnName,
			this.treeListColumnNumber});
			this.treeList1.Dock = DockStyle.Fill;
			this.treeList1.OptionsBehavior.Editable = false;
			this.treeList1.OptionsView.ShowColumns = false;
			this.treeList1.StateImageList = this.imageCollection1;
			this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
			this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
			this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
			this.treeListColumnId.FieldName = "Id";
			this.treeListColumnType.FieldName = "Type";
			this.treeListColumnName.Caption = "Departamento";
			this.treeListColumnName.FieldName = "Name";
			this.treeListColumnName.VisibleIndex = 0;
			this.treeListColumnNumber.FieldName = "Number";
			this.simpleButtonClean.Text = "Limpar";
			this.simpleButtonClean.Click += new System.EventHandler(this.simpleButtonClean_Click);
			this.simpleButtonSave.Text = "Gravar";
			this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
			this.simpleButtonDel.Text = "Apagar";
			this.simpleButtonDel.Click += new System.EventHandler(this.simpleButtonDel_Click);
			this.btnGenReport.Text = "Relatório";
			this.btnGenReport.Click += new System.EventHandler(this.btnGenReport_Click);
			this.simpleButtonClose.Text = "Fechar";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			this.dxErrorProvider1.ContainerControl = this;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlGroup2,
			this.layoutControlItem13,
			this.layoutControlItem11,
			this.layoutControlItem12,
			this.layoutControlItem14,
			this.emptySpaceItem1,
			this.layoutControlItem10});
			this.layoutControlGroup1.TextVisible = false;
			this.layoutControlItem1.Control = this.gridControl1;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Size = new System.Drawing.Size(3, 0);
			this.layoutControlItem1.TextVisible = false;
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2,
			this.layoutControlItem3,
			this.layoutControlItem4,
			this.layoutControlItem5,
			this.layoutControlItem6,
			this.layoutControlItem7,
			this.layoutControlItem8,
			this.layoutControlItem16,
			this.layoutControlItem9,
			this.layoutControlItem17,
			this.layoutControlItem15,
			this.emptySpaceItem2});
			this.layoutControlGroup2.Location = new System.Drawing.Point(1, 0);
			this.layoutControlGroup2.Size = new System.Drawing.Size(2, 0);
			this.layoutControlGroup2.Text = "Utilizador";
			this.layoutControlItem2.Control = this.textEditUsername;
			this.layoutControlItem2.Text = "Utilizador";
			this.layoutControlItem3.Control = this.textEditName;
			this.layoutControlItem3.Text = "Nome";
			this.layoutControlItem4.Control = this.textEditEmail;
			this.layoutControlItem4.Text = "E-mail";
			this.layoutControlItem5.Control = this.textEditPhone;
			this.layoutControlItem5.Text = "Telefone";
			this.layoutControlItem6.Control = this.textEditPassword1;
			this.layoutControlItem6.Text = "Palavra-passe";
			this.layoutControlItem7.Control = this.textEditPassword2;
			this.layoutControlItem7.Text = "Confirmar palavra-passe";
			this.layoutControlItem8.Control = this.checkEditActive;
			this.layoutControlItem8.TextVisible = false;
			this.layoutControlItem16.Control = this.lookUpEditPermissions;
			this.layoutControlItem16.Text = "Permissão";
			this.layoutControlItem9.Control = this.lookUpEditEmployees;
			this.layoutControlItem9.Text = "Colaborador";
			this.layoutControlItem17.Control = this.popupContainerEdit1;
			this.layoutControlItem17.Text = "Departamentos";
			this.layoutControlItem15.Control = this.checkedComboBoxEditDevices;
			this.layoutControlItem15.Text = "Dispositivos";
			this.layoutControlItem13.Control = this.simpleButtonClean;
			this.layoutControlItem13.Location = new System.Drawing.Point(0, 1);
			this.layoutControlItem13.TextVisible = false;
			this.layoutControlItem11.Control = this.simpleButtonSave;
			this.layoutControlItem11.Location = new System.Drawing.Point(100, 1);
			this.layoutControlItem11.TextVisible = false;
			this.layoutControlItem12.Control = this.simpleButtonDel;
			this.layoutControlItem12.Location = new System.Drawing.Point(200, 1);
			this.layoutControlItem12.TextVisible = false;
			this.layoutControlItem14.Control = this.btnGenReport;
			this.layoutControlItem14.Location = new System.Drawing.Point(300, 1);
			this.layoutControlItem14.TextVisible = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(400, 1);
			this.layoutControlItem10.Control = this.simpleButtonClose;
			this.layoutControlItem10.Location = new System.Drawing.Point(500, 1);
			this.layoutControlItem10.TextVisible = false;
			this.Controls.Add(this.groupControl1);
		}
	}
}
