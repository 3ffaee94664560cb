// Stand-in for Telerik UI for WinForms (no registry serves it): the chart of ItemSaleAnalysis.
// It draws each line series through the points read from its DataSource items (CategoryMember
// along the axis, ValueMember upward), with grid lines when ShowGrid and value labels when
// ShowLabels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Empty here, and AreaDesign is never read when painting; in Telerik UI it picks the chart's
    /// area type and holds its axes.
    /// </summary>
    public class CartesianArea
    {
    }

    public class ChartView
    {
        public Padding Margin { get; set; }
    }

    public class LineSeries
    {
        /// <summary>
        /// Setting DataSource neither rebinds nor repaints here, and the points are read again only
        /// at the next paint, while Telerik's series rebinds when its data source changes.
        /// </summary>
        public object DataSource { get; set; }
        public string CategoryMember { get; set; }
        public string ValueMember { get; set; }
        public SizeF PointSize { get; set; }
        public float BorderWidth { get; set; }
        public bool ShowLabels { get; set; }

        internal List<KeyValuePair<string, double>> ReadPoints()
        {
            List<KeyValuePair<string, double>> points = new List<KeyValuePair<string, double>>();
            IEnumerable items = DataSource as IEnumerable;
            if (items == null)
            {
                return points;
            }
            foreach (object item in items)
            {
                object category = item.GetType().GetProperty(CategoryMember).GetValue(item, null);
                object value = item.GetType().GetProperty(ValueMember).GetValue(item, null);
                points.Add(new KeyValuePair<string, double>(Convert.ToString(category), Convert.ToDouble(value)));
            }
            return points;
        }
    }

    public class ChartSeriesCollection : Collection<LineSeries>
    {
        private readonly Control owner;

        internal ChartSeriesCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, LineSeries item)
        {
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }
    }

    public class RadChartView : Control, ISupportInitialize
    {
        private readonly ChartSeriesCollection series;
        private readonly ChartView view = new ChartView();
        private bool showGrid;

        public RadChartView()
        {
            series = new ChartSeriesCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public CartesianArea AreaDesign { get; set; }

        public ChartSeriesCollection Series
        {
            get { return series; }
        }

        public ChartView View
        {
            get { return view; }
        }

        public bool ShowGrid
        {
            get { return showGrid; }
            set { showGrid = value; Invalidate(); }
        }

        /// <summary>
        /// Both do nothing here; Telerik's control uses them to hold back updates while the
        /// designer code sets it up.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Padding margin = view.Margin;
            Rectangle plot = new Rectangle(50 + margin.Left, 20 + margin.Top,
                Width - 70 - margin.Horizontal, Height - 50 - margin.Vertical);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            List<List<KeyValuePair<string, double>>> lines = new List<List<KeyValuePair<string, double>>>();
            double max = 0;
            int count = 0;
            foreach (LineSeries line in series)
            {
                List<KeyValuePair<string, double>> points = line.ReadPoints();
                foreach (KeyValuePair<string, double> point in points)
                {
                    max = Math.Max(max, point.Value);
                }
                count = Math.Max(count, points.Count);
                lines.Add(points);
            }

            // The value axis runs from 0 to a round number at or above the largest value.
            double step = Math.Pow(10, Math.Floor(Math.Log10(Math.Max(max, 1) / 5)));
            while (max / step > 5)
            {
                step *= 2;
            }
            double top = Math.Max(step * Math.Ceiling(max / step), step);
            using (Pen gridPen = new Pen(Color.LightGray))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                for (double v = 0; v <= top + step / 2; v += step)
                {
                    float y = (float)(plot.Bottom - v / top * plot.Height);
                    if (showGrid)
                    {
                        g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    }
                    string text = v.ToString("0.##");
                    SizeF size = g.MeasureString(text, Font);
                    g.DrawString(text, Font, textBrush, plot.Left - size.Width - 4, y - size.Height / 2);
                }
                g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

                for (int n = 0; n < lines.Count; n++)
                {
                    List<KeyValuePair<string, double>> points = lines[n];
                    LineSeries line = series[n];
                    PointF[] xy = new PointF[points.Count];
                    float slot = (float)plot.Width / Math.Max(count, 1);
                    // Category labels are thinned out so that they do not overlap.
                    int every = 1;
                    while (every * slot < 40)
                    {
                        every++;
                    }
                    for (int i = 0; i < points.Count; i++)
                    {
                        xy[i] = new PointF(plot.Left + slot * (i + 0.5f), (float)(plot.Bottom - points[i].Value / top * plot.Height));
                        if (showGrid)
                        {
                            g.DrawLine(gridPen, xy[i].X, plot.Top, xy[i].X, plot.Bottom);
                        }
                        if (i % every == 0)
                        {
                            SizeF size = g.MeasureString(points[i].Key, Font);
                            g.DrawString(points[i].Key, Font, textBrush, xy[i].X - size.Width / 2, plot.Bottom + 4);
                        }
                    }
                    // Every series is drawn in SteelBlue, while Telerik colours each series from
                    // the chart's palette.
                    using (Pen pen = new Pen(Color.SteelBlue, Math.Max(line.BorderWidth, 1f)))
                    {
                        if (xy.Length > 1)
                        {
                            g.DrawLines(pen, xy);
                        }
                    }
                    for (int i = 0; i < xy.Length; i++)
                    {
                        g.FillEllipse(Brushes.SteelBlue, xy[i].X - line.PointSize.Width / 2, xy[i].Y - line.PointSize.Height / 2, line.PointSize.Width, line.PointSize.Height);
                        if (line.ShowLabels)
                        {
                            string text = points[i].Value.ToString("0.##");
                            SizeF size = g.MeasureString(text, Font);
                            g.DrawString(text, Font, textBrush, xy[i].X - size.Width / 2, xy[i].Y - size.Height - 3);
                        }
                    }
                }
            }
        }
    }
}
