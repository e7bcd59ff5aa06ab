/*
 * A customer picker window that loads non-recycled customers with an email and non-recycled Coding
 * rows into memory, then shows them in the grid as csCustomer rows filtered by the search box. The
 * constructor loads and lists the customers straight away. UserControl_Loaded_1 reloads them under
 * the current user's customer access limits unless flagLoad is already set, and LoadAgain reloads
 * without limits and sets flagLoad. Selecting a row keeps CustomerCode pointing at the matching
 * Customer entity. Pressing Enter with a row selected, or double-clicking the grid, sets
 * FlagIsSelect and closes the window, leaving CustomerCode and FlagIsSelect as the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_Settings.fld_Email
{
    // Coding is the table class; the name alone would be the Design.DefinitionsWindows.Coding namespace.
    using Coding = AccountingDataContext.Coding;
    public partial class WinSearchCustyomer
    {
        /// <summary>
        /// The in-memory customer set that searching filters and that selection searches by ID;
        /// each load replaces it.
        /// </summary>
        public List<Customer> lstCus = new List<Customer>();
        bool flag = true;
        /// <summary>
        /// Once true, UserControl_Loaded_1 does nothing, so a list set up by LoadAgain is not
        /// replaced by the access-limited one.
        /// </summary>
        public bool flagLoad { get; set; }
        /// <summary>
        /// Holds the chosen Customer entity rather than a code; it starts as an empty Customer, so
        /// it is non-null until an ID lookup finds no match and sets it to null.
        /// </summary>
        public Customer CustomerCode = new Customer();
        /// <summary>
        /// Used only to fill the Remain column for each listed customer.
        /// </summary>
        List<Coding> lstCoding = new List<Coding>();
        /// <summary>
        /// Set to true only when the window closes through Enter or a double-click with a row
        /// selected.
        /// </summary>
        public bool FlagIsSelect = false;
        public WinSearchCustyomer()
        {
            // Must run first, because txtSearchCuName and lsvCustomerSearchList are only assigned
            // when the XAML is connected.
            InitializeComponent();

            // A null Customer_Recycle counts as not recycled, and the same rule applies to
            // Coding_Recycle below.
            lstCus = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Email != "" && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();
            lstCoding = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();

            txtSearchCuName.Focus();

            // The search box is still empty here, so this lists the first 200 loaded customers.
            SearchCustomer();


        }
        
        public void LoadAgain()
        {
            lstCus = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Email != "" && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();
            lstCoding = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();
            txtSearchCuName.Focus();
            SearchCustomer();

            // Marks the data as loaded so that the later Loaded handler keeps this unrestricted
            // list.
            flagLoad = true;
        }

        void SearchCustomer()
        {
            try
            {
                // Text made only of spaces counts as empty, but non-blank text is not trimmed, so
                // " ali" is searched with its leading space.
                if (txtSearchCuName.Text.Trim() != string.Empty)
                {
                    // Only name, family, email and address are upper-cased before comparing, so
                    // for those fields "ali" becomes "ALI" and matches "Ali"; national code, tell,
                    // mobile and the customer code are compared as typed. The code is matched
                    // through its string form, so "12" also matches code 3120.
                    var search = txtSearchCuName.Text.ToUpper();
                    var item = lstCus.Where(w => (w.Customer_Name != null && w.Customer_Name.ToUpper().Contains(search)) || (w.Customer_National_Code != null && w.Customer_National_Code.Contains(search))
                            || (w.Customer_family != null && w.Customer_family.ToUpper().Contains(search)) || w.Customer_CustomerCode.ToString().Contains(search) || (w.Customer_Tell != null && w.Customer_Tell.Contains(search))
                            || (w.Customer_Mobile != null && w.Customer_Mobile.Contains(search))
                            || (w.Customer_Email != null && w.Customer_Email.ToUpper().Contains(search)) || (w.Customer_Address != null && w.Customer_Address.ToUpper().Contains(search))).ToList();


                    lsvCustomerSearchList.ItemsSource = null;
                    // Remain comes from the first Coding row whose Coding_Coding equals the
                    // customer's Customer_Coding; no match or a null remainder gives 0. This is a
                    // linear scan of lstCoding for each customer.
                    lsvCustomerSearchList.ItemsSource = item.Select(c => new csCustomer
                    {
                        AccountGroup = c.AccountGroup != null ? c.AccountGroup.AccountGroup_Group : "",
                        AccountStatus = c.AccountStatus != null ? c.AccountStatus.AccountStatus_Status : "",
                        AccountType = c.AccountType != null ? c.AccountType.AccountType_Type : "",
                        Address = c.Customer_Address,
                        BirthDate = c.Customer_BirthDate,
                        Code = c.Customer_CustomerCode,
                        Name = c.Customer_Name,
                        Family = c.Customer_family,
                        NationalCode = c.Customer_National_Code,
                        CreditDocument = c.Customer_Credit_ByDocument ?? 0,
                        CreditNoDocument = c.Customer_Credit_NoDocument ?? 0,
                        CustomerType = c.CustomerType != null ? c.CustomerType.CustomerType_Title : "",
                        Cuurrency = c.CurrencyUnit != null ? c.CurrencyUnit.CurrencyUnit_Title : "",

                        Description = c.Customer_Description,
                        Fax = c.Customer_Fax,
                        Group = c.CustomerGroup != null ? c.CustomerGroup.CustomerGroup_Title : "",
                        GuruntyDocument = c.Customer_Gurantee_Document,
                        ID = c.Customer_ID,
                        Mobile = c.Customer_Mobile,
                        PostalCode = c.Customer_Postal_Code,
                        RagionCode = c.PostalRegion != null ? c.PostalRegion.PostalRegion_Title : "",
                        Tel = c.Customer_Tell,
                        WebSite = c.Customer_WebSite,
                        EmailAddress = c.Customer_Email,
                        Remain = lstCoding.Where(w => w.Coding_Coding == c.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault() ?? 0
                    }).ToList();
                }
                else
                {
                    lsvCustomerSearchList.ItemsSource = null;
                    // With no search text, at most 200 customers are shown, in the order they were
                    // loaded, with no sorting applied.
                    lsvCustomerSearchList.ItemsSource = lstCus.Take(200).Select(c => new csCustomer
                    {
                        AccountGroup = c.AccountGroup != null ? c.AccountGroup.AccountGroup_Group : "",
                        AccountStatus = c.AccountStatus != null ? c.AccountStatus.AccountStatus_Status : "",
                        AccountType = c.AccountType != null ? c.AccountType.AccountType_Type : "",
                        Address = c.Customer_Address,
                        BirthDate = c.Customer_BirthDate,
                        Code = c.Customer_CustomerCode,
                        Name = c.Customer_Name,
                        Family = c.Customer_family,
                        NationalCode = c.Customer_National_Code,
                        CreditDocument = c.Customer_Credit_ByDocument ?? 0,
                        CreditNoDocument = c.Customer_Credit_NoDocument ?? 0,
                        CustomerType = c.CustomerType != null ? c.CustomerType.CustomerType_Title : "",
                        Cuurrency = c.CurrencyUnit != null ? c.CurrencyUnit.CurrencyUnit_Title : "",
                        Description = c.Customer_Description,
                        Fax = c.Customer_Fax,
                        Group = c.CustomerGroup != null ? c.CustomerGroup.CustomerGroup_Title : "",
                        GuruntyDocument = c.Customer_Gurantee_Document,
                        ID = c.Customer_ID,
                        Mobile = c.Customer_Mobile,
                        PostalCode = c.Customer_Postal_Code,
                        RagionCode = c.PostalRegion != null ? c.PostalRegion.PostalRegion_Title : "",
                        Tel = c.Customer_Tell,
                        EmailAddress = c.Customer_Email,
                        WebSite = c.Customer_WebSite,
                        Remain = lstCoding.Where(w => w.Coding_Coding == c.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault() ?? 0
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to ClassExceptions.exeption with an empty message, and the
                // grid keeps whatever it showed before.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs at most once per window: IsLoaded guards against early calls, and flagLoad
                // blocks later ones.
                if (IsLoaded && !flagLoad)
                {
                    // When any limit entry has a nonzero code, the first entry's Access flag
                    // chooses the mode for all entries. True keeps only customers whose code
                    // starts, as text, with a listed code, so a limit of 12 keeps 1205 and 12 but
                    // not 312. False, in the next branch, removes exactly those customers. A null
                    // Access falls through to the unrestricted list.
                    if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0)
                        && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                    {
                        // ToList() loads the whole Customers table before the string-prefix filter
                        // is applied in memory.
                        lstCus = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(w => w.Customer_Email != ""
                                && ((w.Customer_Recycle == false || w.Customer_Recycle == null)
                            && SharedClassStatic.lstLimitUser.Where(s => s.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString())).Any())).ToList();
                    }
                    else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0)
                        && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                    {
                        lstCus = ClassDataBaseAsan7.asan_dbAsan7.Customers.ToList().Where(w => w.Customer_Email != ""
                            && ((w.Customer_Recycle == false || w.Customer_Recycle == null)
                            && !SharedClassStatic.lstLimitUser.Where(s => s.CustomerAccessUser_CustomerCode != null && w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString())).Any())).ToList();
                    }
                    else
                        lstCus = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_Email != "" && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();

                    // Codings are reloaded the same way whichever access branch was taken.
                    lstCoding = ClassDataBaseAsan7.asan_dbAsan7.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();
                    txtSearchCuName.Focus();
                    SearchCustomer();

                    flagLoad = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvCustomerSearchList_SelectionChanged_1(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // When the selection is cleared (index -1), CustomerCode keeps its previous value.
                if (lsvCustomerSearchList.SelectedIndex != -1)
                {
                    var cutmersearch = lsvCustomerSearchList.SelectedItem as csCustomer;
                    // Grid rows are csCustomer projections, so the ID is used to look up the real
                    // Customer in lstCus.
                    CustomerCode = lstCus.Where(w => w.Customer_ID == cutmersearch.ID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchCuName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Every keystroke runs the full filter again over the in-memory lstCus, with no new
            // database query.
            SearchCustomer();
        }

        private void txtSearchCuName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The window's PreviewKeyDown tunnels before this one and marks Enter as handled
                // when a row is selected. In practice this branch therefore runs only when nothing
                // is selected: it moves focus to the grid and selects row 0 if any rows exist.
                if (e.Key == Key.Return)
                {
                    if (lsvCustomerSearchList.SelectedIndex > 0)
                        lsvCustomerSearchList.Focus();
                    else if (lsvCustomerSearchList.Items.Count > 0)
                    {
                        lsvCustomerSearchList.Focus();
                        lsvCustomerSearchList.SelectedIndex = 0;
                    }
                }
                else if (e.Key == Key.Down && (lsvCustomerSearchList.SelectedIndex < lsvCustomerSearchList.Items.Count - 1))
                    lsvCustomerSearchList.SelectedIndex++;
                else if (e.Key == Key.Up && (lsvCustomerSearchList.SelectedIndex > 0))
                    lsvCustomerSearchList.SelectedIndex--;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {

        }

        private void Window_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // As the root handler of a tunnelling event, this runs before the text box's
                // handler. Setting Handled stops that handler from also acting on the same Enter.
                if (e.Key == Key.Return)
                {
                    if (lsvCustomerSearchList.SelectedIndex != -1)
                    {
                        var cutmersearch = lsvCustomerSearchList.SelectedItem as csCustomer;
                        CustomerCode = lstCus.Where(w => w.Customer_ID == cutmersearch.ID).FirstOrDefault();
                        FlagIsSelect = true;
                        e.Handled = true;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvCustomerSearchList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only SelectedIndex is checked, so a double-click anywhere on the grid while a row is
            // selected confirms that row and closes the window.
            if (lsvCustomerSearchList.SelectedIndex != -1)
            {
                var cutmersearch = lsvCustomerSearchList.SelectedItem as csCustomer;
                CustomerCode = lstCus.Where(w => w.Customer_ID == cutmersearch.ID).FirstOrDefault();
                FlagIsSelect = true;
                Close();
            }
        }
    }
}
