/*
 * Hosts the DevExpress report designer with layout persistence turned off.
 */
namespace Access.Track
{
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

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Empty override: the base restore logic does not run, so no stored layout is applied.
        /// </summary>
        protected override void RestoreLayout()
        {
        }

        /// <summary>
        /// Likewise empty, so no layout is written.
        /// </summary>
        protected override void SaveLayout()
        {
        }
    }
}
