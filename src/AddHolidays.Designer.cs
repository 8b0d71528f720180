namespace Access.Track
{
    partial class AddHolidays
    {
        private AccessLogic.AccessTrack atAccessTrack;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditYEar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            this.gridControlHolidays = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonChange = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSync = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "Feriados";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.comboBoxEditYEar.Properties.SelectedValueChanged += new System.EventHandler(this.YearCombo_SelectedValueChanged);
            this.gridControlHolidays.MainView = this.gridView1;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnDay,
            this.gridColumnMonth,
            this.gridColumnYear,
            this.gridColumnName,
            this.gridColumnId});
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridColumnDay.Caption = "Dia";
            this.gridColumnDay.FieldName = "day";
            this.gridColumnDay.VisibleIndex = 0;
            this.gridColumnMonth.Caption = "Mês";
            this.gridColumnMonth.FieldName = "month";
            this.gridColumnMonth.VisibleIndex = 1;
            this.gridColumnYear.Caption = "Ano";
            this.gridColumnYear.FieldName = "year";
            this.gridColumnYear.VisibleIndex = 2;
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.VisibleIndex = 3;
            this.gridColumnId.FieldName = "id";
            this.simpleButtonUpdate.Text = "Atualizar";
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            this.simpleButtonChange.Text = "Alterar";
            this.simpleButtonChange.Click += new System.EventHandler(this.simpleButtonChange_Click);
            this.simpleButtonDel.Text = "Eliminar";
            this.simpleButtonDel.Click += new System.EventHandler(this.simpleButtonDel_Click);
            this.simpleButtonSync.Text = "Copiar para o ano seguinte";
            this.simpleButtonSync.Click += new System.EventHandler(this.simpleButtonSync_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.layoutControlItem8});
            this.layoutControlItem1.Control = this.comboBoxEditYEar;
            this.layoutControlItem1.Text = "Ano";
            this.layoutControlItem2.Control = this.dateNavigator1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Control = this.gridControlHolidays;
            this.layoutControlItem6.Location = new System.Drawing.Point(250, 24);
            this.layoutControlItem4.Control = this.simpleButtonUpdate;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 324);
            this.layoutControlItem5.Control = this.simpleButtonChange;
            this.layoutControlItem5.Location = new System.Drawing.Point(110, 324);
            this.layoutControlItem7.Control = this.simpleButtonDel;
            this.layoutControlItem7.Location = new System.Drawing.Point(220, 324);
            this.layoutControlItem3.Control = this.simpleButtonSync;
            this.layoutControlItem3.Location = new System.Drawing.Point(330, 324);
            this.layoutControlItem8.Control = this.simpleButtonClose;
            this.layoutControlItem8.Location = new System.Drawing.Point(690, 324);
            this.Controls.Add(this.groupControl1);
        }
    }
}
