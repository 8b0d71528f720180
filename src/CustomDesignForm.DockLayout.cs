/*
 * Extends the report designer form with a left-docked Fonts panel holding the report editor
 * control, and saves and restores the dock manager's panel layout through a file named in the
 * layout settings.
 */
using System;
using System.Drawing;
using System.IO;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using Access.Track.Settings;

namespace Access.Track
{
    public partial class CustomDesignForm : DevExpress.XtraReports.UserDesigner.XRDesignFormExBase
    {
        public CustomDesignForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the Fonts panel exists when a saved layout is
            // applied.
            RestoreLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DesignDockManager.BeginInit();
            SuspendLayout();

            ExtraReportEditor = new ExtraReportEditors();
            DockPanel fontsPanel = this.DesignDockManager.AddPanel(DockingStyle.Left);
            fontsPanel.Text = "Fonts";
            fontsPanel.ID = Guid.NewGuid();
            fontsPanel.Size = new Size(200, 300);
            fontsPanel.ControlContainer.Controls.Add(ExtraReportEditor);

            this.DesignDockManager.EndInit();
            ResumeLayout(false);
        }

        protected override void SaveLayout()
        {
            // Save dock panel layout to file
            Stream layoutStream = new FileStream(LayoutSettings.Default.DesignLayoutFile, FileMode.Create);
            // FileMode.Create truncates an existing file, so each save replaces the previous
            // layout entirely.
            base.DesignDockManager.SaveLayoutToStream(layoutStream);
            layoutStream.Dispose();
        }

        protected override void RestoreLayout()
        {
            // Without a saved layout file, the panels keep the arrangement built in
            // InitializeComponent.
            if (FileHelper.Instance.Exists(LayoutSettings.ResolvePath(
                    LayoutSettings.Default.DesignLayoutFile)))
            {
                Stream layoutStream = new FileStream(LayoutSettings.Default.DesignLayoutFile,
                    FileMode.OpenOrCreate);
                base.DesignDockManager.RestoreLayoutFromStream(layoutStream);
                layoutStream.Dispose();
            }
        }
    }
}
