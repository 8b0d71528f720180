/*
 * Defines a report designer form that releases designer resources on disposal and overrides layout
 * saving and restoring with empty bodies.
 */
namespace Access.Track
{
    using DevExpress.XtraReports.UserDesigner;
    using System.Runtime.Versioning;

    /// <summary>
    /// Base class for report design form.
    /// </summary>
    public partial class CustomDesignForm : XRDesignFormExBase
    {
        public CustomDesignForm()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Exceptions from ReleaseDesignerResources are discarded so that base.Dispose
                // still runs afterward.
                try
                {
                    ReleaseDesignerResources();
                }
                catch
                {
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeCustomDesign()
        {

        }

        /// <summary>
        /// Does not call the base method, so no layout is saved here.
        /// </summary>
        protected override void SaveLayout()
        {

        }

        protected override void RestoreLayout()
        {
            
        }
    }
}
