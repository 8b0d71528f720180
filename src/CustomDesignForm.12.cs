using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;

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

        private void crw()
        {
        }

        protected override void SaveLayout()
        {            
            // Only defers to the base layout saving.
            base.SaveLayout();
        }

        protected override void RestoreLayout()
        {            
            base.RestoreLayout();
            // Runs after base.RestoreLayout so the trace reflects the restored panel. It writes
            // "NULL" when there is no active panel or it has no designer host; otherwise it writes
            // the host's IRichEditDocumentServer service, converted with Convert.ToString.
            System.Diagnostics.Trace.WriteLine(
                "XtraRichEditService.Service: " +
                Convert.ToString(DesignMdiController.ActiveDesignPanel?.DesignerHost == null ? "NULL" :
                    DesignMdiController.ActiveDesignPanel.DesignerHost.GetService(typeof(DevExpress.XtraRichEdit.IRichEditDocumentServer))));
        }
    }
}
