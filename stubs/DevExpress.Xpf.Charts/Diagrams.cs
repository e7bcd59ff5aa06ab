// Stand-in for DevExpress.Xpf.Charts (DevExpress WPF charts library): diagrams, the areas that hold series, and their axes.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Charts
{
    [ContentProperty("Series")]
    public abstract class Diagram : FrameworkContentElement
    {
        private readonly ObservableCollection<Series> series = new ObservableCollection<Series>();

        protected Diagram()
        {
            series.CollectionChanged += OnSeriesChanged;
        }

        public ObservableCollection<Series> Series
        {
            get { return series; }
        }

        /// <summary>Told to redraw when series or their points change.</summary>
        internal Action Changed { get; set; }

        internal void OnChanged()
        {
            Changed?.Invoke();
        }

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Series added in e.NewItems)
                    added.Changed = OnChanged;
            }
            OnChanged();
        }
    }

    public abstract class XYDiagram : Diagram
    {
        public static readonly DependencyProperty BarDistanceProperty =
            DependencyProperty.Register("BarDistance", typeof(double), typeof(XYDiagram));

        private readonly AxisBase axisX = new AxisBase();
        private readonly AxisBase axisY = new AxisBase();

        /// <summary>The gap between the bars of one argument.</summary>
        public double BarDistance
        {
            get { return (double)GetValue(BarDistanceProperty); }
            set { SetValue(BarDistanceProperty, value); }
        }

        /// <summary>The argument axis.</summary>
        public AxisBase ActualAxisX
        {
            get { return axisX; }
        }

        /// <summary>The value axis.</summary>
        public AxisBase ActualAxisY
        {
            get { return axisY; }
        }
    }

    public class XYDiagram2D : XYDiagram
    {
        /// <summary>A fixed gap in pixels between the bars of one argument.</summary>
        public int BarDistanceFixed
        {
            get { return (int)BarDistance; }
            set { BarDistance = value; }
        }
    }

    public class XYDiagram3D : XYDiagram
    {
        public static readonly DependencyProperty SeriesDistanceProperty =
            DependencyProperty.Register("SeriesDistance", typeof(double), typeof(XYDiagram3D));

        public static readonly DependencyProperty SeriesPaddingProperty =
            DependencyProperty.Register("SeriesPadding", typeof(double), typeof(XYDiagram3D));

        /// <summary>The depth between series (drawn flat by the stand-in).</summary>
        public double SeriesDistance
        {
            get { return (double)GetValue(SeriesDistanceProperty); }
            set { SetValue(SeriesDistanceProperty, value); }
        }

        public double SeriesPadding
        {
            get { return (double)GetValue(SeriesPaddingProperty); }
            set { SetValue(SeriesPaddingProperty, value); }
        }
    }

    /// <summary>A diagram without axes, for pie series.</summary>
    public class SimpleDiagram2D : Diagram
    {
    }

    public class AxisBase
    {
        private readonly AxisLabel label = new AxisLabel();

        public AxisLabel ActualLabel
        {
            get { return label; }
        }
    }

    public class AxisLabel
    {
        /// <summary>The label text: {V} is the value, with a format as in "{V:#,0}".</summary>
        public string TextPattern { get; set; }

        /// <summary>The label's rotation in degrees.</summary>
        public double Angle { get; set; }
    }

    /// <summary>A label placed at a given axis value.</summary>
    public class CustomAxisLabel
    {
    }
}
