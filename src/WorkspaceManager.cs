using System.Collections.Generic;
using System.Windows.Forms;

namespace Access.Track
{
    /// <summary>
    /// The screens of the main area, by name; presenting one puts it alone in the panel given.
    /// </summary>
    public class WorkspaceManager
    {
        private readonly Dictionary<string, Control> moduleScreens = new Dictionary<string, Control>();

        public void AddModuleScreen(string name, Control screen)
        {
            this.moduleScreens[name] = screen;
        }

        public void PresentModuleScreen(string name, Control panel)
        {
            Control screen = this.moduleScreens[name];
            panel.Controls.Clear();
            screen.Dock = DockStyle.Fill;
            panel.Controls.Add(screen);
        }
    }

    /// <summary>
    /// The help entries of the screen shown, at the foot of the main window.
    /// </summary>
    public class HelpMenu : ToolStrip
    {
        public void Clear()
        {
            this.Items.Clear();
        }

        public void AddItem(string text, string topic)
        {
            this.Items.Add(new ToolStripLabel(text) { Tag = topic });
        }
    }

    /// <summary>
    /// Writes the program's errors to its log.
    /// </summary>
    public class Logger
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Logger));

        public void LogEvent(System.Exception ex)
        {
            log.Error(ex.Message, ex);
        }
    }
}
