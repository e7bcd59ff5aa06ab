/*
 * Touch-screen definitions panel whose People button replaces whatever the host's center dock
 * panel shows with a new People view, working on the MainTouch instance passed to the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsTouch
{
    public partial class USRCNTRL_Definitions : System.Windows.Controls.UserControl
    {
        #region Constructor
        public USRCNTRL_Definitions(MainTouch _mainTouch)
        {
            InitializeComponent();
            mainTouch = _mainTouch;
        }
        #endregion
        #region Features
        MainTouch mainTouch = new MainTouch();
        #endregion
        #region Events
        private void BTN_People_Click(object sender, RoutedEventArgs e)
        {
            People people = new People();
            // Clearing first leaves the new People view as the panel's only child.
            mainTouch.DCKPNL_CenterTouch.Children.Clear();
            mainTouch.DCKPNL_CenterTouch.Children.Add(people);
        }
        #endregion
    }
}
