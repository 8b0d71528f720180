namespace Access.Track
{
    partial class HolidayPopUpData
    {
        private AccessLogic.AccessTrack atAccessTrack;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditDay = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditYear = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.checkEditFixed = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.comboBoxEditMonth.Properties.Items.AddRange(new object[] {
            "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho",
            "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro"});
            this.checkEditFixed.Properties.Caption = "Fixo";
            this.simpleButtonSave.Text = "Guardar";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonDel.Text = "Eliminar";
            this.simpleButtonDel.Click += new System.EventHandler(this.simpleButtonDel_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem9});
            this.layoutControlItem1.Control = this.textEditDay;
            this.layoutControlItem1.Text = "Dia";
            this.layoutControlItem7.Control = this.comboBoxEditMonth;
            this.layoutControlItem7.Text = "Mês";
            this.layoutControlItem2.Control = this.textEditYear;
            this.layoutControlItem2.Text = "Ano";
            this.layoutControlItem3.Control = this.textEditName;
            this.layoutControlItem3.Text = "Nome";
            this.layoutControlItem4.Control = this.memoEditDescription;
            this.layoutControlItem4.Text = "Descrição";
            this.layoutControlItem5.Control = this.checkEditFixed;
            this.layoutControlItem6.Control = this.simpleButtonSave;
            this.layoutControlItem6.Location = new System.Drawing.Point(400, 300);
            this.layoutControlItem9.Control = this.simpleButtonDel;
            this.layoutControlItem9.Location = new System.Drawing.Point(510, 300);
            this.dxErrorProvider1.ContainerControl = this;
            this.Controls.Add(this.layoutControl1);
        }
    }
}
