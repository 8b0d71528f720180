using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace AccessUtils
{
    /// <summary>Exports the rows of a grid to a file Excel opens.</summary>
    public class ExportAccess
    {
        /// <summary>
        /// Writes the rows the view lists, in its visible columns, to a CSV file (separated by ";", as Excel
        /// reads it) the user chooses.
        /// </summary>
        public void exportToExcel(GridView view)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.csv)|*.csv" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    view.ExportToCsv(dialog.FileName);
        }
    }
}
