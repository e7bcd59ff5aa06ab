/*
 * A tab header whose close button removes a given TabItem from a given TabControl.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using AccountingDataContext;
using DataBase.Class;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class ucClosableTab : UserControl
    {
        TabControl tbc = new TabControl();
        TabItem tbcItem = new TabItem();

        public ucClosableTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The targets are assigned after InitializeComponent. With the parameterless constructor,
        /// close acts only on the fresh placeholder controls created by the field initializers.
        /// </summary>
        public ucClosableTab(TabControl _tbc,  TabItem _tbcItem)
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
