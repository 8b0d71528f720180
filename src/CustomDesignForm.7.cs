/*
 * A DevExpress report designer form that saves and restores its layout the usual way, but around
 * each base call it sets the designer's KeepSelection property to true beforehand and to false
 * afterward. The property is found by reflection, so it is only touched when the designer type has
 * it. If anything throws, the base save or restore runs again without that bracketing.
 */
using DevExpress.XtraReports.UserDesigner;
using System;
using System.Drawing;

namespace Access.Track
{
    public class CustomDesignForm : XRDesignFormExBase
    {
        public CustomDesignForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Name = "CustomDesignForm";
            Size = new Size(791, 486);
        }

        protected override void SaveLayout()
        {
            try
            {
                Type type = DesignPanel.ReportDesigner.GetType();
                // The null-conditional skips the set when the designer has no KeepSelection
                // property, and the base save still runs.
                type.GetProperty("KeepSelection")?.SetValue(DesignPanel.ReportDesigner, true, null);
                base.SaveLayout();
                type.GetProperty("KeepSelection")?.SetValue(DesignPanel.ReportDesigner, false, null);
            }
            catch
            {
                // Reached on any exception from the reflection or from the first base call.
                base.SaveLayout();
            }
        }

        protected override void RestoreLayout()
        {
            try
            {
                Type type = DesignPanel.ReportDesigner.GetType();
                type.GetProperty("KeepSelection")?.SetValue(DesignPanel.ReportDesigner, true, null);
                // Same true and false bracket as SaveLayout, here around the restore.
                base.RestoreLayout();
                type.GetProperty("KeepSelection")?.SetValue(DesignPanel.ReportDesigner, false, null);
            }
            catch
            {
                base.RestoreLayout();
            }
        }
    }
}
