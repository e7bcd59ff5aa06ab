// Stand-in for System.Windows.Controls.DataVisualization.Toolkit (Charting.AreaSeries): the area between the points' line and zero, filled.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public class AreaSeries : DataPointSeries
    {
        protected override void Render(DrawingContext dc, IList<KeyValuePair<string, double>> points, double min, double max)
        {
            DrawVerticalValueAxis(dc, points, min, max);
            Rect plot = PlotArea;
            double slot = plot.Width / points.Count;
            double zero = YOf(0, min, max);
            var figure = new PathFigure { StartPoint = new Point(plot.Left + slot / 2, zero), IsClosed = true, IsFilled = true };
            for (int i = 0; i < points.Count; i++)
                figure.Segments.Add(new LineSegment(new Point(plot.Left + slot * i + slot / 2, YOf(points[i].Value, min, max)), true));
            figure.Segments.Add(new LineSegment(new Point(plot.Left + slot * (points.Count - 1) + slot / 2, zero), true));
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            // Fill and outline use one fixed brush; the toolkit's series get their brushes from
            // the chart's Palette.
            Brush fill = SeriesBrush.Clone();
            fill.Opacity = 0.6;
            dc.DrawGeometry(fill, new Pen(SeriesBrush, 1), geometry);
        }
    }
}
