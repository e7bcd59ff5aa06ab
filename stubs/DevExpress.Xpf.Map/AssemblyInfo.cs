// Stand-in for the DevExpress WPF map library (DevExpress.Xpf.Map): XAML namespace registration.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/map", "DevExpress.Xpf.Map")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/map", "dxm")]
