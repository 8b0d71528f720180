namespace Access.Track
{
    partial class FormMain
    {
        public LocalizedRibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupConfiguration;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEmployees;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupVisitors;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDashboards;
        public DevExpress.XtraEditors.PanelControl mainPanel;
        private DevExpress.XtraEditors.PanelControl containerInfoView;
        private DevExpress.XtraEditors.PanelControl panelDetailEditor;
        public HelpMenu helpMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemServices;

        private void InitializeComponent()
        {
            this.ribbonControl1 = new Access.Track.LocalizedRibbonControl();
            this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupConfiguration = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupEmployees = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupVisitors = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDashboards = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.containerInfoView = new DevExpress.XtraEditors.PanelControl();
            this.panelDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.helpMenu = new Access.Track.HelpMenu();
            this.barButtonItemServices = new DevExpress.XtraBars.BarButtonItem();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.Add(this.ribbonPageMain);
            // 
            // ribbonPageMain
            // 
            this.ribbonPageMain.Groups.Add(this.ribbonPageGroupConfiguration);
            this.ribbonPageMain.Groups.Add(this.ribbonPageGroupEmployees);
            this.ribbonPageMain.Groups.Add(this.ribbonPageGroupVisitors);
            this.ribbonPageMain.Groups.Add(this.ribbonPageGroupDashboards);
            this.ribbonPageMain.Name = "ribbonPageMain";
            this.ribbonPageMain.Text = "Início";
            // 
            // ribbonPageGroups
            // 
            this.ribbonPageGroupConfiguration.Text = "Configuração";
            this.ribbonPageGroupEmployees.Text = "Colaboradores";
            this.ribbonPageGroupVisitors.Text = "Visitantes e clientes";
            this.ribbonPageGroupDashboards.Text = "Painéis";
            this.barButtonItemServices.Caption = "Serviços";
            this.barButtonItemServices.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemServices_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemServices);
            this.ribbonPageGroupConfiguration.ItemLinks.Add(this.barButtonItemServices);
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            // 
            // containerInfoView
            // 
            this.containerInfoView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerInfoView.Name = "containerInfoView";
            // 
            // panelDetailEditor
            // 
            this.panelDetailEditor.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelDetailEditor.Name = "panelDetailEditor";
            this.panelDetailEditor.Visible = false;
            this.panelDetailEditor.Width = 440;
            // 
            // helpMenu
            // 
            this.helpMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpMenu.Name = "helpMenu";
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.panelDetailEditor);
            this.Controls.Add(this.helpMenu);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "FormMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
