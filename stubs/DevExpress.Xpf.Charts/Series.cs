// Stand-in for DevExpress.Xpf.Charts (DevExpress WPF charts library): series, the argument/value points a chart draws.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Charts
{
    /// <summary>One point: an argument (text, number or date) and its value.</summary>
    public class SeriesPoint
    {
        public SeriesPoint()
        {
        }

        public SeriesPoint(object argument, double value)
        {
            Argument = argument == null ? null : argument.ToString();
            Value = value;
        }

        public SeriesPoint(DateTime argument, double value)
        {
            // Keeps the date only as short-date text in the current culture. A DevExpress
            // SeriesPoint keeps the DateTime itself, as its DateTimeArgument.
            Argument = argument.ToShortDateString();
            Value = value;
        }

        public string Argument { get; set; }

        /// <summary>
        /// In this stub Value is a plain property, so changing the Value of a point already in
        /// Points raises nothing and causes no redraw; only adding, removing or replacing points
        /// does. In DevExpress, Value is a dependency property, and such a change updates the
        /// chart.
        /// </summary>
        public double Value { get; set; }
    }

    public class SeriesPointCollection : ObservableCollection<SeriesPoint>
    {
        public void AddRange(IEnumerable<SeriesPoint> points)
        {
            foreach (SeriesPoint point in points)
                Add(point);
        }
    }

    [ContentProperty("Points")]
    public abstract class Series : FrameworkContentElement
    {
        public static readonly DependencyProperty DisplayNameProperty =
            DependencyProperty.Register("DisplayName", typeof(string), typeof(Series));

        public static readonly DependencyProperty ShowInLegendProperty =
            DependencyProperty.Register("ShowInLegend", typeof(bool), typeof(Series), new PropertyMetadata(true));

        public static readonly DependencyProperty LabelsVisibilityProperty =
            DependencyProperty.Register("LabelsVisibility", typeof(bool), typeof(Series));

        public static readonly DependencyProperty CrosshairLabelPatternProperty =
            DependencyProperty.Register("CrosshairLabelPattern", typeof(string), typeof(Series));

        private readonly SeriesPointCollection points = new SeriesPointCollection();

        protected Series()
        {
            points.CollectionChanged += (s, e) => OnChanged();
        }

        public string DisplayName
        {
            get { return (string)GetValue(DisplayNameProperty); }
            set { SetValue(DisplayNameProperty, value); }
        }

        public bool ShowInLegend
        {
            get { return (bool)GetValue(ShowInLegendProperty); }
            set { SetValue(ShowInLegendProperty, value); }
        }

        /// <summary>Shows each point's value next to it.</summary>
        public bool LabelsVisibility
        {
            get { return (bool)GetValue(LabelsVisibilityProperty); }
            set { SetValue(LabelsVisibilityProperty, value); }
        }

        /// <summary>The tooltip text of a point: {A} is its argument, {V} its value.</summary>
        public string CrosshairLabelPattern
        {
            get { return (string)GetValue(CrosshairLabelPatternProperty); }
            set { SetValue(CrosshairLabelPatternProperty, value); }
        }

        public SeriesPointCollection Points
        {
            get { return points; }
        }

        /// <summary>Told to redraw when points change.</summary>
        internal Action Changed { get; set; }

        internal void OnChanged()
        {
            Changed?.Invoke();
        }
    }

    public abstract class XYSeries : Series
    {
        public static readonly DependencyProperty ColorEachProperty =
            DependencyProperty.Register("ColorEach", typeof(bool), typeof(XYSeries));

        /// <summary>Gives every point its own colour.</summary>
        public bool ColorEach
        {
            get { return (bool)GetValue(ColorEachProperty); }
            set { SetValue(ColorEachProperty, value); }
        }
    }

    public class BarSeries2D : XYSeries
    {
    }

    public class BarSideBySideSeries2D : BarSeries2D
    {
    }

    public class BarStackedSeries2D : BarSeries2D
    {
    }

    public class ColumnSeries2D : BarSeries2D
    {
    }

    public class BarSeries3D : XYSeries
    {
    }

    public class LineSeries2D : XYSeries
    {
        public static readonly DependencyProperty MarkerVisibleProperty =
            DependencyProperty.Register("MarkerVisible", typeof(bool), typeof(LineSeries2D), new PropertyMetadata(true));

        /// <summary>Draws a dot at each point.</summary>
        public bool MarkerVisible
        {
            get { return (bool)GetValue(MarkerVisibleProperty); }
            set { SetValue(MarkerVisibleProperty, value); }
        }

        /// <summary>Draws the series again (the stand-in draws without animation).</summary>
        public void Animate()
        {
            OnChanged();
        }
    }

    public class PointSeries2D : XYSeries
    {
    }

    public class PieSeries2D : Series
    {
    }
}
