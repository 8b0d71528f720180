/*
 * Fills a docked list box with the name of every font family installed on this computer, once,
 * when the control is built.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Access.Track
{
    /// <summary>
    /// The fonts panel of the report designer: the font families of this computer.
    /// </summary>
    public class ExtraReportEditors : XtraUserControl
    {
        private ListBox listBoxFonts;

        public ExtraReportEditors()
        {
            InitializeComponent();
            // InitializeComponent must run first, since it creates the list box this loop fills.
            foreach (FontFamily family in FontFamily.Families)
            {
                this.listBoxFonts.Items.Add(family.Name);
            }
        }

        private void InitializeComponent()
        {
            this.listBoxFonts = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxFonts
            // 
            this.listBoxFonts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxFonts.Name = "listBoxFonts";
            // 
            // ExtraReportEditors
            // 
            this.Controls.Add(this.listBoxFonts);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "ExtraReportEditors";
            this.ResumeLayout(false);
        }
    }
}
