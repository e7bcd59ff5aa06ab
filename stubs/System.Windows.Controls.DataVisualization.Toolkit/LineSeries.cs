// Stand-in for System.Windows.Controls.DataVisualization.Toolkit (Charting.LineSeries): the points joined by a line.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public class LineSeries : DataPointSeries
    {
        protected override void Render(DrawingContext dc, IList<KeyValuePair<string, double>> points, double min, double max)
        {
            DrawVerticalValueAxis(dc, points, min, max);
            Rect plot = PlotArea;
            double slot = plot.Width / points.Count;
            // The line and markers use one fixed brush, not a style from the chart's Palette as in
            // the toolkit.
            var pen = new Pen(SeriesBrush, 2);
            Point? previous = null;
            for (int i = 0; i < points.Count; i++)
            {
                var point = new Point(plot.Left + slot * i + slot / 2, YOf(points[i].Value, min, max));
                if (previous.HasValue)
                    dc.DrawLine(pen, previous.Value, point);
                dc.DrawEllipse(SeriesBrush, null, point, 3, 3);
                previous = point;
            }
        }
    }
}
