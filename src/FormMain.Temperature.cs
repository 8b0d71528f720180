namespace Access.Track
{
    /// <summary>The temperature dashboard, and the panel of the entries and exits added by hand to a people counter.</summary>
    public partial class FormMain
    {
        private PanelAddCountPeopleManualValues panelAddCountPeopleManualValues;

        private void barButtonItemDashboardTemperature_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DashboardTemperature dashboard = new DashboardTemperature(this._acTrackRef);
            dashboard.setFormMainReference(this);
            this.setContainerInfoView(dashboard);
        }

        /// <summary>Shows the panel at the right, anew: the devices, groups and employees are read again.</summary>
        private void barButtonItemPeopleCounter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.panelAddCountPeopleManualValues?.Dispose();
            this.panelAddCountPeopleManualValues = new PanelAddCountPeopleManualValues(this._acTrackRef);
            this.panelAddCountPeopleManualValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAddCountPeopleManualValues.SetFormMainReference(this, this);
            this.dockPanelAddCountPeopleManualValues2.ControlContainer.Controls.Add(this.panelAddCountPeopleManualValues);
            this.mainPanel.BringToFront();
            this.dockPanelAddCountPeopleManualValues2.Show();
        }
    }
}
