/*
 * Ribbon handlers for the sport screens, plus the shared tables the dashboard reads. Each click
 * builds a new screen, gives it the main window and shows it in the info view. The dashboard click
 * first reloads the class clients and today's classes into dtSportUserList and dtSportClasses. It
 * then refreshes the dashboard and starts its photo timer.
 */
using System;
using System.Data;

namespace Access.Track
{
    /// <summary>The sport screens, and what they read: the clients in classes, the classes, the dashboard's device (0: all).</summary>
    public partial class FormMain
    {
        public DataTable dtSportUserList, dtSportClasses;
        public int idDeviceSport;
        /// <summary>
        /// Builds a new Divisions and SportVisits on every read, each pointing back to this window,
        /// so nothing is cached.
        /// </summary>
        public Divisions div { get { return new Divisions { Visit = new SportVisits { main = this } }; } }

        public class Divisions { public SportVisits Visit; }

        public class SportVisits
        {
            internal FormMain main;

            public void fillSportVisitors()
            {
                this.main.dtSportUserList = this.main._acTrackRef.ReadSportClassesClients();
                // The classes are read for DateTime.Today at the moment of the call.
                this.main.dtSportClasses = this.main._acTrackRef.ReadSportClasses(false, DateTime.Today);
            }
        }

        private void barButtonItemSportDashboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SportDashboard dashboard = new SportDashboard(this._acTrackRef, 0);
            dashboard.setFormMainReference(this);
            // The shared tables are filled before refreshData runs.
            this.div.Visit.fillSportVisitors();
            dashboard.refreshData();
            dashboard.startChangePhotoTimer();
            this.setContainerInfoView(dashboard);
        }

        private void barButtonItemSportClients_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SportReportClients clients = new SportReportClients(this._acTrackRef);
            clients.SetFormMainReference(this);
            this.setContainerInfoView(clients);
        }

        private void barButtonItemSportClassesClients_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SportReportClassesClients classes = new SportReportClassesClients(this._acTrackRef);
            classes.setFormMainReference(this);
            this.setContainerInfoView(classes);
        }

        private void barButtonItemSportClasses_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SportTeamClasses classes = new SportTeamClasses(this._acTrackRef);
            classes.SetFormMainReference(this);
            this.setContainerInfoView(classes);
        }
    }
}
