/*
 * Code-behind for a WPF user control; constructing it builds the visual tree declared in the
 * paired XAML markup, after which its named elements can be used.
 */
using DataBase;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.fld_Dashboard.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucFactorReport.xaml
    /// </summary>
    public partial class ucFactorReport : UserControl
    {
        #region Public Methods
        public ucFactorReport()
        {
            // InitializeComponent creates and assigns the XAML-declared elements, so it must run
            // before any code touches a named element of this control.
            InitializeComponent();
        }

        #endregion Public Methods

        #region Private Methods

        #region Events

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
        }

        private void grdFactor_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        #endregion Events

        #endregion Private Methods
    }
}
