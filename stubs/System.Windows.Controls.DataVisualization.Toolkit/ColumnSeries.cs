// Stand-in for System.Windows.Controls.DataVisualization.Toolkit (Charting.ColumnSeries): vertical bars, one per point.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public class ColumnSeries : DataPointSeries
    {
        protected override void Render(DrawingContext dc, IList<KeyValuePair<string, double>> points, double min, double max)
        {
            DrawVerticalValueAxis(dc, points, min, max);
            Rect plot = PlotArea;
            double slot = plot.Width / points.Count;
            double zero = YOf(0, min, max);
            for (int i = 0; i < points.Count; i++)
            {
                double y = YOf(points[i].Value, min, max);
                // Every bar uses the one fixed brush; toolkit series take theirs from the chart's
                // Palette.
                dc.DrawRectangle(SeriesBrush, null, new Rect(plot.Left + slot * i + slot * 0.15, Math.Min(y, zero), slot * 0.7, Math.Abs(zero - y)));
            }
        }
    }
}
