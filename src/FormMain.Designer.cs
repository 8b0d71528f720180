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
        private DevExpress.XtraBars.BarButtonItem barButtonItemArticles;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeviceTickets;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSuprema;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHolidays;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEmployees;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDashboardEmployees;
        private DevExpress.XtraBars.BarButtonItem barButtonItemServices;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSendSMS;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAlerts;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUsers;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAuthenticationPaths;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSchedules;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDashboardTemperature;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPeopleCounter;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVisitorsBalance;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSportDashboard;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSportClients;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSportClassesClients;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSportClasses;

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
            this.barButtonItemArticles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeviceTickets = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSuprema = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHolidays = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEmployees = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDashboardEmployees = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemServices = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSendSMS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAlerts = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUsers = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAuthenticationPaths = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSchedules = new DevExpress.XtraBars.BarButtonItem();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.Add(this.ribbonPageMain);
            this.ribbonControl1.Items.Add(this.barButtonItemArticles);
            this.ribbonControl1.Items.Add(this.barButtonItemDeviceTickets);
            this.ribbonControl1.Items.Add(this.barButtonItemSuprema);
            this.barButtonItemSuprema.Caption = "Terminal Suprema";
            this.barButtonItemSuprema.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSuprema_ItemClick);
            this.ribbonPageGroupConfiguration.ItemLinks.Add(this.barButtonItemSuprema);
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
            this.ribbonPageGroupConfiguration.ItemLinks.Add(this.barButtonItemDeviceTickets);
            this.ribbonPageGroupVisitors.ItemLinks.Add(this.barButtonItemArticles);
            this.barButtonItemArticles.Caption = "Artigos";
            this.barButtonItemArticles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemArticles_ItemClick);
            this.barButtonItemDeviceTickets.Caption = "Impressoras de bilhetes";
            this.barButtonItemDeviceTickets.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeviceTickets_ItemClick);
            this.barButtonItemHolidays.Caption = "Feriados";
            this.barButtonItemHolidays.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHolidays_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemHolidays);
            this.ribbonPageGroupConfiguration.ItemLinks.Add(this.barButtonItemHolidays);
            this.barButtonItemEmployees.Caption = "Colaboradores";
            this.barButtonItemEmployees.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEmployees_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemEmployees);
            this.ribbonPageGroupEmployees.ItemLinks.Add(this.barButtonItemEmployees);
            this.barButtonItemDashboardEmployees.Caption = "Painel de colaboradores";
            this.barButtonItemDashboardEmployees.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDashboardEmployees_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemDashboardEmployees);
            this.ribbonPageGroupDashboards.ItemLinks.Add(this.barButtonItemDashboardEmployees);
            this.barButtonItemServices.Caption = "Serviços";
            this.barButtonItemServices.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemServices_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemServices);
            this.ribbonPageGroupConfiguration.ItemLinks.Add(this.barButtonItemServices);
            this.barButtonItemImportExport.Caption = "Importar / Exportar";
            this.barButtonItemImportExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportExport_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemImportExport);
            this.ribbonPageGroupEmployees.ItemLinks.Add(this.barButtonItemImportExport);
            this.barButtonItemSendSMS.Caption = "Enviar SMS";
            this.barButtonItemSendSMS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSendSMS_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemSendSMS);
            this.ribbonPageGroupEmployees.ItemLinks.Add(this.barButtonItemSendSMS);
            this.barButtonItemAlerts.Caption = "Alertas";
            this.barButtonItemAlerts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAlerts_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemAlerts);
            this.ribbonPageGroupEmployees.ItemLinks.Add(this.barButtonItemAlerts);
            this.barButtonItemUsers.Caption = "Utilizadores";
            this.barButtonItemUsers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUsers_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemUsers);
            this.ribbonPageGroupConfiguration.ItemLinks.Add(this.barButtonItemUsers);
            this.barButtonItemAuthenticationPaths.Caption = "Percursos de autenticação";
            this.barButtonItemAuthenticationPaths.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAuthenticationPaths_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemAuthenticationPaths);
            this.ribbonPageGroupConfiguration.ItemLinks.Add(this.barButtonItemAuthenticationPaths);
            this.barButtonItemSchedules.Caption = "Horários";
            this.barButtonItemSchedules.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSchedules_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemSchedules);
            this.ribbonPageGroupEmployees.ItemLinks.Add(this.barButtonItemSchedules);
            this.barButtonItemDashboardTemperature = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDashboardTemperature.Caption = "Painel de temperaturas";
            this.barButtonItemDashboardTemperature.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDashboardTemperature_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemDashboardTemperature);
            this.ribbonPageGroupDashboards.ItemLinks.Add(this.barButtonItemDashboardTemperature);
            this.barButtonItemPeopleCounter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPeopleCounter.Caption = "Entradas e saídas manuais";
            this.barButtonItemPeopleCounter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPeopleCounter_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemPeopleCounter);
            this.ribbonPageGroupEmployees.ItemLinks.Add(this.barButtonItemPeopleCounter);
            this.barButtonItemVisitorsBalance = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVisitorsBalance.Caption = "Saldo dos visitantes";
            this.barButtonItemVisitorsBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVisitorsBalance_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemVisitorsBalance);
            this.ribbonPageGroupVisitors.ItemLinks.Add(this.barButtonItemVisitorsBalance);
            this.barButtonItemSportDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSportDashboard.Caption = "Painel do desporto";
            this.barButtonItemSportDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSportDashboard_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemSportDashboard);
            this.ribbonPageGroupDashboards.ItemLinks.Add(this.barButtonItemSportDashboard);
            this.barButtonItemSportClients = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSportClients.Caption = "Clientes";
            this.barButtonItemSportClients.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSportClients_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemSportClients);
            this.ribbonPageGroupVisitors.ItemLinks.Add(this.barButtonItemSportClients);
            this.barButtonItemSportClassesClients = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSportClassesClients.Caption = "Clientes das aulas";
            this.barButtonItemSportClassesClients.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSportClassesClients_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemSportClassesClients);
            this.ribbonPageGroupVisitors.ItemLinks.Add(this.barButtonItemSportClassesClients);
            this.barButtonItemSportClasses = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSportClasses.Caption = "Aulas e horários";
            this.barButtonItemSportClasses.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSportClasses_ItemClick);
            this.ribbonControl1.Items.Add(this.barButtonItemSportClasses);
            this.ribbonPageGroupVisitors.ItemLinks.Add(this.barButtonItemSportClasses);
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
