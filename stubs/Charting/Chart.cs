// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws as soon as
// a Series or ChartArea is added. It holds only the members that the program uses and draws them
// plainly: the plot area, the axis titles with the lowest and highest X and Y, each series as
// straight lines through its points in the order added, and each series' legend text.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line = 3, Spline = 4 }

    public class NamedCollection<T> : Collection<T>
    {
        private readonly Func<T, string> name;

        internal NamedCollection(Func<T, string> name) { this.name = name; }

        public T this[string key] => this.First(item => name(item) == key);
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public double Minimum { get; set; } = double.NaN;
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; set; } = new Axis();
        public Axis AxisY { get; set; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public DataPoint AddXY(double xValue, double yValue)
        {
            DataPoint point = new DataPoint { XValue = xValue, YValues = new[] { yValue } };
            Add(point);
            return point;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; } = Color.Blue;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>(a => a.Name);
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>(s => s.Name);
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>(l => l.Name);

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ResizeRedraw = true;
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(60, 20, Math.Max(Width - 200, 10), Math.Max(Height - 70, 10));
            g.DrawRectangle(Pens.Black, plot);
            DataPoint[] all = Series.SelectMany(s => s.Points).ToArray();
            if (ChartAreas.Count == 0 || all.Length == 0) return;

            // Only the first chart area is drawn here, whereas the library draws each area in
            // ChartAreas.
            ChartArea area = ChartAreas[0];
            // The X range always comes from the data and AxisX.Minimum is ignored, unlike the
            // library, which honours a set X minimum.
            double xMin = all.Min(p => p.XValue), xMax = all.Max(p => p.XValue);
            double yMin = double.IsNaN(area.AxisY.Minimum) ? all.Min(p => p.YValues[0]) : area.AxisY.Minimum;
            double yMax = Math.Max(all.Max(p => p.YValues[0]), yMin);
            double xSpan = xMax > xMin ? xMax - xMin : 1, ySpan = yMax > yMin ? yMax - yMin : 1;
            Func<DataPoint, PointF> at = p => new PointF(
                plot.Left + (float)((p.XValue - xMin) / xSpan * plot.Width),
                plot.Bottom - (float)((p.YValues[0] - yMin) / ySpan * plot.Height));

            string Format(double v) => v.ToString("0.##", CultureInfo.InvariantCulture);
            g.DrawString(Format(xMin), Font, Brushes.Black, plot.Left, plot.Bottom + 2);
            g.DrawString(Format(xMax), Font, Brushes.Black, plot.Right - 40, plot.Bottom + 2);
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2 - 30, plot.Bottom + 20);
            g.DrawString(Format(yMin), Font, Brushes.Black, 5, plot.Bottom - 10);
            g.DrawString(Format(yMax), Font, Brushes.Black, 5, plot.Top);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 5, plot.Top + plot.Height / 2);

            int legendY = plot.Top;
            foreach (Series series in Series)
            {
                using (Pen pen = new Pen(series.BorderColor, series.BorderWidth))
                {
                    // Every series is drawn as straight segments, Spline included, while the
                    // library draws a Spline series as a smooth curve.
                    PointF[] line = series.Points.Select(at).ToArray();
                    if (line.Length > 1) g.DrawLines(pen, line);
                    g.DrawLine(pen, plot.Right + 10, legendY + 8, plot.Right + 30, legendY + 8);
                }
                // An empty LegendText leaves the entry blank here, whereas the library then shows
                // the series name.
                g.DrawString(series.LegendText, Font, Brushes.Black, plot.Right + 35, legendY);
                legendY += 20;
            }
        }
    }
}
