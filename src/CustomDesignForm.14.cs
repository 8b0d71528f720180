/*
 * Report designer form built on XRDesignFormExBase; its overrides add no behavior, and layout
 * saving and restoring are replaced by empty methods.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting.Preview;
namespace Access.Track
{
    public class CustomDesignForm : XRDesignFormExBase
    {
        public CustomDesignForm()
        {
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region layout

        private void cwk()
        {
        }

        #endregion

        /// <summary>
        /// No base call here, so the base class's layout saving never runs.
        /// </summary>
        protected override void SaveLayout()
        {
        }
        /// <summary>
        /// Likewise, the base class's layout restoring is skipped.
        /// </summary>
        protected override void RestoreLayout()
        {
        }
    }
}
