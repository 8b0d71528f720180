// Stand-in for DevExpress.XtraReports.UserDesigner: the report designer window, with its dock manager
// and design panel. It saves its layout when it closes; the layout itself is for the derived form.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRDesignDockManager : DockManager { }

    public class XRDesignPanel : Panel { }

    public class XRDesignFormExBase : DevExpress.XtraEditors.XtraForm
    {
        public XRDesignFormExBase()
        {
            DesignPanel = new XRDesignPanel { Dock = DockStyle.Fill };
            Controls.Add(DesignPanel);
            DesignDockManager = new XRDesignDockManager { Form = this };
            Size = new System.Drawing.Size(800, 600);
        }

        public XRDesignDockManager DesignDockManager { get; }
        public XRDesignPanel DesignPanel { get; }

        protected virtual void SaveLayout() { }
        protected virtual void RestoreLayout() { }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            SaveLayout();
            base.OnFormClosing(e);
        }
    }
}
