/*
 * Ribbon handlers that build a new employee screen on every click, give it the main window
 * reference, and put it in the info view in place of what was shown.
 */
namespace Access.Track
{
    /// <summary>The ribbon buttons of the employees: their list and their dashboard by card.</summary>
    public partial class FormMain
    {
        private void barButtonItemEmployees_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // No field keeps this screen.
            ShowEmployees employees = new ShowEmployees(this._acTrackRef);
            employees.setFormMainReference(this);
            this.setContainerInfoView(employees);
        }

        private void barButtonItemDashboardEmployees_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DashboardEmployees dashboard = new DashboardEmployees(this._acTrackRef);
            dashboard.setFormMainReference(this);
            this.setContainerInfoView(dashboard);
        }
    }
}
