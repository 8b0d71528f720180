namespace Access.Track
{
    /// <summary>The ribbon button of the import of employees and of the link to the other software's database.</summary>
    public partial class FormMain
    {
        private void barButtonItemImportExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ImportExport importExport = new ImportExport(this._acTrackRef);
            importExport.SetFormMainReference(this);
            this.setContainerInfoView(importExport);
        }
    }
}
