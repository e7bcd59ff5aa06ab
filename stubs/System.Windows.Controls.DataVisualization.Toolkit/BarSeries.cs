// Stand-in for System.Windows.Controls.DataVisualization.Toolkit (Charting.BarSeries): horizontal bars, one per point.
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public class BarSeries : DataPointSeries
    {
        protected override void Render(DrawingContext dc, IList<KeyValuePair<string, double>> points, double min, double max)
        {
            // Categories run down the left margin, values along the bottom.
            var plot = new Rect(AxisMargin * 2, 2, Math.Max(0, ActualWidth - AxisMargin * 2 - 4), Math.Max(0, ActualHeight - LabelHeight - 2));
            double slot = plot.Height / points.Count;
            Func<double, double> xOf = v => plot.Left + (v - min) / (max - min) * plot.Width;
            double zero = xOf(0);
            dc.DrawLine(AxisPen, new Point(zero, plot.Top), new Point(zero, plot.Bottom));
            dc.DrawLine(AxisPen, plot.BottomLeft, plot.BottomRight);
            // Only the minimum and maximum values are labelled, whereas the toolkit's generated
            // linear axis labels values at regular intervals.
            dc.DrawText(MakeText(min.ToString("N0", CultureInfo.CurrentCulture)), new Point(plot.Left, plot.Bottom + 2));
            FormattedText maxText = MakeText(max.ToString("N0", CultureInfo.CurrentCulture));
            dc.DrawText(maxText, new Point(Math.Max(plot.Left, plot.Right - maxText.Width), plot.Bottom + 2));
            for (int i = 0; i < points.Count; i++)
            {
                double x = xOf(points[i].Value);
                dc.DrawRectangle(SeriesBrush, null, new Rect(Math.Min(x, zero), plot.Top + slot * i + slot * 0.15, Math.Abs(x - zero), slot * 0.7));
                FormattedText label = MakeText(points[i].Key);
                label.MaxTextWidth = AxisMargin * 2 - 4;
                label.MaxLineCount = 1;
                label.Trimming = TextTrimming.CharacterEllipsis;
                dc.DrawText(label, new Point(2, plot.Top + slot * i + Math.Max(0, (slot - label.Height) / 2)));
            }
        }
    }
}
