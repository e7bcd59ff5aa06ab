/*
 * Lets the user search customers and pick one. It keeps a working list of customers that are not
 * in the recycle state, optionally only those whose currency unit ID is above 1. It filters that
 * list by the words typed in the search box and shows the matches in a grid, joined with coding
 * rows to add the remaining balance. Construction, the search button, every text change and
 * LoadAgain all go through SearchCustomer, which rebuilds the grid's ItemsSource. Choosing a row
 * by selection or Enter shows it in a label and stores its entity in CustomerCode, and ResetSelect
 * clears both.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Input;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using DataBase;
using DataBase.Class;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    using csCustomer = SharedDLL.fld_ControlClass.csCustomer;
    /// <summary>
    /// Interaction logic for UCSearchPeopel.xaml
    /// </summary>
    public partial class UCSearchPeopel
    {
        /// <summary>
        /// Starts false. While it is false, an empty search box reloads lstCus from the database on
        /// each search. LoadAgain sets it to true, and from then on its own restricted set is kept.
        /// </summary>
        public bool flagLoad { get; set; }
        /// <summary>
        /// When true, every customer query here keeps only rows with Customer_CurrencyUnit_ID above
        /// 1. The flag is read at query time, so a change takes effect at the next load or
        /// empty-text search.
        /// </summary>
        public bool CurrencyPerson { get; set; }
        /// <summary>
        /// The selected customer entity. It is an empty Customer until a row is chosen or after
        /// ResetSelect, and null if the chosen row's ID is not found in lstCus.
        /// </summary>
        public Customer CustomerCode = new Customer();
        /// <summary>
        /// The working set that text searches filter and that selection looks up. LoadAgain
        /// replaces it, and so does an empty-text search while flagLoad is false.
        /// </summary>
        public List<Customer> lstCus = new List<Customer>();
        List<AccountingDataContext.Coding> lstCoding = new List<AccountingDataContext.Coding>();
        List<System.Windows.Controls.TreeViewItem> lstParent = new List<System.Windows.Controls.TreeViewItem>();

        /// <summary>
        /// InitializeComponent must run before SearchCustomer, because the search reads the text
        /// box and writes the grid. The search box is empty at this point, so the first search
        /// loads the full customer set. Any exception here is discarded without a message.
        /// </summary>
        public UCSearchPeopel()
        {
            try
            {
                flagLoad = false;
                InitializeComponent();
                SearchCustomer();
            }
            catch (Exception)
            {
            }
        }

        private void btnSearchCu_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SearchCustomer();
        }

        private void UserControl_PreviewKeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            txtSearchCuName.Focus();
        }
        /// <summary>
        /// Clears the label and replaces CustomerCode with a fresh empty Customer, so callers see
        /// no selection. lstCus and the grid contents are left as they are. Errors here go to a
        /// message box rather than to the shared handler.
        /// </summary>
        public void ResetSelect()
        {
            try
            {
                lblSEarchPersonDef.Visibility = System.Windows.Visibility.Collapsed;
                lblSEarchPersonDef.Text = "";
                CustomerCode = new Customer();
            }
            catch (Exception p)
            {
                System.Windows.MessageBox.Show(p.Message);
            }

        }
        private void txtSearchCuName_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        private void UserControl_GotFocus_1(object sender, System.Windows.RoutedEventArgs e)
        {

        }
        private void txtSearchCuName_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {

        }
        private void Expander_Collapsed_1(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void UserControl_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            txtSearchCuName.Focus();
        }
        /// <summary>
        /// Each keystroke runs a full search over lstCus. When the box becomes empty and flagLoad
        /// is false, it also queries the database again.
        /// </summary>
        private void txtSearchCuName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            SearchCustomer();
        }
        private void txtSearchCuName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down moves focus into the grid only when a row is already selected; otherwise
                // focus stays in the search box.
                if (e.Key == Key.Down)
                {
                    if (lsvCustomerSearchList.SelectedItem != null)
                        lsvCustomerSearchList.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Reloads lstCus with the recycle and currency filters and can also exclude customers by
        /// coding. Each value in stParent removes customers whose Customer_Coding or
        /// Customer_ParentNum equals it. For example, {"101","102"} gives "(Customer_Coding != 101)
        /// &amp;&amp; (Customer_ParentNum != 101) &amp;&amp; (Customer_Coding != 102) &amp;&amp;
        /// (Customer_ParentNum != 102)". The values go into the condition text as written, without
        /// quotes. A null or empty list gives no extra condition.
        /// </summary>
        public void LoadAgain(List<string> stParent = null)
        {
            try
            {
                string strCondition = "";
                if (stParent != null)
                {
                    foreach (var b in stParent)
                    {
                        // Once the first clause is written, strCondition is non-empty, so every
                        // later clause, including each parent clause, is joined with &&.
                        if (strCondition != "") strCondition += " && ";
                        strCondition += string.Format("(Customer_Coding != {0})", b.ToString());
                        if (strCondition != "") strCondition += " && ";
                        strCondition += string.Format("(Customer_ParentNum != {0})", b.ToString());
                    }
                }

                if (strCondition == "")
                {
                    lstCus = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null)
                        && (CurrencyPerson ? w.Customer_CurrencyUnit_ID > 1 : true)).ToList();
                }
                else
                {
                    // The typed filter is applied first, then the text condition built above is
                    // applied through the string overload of Where on the same query.
                    lstCus = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null)
                        && (CurrencyPerson ? w.Customer_CurrencyUnit_ID > 1 : true)).
                        AsQueryable().Where(strCondition).ToList();
                }

                // Refreshes the coding rows that are not recycled.
                lstCoding = ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();
                txtSearchCuName.Focus();
                LoadComboBoxes load = new LoadComboBoxes();
                // The search runs after lstCus is replaced, so the grid reflects the new set and
                // the typed text together. flagLoad is set first so that the search keeps this set.
                flagLoad = true;
                SearchCustomer();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds the grid from lstCus. With non-blank text it keeps only customers matching
        /// every typed word. With blank text it shows all of lstCus, reloading it from the database
        /// first while flagLoad is false. Both branches join each customer to its coding row and
        /// project the result into csCustomer rows for display.
        /// </summary>
        void SearchCustomer()
        {
            try
            {
                // Text made only of spaces counts as empty and takes the load-all branch.
                if (txtSearchCuName.Text.Trim() != string.Empty)
                {
                    // Words are split on single spaces and upper-cased, and the empty pieces left
                    // by repeated spaces are dropped. The Trim check guarantees at least one word.
                    // A customer matches when the concatenation of name, family, customer code,
                    // phone, mobile, address and national code contains each of the first six
                    // words; any words after the sixth are ignored. For example, "ali 0912"
                    // matches a customer named Ali whose mobile starts with 0912. Because the
                    // fields are joined with no separator, a word can also match across the
                    // boundary between two fields.
                    List<string> lstsearchText = txtSearchCuName.Text.ToUpper().Split(' ').ToList().Where(w => w != "").ToList();
                    // جستجو بر اساس متن
                    var CusResult = lstCus.Where(w => (w.Customer_Name + w.Customer_family + w.Customer_CustomerCode + w.Customer_Tell
                        + w.Customer_Mobile + w.Customer_Address + w.Customer_National_Code).ToUpper().Contains(lstsearchText[0])
                       && (lstsearchText.Count < 2 ? true : (w.Customer_Name + w.Customer_family + w.Customer_CustomerCode + w.Customer_Tell
                       + w.Customer_Mobile + w.Customer_Address + w.Customer_National_Code).ToUpper().Contains(lstsearchText[1]))
                        && (lstsearchText.Count < 3 ? true : (w.Customer_Name + w.Customer_family + w.Customer_CustomerCode + w.Customer_Tell
                        + w.Customer_Mobile + w.Customer_Address + w.Customer_National_Code).ToUpper().Contains(lstsearchText[2]))
                        && (lstsearchText.Count < 4 ? true : (w.Customer_Name + w.Customer_family + w.Customer_CustomerCode + w.Customer_Tell
                        + w.Customer_Mobile + w.Customer_Address + w.Customer_National_Code).ToUpper().Contains(lstsearchText[3]))
                        && (lstsearchText.Count < 5 ? true : (w.Customer_Name + w.Customer_family + w.Customer_CustomerCode + w.Customer_Tell
                        + w.Customer_Mobile + w.Customer_Address + w.Customer_National_Code).ToUpper().Contains(lstsearchText[4]))
                        && (lstsearchText.Count < 6 ? true : (w.Customer_Name + w.Customer_family + w.Customer_CustomerCode + w.Customer_Tell
                        + w.Customer_Mobile + w.Customer_Address + w.Customer_National_Code).ToUpper().Contains(lstsearchText[5]))
                    ).ToList();

                    lsvCustomerSearchList.ItemsSource = null;
                    // The join runs in memory against the result list, so the coding query is read
                    // in full on every search. It is an inner join on Customer_Coding =
                    // Coding_Coding. A customer with no non-recycled coding row is left out of the
                    // grid, and one matching several coding rows appears once per row. Remain
                    // takes Coding_Remained, or 0 when it is null. Family holds name, a space and
                    // family.
                    lsvCustomerSearchList.ItemsSource = CusResult.Join(ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null),
                        c => c.Customer_Coding,
                        r => r.Coding_Coding,
                        (c, r) => new csCustomer()
                        {
                            AccountGroup = c.AccountGroup != null ? c.AccountGroup.AccountGroup_Group : "",
                            AccountStatus = c.AccountStatus != null ? c.AccountStatus.AccountStatus_Status : "",
                            AccountType = c.AccountType != null ? c.AccountType.AccountType_Type : "",
                            Address = c.Customer_Address,
                            BirthDate = c.Customer_BirthDate,
                            Code = c.Customer_CustomerCode,
                            Name = c.Customer_Name,
                            Family = c.Customer_Name + " " + c.Customer_family,
                            NationalCode = c.Customer_National_Code,
                            CreditDocument = c.Customer_Credit_ByDocument ?? 0,
                            CreditNoDocument = c.Customer_Credit_NoDocument ?? 0,
                            CustomerType = c.CustomerType != null ? c.CustomerType.CustomerType_Title : "",
                            Currency = c.CurrencyUnit != null ? c.CurrencyUnit.CurrencyUnit_Title : "",
                            Description = c.Customer_Description,
                            Fax = c.Customer_Fax,
                            Group = c.CustomerGroup != null ? c.CustomerGroup.CustomerGroup_Title : "",
                            GuruntyDocument = c.Customer_Gurantee_Document,
                            ID = c.Customer_ID,
                            Customer_ID = c.Customer_ID,
                            Mobile = c.Customer_Mobile,
                            PostalCode = c.Customer_Postal_Code,
                            RagionCode = c.PostalRegion != null ? c.PostalRegion.PostalRegion_Title : "",
                            Tel = c.Customer_Tell,
                            WebSite = c.Customer_WebSite,
                            Remain = r.Coding_Remained ?? 0,
                            Parent = c.Customer_ParentNum,
                        }).ToList();
                }
                else
                {
                    // With an empty box the customer list is read again from the database,
                    // filtered only by the recycle flag and currency, until LoadAgain has stored
                    // its own set in lstCus, which is then kept.
                    if (!flagLoad)
                        lstCus = ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null)
                            && (CurrencyPerson ? w.Customer_CurrencyUnit_ID > 1 : true)).ToList();
                    // Same projection as the text branch, applied to the whole of lstCus.
                    lsvCustomerSearchList.ItemsSource = null;
                    lsvCustomerSearchList.ItemsSource = lstCus
                        .Join(ClassDataBaseGartevel7.gartevel_dbGartevel7.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null),
                        c => c.Customer_Coding,
                        r => r.Coding_Coding,
                        (c, r) => new csCustomer()
                        {
                            AccountGroup = c.AccountGroup != null ? c.AccountGroup.AccountGroup_Group : "",
                            AccountStatus = c.AccountStatus != null ? c.AccountStatus.AccountStatus_Status : "",
                            AccountType = c.AccountType != null ? c.AccountType.AccountType_Type : "",
                            Address = c.Customer_Address,
                            BirthDate = c.Customer_BirthDate,
                            Code = c.Customer_CustomerCode,
                            Name = c.Customer_Name,
                            Family = c.Customer_Name + " " + c.Customer_family,
                            NationalCode = c.Customer_National_Code,
                            CreditDocument = c.Customer_Credit_ByDocument ?? 0,
                            CreditNoDocument = c.Customer_Credit_NoDocument ?? 0,
                            CustomerType = c.CustomerType != null ? c.CustomerType.CustomerType_Title : "",
                            Currency = c.CurrencyUnit != null ? c.CurrencyUnit.CurrencyUnit_Title : "",
                            Description = c.Customer_Description,
                            Fax = c.Customer_Fax,
                            Group = c.CustomerGroup != null ? c.CustomerGroup.CustomerGroup_Title : "",
                            GuruntyDocument = c.Customer_Gurantee_Document,
                            ID = c.Customer_ID,
                            Customer_ID = c.Customer_ID,
                            Mobile = c.Customer_Mobile,
                            PostalCode = c.Customer_Postal_Code,
                            RagionCode = c.PostalRegion != null ? c.PostalRegion.PostalRegion_Title : "",
                            Tel = c.Customer_Tell,
                            WebSite = c.Customer_WebSite,
                            Remain = r.Coding_Remained ?? 0,
                            Parent = c.Customer_ParentNum
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// A null selection leaves the previous label and CustomerCode unchanged. The label shows
        /// Family followed by Code, and Family already begins with the customer's name, so the
        /// label reads name, family, then code. The entity is looked up by ID in lstCus rather than
        /// taken from the grid row. The event arguments are never read, which is what lets the
        /// Enter handler pass null.
        /// </summary>
        private void lsvCustomerSearchList_SelectedItemChanged(object sender, DevExpress.Xpf.Grid.SelectedItemChangedEventArgs e)
        {
            try
            {
                if (lsvCustomerSearchList.SelectedItem != null)
                {
                    csCustomer cutmersearch = lsvCustomerSearchList.SelectedItem as csCustomer;
                    lblSEarchPersonDef.Visibility = System.Windows.Visibility.Visible;
                    lblSEarchPersonDef.Text = (cutmersearch.Family + " " + cutmersearch.Code).ToString();
                    CustomerCode = lstCus.Where(w => w.Customer_ID == cutmersearch.ID).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvCustomerSearchList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter re-applies the current row as the selection, so the user can confirm a choice
            // from the keyboard. Other keys are left to the grid.
            if (e.Key == Key.Enter)
            {
                lsvCustomerSearchList_SelectedItemChanged(lsvCustomerSearchList, null);
                // Focus is returned to the grid after confirming, so further arrow keys keep
                // moving through the rows.
                lsvCustomerSearchList.Focus();
            }
        }
    }
}
