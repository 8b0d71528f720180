// Stand-in for the smaller DevExpress controls and services: the error provider, tab control, date
// navigator and the wait form (the charts are in Charts.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }

    /// <summary>Keeps an error text per editor and shows it beside the editor until it is set to "".</summary>
    public class DXErrorProvider : Component
    {
        private readonly ErrorProvider shown = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container.Add(this); }

        public ContainerControl ContainerControl { get { return shown.ContainerControl; } set { shown.ContainerControl = value; } }
        public bool HasErrors { get { return errors.Values.Any(e => !string.IsNullOrEmpty(e)); } }

        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }

        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            errors[control] = errorText ?? "";
            // The error type is dropped, so every error shows the same icon. DevExpress picks a
            // different icon for information, warning and critical errors.
            shown.SetError(control, errorText ?? "");
        }

        public string GetError(Control control) { string text; return errors.TryGetValue(control, out text) ? text : ""; }

        public void ClearErrors() { foreach (Control control in errors.Keys.ToList()) SetError(control, ""); }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl { }
    public class XtraTabPage : TabPage { }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>A month calendar; SelectionStart is the date picked.</summary>
    public class DateNavigator : MonthCalendar
    {
        public DateNavigator() { MaxSelectionCount = 1; DateChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public new DateTime SelectionStart { get { return base.SelectionStart; } set { SetDate(value); } }
        public event EventHandler SelectionChanged;
    }
}

namespace DevExpress.XtraScheduler.UI
{
    public class RepositoryItemMonth : DevExpress.XtraEditors.Repository.RepositoryItemComboBox { }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows a small wait window until CloseForm is called.</summary>
    public static class SplashScreenManager
    {
        private static Form waitForm;

        public static void ShowDefaultWaitForm(string caption, string description)
        {
            CloseForm(false);
            waitForm = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen, Size = new Size(260, 80), ShowInTaskbar = false };
            waitForm.Controls.Add(new Label { Text = string.IsNullOrEmpty(description) ? caption : description, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            // The wait form runs on the calling thread, so it does not repaint while that thread
            // is busy. DevExpress shows its wait form from a thread of its own.
            waitForm.Show();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (waitForm == null) { if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("The wait form is not shown."); return; }
            waitForm.Close();
            waitForm = null;
        }
    }
}
