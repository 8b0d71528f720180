// Stand-in for the print preview of DevExpress.XtraGrid: the report of a grid's rows is not rendered
// here; a window shows it as text, the captions of the visible columns over one line a row.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        /// <summary>Shows the rows of the main view, as they are listed, in a modal preview window.</summary>
        public void ShowPrintPreview()
        {
            GridView view = (GridView)MainView;
            GridColumn[] columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();
            string[][] lines = new[] { columns.Select(c => c.Caption).ToArray() }.Concat(Enumerable.Range(0, view.RowCount)
                .Select(r => columns.Select(c => Convert.ToString(view.GetRowCellValue(r, c))).ToArray())).ToArray();
            int[] widths = columns.Select((c, i) => lines.Max(line => line[i].Length)).ToArray();
            using (Form preview = new Form { Text = "Print preview", Size = new Size(800, 600), StartPosition = FormStartPosition.CenterParent })
            {
                preview.Controls.Add(new TextBox
                {
                    Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9),
                    Text = string.Join(Environment.NewLine, lines.Select(line => string.Join("  ", line.Select((cell, i) => cell.PadRight(widths[i])))))
                });
                preview.ShowDialog(FindForm());
            }
        }
    }
}
