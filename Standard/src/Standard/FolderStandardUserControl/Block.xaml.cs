#region

using System.Windows;

#endregion

namespace Standard.FolderStandardUserControl
{
    /// <summary>
    ///     Interaction logic for Block
    /// </summary>
    public partial class Block
    {
        public Block()
        {
            // Loads Block.xaml, creating the LayoutRoot grid; without it LayoutRoot stays null.
            InitializeComponent();
        }
    }
}
