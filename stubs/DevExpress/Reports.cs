// Stand-in for DevExpress.XtraReports: the report (its layout, a text here, as the renderer would read
// it) and the report designer window, with its dock manager and design panel. The panel edits the
// layout of the report opened and passes its commands (Save, Close) to the handlers added. The window
// saves its layout when it closes; the layout itself is for the derived form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        internal string Layout = "";
        public string Name { get; set; }
        public void LoadLayout(Stream stream) { Layout = new StreamReader(stream).ReadToEnd(); }
        public void SaveLayout(Stream stream) { StreamWriter writer = new StreamWriter(stream); writer.Write(Layout); writer.Flush(); }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand { SaveFile, Close }

    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }

    public class DesignerLoadedEventArgs : EventArgs { }

    public class XRDesignDockManager : DockManager { }

    public class XRDesignPanel : Panel
    {
        private readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        private readonly TextBox layout = new TextBox { Multiline = true, Dock = DockStyle.Fill, Name = "layout" };

        public XRDesignPanel()
        {
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("Guardar", null, (s, e) => ExecCommand(ReportCommand.SaveFile));
            bar.Items.Add("Fechar", null, (s, e) => ExecCommand(ReportCommand.Close));
            Controls.Add(layout);
            Controls.Add(bar);
        }

        public XtraReport Report { get; private set; }

        public void OpenReport(XtraReport report) { Report = report; layout.Text = report.Layout; }

        /// <summary>The handler added last is asked first.</summary>
        public void AddCommandHandler(ICommandHandler handler) { handlers.Insert(0, handler); }

        /// <summary>Each handler that can handle the command does, until one keeps it from the next; Close then closes the window.</summary>
        public void ExecCommand(ReportCommand command)
        {
            Report.Layout = layout.Text;
            foreach (ICommandHandler handler in handlers.ToArray())
            {
                bool useNextHandler = false;
                if (!handler.CanHandleCommand(command, ref useNextHandler)) continue;
                handler.HandleCommand(command, new object[0]);
                if (!useNextHandler) return;
            }
            if (command == ReportCommand.Close) FindForm()?.Close();
        }
    }

    /// <summary>Opens a report in the design panel of the window and tells DesignerLoaded, the panel as sender.</summary>
    public class XRDesignMdiController
    {
        private readonly XRDesignPanel panel;
        public XRDesignMdiController(XRDesignPanel panel) { this.panel = panel; }
        public event EventHandler<DesignerLoadedEventArgs> DesignerLoaded;

        public void OpenReport(XtraReport report)
        {
            panel.OpenReport(report);
            DesignerLoaded?.Invoke(panel, new DesignerLoadedEventArgs());
        }
    }

    public class XRDesignFormExBase : DevExpress.XtraEditors.XtraForm
    {
        public XRDesignFormExBase()
        {
            DesignPanel = new XRDesignPanel { Dock = DockStyle.Fill };
            Controls.Add(DesignPanel);
            DesignDockManager = new XRDesignDockManager { Form = this };
            DesignMdiController = new XRDesignMdiController(DesignPanel);
            Size = new System.Drawing.Size(800, 600);
        }

        public XRDesignDockManager DesignDockManager { get; }
        public XRDesignPanel DesignPanel { get; }
        public XRDesignMdiController DesignMdiController { get; }

        protected virtual void SaveLayout() { }
        protected virtual void RestoreLayout() { }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            SaveLayout();
            base.OnFormClosing(e);
        }
    }
}
