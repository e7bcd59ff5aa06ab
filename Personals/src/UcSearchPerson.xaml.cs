/*
 * Provides a customer picker. Customers and their accounting codings are loaded into memory. The
 * user either browses a tree of customers or types into a search box, which swaps the tree for a
 * filtered list. Whichever entry is chosen last, by list selection or by tree click, Enter or
 * selection change, is shown in a label and stored in CustomerCode for the host to read. Loading
 * happens twice. The constructor does an unfiltered load, then clears flagLoad. The Loaded handler
 * then reloads once with the per-user access rules, and a later Loaded does not repeat it.
 */
using DataBase;
using DataBase.Class;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;

namespace Personals
{
    public partial class UcSearchPerson : UserControl
    {
        /// <summary>
        /// When true, a full load has already run, so UserControl_Loaded_1 skips reloading.
        /// LoadAgain and the Loaded handler set it at their end.
        /// </summary>
        public bool flagLoad { get; set; }
        /// <summary>
        /// When true, only customers with Customer_CurrencyUnit_ID above 1 are loaded. A value set
        /// in an object initializer arrives after the constructor's LoadAgain, so it only affects
        /// the Loaded reload or a later LoadAgain call.
        /// </summary>
        public bool CurrencyPerson { get; set; }
        /// <summary>
        /// In-memory customer cache that every search and every selection lookup reads from.
        /// </summary>
        public List<Customer> lstCus = new List<Customer>();
        /// <summary>
        /// The chosen customer, exposed to the host. It is null when the picked tree code or list
        /// ID has no match in lstCus.
        /// </summary>
        public Customer CustomerCode = new Customer();
        /// <summary>
        /// Non-recycled codings, used only to look up each customer's remaining balance in
        /// SearchCustomer.
        /// </summary>
        List<Coding> lstCoding = new List<Coding>();
        public UcSearchPerson()
        {
            try
            {
                flagLoad = false;
                InitializeComponent();
                LoadAgain();
                // LoadAgain sets flagLoad to true at its end. Clearing it here lets the first
                // Loaded event run its access-filtered reload.
                flagLoad = false;
                SearchCustomer();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {
            SearchCustomer();
        }
        /// <summary>
        /// Reloads customers, codings and the tree without the per-user access filter, then
        /// refreshes the list and marks the control as loaded.
        /// </summary>
        public void LoadAgain()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // A recycle flag of null counts as not recycled. The currency condition
                    // becomes true when CurrencyPerson is off, so every currency is kept then.
                    lstCus = db.Customers.Where(w => ((w.Customer_Recycle == false) || (w.Customer_Recycle == null)) && (CurrencyPerson ? w.Customer_CurrencyUnit_ID > 1 : true)).ToList();
                    lstCoding = db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)).ToList();
                    txtSearchCuName.Focus();
                    // Column layout is read from stored settings under key 76, the same key
                    // Expander_Collapsed_1 saves under.
                    new ClassSettings().LoadSettingsDataGrid(lsvCustomerSearchList.Columns.ToList(), 76, false);

                    LoadComboBoxes LCB = new LoadComboBoxes();
                    trv.ItemsSource = LCB.LoadCustomerParentTreeViewItem(CurrencyPerson);

                    SearchCustomer();
                    new ClassSettings().LoadSettingsDataGrid(lsvCustomerSearchList.Columns.ToList(), 76, false);
                    flagLoad = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Filters lstCus by the search box text and binds the result to the list.
        /// </summary>
        private void SearchCustomer()
        {
            try
            {
                // Blank or whitespace-only text skips filtering and binds the raw lstCus.
                if (txtSearchCuName.Text.Trim() != string.Empty)
                {
                    // The text is uppercased but not trimmed, so leading or trailing spaces take
                    // part in the match. Name, family and address are also uppercased, which makes
                    // them case-insensitive. Codes and phone numbers are plain substring matches.
                    // For example, typing "09" matches any mobile containing "09".
                    string search = txtSearchCuName.Text.ToUpper();
                    var resultSearch = lstCus.Where(w => (w.Customer_Name != null && w.Customer_Name.ToUpper().Contains(search))
                    || (w.Customer_National_Code != null && w.Customer_National_Code.Contains(search))
                    || (w.Customer_family != null && w.Customer_family.ToUpper().Contains(search))
                    || (w.Customer_CustomerCode.ToString().Contains(search))
                    || (w.Customer_Tell != null && w.Customer_Tell.Contains(search))
                    || (w.Customer_Mobile != null && w.Customer_Mobile.Contains(search))
                    || (w.Customer_Address != null && w.Customer_Address.ToUpper().Contains(search))
                     ).ToList();
                    // Clearing ItemsSource first makes the list rebind even when the new list has
                    // the same contents.
                    lsvCustomerSearchList.ItemsSource = null;
                    // Each match is projected to a csCustomer row. Missing related records become
                    // empty strings and missing credits become 0. Remain takes the first coding
                    // whose Coding_Coding equals the customer's Customer_Coding, or 0 if there is
                    // none.
                    lsvCustomerSearchList.ItemsSource = resultSearch.Select(c => new csCustomer()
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
                        Remain = lstCoding.Where(w => w.Coding_Coding == c.Customer_Coding).Select(s => s.Coding_Remained).FirstOrDefault() ?? 0
                    }).ToList();
                }
                else
                {
                    // These items are Customer entities, not csCustomer rows.
                    lsvCustomerSearchList.ItemsSource = lstCus;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // flagLoad keeps the load from repeating each time the control is shown again.
                    // The constructor clears it after LoadAgain, so the first load here applies
                    // the per-user access filter.
                    if (IsLoaded == true && flagLoad == false)
                    {
                        // The access rule applies only if some limit entry has a nonzero code.
                        // Whether it includes or excludes is decided by the first entry's Access
                        // flag alone.
                        if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                        {
                            // Allow mode keeps customers whose code, as text, starts with any
                            // limit code. For example, limit 12 keeps 12 and 1205 but not 312. The
                            // whole Customers table is loaded with ToList first, so this prefix
                            // test runs in memory.
                            lstCus = db.Customers.ToList().Where(w => (CurrencyPerson ? w.Customer_CurrencyUnit_ID > 1 : true) && ((w.Customer_Recycle == false || w.Customer_Recycle == null) && SharedDLL.SharedClassStatic.lstLimitUser.Where(s => s.CustomerAccessUser_CustomerCode != null
                        && (w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString()))).Any())).ToList();
                        }
                        else if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && a.CustomerAccessUser_CustomerCode != 0) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                        {
                            // Deny mode is the same prefix test negated. Any customer under a
                            // listed code prefix is dropped.
                            lstCus = db.Customers.ToList().Where(w => (CurrencyPerson ? w.Customer_CurrencyUnit_ID > 1 : true) && ((w.Customer_Recycle == false || w.Customer_Recycle == null) && !SharedDLL.SharedClassStatic.lstLimitUser.Where(s => s.CustomerAccessUser_CustomerCode != null
                        && (w.Customer_CustomerCode.ToString().StartsWith(s.CustomerAccessUser_CustomerCode.ToString()))).Any())).ToList();
                        }
                        else
                        {
                            // With no usable limit entries, the filter runs in the database query
                            // and no access rule applies.
                            lstCus = db.Customers.Where(w => (CurrencyPerson ? w.Customer_CurrencyUnit_ID > 1 : true) && (w.Customer_Recycle == false || w.Customer_Recycle == null)).ToList();
                        }

                        lstCoding = db.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null)).ToList();
                        txtSearchCuName.Focus();
                        LoadComboBoxes LCB = new LoadComboBoxes();
                        trv.ItemsSource = LCB.LoadCustomerParentTreeViewItem(CurrencyPerson);
                        // SearchCustomer runs before the column settings load, matching the order
                        // in LoadAgain.
                        SearchCustomer();
                        new ClassSettings().LoadSettingsDataGrid(lsvCustomerSearchList.Columns.ToList(), 76, false);
                        flagLoad = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtSearchCuName_KeyUp_1(object sender, KeyEventArgs e)
        {
        }
        private void txtSearchCuName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This test does not trim, so text of only spaces shows the list while SearchCustomer
            // binds the unfiltered lstCus.
            if (txtSearchCuName.Text != "")
            {
                trv.Visibility = Visibility.Hidden;
                grdDataGrid.Visibility = Visibility.Visible;
            }
            else
            {
                trv.Visibility = Visibility.Visible;
                grdDataGrid.Visibility = Visibility.Hidden;
            }

            SearchCustomer();
        }
        /// <summary>
        /// Shows the selected row as "Name Family Code" and resolves it back to the full Customer
        /// by Customer_ID.
        /// </summary>
        private void lsvCustomerSearchList_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when the list is cleared or rebound, so the selection is
                // kept rather than reset then.
                if (lsvCustomerSearchList.SelectedIndex != -1)
                {
                    csCustomer cutmersearch = lsvCustomerSearchList.SelectedItem as csCustomer;
                    lblSEarchPersonDef.Visibility = Visibility.Visible;
                    lblSEarchPersonDef.Text = (cutmersearch.Name + " " + cutmersearch.Family + " " + cutmersearch.Code).ToString();
                    CustomerCode = lstCus.Where(w => w.Customer_ID == cutmersearch.ID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_GotFocus_1(object sender, RoutedEventArgs e)
        {
        }
        private void txtSearchCuName_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Enter on a tree item picks the customer the same way as a click or a selection change.
        /// </summary>
        private void trv_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (trv.SelectedItem != null)
                    {
                        TreeViewItem tree = trv.SelectedItem as TreeViewItem;
                        lblSEarchPersonDef.Visibility = Visibility.Visible;
                        // Tree items carry the customer code in Tag. The label shows the header,
                        // two spaces, then that code.
                        lblSEarchPersonDef.Text = tree.Header + "  " + tree.Tag.ToString();
                        // A Tag that does not parse as a long throws, and the catch below handles
                        // it. CustomerCode is then left unchanged.
                        CustomerCode = lstCus.Where(wde => wde.Customer_CustomerCode == long.Parse(tree.Tag.ToString())).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void trv_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (trv.SelectedItem != null)
                {
                    TreeViewItem tree = trv.SelectedItem as TreeViewItem;
                    lblSEarchPersonDef.Visibility = Visibility.Visible;
                    lblSEarchPersonDef.Text = tree.Header + "  " + tree.Tag.ToString();
                    CustomerCode = lstCus.Where(wde => wde.Customer_CustomerCode == long.Parse(tree.Tag.ToString())).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void trv_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                if (trv.SelectedItem != null)
                {
                    TreeViewItem tree = trv.SelectedItem as TreeViewItem;
                    lblSEarchPersonDef.Visibility = Visibility.Visible;
                    lblSEarchPersonDef.Text = tree.Header + "  " + tree.Tag.ToString();
                    CustomerCode = lstCus.Where(wde => wde.Customer_CustomerCode == long.Parse(tree.Tag.ToString())).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "dfdfdf");
            }
        }
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            // Collapsing the expander persists the current column layout under key 76.
            new ClassSettings().SaveSettingsDataGrid(lsvCustomerSearchList.Columns.ToList(), 76);
        }
        /// <summary>
        /// Every key pressed inside the control first pulls focus back to the search box, because
        /// the preview event passes through the control.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            txtSearchCuName.Focus();
        }
        /// <summary>
        /// Lets the keyboard move from the search box into whichever view is visible, without
        /// leaving the box for arrow navigation.
        /// </summary>
        private void txtSearchCuName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (grdDataGrid.Visibility == Visibility.Visible)
                {
                    if (e.Key == Key.Return)
                    {
                        // If a row past the first is already selected, Enter only moves focus to
                        // it. Otherwise, with any rows present, Enter focuses the list and selects
                        // row 0.
                        if (lsvCustomerSearchList.SelectedIndex > 0)
                            lsvCustomerSearchList.Focus();
                        else if (lsvCustomerSearchList.Items.Count > 0)
                        {
                            lsvCustomerSearchList.Focus();
                            lsvCustomerSearchList.SelectedIndex = 0;
                        }
                    }
                    else if (e.Key == Key.Down)
                    {
                        // Down moves the list selection while focus stays in the search box.
                        if (lsvCustomerSearchList.SelectedIndex < lsvCustomerSearchList.Items.Count)
                            lsvCustomerSearchList.SelectedIndex++;
                    }
                    else if (e.Key == Key.Up)
                    {
                        // Up stops at the first row and never moves to -1.
                        if (lsvCustomerSearchList.SelectedIndex > 0)
                            lsvCustomerSearchList.SelectedIndex--;
                    }
                }
                else
                {
                    // In tree mode, Enter and Down both hand focus to the tree. Other keys are
                    // left to the text box.
                    if (e.Key == Key.Return)
                    {
                        trv.Focus();
                    }
                    else if (e.Key == Key.Down)
                    {
                        trv.Focus();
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
