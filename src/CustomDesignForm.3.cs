/*
 * Report designer form built on the DevExpress end-user designer base, replacing layout saving and
 * restoring with empty overrides.
 */
namespace Access.Track
{
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.Design;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.UserDesigner;
    using System.Windows.Forms;

    public class CustomDesignForm : XRDesignFormExBase
    {
        public CustomDesignForm()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        void InitializeComponent()
        {
        }
        /// <summary>
        /// Empty override, so the base class's layout-saving step never runs when this form saves
        /// its layout.
        /// </summary>
        protected override void SaveLayout()
        {
        }

        /// <summary>
        /// Empty override, so the base class's layout-restore step does not run either.
        /// </summary>
        protected override void RestoreLayout()
        {
        }
    }
}
