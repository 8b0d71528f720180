// Stand-in for DevExpress.XtraCharts: a chart that draws the values of its DataSource as a line, each
// value a point, scaled between the smallest and the largest; Text is its title.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control
    {
        private object dataSource;

        public ChartControl() { DoubleBuffered = true; BackColor = Color.White; Size = new Size(300, 150); }

        public object DataSource { get { return dataSource; } set { dataSource = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 4), ForeColor);
            // Each item of DataSource is itself taken as a number. A DevExpress chart instead
            // plots series that read fields of the source's rows.
            double[] values = DataSourceReader.GetList(dataSource).Cast<object>().Select(v => Convert.ToDouble(v)).ToArray();
            if (values.Length == 0) return;
            double min = values.Min(), range = Math.Max(values.Max() - min, 1);
            Rectangle area = new Rectangle(10, 26, Math.Max(1, Width - 20), Math.Max(1, Height - 36));
            PointF[] points = values.Select((v, i) => new PointF(area.X + (values.Length > 1 ? i * area.Width / (float)(values.Length - 1) : area.Width / 2f),
                                                                 area.Bottom - (float)((v - min) / range * area.Height))).ToArray();
            if (points.Length > 1) e.Graphics.DrawLines(Pens.SteelBlue, points);
            foreach (PointF point in points) e.Graphics.FillEllipse(Brushes.SteelBlue, point.X - 3, point.Y - 3, 6, 6);
        }
    }
}
