using System.Data;

namespace Access.Track
{
    /// <summary>The screens a screen asks the main window to present in its main area.</summary>
    public enum MainAccessPanelControl
    {
        ALERT_DETAIL
    }

    /// <summary>The alerts: their list in the info view, and their editor, created once, in the main area.</summary>
    public partial class FormMain
    {
        public ShowAlerts showAlerts;
        public DetailAlerts detailAlerts;

        private void barButtonItemAlerts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.detailAlerts == null)
            {
                this.detailAlerts = new DetailAlerts(this._acTrackRef);
                this.detailAlerts.setFormMainReference(this);
                this.workspaceManager.AddModuleScreen("DetailAlerts", this.detailAlerts);
            }
            this.showAlerts = new ShowAlerts(this._acTrackRef);
            this.showAlerts.setFormMainReference(this);
            this.showAlerts.RefreshData();
            this.setContainerInfoView(this.showAlerts);
        }

        public DataTable GetTableAlerts()
        {
            return this._acTrackRef.ReadAlerts();
        }

        /// <summary>The main window has no tabs (its main area shows one screen at a time): nothing to hide.</summary>
        public void hideTabs(bool first, bool second, bool third)
        {
        }

        public void showUserControlInPanel(MainAccessPanelControl control)
        {
            if (control == MainAccessPanelControl.ALERT_DETAIL)
                this.workspaceManager.PresentModuleScreen("DetailAlerts", this.mainPanel);
        }

        /// <summary>Empties the alert editor for a new alert.</summary>
        public void clearDetailAlertsInput()
        {
            this.detailAlerts.AddAlertsDataToForm(string.Empty);
        }
    }
}
