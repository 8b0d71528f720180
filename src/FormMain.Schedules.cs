namespace Access.Track
{
    /// <summary>
    /// The ribbon buttons of the authentication paths and of the schedules, and what a screen calls to go
    /// back to the main screen.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>The help topic the help menu points to.</summary>
        public string Help_Navigate_To;
        private string programTitle;

        private void barButtonItemAuthenticationPaths_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowAuthenticationPath paths = new ShowAuthenticationPath(this._acTrackRef);
            paths.setFormMainReference(this);
            this.setContainerInfoView(paths);
        }

        private void barButtonItemSchedules_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowSchedules schedules = new ShowSchedules(this._acTrackRef);
            schedules.SetFormMainReference(this);
            this.setContainerInfoView(schedules);
        }

        /// <summary>Shows where the user is after the program's name in the title; "" for the main screen.</summary>
        public void setLocationOfForm(string location)
        {
            if (this.programTitle == null)
                this.programTitle = this.Text;
            this.Text = location == "" ? this.programTitle : this.programTitle + " - " + location;
        }

        /// <summary>Sets the help menu to the entry the template names (none for a template without a name).</summary>
        public void configAccordingTemplate(AccessTemplate template)
        {
            this.helpMenu.Clear();
            if (!string.IsNullOrEmpty(template.Name))
                this.helpMenu.AddItem(template.Name, template.Name);
        }

        /// <summary>Shows the main screen again: the info view empty.</summary>
        public void reloadFormPrincipal()
        {
            this.setContainerInfoView(new EmptyViewInfo());
        }
    }

    /// <summary>What the main window is set up for: the help topic (and screen) it is named after.</summary>
    public class AccessTemplate
    {
        public string Name;

        public AccessTemplate(string name)
        {
            this.Name = name;
        }
    }
}
