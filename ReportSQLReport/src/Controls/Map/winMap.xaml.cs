/*
 * Opens a window whose map is centred on the given latitude and longitude, with a pushpin marking
 * that same point.
 */
using DevExpress.Xpf.Map;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Map
{
    /// <summary>
    /// Interaction logic for winMap.xaml
    /// </summary>
    public partial class winMap : Window
    {
        public winMap(double latitude, double longtitude)
        {
            InitializeComponent();
            
            // A single GeoPoint serves as both the map centre and the pin location, so the two
            // always coincide.
            GeoPoint point = new GeoPoint(latitude, longtitude);
            mapControl1.CenterPoint = point;
            pushpin1.Location = point;
        }
    }
}
