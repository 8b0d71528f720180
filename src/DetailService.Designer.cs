using AccessLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace Access.Track
{
    partial class DetailService
    {
        private AccessTrack atAccessTrack;

        public FormMain Main
        {
            get { return this.main; }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.groupControl1 = new GroupControl();
            this.layoutControl1 = new LayoutControl();
            this.textEditName = new TextEdit();
            this.lookUpEditType = new LookUpEdit();
            this.checkedComboBoxEdit = new CheckedComboBoxEdit();
            this.checkEditActive = new CheckEdit();
            this.dateEdit = new DateEdit();
            this.timeEdit = new TimeEdit();
            this.checkEditRepeat = new CheckEdit();
            this.checkEditRepeatTime = new CheckEdit();
            this.timeEditTimeToRepeat = new TimeEdit();
            this.timeEditDurationRepeat = new TimeEdit();
            this.checkEditProccessEmployeeData = new CheckEdit();
            this.spinEditNumberDays = new SpinEdit();
            this.simpleButtonSave = new SimpleButton();
            this.simpleButtonClose = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItemSpin = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "Serviço";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.checkedComboBoxEdit.Properties.Items.AddRange(new CheckedListBoxItem[] {
            new CheckedListBoxItem("Segunda-Feira"),
            new CheckedListBoxItem("Terça-Feira"),
            new CheckedListBoxItem("Quarta-Feira"),
            new CheckedListBoxItem("Quinta-Feira"),
            new CheckedListBoxItem("Sexta-Feira"),
            new CheckedListBoxItem("Sábado"),
            new CheckedListBoxItem("Domingo")});
            this.checkEditActive.Properties.Caption = "Ativo";
            this.checkEditRepeat.Properties.Caption = "Repetir nos dias da semana";
            this.checkEditRepeatTime.Properties.Caption = "Repetir durante o dia";
            this.checkEditProccessEmployeeData.Properties.Caption = "Processar dados dos colaboradores";
            this.simpleButtonSave.Text = "Gravar";
            this.simpleButtonSave.Click += new System.EventHandler(this.buttonUpdate_Click);
            this.simpleButtonClose.Text = "Fechar";
            this.simpleButtonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem9,
            this.layoutControlItem3,
            this.emptySpaceItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItemSpin,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.emptySpaceItem2,
            this.layoutControlItem1});
            this.layoutControlItem7.Control = this.textEditName;
            this.layoutControlItem7.Text = "Nome";
            this.layoutControlItem6.Control = this.lookUpEditType;
            this.layoutControlItem6.Text = "Tipo";
            this.layoutControlItem9.Control = this.checkedComboBoxEdit;
            this.layoutControlItem9.Text = "Dias da semana";
            this.layoutControlItem3.Control = this.checkEditActive;
            this.layoutControlItem4.Control = this.dateEdit;
            this.layoutControlItem4.Text = "Data";
            this.layoutControlItem5.Control = this.timeEdit;
            this.layoutControlItem5.Text = "Hora";
            this.layoutControlItem8.Control = this.checkEditRepeat;
            this.layoutControlItem10.Control = this.checkEditRepeatTime;
            this.layoutControlItem11.Control = this.timeEditTimeToRepeat;
            this.layoutControlItem11.Text = "Intervalo";
            this.layoutControlItem12.Control = this.timeEditDurationRepeat;
            this.layoutControlItem12.Text = "Duração";
            this.layoutControlItem13.Control = this.checkEditProccessEmployeeData;
            this.layoutControlItemSpin.Control = this.spinEditNumberDays;
            this.layoutControlItemSpin.Text = "Número de dias para trás";
            this.layoutControlItem2.Control = this.simpleButtonSave;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 1);
            this.emptySpaceItem2.Location = new System.Drawing.Point(1, 1);
            this.layoutControlItem1.Control = this.simpleButtonClose;
            this.layoutControlItem1.Location = new System.Drawing.Point(2, 1);
            this.Controls.Add(this.groupControl1);
            this.Load += new System.EventHandler(this.DetailService_Load);
        }
    }
}
