/*
 * Ribbon handlers that build a new screen on each click, give it the main window, and place it.
 * The articles editor is registered with the workspace manager and its list goes to the info view.
 * The ticket printers screen goes straight to the info view.
 */
namespace Access.Track
{
    partial class FormMain
    {
        /// <summary>The article editor (one object, two names) and the list it goes back to.</summary>
        public ArticlesDetails articlesDetails;
        public ArticlesDetails showArticlesDetails;
        public ShowArticles showArticles;

        private void barButtonItemArticles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both fields point to the same new editor, and each click replaces the previous one.
            this.articlesDetails = this.showArticlesDetails = new ArticlesDetails(this._acTrackRef);
            this.articlesDetails.setFormMainReference(this);
            this.workspaceManager.AddModuleScreen("ArticlesDetails", this.articlesDetails);
            this.showArticles = new ShowArticles(this._acTrackRef);
            this.showArticles.setFormMainReference(this);
            this.setContainerInfoView(this.showArticles);
        }

        private void barButtonItemDeviceTickets_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeviceTicketsDetails deviceTickets = new DeviceTicketsDetails(this._acTrackRef);
            deviceTickets.setFormMainReference(this);
            this.setContainerInfoView(deviceTickets);
        }
    }
}
