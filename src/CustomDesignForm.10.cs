/*
 * Sets up a report designer form with its icon and saves the property grid's visible items and the
 * report explorer's visibility to application settings. On restore, only the property grid items
 * are read back, after the base layout.
 */
using DevExpress.XtraReports.UserDesigner;
using System.Drawing;
using System.Windows.Forms;

namespace Access.Track
{
    public class CustomDesignForm : XRDesignFormExBase 
    {
        public CustomDesignForm()
        {
            InitializeComponent();
            SetDesignerIcon();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void SetDesignerIcon()
        {
            this.IconOptions.Icon = Access.Track.Properties.Resources.Design;
        }

        protected override void SaveLayout()
        {
            // Settings are updated only when a VisiblePropertyGridItems value already exists, so a
            // null setting stays null and explorer visibility goes unsaved.
            if ((global::NexusGenAccess.Properties.Settings.Default.VisiblePropertyGridItems != null) &&
                (xrDesignDockPanel1 != null))
            {
                global::NexusGenAccess.Properties.Settings.Default.VisiblePropertyGridItems = propertyGridControl.VisiblePropertyItems;
                // A docked panel has no FloatForm and counts as visible.
                global::NexusGenAccess.Properties.Settings.Default.ReportExplorerVisible = xrDesignDockPanel1.FloatForm == null || xrDesignDockPanel1.FloatForm.WindowState != FormWindowState.Minimized;

            }

            // The base layout is saved after the settings are updated.
            base.SaveLayout();
        }

        protected override void RestoreLayout()
        {
            base.RestoreLayout();
            // Saved grid items are applied after the base restore; if the setting is null, the
            // grid keeps its current items.
            if (global::NexusGenAccess.Properties.Settings.Default.VisiblePropertyGridItems != null)
            {
                propertyGridControl.VisiblePropertyItems = global::NexusGenAccess.Properties.Settings.Default.VisiblePropertyGridItems;
            }
        }
    }
}
