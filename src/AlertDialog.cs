/*
 * Shared message texts and a small modal dialog whose buttons the caller supplies. Each
 * AlertDialogButton becomes a button carrying its DialogResult, so clicking it closes the dialog
 * and ShowDialog returns that result.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Access.Track
{
    /// <summary>The texts and actions the screens share.</summary>
    public static class GlobalAccessTrack
    {
        public static class Actions
        {
            public const string LANGUAGE_ALERT_DIALOG_DELETE = "Tem a certeza de que quer eliminar os registos selecionados?";
        }
    }

    /// <summary>A modal dialog showing a text and a button for each answer; ShowDialog returns the answer clicked.</summary>
    public class AlertDialog : XtraForm
    {
        private LabelControl labelControlText;
        private FlowLayoutPanel panelButtons;

        public AlertDialog(string text, params AlertDialogButton[] buttons)
        {
            // Must run first so the label and button panel exist before the text and buttons are
            // set.
            this.InitializeComponent();
            this.labelControlText.Text = text;
            // Buttons are added in the order given and flow left to right along the bottom panel.
            foreach (AlertDialogButton button in buttons)
                this.panelButtons.Controls.Add(new SimpleButton { Text = button.Text, DialogResult = button.Result });
        }

        /// <summary>A button of the dialog and the answer it gives.</summary>
        public class AlertDialogButton
        {
            public string Text;
            public DialogResult Result;

            public AlertDialogButton(string text, DialogResult result)
            {
                this.Text = text;
                this.Result = result;
            }
        }

        private void InitializeComponent()
        {
            this.labelControlText = new DevExpress.XtraEditors.LabelControl();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.labelControlText.AutoSize = false;
            this.labelControlText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlText.Padding = new System.Windows.Forms.Padding(12);
            this.labelControlText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 36;
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.labelControlText);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aviso";
        }
    }
}
