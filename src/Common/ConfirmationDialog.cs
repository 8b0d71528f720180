using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Common
{
    public static class ConfirmationDialog
    {
        /// <summary>Asks text over owner; true when the user answers Yes.</summary>
        public static bool Execute(IWin32Window owner, string text)
        {
            return XtraMessageBox.Show(owner, text, "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
