/*
 * Lets the user tick products and optionally a date range, and hands the choice back through
 * static members of csAllMethod. The full product list is loaded once into Allproduct. Searching
 * swaps the list's ItemsSource for a filtered copy holding the same objects, so ticking an item in
 * a filtered view changes its entry in Allproduct. Select writes the ids of all active products
 * and both dates; Cancel empties the id list and nulls the dates. Errors in most handlers go to
 * ClassExceptions.exeption instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using Design.DefinitionsWindows.fld_MessageProject.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for winProductList.xaml
    /// </summary>
    /// 
    public partial class winProductList : Window
    {
        #region Constructor
        public winProductList()
        {
            try
            {
                InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                LoadProduct();
            }
            catch (Exception exc)
            { ClassExceptions.exeption(exc, ""); }

        }
        #endregion
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Calling the base handler and then DragMove while the left button is held lets the
            // user drag the window by pressing on any part that does not handle the click itself.
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }
        #region Load
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        #region Actions
        #region Operation
        private void chkFactorDate_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The null check covers Checked firing while the XAML is still loading, before the
                // field is assigned. Hidden keeps the grid's layout space reserved, unlike
                // Collapsed.
                if (chkFactorDate != null && chkFactorDate.IsChecked.Value)
                {
                    grdDate.Visibility = Visibility.Visible;
                }
                else
                {
                    grdDate.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        void LoadProduct()
        {
            try
            {
                lstProductList.ItemsSource = null;
                // Replaces the whole list, so any earlier ticks and filtering are lost.
                Allproduct = new csAllMethod().LoadAllProduct() ;
                lstProductList.ItemsSource = Allproduct;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }

        private void chkFactorDate_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (chkFactorDate != null)
                {
                    grdDate.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the full product list, so ticked products hidden by the search filter are
                // still selected.
                csAllMethod.lstProductid = (Allproduct.Where(p => p.Active == true).Select(q => q.Id)).ToList();
                // Both dates are copied whether or not the date checkbox is ticked.
                csAllMethod.StartDate = dtpStartDate.SelectedDateTime;
                csAllMethod.EndDate = dtpEndDate.SelectedDateTime;
                this.Close();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the existing list in place rather than replacing it, so anything holding
                // the same reference also sees it empty. The null check covers a cancel before any
                // Select has set the list.
                if(csAllMethod.lstProductid!=null) csAllMethod.lstProductid.Clear();
                csAllMethod.StartDate = null;
                csAllMethod.EndDate = null ;
                this.Close();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        #endregion
        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstProductList != null && lstProductList.ItemsSource != null)
                {
                    // After a search, ItemsSource is the filtered copy, so only the matching
                    // products are ticked here.
                    foreach (var product in lstProductList.ItemsSource)
                    {
                        if ((product as csManageMessage).Active == false)
                        {
                            (product as csManageMessage).Active = true;
                        }

                    }
                    // Redraws the rows so they show the changed Active values, which might not
                    // appear otherwise if the items raise no change notifications.
                    lstProductList.Items.Refresh();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstProductList != null && lstProductList.ItemsSource != null)
                {
                    // Same scope as ticking: only the products currently listed are cleared.
                    foreach (var product in lstProductList.ItemsSource)
                    {
                        if ((product as csManageMessage).Active == true)
                        {
                            (product as csManageMessage).Active = false;
                        }

                    }
                    lstProductList.Items.Refresh();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        #endregion

        #region Search
        private void txtSearchProduct_GotFocus(object sender, RoutedEventArgs e)
        {
            // Clears the hint text on focus; setting Text to empty also fires TextChanged, which
            // restores the full list.
            if (txtSearchProduct.Text == "جستجوی کالا بر اساس نام و سریال")
                txtSearchProduct.Text = "";
        }

        private void txtSearchProduct_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Unfiltered list filled by LoadProduct; the search filters from it and Select reads it.
        /// </summary>
        List<csManageMessage> Allproduct = new List<csManageMessage>();
        private void txtSearchProduct_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A product matches when its code's text starts with the search text or its name
            // contains it, case-sensitively; e.g. "12" matches code 1234 but not 3120. Empty text
            // matches every product, so clearing the box shows them all. With no products loaded,
            // the filter is skipped.
            if (Allproduct.Count() > 0)
                lstProductList.ItemsSource = Allproduct.Where(p => p.ProductCode.ToString().StartsWith(txtSearchProduct.Text) || p.ProductName.Contains(txtSearchProduct.Text)).ToList ();
        }
        #endregion
    }
}
