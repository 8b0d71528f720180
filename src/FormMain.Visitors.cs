using System.Windows.Forms;

namespace Access.Track
{
    /// <summary>The ribbon button of the visitors' balance, and the main window maximised for the screens that ask.</summary>
    public partial class FormMain
    {
        private void barButtonItemVisitorsBalance_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowVisitorsBalance balance = new ShowVisitorsBalance(this._acTrackRef);
            balance.setFormMainReference(this);
            this.setContainerInfoView(balance);
        }

        public void setPreviewMaximized()
        {
            this.WindowState = FormWindowState.Maximized;
        }
    }
}
