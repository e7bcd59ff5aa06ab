/*
 * Code-behind for a user control whose constructor just loads the layout defined in its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
namespace Report.Class
{
    /// <summary>
    /// Interaction logic for CloseableHeader.xaml
    /// </summary>
    public partial class CloseableHeader : UserControl
    {
        #region Initialize
        public CloseableHeader()
        {
            // Must run before any element named in the markup is used, since it creates those
            // elements.
            InitializeComponent();
        }
        #endregion

    }
}
