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
            // Runs after base.RestoreLayout so the message reflects the restored panel. It shows
            // "NULL" when the active panel has no designer host; otherwise it shows the host's
            // IRichEditDocumentServer service, converted with Convert.ToString.
            MessageBox.Show(
                "XtraRichEditService.Service: " +
                Convert.ToString(DesignMdiController.ActiveDesignPanel.DesignerHost == null ? "NULL" :
                    DesignMdiController.ActiveDesignPanel.DesignerHost.GetService(typeof(DevExpress.XtraRichEdit.IRichEditDocumentServer))));
        }
    }
}
