using System.Windows.Controls;
using System.Windows;
using DataBase;
namespace Design.fld_Training
{
    /// <summary>
    /// Interaction logic for PageTrain.xaml
    /// </summary>
    public partial class PageTrain : Page
    {
        /// <summary>
        /// Page that hosts a document viewer for training content.
        /// </summary>
        public PageTrain()
        {
            InitializeComponent();
        }
    }
}
