// Stand-in for System.Windows.Controls.DataVisualization.Toolkit (Charting series): a series that reads points from ItemsSource by value paths and draws them.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>
    /// Base of the series: each item of <see cref="ItemsSource"/> gives one point, its category
    /// (label) read through <see cref="IndependentValuePath"/> and its number through
    /// <see cref="DependentValuePath"/>. The series redraws when the source or its contents change.
    /// </summary>
    public abstract class DataPointSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(DataPointSeries), new PropertyMetadata(null, OnItemsSourceChanged));

        public static readonly DependencyProperty IndependentValuePathProperty = DependencyProperty.Register(
            "IndependentValuePath", typeof(string), typeof(DataPointSeries),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty DependentValuePathProperty = DependencyProperty.Register(
            "DependentValuePath", typeof(string), typeof(DataPointSeries),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        protected const double AxisMargin = 40;
        protected const double LabelHeight = 18;
        protected static readonly Brush SeriesBrush = new SolidColorBrush(Color.FromRgb(0x41, 0x7E, 0xC1));
        protected static readonly Pen AxisPen = new Pen(Brushes.Gray, 1);

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string IndependentValuePath
        {
            get { return (string)GetValue(IndependentValuePathProperty); }
            set { SetValue(IndependentValuePathProperty, value); }
        }

        public string DependentValuePath
        {
            get { return (string)GetValue(DependentValuePathProperty); }
            set { SetValue(DependentValuePathProperty, value); }
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (DataPointSeries)d;
            if (e.OldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= series.Source_CollectionChanged;
            if (e.NewValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += series.Source_CollectionChanged;
            series.InvalidateVisual();
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            InvalidateVisual();
        }

        /// <summary>Reads a (possibly dotted) property path from an item; an empty path gives the item itself.</summary>
        private static object ReadPath(object item, string path)
        {
            if (string.IsNullOrEmpty(path))
                return item;
            object current = item;
            foreach (string name in path.Split('.'))
            {
                if (current == null)
                    return null;
                PropertyInfo property = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                    return null;
                current = property.GetValue(current, null);
            }
            return current;
        }

        /// <summary>The points of the series, in source order; items whose value is not a number count as 0.</summary>
        protected IList<KeyValuePair<string, double>> ReadPoints()
        {
            var points = new List<KeyValuePair<string, double>>();
            if (ItemsSource == null)
                return points;
            foreach (object item in ItemsSource)
            {
                object label = ReadPath(item, IndependentValuePath);
                object value = ReadPath(item, DependentValuePath);
                double number = 0;
                if (value != null)
                {
                    try
                    {
                        number = Convert.ToDouble(value, CultureInfo.CurrentCulture);
                    }
                    catch (FormatException)
                    {
                    }
                    catch (InvalidCastException)
                    {
                    }
                }
                points.Add(new KeyValuePair<string, double>(Convert.ToString(label, CultureInfo.CurrentCulture) ?? string.Empty, number));
            }
            return points;
        }

        protected FormattedText MakeText(string text)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Tahoma"), 11, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            IList<KeyValuePair<string, double>> points = ReadPoints();
            if (points.Count == 0 || ActualWidth <= AxisMargin || ActualHeight <= LabelHeight * 2)
                return;
            double min = Math.Min(0, points.Min(p => p.Value));
            double max = Math.Max(0, points.Max(p => p.Value));
            if (max == min)
                max = min + 1;
            Render(drawingContext, points, min, max);
        }

        /// <summary>Draws the points; min and max are the value range, always including zero.</summary>
        protected abstract void Render(DrawingContext dc, IList<KeyValuePair<string, double>> points, double min, double max);

        /// <summary>The plot area: the element less a left margin for value labels and a bottom row for category labels.</summary>
        protected Rect PlotArea
        {
            get { return new Rect(AxisMargin, LabelHeight / 2, Math.Max(0, ActualWidth - AxisMargin - 4), Math.Max(0, ActualHeight - LabelHeight * 1.5)); }
        }

        /// <summary>Vertical position of a value in the plot area (series with a vertical value axis).</summary>
        protected double YOf(double value, double min, double max)
        {
            Rect plot = PlotArea;
            return plot.Bottom - (value - min) / (max - min) * plot.Height;
        }

        /// <summary>Draws the axes, the min/max value labels and the category labels under evenly spaced slots.</summary>
        protected void DrawVerticalValueAxis(DrawingContext dc, IList<KeyValuePair<string, double>> points, double min, double max)
        {
            Rect plot = PlotArea;
            dc.DrawLine(AxisPen, plot.TopLeft, plot.BottomLeft);
            double zero = YOf(0, min, max);
            dc.DrawLine(AxisPen, new Point(plot.Left, zero), new Point(plot.Right, zero));
            dc.DrawText(MakeText(max.ToString("N0", CultureInfo.CurrentCulture)), new Point(2, plot.Top - 6));
            dc.DrawText(MakeText(min.ToString("N0", CultureInfo.CurrentCulture)), new Point(2, plot.Bottom - 6));
            double slot = plot.Width / points.Count;
            for (int i = 0; i < points.Count; i++)
            {
                FormattedText label = MakeText(points[i].Key);
                label.MaxTextWidth = Math.Max(1, slot);
                label.MaxLineCount = 1;
                label.Trimming = TextTrimming.CharacterEllipsis;
                dc.DrawText(label, new Point(plot.Left + slot * i + Math.Max(0, (slot - label.Width) / 2), plot.Bottom + 2));
            }
        }
    }
}
