// Stand-in for DevExpress.Xpf.Charts (DevExpress WPF charts library): the chart control, drawing its diagram's series and legend.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Charts
{
    public enum PrintSizeMode
    {
        ProportionalZoom
    }

    public class ChartPrintOptions
    {
    }

    /// <summary>Where the chart lists its series.</summary>
    public class Legend : Control
    {
    }

    [ContentProperty("Diagram")]
    public class ChartControl : Control
    {
        public static readonly DependencyProperty DiagramProperty =
            DependencyProperty.Register("Diagram", typeof(Diagram), typeof(ChartControl), new PropertyMetadata(null, OnDiagramChanged));

        public static readonly DependencyProperty LegendProperty =
            DependencyProperty.Register("Legend", typeof(Legend), typeof(ChartControl), new PropertyMetadata(null, (d, e) => ((ChartControl)d).InvalidateVisual()));

        /// <summary>
        /// Colours come from this fixed list, cycled by series index (the tenth series reuses the
        /// first), or by point index when ColorEach is set; DevExpress takes them from a settable
        /// Palette.
        /// </summary>
        private static readonly Color[] Palette =
        {
            Color.FromRgb(0x4F, 0x81, 0xBD), Color.FromRgb(0xC0, 0x50, 0x4D), Color.FromRgb(0x9B, 0xBB, 0x59),
            Color.FromRgb(0x80, 0x64, 0xA2), Color.FromRgb(0x4B, 0xAC, 0xC6), Color.FromRgb(0xF7, 0x96, 0x46),
            Color.FromRgb(0x2C, 0x4D, 0x75), Color.FromRgb(0x77, 0x2C, 0x2A), Color.FromRgb(0x5F, 0x75, 0x30)
        };

        public ChartControl()
        {
            ClipToBounds = true;
            Background = Brushes.White;
        }

        public Diagram Diagram
        {
            get { return (Diagram)GetValue(DiagramProperty); }
            set { SetValue(DiagramProperty, value); }
        }

        public Legend Legend
        {
            get { return (Legend)GetValue(LegendProperty); }
            set { SetValue(LegendProperty, value); }
        }

        public ChartPrintOptions PrintOptions { get; set; }

        /// <summary>Prints the chart through the print dialog, zoomed to fit the page keeping its proportions.</summary>
        public void Print(PrintSizeMode sizeMode)
        {
            PrintDialog dialog = new PrintDialog();
            if (dialog.ShowDialog() != true)
                return;
            Size page = new Size(dialog.PrintableAreaWidth, dialog.PrintableAreaHeight);
            double width = ActualWidth > 0 ? ActualWidth : page.Width;
            double height = ActualHeight > 0 ? ActualHeight : page.Height;
            double scaleX = Math.Min(page.Width / width, page.Height / height);
            double scaleY = scaleX;
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.PushTransform(new ScaleTransform(scaleX, scaleY));
                Draw(dc, new Size(width, height));
                dc.Pop();
            }
            dialog.PrintVisual(visual, "Chart");
        }

        private static void OnDiagramChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ChartControl chart = (ChartControl)d;
            Diagram oldDiagram = e.OldValue as Diagram;
            if (oldDiagram != null)
            {
                oldDiagram.Changed = null;
                chart.RemoveLogicalChild(oldDiagram);
            }
            Diagram newDiagram = e.NewValue as Diagram;
            if (newDiagram != null)
            {
                newDiagram.Changed = chart.InvalidateVisual;
                if (newDiagram.Parent == null)
                    chart.AddLogicalChild(newDiagram);
            }
            chart.InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            Draw(dc, new Size(ActualWidth, ActualHeight));
        }

        private void Draw(DrawingContext dc, Size size)
        {
            dc.DrawRectangle(Background ?? Brushes.White, null, new Rect(size));
            Diagram diagram = Diagram;
            if (diagram == null || size.Width < 20 || size.Height < 20)
                return;
            List<Series> series = diagram.Series.ToList();
            double legendWidth = Legend != null && series.Any(s => s.ShowInLegend) ? Math.Min(160, size.Width / 4) : 0;
            Rect area = new Rect(50, 10, Math.Max(1, size.Width - 60 - legendWidth), Math.Max(1, size.Height - 40));
            PieSeries2D pie = series.OfType<PieSeries2D>().FirstOrDefault();
            // Pies are drawn only when every series is a pie, and then only the first one;
            // DevExpress lays several pie series out side by side.
            if (pie != null && series.All(s => s is PieSeries2D))
                DrawPie(dc, pie, area);
            else
                DrawXY(dc, diagram as XYDiagram, series.Where(s => !(s is PieSeries2D)).ToList(), area);
            // The legend is always a strip at the right edge, at most 160 wide; DevExpress places
            // it by the Legend's position settings, which this stub's Legend lacks.
            if (legendWidth > 0)
                DrawLegend(dc, series.Where(s => s.ShowInLegend).ToList(), new Rect(size.Width - legendWidth, 10, legendWidth, size.Height - 20));
        }

        private void DrawXY(DrawingContext dc, XYDiagram diagram, List<Series> series, Rect area)
        {
            List<string> arguments = series.SelectMany(s => s.Points).Select(p => p.Argument ?? "").Distinct().ToList();
            List<double> values = series.SelectMany(s => s.Points).Select(p => p.Value).ToList();
            Pen axisPen = new Pen(Brushes.Gray, 1);
            dc.DrawLine(axisPen, area.BottomLeft, area.TopLeft);
            dc.DrawLine(axisPen, area.BottomLeft, area.BottomRight);
            if (arguments.Count == 0)
                return;
            double max = Math.Max(0, values.Max());
            double min = Math.Min(0, values.Min());
            if (max == min)
                max = min + 1;
            Func<double, double> y = v => area.Bottom - (v - min) / (max - min) * area.Height;
            string pattern = diagram == null ? null : diagram.ActualAxisY.ActualLabel.TextPattern;
            // Five labels at quarter steps of a range stretched to include zero, not DevExpress's
            // automatic grid spacing: values 10 to 50 give 0, 12.5, 25, 37.5, 50.
            for (int i = 0; i <= 4; i++)
            {
                double v = min + (max - min) * i / 4;
                DrawText(dc, FormatValue(pattern, v), new Point(2, y(v) - 7), 10, Brushes.Black);
            }
            double slot = area.Width / arguments.Count;
            for (int i = 0; i < arguments.Count; i++)
                DrawText(dc, arguments[i], new Point(area.Left + slot * i + 2, area.Bottom + 4), 10, Brushes.Black, slot - 4);
            // BarSeries3D is drawn as the same flat rectangles as BarSeries2D, unlike DevExpress,
            // which renders 3D bars in a 3D diagram.
            List<Series> bars = series.Where(s => s is BarSeries2D || s is BarSeries3D).ToList();
            double barGap = diagram == null ? 0 : Math.Min(diagram.BarDistance, slot / 4);
            for (int si = 0; si < series.Count; si++)
            {
                Series s = series[si];
                Brush seriesBrush = new SolidColorBrush(Palette[si % Palette.Length]);
                XYSeries xy = s as XYSeries;
                List<Point> line = new List<Point>();
                for (int pi = 0; pi < s.Points.Count; pi++)
                {
                    SeriesPoint point = s.Points[pi];
                    int ai = arguments.IndexOf(point.Argument ?? "");
                    Brush brush = xy != null && xy.ColorEach ? new SolidColorBrush(Palette[pi % Palette.Length]) : seriesBrush;
                    Point at;
                    if (bars.Contains(s))
                    {
                        int bi = bars.IndexOf(s);
                        double width = Math.Max(1, (slot - barGap) / bars.Count);
                        double left = area.Left + slot * ai + barGap / 2 + width * bi;
                        double top = Math.Min(y(point.Value), y(0));
                        dc.DrawRectangle(brush, null, new Rect(left, top, width, Math.Abs(y(point.Value) - y(0))));
                        at = new Point(left, top - 12);
                    }
                    else
                    {
                        at = new Point(area.Left + slot * ai + slot / 2, y(point.Value));
                        line.Add(at);
                        LineSeries2D lineSeries = s as LineSeries2D;
                        if (lineSeries == null || lineSeries.MarkerVisible)
                            dc.DrawEllipse(brush, null, at, 3, 3);
                        at.Y -= 14;
                    }
                    // Point labels are always formatted as #,0.##, whatever label text pattern
                    // DevExpress would apply.
                    if (s.LabelsVisibility)
                        DrawText(dc, FormatValue(null, point.Value), at, 9, Brushes.Black);
                }
                if (s is LineSeries2D)
                {
                    Pen pen = new Pen(seriesBrush, 2);
                    for (int i = 1; i < line.Count; i++)
                        dc.DrawLine(pen, line[i - 1], line[i]);
                }
            }
        }

        private void DrawPie(DrawingContext dc, PieSeries2D pie, Rect area)
        {
            double total = pie.Points.Sum(p => Math.Max(0, p.Value));
            if (total <= 0)
                return;
            double radius = Math.Min(area.Width, area.Height) / 2;
            Point center = new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);
            double angle = -Math.PI / 2;
            for (int i = 0; i < pie.Points.Count; i++)
            {
                double sweep = Math.Max(0, pie.Points[i].Value) / total * 2 * Math.PI;
                Point start = new Point(center.X + radius * Math.Cos(angle), center.Y + radius * Math.Sin(angle));
                Point end = new Point(center.X + radius * Math.Cos(angle + sweep), center.Y + radius * Math.Sin(angle + sweep));
                StreamGeometry slice = new StreamGeometry();
                using (StreamGeometryContext g = slice.Open())
                {
                    g.BeginFigure(center, true, true);
                    g.LineTo(start, false, false);
                    g.ArcTo(end, new Size(radius, radius), 0, sweep > Math.PI, SweepDirection.Clockwise, false, false);
                }
                dc.DrawGeometry(new SolidColorBrush(Palette[i % Palette.Length]), new Pen(Brushes.White, 1), slice);
                if (pie.LabelsVisibility)
                {
                    double mid = angle + sweep / 2;
                    DrawText(dc, pie.Points[i].Argument, new Point(center.X + radius * 0.6 * Math.Cos(mid), center.Y + radius * 0.6 * Math.Sin(mid)), 9, Brushes.Black);
                }
                angle += sweep;
            }
        }

        private void DrawLegend(DrawingContext dc, List<Series> series, Rect area)
        {
            double top = area.Top;
            List<Series> all = Diagram.Series.ToList();
            foreach (Series s in series)
            {
                dc.DrawRectangle(new SolidColorBrush(Palette[all.IndexOf(s) % Palette.Length]), null, new Rect(area.Left + 4, top + 3, 10, 10));
                DrawText(dc, s.DisplayName, new Point(area.Left + 18, top), 10, Brushes.Black, area.Width - 20);
                top += 16;
            }
        }

        private static string FormatValue(string pattern, double value)
        {
            if (string.IsNullOrEmpty(pattern))
                return value.ToString("#,0.##", CultureInfo.CurrentCulture);
            // Only {V} and {V:format} are filled in; other DevExpress placeholders such as {A} or
            // {S} stay as written, so "{A}: {V:N0}" with 1500 gives "{A}: 1,500" in an English
            // culture.
            return Regex.Replace(pattern, @"\{V(?::([^}]*))?\}", m => m.Groups[1].Success ? value.ToString(m.Groups[1].Value, CultureInfo.CurrentCulture) : value.ToString(CultureInfo.CurrentCulture));
        }

        private void DrawText(DrawingContext dc, string text, Point at, double size, Brush brush, double maxWidth = 0)
        {
            if (string.IsNullOrEmpty(text))
                return;
            FormattedText formatted = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection, new Typeface("Tahoma"), size, brush, 1.0);
            if (maxWidth > 0)
            {
                formatted.MaxTextWidth = maxWidth;
                formatted.MaxLineCount = 1;
                formatted.Trimming = TextTrimming.CharacterEllipsis;
            }
            dc.DrawText(formatted, at);
        }
    }
}
