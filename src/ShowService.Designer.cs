using AccessLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;

namespace Access.Track
{
    partial class ShowService
    {
        private AccessTrack atAccessTrack;

        public FormMain Main
        {
            get { return this.main; }
        }

        private void InitializeComponent()
        {
            this.groupControlSearch = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.gridControlServices = new DevExpress.XtraGrid.GridControl();
            this.gridViewServices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnIdCloudService = new GridColumn();
            this.gridColumnName = new GridColumn();
            this.gridColumnDate = new GridColumn();
            this.gridColumnTime = new GridColumn();
            this.gridColumnEnable = new GridColumn();
            this.gridColumnRepeat = new GridColumn();
            this.gridColumnDaysToRepeat = new GridColumn();
            this.gridColumnNumberDaysBack = new GridColumn();
            this.gridColumnRepeatTime = new GridColumn();
            this.gridColumnTimeToRepeat = new GridColumn();
            this.gridColumnRepeatDuration = new GridColumn();
            this.simpleButtonNew = new SimpleButton();
            this.simpleButtonEdit = new SimpleButton();
            this.simpleButtonDelete = new SimpleButton();
            this.simpleButtonRefresh = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.groupControlSearch.Controls.Add(this.layoutControl1);
            this.groupControlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlSearch.Text = "Serviços";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.gridControlServices.MainView = this.gridViewServices;
            this.gridViewServices.Columns.AddRange(new GridColumn[] {
            this.gridColumnIdCloudService,
            this.gridColumnName,
            this.gridColumnDate,
            this.gridColumnTime,
            this.gridColumnEnable,
            this.gridColumnRepeat,
            this.gridColumnDaysToRepeat,
            this.gridColumnNumberDaysBack,
            this.gridColumnRepeatTime,
            this.gridColumnTimeToRepeat,
            this.gridColumnRepeatDuration});
            this.gridViewServices.OptionsBehavior.Editable = false;
            this.gridViewServices.OptionsSelection.MultiSelect = true;
            this.gridColumnIdCloudService.FieldName = "id";
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.VisibleIndex = 0;
            this.gridColumnDate.Caption = "Data";
            this.gridColumnDate.FieldName = "ExecDate";
            this.gridColumnDate.VisibleIndex = 1;
            this.gridColumnTime.Caption = "Hora";
            this.gridColumnTime.FieldName = "ExecTime";
            this.gridColumnTime.VisibleIndex = 2;
            this.gridColumnEnable.Caption = "Ativo";
            this.gridColumnEnable.FieldName = "Enabled";
            this.gridColumnEnable.VisibleIndex = 3;
            this.gridColumnRepeat.Caption = "Repetir";
            this.gridColumnRepeat.FieldName = "Repeats";
            this.gridColumnRepeat.VisibleIndex = 4;
            this.gridColumnDaysToRepeat.Caption = "Dias da semana";
            this.gridColumnDaysToRepeat.FieldName = "DaysToRepeat";
            this.gridColumnDaysToRepeat.VisibleIndex = 5;
            this.gridColumnNumberDaysBack.Caption = "Dias para trás";
            this.gridColumnNumberDaysBack.FieldName = "NumberDaysBack";
            this.gridColumnNumberDaysBack.VisibleIndex = 6;
            this.gridColumnRepeatTime.Caption = "Repetir no dia";
            this.gridColumnRepeatTime.FieldName = "RepeatTime";
            this.gridColumnRepeatTime.VisibleIndex = 7;
            this.gridColumnTimeToRepeat.Caption = "Intervalo";
            this.gridColumnTimeToRepeat.FieldName = "TimeToRepeat";
            this.gridColumnTimeToRepeat.VisibleIndex = 8;
            this.gridColumnRepeatDuration.Caption = "Duração";
            this.gridColumnRepeatDuration.FieldName = "RepeatDuration";
            this.gridColumnRepeatDuration.VisibleIndex = 9;
            this.simpleButtonNew.Text = "Novo";
            this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
            this.simpleButtonEdit.Text = "Editar";
            this.simpleButtonEdit.Click += new System.EventHandler(this.simpleButtonEdit_Click);
            this.simpleButtonDelete.Text = "Eliminar";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            this.simpleButtonRefresh.Text = "Atualizar";
            this.simpleButtonRefresh.Click += new System.EventHandler(this.simpleButtonRefresh_Click);
            this.simpleButtonCancel.Text = "Fechar";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.layoutControlItem2.Control = this.gridControlServices;
            this.layoutControlItem4.Control = this.simpleButtonNew;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 1);
            this.layoutControlItem7.Control = this.simpleButtonEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(1, 1);
            this.layoutControlItem3.Control = this.simpleButtonDelete;
            this.layoutControlItem3.Location = new System.Drawing.Point(2, 1);
            this.layoutControlItem6.Control = this.simpleButtonRefresh;
            this.layoutControlItem6.Location = new System.Drawing.Point(3, 1);
            this.emptySpaceItem1.Location = new System.Drawing.Point(4, 1);
            this.layoutControlItem1.Control = this.simpleButtonCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(5, 1);
            this.Controls.Add(this.groupControlSearch);
        }
    }
}
