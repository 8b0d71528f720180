using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AccessLogic
{
    /// <summary>The program's standard message boxes.</summary>
    public static class FormUtils
    {
        /// <summary>Tells that an operation was done; the user answers OK.</summary>
        public static void ShowMessageAccessOK(string message)
        {
            XtraMessageBox.Show(message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
