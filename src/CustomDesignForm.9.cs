/*
 * A report designer form built on the DevExpress XRDesignFormExBase. Its constructor calls
 * InitializeLayout, which does no work. Its Dispose, SaveLayout and RestoreLayout overrides each
 * call only the base implementation, so it behaves like the base designer form.
 */
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTab;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;
using Access.Reports;
using System.Data.SqlClient;
using AccessLogic;
using DataLayer;

namespace Access.Track
{
    public class CustomDesignForm : XRDesignFormExBase
    {

        public CustomDesignForm()
        {


            InitializeLayout();


        }

        protected override void Dispose(bool disposing)
        {

            base.Dispose(disposing);
        }
        private void InitializeLayout()
        {
        }
        protected override void SaveLayout()
        {
            base.SaveLayout();
        }
        protected override void RestoreLayout()
        {
            base.RestoreLayout();
        }
    }

   
}
