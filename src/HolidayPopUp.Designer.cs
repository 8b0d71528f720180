namespace Access.Track
{
    partial class HolidayPopUp
    {
        private AccessLogic.AccessTrack atAccessTrack;

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.simpleButtonAddHoliday = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.simpleButtonAddHoliday.Text = "Adicionar feriado";
            this.simpleButtonAddHoliday.Click += new System.EventHandler(this.simpleButtonAddHoliday_Click);
            this.simpleButtonCancel.Text = "Fechar";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.layoutControlItem1.Control = this.xtraTabControl1;
            this.layoutControlItem3.Control = this.simpleButtonAddHoliday;
            this.layoutControlItem3.Location = new System.Drawing.Point(400, 300);
            this.layoutControlItem2.Control = this.simpleButtonCancel;
            this.layoutControlItem2.Location = new System.Drawing.Point(550, 300);
            this.Controls.Add(this.layoutControl1);
        }
    }
}
