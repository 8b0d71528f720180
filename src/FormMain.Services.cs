using AccessLogic;

namespace Access.Track
{
    /// <summary>The scheduled services: the one edited (currentServiceId above 0) and their controller.</summary>
    public partial class FormMain
    {
        public int currentServiceId = -1;
        public Service currentService;
        public int SelectedServiceId;
        public ServiceController serviceController;

        private void barButtonItemServices_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.setContainerInfoView(new ShowService(this._acTrackRef));
        }
    }
}
