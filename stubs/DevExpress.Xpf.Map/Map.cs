// Stand-in for DevExpress.Xpf.Map (DevExpress WPF map library): a map centred on a point with pushpins. It loads no map
// imagery (that needs a tile service); it draws a coordinate grid with the pushpins placed around the centre.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Map
{
    /// <summary>A place by latitude and longitude, in degrees.</summary>
    public class GeoPoint
    {
        public GeoPoint()
        {
        }

        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public override string ToString()
        {
            return Latitude.ToString("0.######", CultureInfo.InvariantCulture) + ", " + Longitude.ToString("0.######", CultureInfo.InvariantCulture);
        }
    }

    public abstract class MapItem : FrameworkContentElement
    {
        internal Action Changed { get; set; }
    }

    public class MapPushpin : MapItem
    {
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(GeoPoint), typeof(MapPushpin), new PropertyMetadata(null, (d, e) => ((MapPushpin)d).Changed?.Invoke()));

        public GeoPoint Location
        {
            get { return (GeoPoint)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
    }

    [ContentProperty("Items")]
    public class MapItemStorage : FrameworkContentElement
    {
        private readonly ObservableCollection<MapItem> items = new ObservableCollection<MapItem>();

        public MapItemStorage()
        {
            items.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (MapItem item in e.NewItems)
                        item.Changed = () => Changed?.Invoke();
                }
                Changed?.Invoke();
            };
        }

        public ObservableCollection<MapItem> Items
        {
            get { return items; }
        }

        internal Action Changed { get; set; }
    }

    public class VectorLayer : FrameworkContentElement
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(MapItemStorage), typeof(VectorLayer), new PropertyMetadata(null, (d, e) => ((VectorLayer)d).OnDataChanged()));

        public MapItemStorage Data
        {
            get { return (MapItemStorage)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        internal Action Changed { get; set; }

        private void OnDataChanged()
        {
            if (Data != null)
                Data.Changed = () => Changed?.Invoke();
            Changed?.Invoke();
        }
    }

    [ContentProperty("Layers")]
    public class MapControl : Control
    {
        public static readonly DependencyProperty CenterPointProperty =
            DependencyProperty.Register("CenterPoint", typeof(GeoPoint), typeof(MapControl), new PropertyMetadata(null, (d, e) => ((MapControl)d).InvalidateVisual()));

        /// <summary>Web-map zoom level of the drawing: at level z the world is 256 * 2^z pixels wide.</summary>
        private const double ZoomLevel = 12;

        private readonly ObservableCollection<VectorLayer> layers = new ObservableCollection<VectorLayer>();

        public MapControl()
        {
            ClipToBounds = true;
            layers.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (VectorLayer layer in e.NewItems)
                    {
                        layer.Changed = InvalidateVisual;
                        AddLogicalChild(layer);
                    }
                }
                InvalidateVisual();
            };
        }

        public ObservableCollection<VectorLayer> Layers
        {
            get { return layers; }
        }

        public GeoPoint CenterPoint
        {
            get { return (GeoPoint)GetValue(CenterPointProperty); }
            set { SetValue(CenterPointProperty, value); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            Rect bounds = new Rect(RenderSize);
            dc.DrawRectangle(new SolidColorBrush(Color.FromRgb(0xE8, 0xEE, 0xF2)), null, bounds);
            Pen gridPen = new Pen(new SolidColorBrush(Color.FromRgb(0xC8, 0xD2, 0xDA)), 1);
            for (double x = 0; x < bounds.Width; x += 64)
                dc.DrawLine(gridPen, new Point(x, 0), new Point(x, bounds.Height));
            for (double y = 0; y < bounds.Height; y += 64)
                dc.DrawLine(gridPen, new Point(0, y), new Point(bounds.Width, y));
            // With no CenterPoint set, this stub centres the drawing on latitude 0, longitude 0.
            GeoPoint center = CenterPoint ?? new GeoPoint();
            foreach (VectorLayer layer in layers)
            {
                if (layer.Data == null)
                    continue;
                foreach (MapItem item in layer.Data.Items)
                {
                    MapPushpin pin = item as MapPushpin;
                    if (pin == null || pin.Location == null)
                        continue;
                    Point at = ToScreen(pin.Location, center, bounds);
                    // Each pushpin is drawn here as a red dot labelled with its coordinates, not
                    // as the pushpin shape that DevExpress draws.
                    dc.DrawEllipse(Brushes.Red, new Pen(Brushes.White, 2), at, 7, 7);
                    FormattedText label = new FormattedText(pin.Location.ToString(), CultureInfo.InvariantCulture, FlowDirection.LeftToRight, new Typeface("Tahoma"), 11, Brushes.Black, 1.0);
                    dc.DrawText(label, new Point(at.X + 10, at.Y - 6));
                }
            }
        }

        /// <summary>Web Mercator projection of a point relative to the centre.</summary>
        private Point ToScreen(GeoPoint point, GeoPoint center, Rect bounds)
        {
            // The zoom is fixed at level 12 here, so the scale is 256 * 4096 = 1,048,576 pixels
            // around the world. DevExpress's MapControl has a settable ZoomLevel property instead.
            double scale = 256 * Math.Pow(2, ZoomLevel);
            Func<GeoPoint, Point> project = p =>
            {
                double x = (p.Longitude + 180) / 360 * scale;
                double sin = Math.Sin(p.Latitude * Math.PI / 180);
                double y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * scale;
                return new Point(x, y);
            };
            Point c = project(center);
            Point p2 = project(point);
            return new Point(bounds.Width / 2 + p2.X - c.X, bounds.Height / 2 + p2.Y - c.Y);
        }
    }
}
