/*
 * Close button for a tab page. It removes its tab item from the owning TabControl, and when only
 * one item is left it collapses one of two ribbon groups on the main window, chosen by the code
 * atf.
 */
using Design.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucRemoveTabItem.xaml
    /// </summary>
    public partial class ucRemoveTabItem : UserControl
    {
        /// <summary>
        /// These defaults are separate new controls, so closing a control built with the
        /// parameterless constructor removes nothing from any visible tab strip.
        /// </summary>
        TabControl tbc = new TabControl();
        TabItem tbcItem = new TabItem();
        int atf;
        public ucRemoveTabItem()
        {
            InitializeComponent();
        }
        public ucRemoveTabItem(TabControl _tbc , TabItem _tbcItem , int _atf)
        {
            try
            {
                InitializeComponent();
                tbc = _tbc;
                tbcItem = _tbcItem;
                atf = _atf;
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
                tbc.Items.Remove(tbcItem);
                // بسته شدن منوی منشی هوشمند در صورت بسته شدن تمام تب ها
                if (tbc.Items.Count == 1 )
                {
                    // Code 1 hides the raw-data group and code 2 hides the secretary group; any
                    // other code leaves the ribbon unchanged.
                    if (atf == 1)
                    {
                        StaticVariable.mainWindows.rpbiRawData.Visibility = Visibility.Collapsed;
                        StaticVariable.mainWindows.rpbiRawData.Expanded = false;
                    }
                    else if (atf == 2)
                    {
                        StaticVariable.mainWindows.rpbiSeretary.Visibility = Visibility.Collapsed;
                        StaticVariable.mainWindows.rpbiSeretary.Expanded = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
