/*
 * Report designer form that opens a fixed report file from the application's Reports folder,
 * clears its tab pages, and saves designer settings to that same file, switching the save mode to
 * Isolated on disposal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTab;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Access.Track
{
    public class CustomDesignForm : XRDesignFormExBase
    {
        public CustomDesignForm()
        {
            InitializeComponent();

            //Designer report Save and restore layout
            ReportFile = Application.StartupPath + @"/Reports/Guide.repx";
            XtraTabControl.TabPages.Clear();
            SaveSettings = SaveMode.File;
            SavePath = Application.StartupPath + @"/Reports/Guide.repx";
        }

        protected override void Dispose(bool disposing)
        {
            // Set before base.Dispose runs, so the base disposal sees Isolated rather than File.
            SaveSettings = SaveMode.Isolated;
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomDesignForm
            // 
            this.DesignPanelLoadedWithError += new DesignerLoadedWithErrorEventHandler(this.CustomDesignForm_DesignPanelLoadedWithError);
            this.ClientSize = new System.Drawing.Size(1262, 721);
            this.Name = "CustomDesignForm";
            
            this.ResumeLayout(false);

        }

        void CustomDesignForm_DesignPanelLoadedWithError(object sender, DesignerLoadedWithErrorEventArgs e)
        {
            // Only the message is shown; the error is not otherwise handled.
            MessageBox.Show(e.Exception.Message);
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
