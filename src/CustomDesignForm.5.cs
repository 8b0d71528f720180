/*
 * A report designer form built on the DevExpress designer base, whose disposal and layout save and
 * restore overrides only pass through to the base behavior.
 */
using DevExpress.XtraReports.UserDesigner;

namespace Access.Track
{
    public class CustomDesignForm : XRDesignFormExBase
    {
        public CustomDesignForm()
        {
            InitializeForm();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Empty, so construction adds nothing beyond the base form.
        /// </summary>
        private void InitializeForm()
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
