// Stand-in for DevExpress.Xpf.Core (DevExpress WPF core library): the tab control and its tab items.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    public class DXTabControl : TabControl
    {
    }

    public class DXTabItem : TabItem
    {
    }
}
