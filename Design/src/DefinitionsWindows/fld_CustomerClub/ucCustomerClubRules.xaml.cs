/*
 * Lets the user build a list of customer-club point rules in a grid and save it in one batch. The
 * grid starts from ccrManager.GetAllRules(). Picking a product through winSearchProduct stores its
 * ID in btnSelectProductHeader.Tag and its code in btnAdd.Tag. BtnAdd_Click then reads both,
 * together with the price boxes and date pickers, to append a rule. Adds and deletes only change
 * the in-memory list bound to grdRules; nothing is stored until BtnSave_Click passes the whole
 * list to ccrManager.Save.
 */
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_CustomerClub
{
    /// <summary>
    /// Interaction logic for ucCustomerClubRules.xaml
    /// </summary>
    public partial class ucCustomerClubRules : UserControl
    {
        public ucCustomerClubRules()
        {
            InitializeComponent();
            // The grid's ItemsSource is the working list for every later add, delete and save.
            // Those handlers cast it back with `as List<csCustomerClubRule>`, so if GetAllRules
            // yields any other type they get null.
            grdRules.ItemsSource = ccrManager.GetAllRules();
        }
        /// <summary>
        /// Holds the current product search window so Wp_Closing can read its selection; a new one
        /// is created on each product-button click.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Product.winSearchProduct wp;

        /// <summary>
        /// One manager is used both to load the rules at start-up and to save the edited list.
        /// </summary>
        SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomerClubRules ccrManager = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomerClubRules();

        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // A rule needs all three price boxes non-blank after trimming and a chosen product (a
            // non-null header Tag). Otherwise a message is shown and nothing is added. The date
            // pickers are not checked here.
            if (!(!string.IsNullOrEmpty(txtfromPrice.Text.Trim()) && 
                !string.IsNullOrEmpty(txtToPrice.Text.Trim()) && 
                !string.IsNullOrEmpty(txtPointPrice.Text.Trim())) ||
                btnSelectProductHeader.Tag == null)
            { 
                csAsanMessageBox.Show("تمام موارد خواسته شده باید پر شوند", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            List<SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule> classes = grdRules.ItemsSource as List<SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule>;

            // Row numbers follow the list length: with 3 rules already in the grid, the new one
            // gets row 4. decimal.Parse and int.Parse throw on text that is not a number.
            // ProductCode relies on btnAdd.Tag having been filled by Wp_Closing together with the
            // header Tag.
            SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule obj = new SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule()
            {
                row = classes.Count + 1,
                fromPrice = decimal.Parse(txtfromPrice.Text),
                ToPrice = decimal.Parse(txtToPrice.Text),
                ProductID = int.Parse(btnSelectProductHeader.Tag.ToString()),
                ProductName = btnSelectProductHeader.Content.ToString(),
                PointPrice = decimal.Parse(txtPointPrice.Text),
                ProductCode = long.Parse(btnAdd.Tag.ToString()),
                StartDate = dtpStart.SelectedDateTime,
                EndDate = dtpEnd.SelectedDateTime
            };

            classes.Add(obj);
            // List<T> raises no change notifications, and assigning the same instance again is not
            // a property change. ItemsSource is therefore cleared first so the grid re-reads the
            // list.
            grdRules.ItemsSource = null;
            grdRules.ItemsSource = classes;

            // Clearing both Tags means the next rule needs a fresh product choice; the start and
            // end dates are kept for the next entry.
            ResetHeaderForm();
            btnSelectProductHeader.Focus();
        }

        void ResetHeaderForm()
        {
            txtfromPrice.Text = "";
            txtToPrice.Text = "";
            txtPointPrice.Text = "";

            btnAdd.Tag = null;
            btnSelectProductHeader.Tag = null;
            btnSelectProductHeader.Content = "انتخاب کنید";
        }

        private void BtnSelectProductHeader_Click(object sender, RoutedEventArgs e)
        {
            wp  = new SharedDLL.fld_ControlClass.fld_Product.winSearchProduct(true );

            wp.ShowInTaskbar = true;
            wp.ShowActivated = true;
            wp.Closing += Wp_Closing;
            // ShowDialog blocks until the search window closes, and its Closing handler runs
            // before that. By the time focus moves to the start date, the selection is already on
            // the buttons.
            wp.ShowDialog();

            dtpStart.Focus();
        }

        private void Wp_Closing(object sender, CancelEventArgs e)
        {
            // Only a selection with a positive Product_ID is taken; closing without one leaves the
            // previous choice untouched.
            if (wp.selectedProduct != null && wp.selectedProduct.Product_ID > 0)
            {
                btnSelectProductHeader.Tag = wp.selectedProduct.Product_ID;
                btnSelectProductHeader.Content = wp.selectedProduct.Product_Name;
                btnAdd.Tag = wp.selectedProduct.Product_Code;
            }
        }

        /// <summary>
        /// Shared Enter handler that walks focus in the order start date, end date, from price, to
        /// price, point price. On the point-price box it adds the rule as if Add had been clicked.
        /// Only AsanNumericTextBox and AsanDatePicker senders are recognised, by Name. Enter is
        /// marked handled even when the name matches no case.
        /// </summary>
        private void TxtfromPrice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                string name = "";
                if (sender is AsanControls.AsanNumericTextBox)
                    name = (sender as AsanControls.AsanNumericTextBox).Name;
                else if (sender is AsanControls.AsanDatePicker)
                    name = (sender as AsanControls.AsanDatePicker).Name;

                switch (name)
                {
                    case "txtfromPrice":
                        txtToPrice.Focus();
                        break;
                    case "txtToPrice":
                        txtPointPrice.Focus();
                        break;
                    case "txtPointPrice":
                        // Null sender and args are acceptable because BtnAdd_Click reads neither.
                        BtnAdd_Click(null,null);
                        break;
                    case "dtpStart":
                        dtpEnd.Focus();
                        break;
                    case "dtpEnd":
                        txtfromPrice.Focus();
                        break;
                }
                e.Handled = true;
            }
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            List < SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule > classes = grdRules.ItemsSource as List <SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule>;

            // Save receives the whole grid list, including rows loaded at start-up, and reports
            // success as a bool. On success the Save button is disabled.
            if (ccrManager.Save(classes))
            {
                csAsanMessageBox.Show("اطلاعات ذخیره شد", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                btnSave.IsEnabled = false;
            }
            else
            {
                csAsanMessageBox.Show(" ذخیره اطلاعات با خطا مواجه شد", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void MnuDelete_Click(object sender, RoutedEventArgs e)
        {
            if (grdRules.SelectedItem != null)
            {
                List < SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule > classes = grdRules.ItemsSource as List<SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule>;

                // Removes the selected rule object by reference and rebinds the same list, as
                // BtnAdd_Click does. The change is stored only on Save.
                classes.Remove(grdRules.SelectedItem as SharedDLL.fld_ControlClass.fld_CustomerClub.csCustomerClubRule);
                grdRules.ItemsSource = null;
                grdRules.ItemsSource = classes;
            }
            
        }
    }
}
