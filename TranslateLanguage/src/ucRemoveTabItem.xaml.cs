/*
 * Acts as a tab header whose close button removes its own TabItem from the TabControl given at
 * construction. The fields start as fresh empty controls, so with the parameterless constructor
 * the close button removes nothing from any visible tab control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace TranslateLanguage
{
    /// <summary>
    /// Interaction logic for ucRemoveTabItem.xaml
    /// </summary>
    public partial class ucRemoveTabItem : UserControl
    {
        TabControl tbc = new TabControl();
        TabItem tbcItem = new TabItem();
        int atf = 0;
        public ucRemoveTabItem()
        {
            InitializeComponent();
        }
        public ucRemoveTabItem(TabControl _tbc, TabItem _tbcItem, int _atf)
        {
            try
            {
                InitializeComponent();
                this.tbc = _tbc;
                this.tbcItem = _tbcItem;
                this.atf = _atf;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removing the item takes away the whole tab, including this header and the tab's
                // content.
                tbc.Items.Remove(tbcItem);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
