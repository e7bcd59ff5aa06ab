/*
 * Holds a tab header control whose close button removes one given TabItem from one given
 * TabControl, both passed to the constructor. With the parameterless constructor both fields are
 * new empty controls, so a click removes nothing from any visible tab strip.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace SharedDLL.fld_Control.fld_OnDemandControl
{
    /// <summary>
    /// Interaction logic for UcClosableTab.xaml
    /// </summary>
    public partial class UcClosableTab : UserControl
    {
        TabControl tbc = new TabControl();
        TabItem tbcItem = new TabItem();
        public UcClosableTab()
        {
            InitializeComponent();
        }
        public UcClosableTab(TabControl _tbc, TabItem _tbcItem)
        {
            InitializeComponent();
            tbc = _tbc;
            tbcItem = _tbcItem;
        }
        public void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            tbc.Items.Remove(tbcItem);
        }
    }
}
