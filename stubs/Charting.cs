// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled in only when not building on Windows:
// Mono ships that assembly as an empty skeleton. It holds just what FormHistory calls and draws plainly: the
// title, each series as a line in its colour over the X axis view, empty points breaking the line, and a legend.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    using Point = System.Drawing.Point;

    /// <summary>
    /// Only Line exists here. The library also offers other chart types.
    /// </summary>
    public enum SeriesChartType { Line }
    public enum MarkerStyle { None, Circle }
    public enum ChartElementType { Nothing, PlottingArea, DataPoint }
    public enum Docking { Top, Right, Bottom, Left }
    public enum DateTimeIntervalType { Auto }
    public enum ScrollBarButtonStyles { None, All }

    public class Chart : Control
    {
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public Collection<Series> Series { get; } = new Collection<Series>();
        public ChartAreaCollection ChartAreas { get; }
        public Collection<Legend> Legends { get; } = new Collection<Legend>();

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        /// <summary>The plot area: the client area less room for the title, the axis labels and the legend.</summary>
        internal Rectangle PlotArea => new Rectangle(60, 40, Math.Max(1, Width - 90), Math.Max(1, Height - 110));

        internal static bool IsDrawn(DataPoint p) => !p.IsEmpty && !double.IsNaN(p.YValues[0]);

        private IEnumerable<DataPoint> DrawnPoints => Series.SelectMany(s => s.Points).Where(IsDrawn);

        private PointF ToPixel(Axis x, double yMin, double yMax, DataPoint p)
        {
            Rectangle plot = PlotArea;
            double xSpan = x.ScaleView.ViewMaximum - x.ScaleView.ViewMinimum;
            double ySpan = yMax - yMin;
            float px = plot.Left + (float)(xSpan > 0 ? (p.XValue - x.ScaleView.ViewMinimum) / xSpan * plot.Width : plot.Width / 2.0);
            float py = plot.Bottom - (float)(ySpan > 0 ? (p.YValues[0] - yMin) / ySpan * plot.Height : plot.Height / 2.0);
            return new PointF(px, py);
        }

        /// <summary>
        /// The Y range comes from the drawn points alone, and a flat series is widened by 1 each
        /// way. AxisY's Minimum, Maximum and IsStartedFromZero are never read here, whereas the
        /// library honours them and by default starts the Y axis at zero.
        /// </summary>
        private void YRange(out double min, out double max)
        {
            var ys = DrawnPoints.Select(p => p.YValues[0]).ToList();
            min = ys.Count > 0 ? ys.Min() : 0;
            max = ys.Count > 0 ? ys.Max() : 1;
            if (max - min < 1e-9) { min -= 1; max += 1; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle plot = PlotArea;
            // Every title is drawn centred at the top, whatever its Docking. The library places a
            // title by its Docking.
            foreach (Title t in Titles)
            {
                TextRenderer.DrawText(g, t.Text, t.Font ?? Font, new Rectangle(0, 5, Width, 30), t.ForeColor,
                    TextFormatFlags.HorizontalCenter);
            }
            if (ChartAreas.Count == 0)
                return;
            Axis x = ChartAreas[0].AxisX;
            YRange(out double yMin, out double yMax);
            g.DrawRectangle(Pens.Gray, plot);
            using (var font = new Font(Font.FontFamily, 8))
            {
                TextRenderer.DrawText(g, yMax.ToString("0.###"), font, new Point(5, plot.Top), Color.Black);
                TextRenderer.DrawText(g, yMin.ToString("0.###"), font, new Point(5, plot.Bottom - 12), Color.Black);
                // Only the view's two ends are labelled, always read as OLE dates, and no grid is
                // drawn. The library labels the axis at intervals and draws MajorGrid lines in
                // their LineColor.
                TextRenderer.DrawText(g, DateTime.FromOADate(x.ScaleView.ViewMinimum).ToString(x.LabelStyle.Format), font,
                    new Point(plot.Left, plot.Bottom + 4), Color.Black);
                TextRenderer.DrawText(g, DateTime.FromOADate(x.ScaleView.ViewMaximum).ToString(x.LabelStyle.Format), font,
                    new Rectangle(plot.Right - 150, plot.Bottom + 4, 150, 30), Color.Black, TextFormatFlags.Right);
            }
            g.SetClip(plot);
            foreach (Series s in Series)
            {
                // A series with no Color set draws with Color.Empty here, which is transparent,
                // where the library picks a colour from its palette. ShadowOffset and
                // IsXValueIndexed are not read.
                using (var pen = new Pen(s.Color, s.BorderWidth))
                using (var brush = new SolidBrush(s.MarkerColor))
                {
                    PointF? last = null;
                    foreach (DataPoint p in s.Points)
                    {
                        if (!IsDrawn(p)) { last = null; continue; }
                        PointF at = ToPixel(x, yMin, yMax, p);
                        if (last.HasValue)
                            g.DrawLine(pen, last.Value, at);
                        if (s.MarkerStyle == MarkerStyle.Circle)
                            g.FillEllipse(brush, at.X - s.MarkerSize / 2f, at.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                        last = at;
                    }
                }
            }
            g.ResetClip();
            // Legends is not read, and none of a Legend's Docking, Alignment, Font or BorderColor
            // is used. The legend is always a centred row along the bottom, whereas the library
            // places each Legend by its settings.
            int left = Width / 2 - 60 * Series.Count;
            foreach (Series s in Series)
            {
                using (var brush = new SolidBrush(s.Color))
                    g.FillRectangle(brush, left, Height - 30, 20, 4);
                TextRenderer.DrawText(g, s.Name, Font, new Point(left + 24, Height - 38), Color.Black);
                left += 120;
            }
        }

        /// <summary>Finds the drawn point within a few pixels of (x, y), else the plot area, else nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            var result = new HitTestResult();
            if (ChartAreas.Count == 0 || !PlotArea.Contains(x, y))
                return result;
            result.ChartElementType = ChartElementType.PlottingArea;
            result.ChartArea = ChartAreas[0];
            YRange(out double yMin, out double yMax);
            foreach (Series s in Series)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    if (!IsDrawn(s.Points[i]))
                        continue;
                    PointF at = ToPixel(ChartAreas[0].AxisX, yMin, yMax, s.Points[i]);
                    if (Math.Abs(at.X - x) <= 5 && Math.Abs(at.Y - y) <= 5)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Series = s;
                        result.PointIndex = i;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>The X range of all points, for an axis with neither bounds nor zoom set.</summary>
        internal void DataXRange(out double min, out double max)
        {
            var xs = Series.SelectMany(s => s.Points).Select(p => p.XValue).ToList();
            min = xs.Count > 0 ? xs.Min() : 0;
            max = xs.Count > 0 ? xs.Max() : 1;
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class ChartArea
    {
        internal Chart Chart;
        public Axis AxisX { get; }
        public Axis AxisY { get; }

        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }
    }

    public class Axis
    {
        internal readonly ChartArea Area;
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsMarginVisible { get; set; } = true;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public DateTimeIntervalType IntervalType { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public Grid MajorGrid { get; } = new Grid();
        public AxisScaleView ScaleView { get; }
        /// <summary>
        /// Stored only: no scroll bar is drawn here. The library shows one on a zoomed view.
        /// </summary>
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public string Title { get; set; }

        internal Axis(ChartArea area)
        {
            Area = area;
            ScaleView = new AxisScaleView(this);
        }

        /// <summary>Maps a pixel column across the plot area onto the view's range.</summary>
        public double PixelPositionToValue(double position)
        {
            Rectangle plot = Area.Chart?.PlotArea ?? new Rectangle(0, 0, 1, 1);
            return ScaleView.ViewMinimum + (position - plot.Left) / plot.Width * (ScaleView.ViewMaximum - ScaleView.ViewMinimum);
        }
    }

    public class AxisScaleView
    {
        private readonly Axis axis;
        private double viewMin = double.NaN, viewMax = double.NaN;

        internal AxisScaleView(Axis axis) { this.axis = axis; }

        public bool Zoomable { get; set; }

        public double ViewMinimum => !double.IsNaN(viewMin) ? viewMin : Bound(axis.Minimum, true);
        public double ViewMaximum => !double.IsNaN(viewMax) ? viewMax : Bound(axis.Maximum, false);

        private double Bound(double set, bool lower)
        {
            if (!double.IsNaN(set) || axis.Area.Chart == null)
                return set;
            axis.Area.Chart.DataXRange(out double min, out double max);
            return lower ? min : max;
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            viewMin = viewStart;
            viewMax = viewEnd;
            axis.Area.Chart?.Invalidate();
        }

        /// <summary>Moves the view so it starts at newPosition, keeping its size.</summary>
        public void Scroll(double newPosition)
        {
            Zoom(newPosition, newPosition + ViewMaximum - ViewMinimum);
        }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class Title
    {
        public string Text { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }

        public Title(string text, Docking docking, Font font, Color color)
        {
            Text = text;
            Docking = docking;
            Font = font;
            ForeColor = color;
        }
    }

    public class Legend
    {
        public Docking Docking { get; set; }
        public StringAlignment Alignment { get; set; }
        public Font Font { get; set; }
        public Color BorderColor { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int ShadowOffset { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; }
        public bool IsXValueIndexed { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>A DateTime X is stored as its OLE Automation date, as the chart does.</summary>
        public void AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is DateTime time ? time.ToOADate() : Convert.ToDouble(xValue);
            // Only the first Y value is kept and no index is returned. The library's AddXY keeps
            // every Y value and returns the new point's index.
            Add(new DataPoint(x, Convert.ToDouble(yValue[0])));
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public bool IsEmpty { get; set; }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
        public ChartArea ChartArea { get; set; }
    }
}
