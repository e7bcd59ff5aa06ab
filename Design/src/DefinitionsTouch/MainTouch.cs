using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsTouch
{
    /// <summary>
    /// The touch main window: the touch screens show their content in its centre panel, which
    /// fills the window.
    /// </summary>
    public class MainTouch : Window
    {
        public DockPanel DCKPNL_CenterTouch { get; private set; }

        public MainTouch()
        {
            DCKPNL_CenterTouch = new DockPanel();
            Content = DCKPNL_CenterTouch;
        }
    }
}
