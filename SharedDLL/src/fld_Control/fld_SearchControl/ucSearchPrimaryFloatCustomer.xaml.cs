/*
 * Lets a user pick a customer from a grid of the primary float customers returned by the
 * repository, filling the grid at construction and whenever the search text is blank.
 * Double-clicking a row stores it in SelectedCustomer and closes the hosting window, so a caller
 * that shows this control as a window's content can read SelectedCustomer once the window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass;
using System.Data.Entity;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for ucSearchPrimaryFloatCustomer.xaml
    /// </summary>
    public partial class ucSearchPrimaryFloatCustomer : UserControl
    {
        /// <summary>
        /// Stays null until a row is double-clicked, and is set to null if the double-click happens
        /// with no row selected, because the as-cast yields null.
        /// </summary>
        public csCustomer SelectedCustomer { get; set; }
        public ucSearchPrimaryFloatCustomer()
        {
            InitializeComponent();
            Search("");
        }

        private void Search(string term)
        {
            // Trimming first means a whitespace-only term splits into one empty string, so for
            // example "   " becomes "" and takes the show-all branch.
            term = term.Trim();
            List<csCustomer> list = new RepositoryService().GetPrimaryFloatCustomer();
            string[] arr = term.Split(new char[] { ' ' });
            if (arr.Count() == 0 || ((arr.Count() == 1) && (arr[0] == "")))
            {
                grdCustomer.ItemsSource = list;
                grdCustomer.RefreshData();
            }
        }
        private void txtSearchCuName_TextChanged(object sender, TextChangedEventArgs e)
        {
            Search(txtSearchCuName.Text);
        }

        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {
     
        }

        private void grdCustomer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SelectedCustomer = grdCustomer.SelectedItem as csCustomer;
            // The window closes only when this control is the window's direct content; if it sits
            // inside another panel, the selection is stored but nothing closes.
            if (this.Parent is Window)
            (this.Parent as Window).Close();
        }
    }
}
