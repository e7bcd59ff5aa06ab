/*
 * Shows a paged grid of person account balances, with filter controls, totals of ticked rows,
 * printing and export, and links to per-person detail windows. The constructor restores the column
 * layout, fills the filter combos with a placeholder at index 0, and then binds ucPaging's routed
 * command so that each page change calls FillDtg. FillDtg first runs SearchForAllItem. When any
 * filter is set, that method fetches every matching row into one list and binds it; otherwise
 * FillDtg fetches the current page of the unfiltered list, through GetCusromerAccountListArzi when
 * OnlyArzi is set. lstResult and the grid's ItemsSource hold the shown rows, and the sort, total,
 * print and detail handlers all read from the grid.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.classes;
using Report.SQLReport.Classess;
using Report.SQLReport.Controls.CardIndex;
using SharedDLL.DocumentEngine;
using Report.fld_Report;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for UcReportPersonAccount.xaml
    /// </summary>
    public partial class UcReportPersonAccount : UserControl
    {
        /// <summary>
        /// Created in the constructor and handed to ucPaging. The CommandBinding in PagingInitial
        /// routes its execution to OnChangeIndexCommandHandler, so it must exist before
        /// PagingInitial runs.
        /// </summary>
        private readonly System.Windows.Input.RoutedUICommand changedIndex;

        /// <summary>
        /// These lists hold the items last loaded into the matching combo boxes. The filters
        /// themselves are read from each combo's SelectedItem, not from these lists.
        /// </summary>
        List<ComboBoxItem> lstCustomerGroup = new List<ComboBoxItem>();
        List<ComboBoxItem> lstCustomerType = new List<ComboBoxItem>();
        List<ComboBoxItem> lstVisitor = new List<ComboBoxItem>();
        List<ComboBoxItem> lstPostalRegion = new List<ComboBoxItem>();
        List<ComboBoxItem> lstAccountType = new List<ComboBoxItem>();
        List<ComboBoxItem> lstAccountGroup = new List<ComboBoxItem>();
        List<ComboBoxItem> lstAccountStatus = new List<ComboBoxItem>();
        List<ComboBoxItem> lstCurrencyUnit = new List<ComboBoxItem>();
        /// <summary>
        /// Set to true by chkColumn_Checked_1 when the checkbox whose Tag text matches is checked.
        /// That handler only turns them on, never off.
        /// </summary>
        bool flg_RemainedTa = false;
        bool flg_LastDateReceive = false;
        bool flg_RasHesab = false;
        bool flg_RasKoleGozaresh = false;
        bool flg_CustomerLast = false;

        /// <summary>
        /// Passed unchanged to UcCustomerAccountDetailLastTop when a row is double-clicked. Because
        /// it is public, the host can set it after construction.
        /// </summary>
        public object frmPass = null;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Fixed at construction. When true, the unfiltered list comes from
        /// GetCusromerAccountListArzi; otherwise it comes from GetCusromerAccountList and
        /// colRemainArzi is hidden.
        /// </summary>
        private bool OnlyArzi;

        /// <summary>
        /// The order of steps matters. The combos are filled and changedIndex is created before
        /// PagingInitial, because its first fill reads the combos' SelectedIndex and binds
        /// changedIndex. If LoadGridSetting throws, every later step is skipped and only the logged
        /// error remains.
        /// </summary>
        public UcReportPersonAccount(bool _OnlyArzi = false)
        {
            InitializeComponent();
            OnlyArzi = _OnlyArzi;
            rdbAll.IsChecked = true;
            try
            {
                csSettDevGrid ctrlSettg = new csSettDevGrid();
                // Restores the column layout saved under key 81; Expander_Collapsed saves under
                // the same key.
                ctrlSettg.LoadGridSetting(grdRemained.Columns.ToList(), 81);

                // Each Load method catches its own errors, so one failing loader still leaves the
                // other combos filled.
                LoadcmbAccountGroup();
                LoadcmbCustomerGroup();
                LoadcmbCustomerType();
                LoadcmbVisitor();
                LoadcmbPostal();
                LoadcmbAccountType();

                // cmbCity is not loaded here; LoadcmbCityCus fills it when cmbState's selection
                // changes.
                LoadcmbProvinceInformation();
                LoadcmbAccountStatus();
                LoadcmbCurrency();
                LoadcmbFloatCodeID();
                // Index 0 keeps rows in query order; indexes 1 and 2 sort by Remained in
                // cmbSortGrid_DropDownClosed.
                cmbSortGrid.SelectedIndex = 0;
                changedIndex = new System.Windows.Input.RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportPersonAccount));

                // Must come last: it binds the paging command and performs the first fill.
                PagingInitial();
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");

            }
        }
        int rowCount = 0;

        private void LoadcmbFloatCodeID()
        {
            try
            {
                // Clearing first lets the method run again without duplicating entries.
                cmbFloatCodeID.Items.Clear();

                var tt = new LoadComboBoxes().LoadCostCenter();

                ComboBoxItem item = new ComboBoxItem();
                // The placeholder sits at index 0. SearchForAllItem filters by cost center only
                // when SelectedIndex > 0, and it reads the chosen item's Tag through a
                // ComboBoxItem cast.
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbFloatCodeID.Items.Add(item);


                foreach (var it in tt)
                {
                    cmbFloatCodeID.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        #region temp

        ////پاگینیشن های مربوط به گرید

        int? rowCountAll = 0;

        private void PagingInitial()
        {
            try
            {
                // The command is given to ucPaging and also bound on this control. When ucPaging,
                // a child of this control, raises it, the execution routes up to
                // OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;

                System.Windows.Input.CommandBinding cmd = new System.Windows.Input.CommandBinding();
                cmd.Command = this.changedIndex;
                cmd.Executed += new System.Windows.Input.ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cmd);
                // First fill. FillDtg returns the total row count, which is stored as
                // ucPaging.TotalCount.
                ucPaging.TotalCount = FillDtg(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception err)
            {

                ClassExceptions.exeption(err, "");

            }
        }

        /// <summary>
        /// Rows last fetched by SearchForAllItem or FillDtg and bound to grdRemained.
        /// </summary>
        private List<ClassCustomerAccount> lstResult = new List<ClassCustomerAccount>();


        /// <summary>
        /// Refills using ucPaging's current PageIndex and PageSize. When any filter is set,
        /// SearchForAllItem resets the page index and loads every match at once, so paging then has
        /// no effect on which rows are shown.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            int startIndex = ucPaging.PageIndex;
            int rowcount = ucPaging.PageSize;
            ucPaging.TotalCount = FillDtg(startIndex, rowcount);
        }
        /// <summary>
        /// Reads each filter control; any control that is set turns flgSearch on, and the grid is
        /// filled with all matching rows. When nothing is set, it returns false and leaves the grid
        /// untouched, so FillDtg falls back to the plain list. A conversion error is logged and the
        /// flag as set so far is returned. For example, a non-numeric start code with no customer
        /// group chosen throws before the flag is set, so FillDtg loads the plain list instead.
        /// </summary>
        private bool SearchForAllItem()
        {
            bool flgSearch = false;
            try
            {
                #region Eghtesadi

                int? flaotCodeId = null;
                int? PersonType2_ID = null;
                int? PersonType3_ID = null;
                long? StartCoding = null;
                long? EndCoding = null;
                long? TafkikPerson_ID = null;
                long? Coding = null;
                string PersonFullName = null;
                string PersonPhone = null;
                string PersonMobile = null;
                string PersonFax = null;
                int? PostalRegionCode = null;
                string PersonPostalCode = null;
                string Description = null;
                string Address = null;
                decimal? PersonCredit_ByDocument = null;
                decimal? PersonCredit_ByDocumentTo = null;
                decimal? PersonCredit_NonDocument = null;
                decimal? PersonCredit_NonDocumentTo = null;
                int? AccountGroup_ID = null;
                int? AccountType_ID = null;
                int? AccountStatus_ID = null;
                int? CurrencyUnit_CurrencyName = null;
                int? AccountNumVal2 = null;
                #endregion

                // Filled from cmbCity's Tag and passed, widened to long, as the clearing-code
                // argument.
                int? Customer_ClearingCode = null;
                // Local count that hides the rowCount field; the query writes the total number of
                // matches into it.
                int? rowCount = 0;


                #region شرط ها

                // Index 0 of each combo is the placeholder, so > 0 means a real choice; the chosen
                // item's Tag is converted to the id.
                if (cmbCustomerGroup.SelectedIndex > 0)
                {
                    PersonType2_ID = Convert.ToInt32((cmbCustomerGroup.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                // Code bounds go through Convert.ToInt64, so text that is not a whole number
                // throws into the catch below.
                if (txtStartCustomerCode.Text.Trim() != "")
                {
                    StartCoding = Convert.ToInt64(txtStartCustomerCode.Text);
                    flgSearch = true;
                }
                if (txtEndCustomerCode.Text.Trim() != "")
                {
                    EndCoding = Convert.ToInt64(txtEndCustomerCode.Text);
                    flgSearch = true;
                }
                if (cmbCustomerType.SelectedIndex > 0)
                {
                    PersonType3_ID = Convert.ToInt32((cmbCustomerType.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                if (cmbVisitor.SelectedIndex > 0)
                {
                    AccountNumVal2 = Convert.ToInt32((cmbVisitor.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                // Any non-zero choice filters by parent person. A missing code becomes 0 rather
                // than null.
                if (cmbCaptain.SelectedIndex > 0)
                {
                    TafkikPerson_ID = ucParentCustomer.CustomerCode.Code ?? 0;
                    flgSearch = true;
                }
                // The text filters set the flag on untrimmed text, but the query receives the
                // trimmed value. A field holding only spaces therefore switches on the search path
                // while passing null for that field.
                if (txtName.Text != "")
                {
                    PersonFullName = txtName.Text;
                    flgSearch = true;
                }
                if (txtTell.Text != "")
                {
                    PersonPhone = txtTell.Text;
                    flgSearch = true;
                }
                if (txtMobile.Text != "")
                {
                    PersonMobile = txtMobile.Text;
                    flgSearch = true;
                }
                if (txtFax.Text != "")
                {
                    PersonFax = txtFax.Text;
                    flgSearch = true;
                }
                if (cmbPostalRegion.SelectedIndex > 0)
                {
                    PostalRegionCode = Convert.ToInt32((cmbPostalRegion.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                if (txtPostalCode.Text != "")
                {
                    PersonPostalCode = txtPostalCode.Text;
                    flgSearch = true;
                }
                if (txtDescription.Text != "")
                {
                    Description = txtDescription.Text;
                    flgSearch = true;
                }
                if (txtAddress.Text != "")
                {
                    Address = txtAddress.Text;
                    flgSearch = true;
                }
                // The credit bounds are converted with Convert.ToDecimal, and a bound that cannot
                // be converted is treated like a bad code: the error is logged.
                if (txtStartCredit_ByDocument.Text.Trim() != "")
                {
                    PersonCredit_ByDocument = Convert.ToDecimal(txtStartCredit_ByDocument.Text);
                    flgSearch = true;
                }
                if (txtEndCredit_ByDocument.Text.TrimEnd() != "")
                {
                    PersonCredit_ByDocumentTo = Convert.ToDecimal(txtEndCredit_ByDocument.Text);
                    flgSearch = true;
                }
                if (txtStartCredit_NonDocument.Text.Trim() != "")
                {
                    PersonCredit_NonDocument = Convert.ToDecimal(txtStartCredit_NonDocument.Text);
                    flgSearch = true;
                }
                if (txtEndCredit_NonDocument.Text.TrimEnd() != "")
                {
                    PersonCredit_NonDocumentTo = Convert.ToDecimal(txtEndCredit_NonDocument.Text);
                    flgSearch = true;
                }
                if (cmbAccountGroup.SelectedIndex > 0)
                {
                    AccountGroup_ID = Convert.ToInt32((cmbAccountGroup.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                if (cmbAccountType.SelectedIndex > 0)
                {
                    AccountType_ID = Convert.ToInt32((cmbAccountType.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                if (cmbAccountStatus.SelectedIndex > 0)
                {
                    AccountStatus_ID = Convert.ToInt32((cmbAccountStatus.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                if (cmbCity.SelectedIndex > 0)
                {
                    Customer_ClearingCode = Convert.ToInt32((cmbCity.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                if (cmbAccountingCaptain.SelectedIndex > 0)
                {
                    // A missing selection becomes 0 rather than null, so the account-parent filter
                    // is still sent.
                    Coding = ucParentAccount.SelectCoding?.Coding ?? 0;
                    flgSearch = true;
                }
                if (cmbCurrencyUnit_CurrencyName.SelectedIndex > 0)
                {
                    CurrencyUnit_CurrencyName = Convert.ToInt32((cmbCurrencyUnit_CurrencyName.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                if (cmbFloatCodeID.SelectedIndex > 0)
                {
                    flaotCodeId = Convert.ToInt32((cmbFloatCodeID.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                    flgSearch = true;
                }
                // When no filter is set, lstResult and the grid keep their contents, and FillDtg
                // replaces them.
                if (flgSearch)
                {
                    // Filtered results always start from the reset page index.
                    ucPaging.ResetPageIndex();
                    // The first call asks for one page; its out value is the total number of
                    // matches. The debtor and creditor arguments are 0 when their radio button or
                    // the both button is checked, and null otherwise.
                    lstResult = new ClassFillMyForm().GetCusromerAccountListWithSearchItem(SharedClassStatic.USID,
                     StartCoding,
                     EndCoding,
                     PersonType2_ID,
                     PersonType3_ID,
                     TafkikPerson_ID,
                     Coding,

                     txtName.Text.Trim() == "" ? null : txtName.Text.Trim(),
                     txtTell.Text.Trim() == "" ? null : txtTell.Text.Trim(),
                     txtMobile.Text.Trim() == "" ? null : txtMobile.Text.Trim(),
                     txtFax.Text.Trim() == "" ? null : txtFax.Text.Trim(),
                     PostalRegionCode,
                     txtPostalCode.Text.Trim() == "" ? null : txtPostalCode.Text.Trim(),
                     txtDescription.Text.Trim() == "" ? null : txtDescription.Text.Trim(),
                     txtAddress.Text.Trim() == "" ? null : txtAddress.Text.Trim(),

                     PersonCredit_ByDocument,
                     PersonCredit_ByDocumentTo,
                     PersonCredit_NonDocument,
                     PersonCredit_NonDocumentTo,

                     AccountGroup_ID,
                     AccountType_ID,
                     AccountStatus_ID,
                     CurrencyUnit_CurrencyName,
                     dtpStart.SelectedDateTime,
                     dtpEndStart.SelectedDateTime,
                     null,
                     null,
                     (rdoDebtor.IsChecked == true || rdoDebtorCreditor.IsChecked == true) ? 0 : (int?)null,
                     (rdoCreditor.IsChecked == true || rdoDebtorCreditor.IsChecked == true) ? 0 : (int?)null,
                     null,
                     Customer_ClearingCode == null ? null : (long?)Customer_ClearingCode,
                     AccountNumVal2,
                     flaotCodeId,
                     new int?(ucPaging.PageIndex),
                     new int?(ucPaging.PageSize),
                     out rowCount);
                    // If the matches exceed one page, the query is repeated with the total as the
                    // page size so that every match comes back in one list. With PageSize 20 and
                    // 57 matches, the second call asks for 57 rows and returns all 57.
                    if (rowCount > ucPaging.PageSize)
                    {
                        lstResult = new ClassFillMyForm().GetCusromerAccountListWithSearchItem(SharedClassStatic.USID,
                            StartCoding,
                     EndCoding,
                     PersonType2_ID,
                     PersonType3_ID,
                     TafkikPerson_ID,
                     Coding,

                     txtName.Text.Trim() == "" ? null : txtName.Text.Trim(),
                     txtTell.Text.Trim() == "" ? null : txtTell.Text.Trim(),
                     txtMobile.Text.Trim() == "" ? null : txtMobile.Text.Trim(),
                     txtFax.Text.Trim() == "" ? null : txtFax.Text.Trim(),
                     PostalRegionCode,
                     txtPostalCode.Text.Trim() == "" ? null : txtPostalCode.Text.Trim(),
                     txtDescription.Text.Trim() == "" ? null : txtDescription.Text.Trim(),
                     txtAddress.Text.Trim() == "" ? null : txtAddress.Text.Trim(),

                     PersonCredit_ByDocument,
                     PersonCredit_ByDocumentTo,
                     PersonCredit_NonDocument,
                     PersonCredit_NonDocumentTo,

                     AccountGroup_ID,
                     AccountType_ID,
                     AccountStatus_ID,
                     CurrencyUnit_CurrencyName,
                     dtpStart.SelectedDateTime,
                     dtpEndStart.SelectedDateTime,
                     null,
                     null,
                     (rdoDebtor.IsChecked == true || rdoDebtorCreditor.IsChecked == true) ? 0 : (int?)null,
                     (rdoCreditor.IsChecked == true || rdoDebtorCreditor.IsChecked == true) ? 0 : (int?)null,
                     null,
                     Customer_ClearingCode == null ? null : (long?)Customer_ClearingCode,
                     AccountNumVal2,
                     flaotCodeId,
                     ucPaging.PageIndex,
                     rowCount,
                     out rowCount);
                    }
                    // The full match count becomes the value FillDtg returns for
                    // ucPaging.TotalCount.
                    rowCountAll = rowCount;

                    // ItemsSource is cleared before reassigning so the grid rebinds to the new
                    // list.
                    this.grdRemained.ItemsSource = null;
                    this.grdRemained.ItemsSource = lstResult;
                    // Reapplies the chosen Remained sort to the new rows; the plain path in
                    // FillDtg does not call it.
                    cmbSortGrid_DropDownClosed(null, null);

                }
                #endregion
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
            return flgSearch;
        }
        /// <summary>
        /// Refills the grid and returns the total row count. The page position and size are read
        /// from ucPaging. The filtered search takes priority, and the plain list is fetched only
        /// when SearchForAllItem reports that no filter is set.
        /// </summary>
        public int FillDtg(int StartIndex, int RowCount)
        {
            try
            {
                bool search = SearchForAllItem();

                // The plain query's debtor and creditor arguments come out as follows: debtor
                // alone gives (0, null), creditor alone (null, 0), both (0, 0), and none checked
                // (null, null).
                System.Nullable<int> fklob = null;
                if (rdoDebtorCreditor.IsChecked == true)
                {
                    fklob = 0;
                }
                if (!search)
                {
                    int? flaotCodeId = null;
                    if (cmbFloatCodeID.SelectedIndex > 0) flaotCodeId = int.Parse((cmbFloatCodeID.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString());

                    if (OnlyArzi)
                    {
                        this.lstResult = new ClassFillMyForm().GetCusromerAccountListArzi((Int32?)null, (Int64?)null, (Int64?)null, dtpStart.SelectedDateTime,
                      dtpEndStart.SelectedDateTime, null, null, rdoDebtor.IsChecked == true ? 0 : fklob, rdoCreditor.IsChecked == true ? 0 : fklob, null, new int?(ucPaging.PageIndex), new int?(ucPaging.PageSize), out rowCountAll, flaotCodeId);
                    }
                    else
                    {
                        lstResult = new ClassFillMyForm().GetCusromerAccountList((Int32?)null, (Int64?)null, (Int64?)null, dtpStart.SelectedDateTime,
                      dtpEndStart.SelectedDateTime, null, null, rdoDebtor.IsChecked == true ? 0 : fklob, rdoCreditor.IsChecked == true ? 0 : fklob, null, new int?(ucPaging.PageIndex), new int?(ucPaging.PageSize), out rowCountAll, flaotCodeId);
                        // OnlyArzi never changes after construction, so in this mode the column
                        // stays hidden.
                        colRemainArzi.Visible = false;
                    }


                    this.grdRemained.ItemsSource = null;
                    this.grdRemained.ItemsSource = lstResult;
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
            // Value throws if the last query left rowCountAll null. This return sits outside the
            // try, so that exception reaches the caller.
            return rowCountAll.Value;
        }
        #endregion

        private void btnShow_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Show restarts paging from the reset index before refilling.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = FillDtg(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        private void txtCustomerCode_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                try
                {
                    // Each typed chunk of text must convert to Int32 on its own. Digits pass; a
                    // sign, separator or letter fails and is swallowed by setting Handled.
                    int x = Convert.ToInt32(e.Text);
                }
                catch
                {
                    e.Handled = true;
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// With three items, a non-zero pick is forced to index 2 ("has not"), and setting it fires
        /// this handler again. SearchForAllItem's &gt; 0 check on this combo still passes for
        /// it.
        /// </summary>
        private void cmbCaptain_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbCaptain.SelectedIndex == 0)
                    return;
                if (cmbCaptain.Items.Count == 3)
                    cmbCaptain.SelectedIndex = 2;
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        private void cmbAccountingCaptain_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Index 1 or 2 both end up as 2. Assigning 2 when it is already 2 changes nothing,
                // so the handler does not loop.
                if (cmbAccountingCaptain.Items.Count == 3 && cmbAccountingCaptain.SelectedIndex > 0)
                    cmbAccountingCaptain.SelectedIndex = 2;
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        private void txtName_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }
        #region گروه حساب
        public void LoadcmbAccountGroup()
        {
            try
            {
                // Unlike the other combos, this placeholder has no text, but index 0 still means
                // no filter.
                cmbAccountGroup.Items.Clear();

                this.lstAccountGroup = new LoadComboBoxes().LoadAccountGroup();
                ComboBoxItem item = new ComboBoxItem();
                cmbAccountGroup.Items.Add(item);

                // The items come from a second LoadAccountGroup call, so the combo holds different
                // instances from those in lstAccountGroup.
                foreach (ComboBoxItem it in new LoadComboBoxes().LoadAccountGroup())
                {
                    cmbAccountGroup.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        #endregion
        /// <summary>
        /// The loaders below all follow this order: clear, store the fetched list, add the
        /// placeholder, then add each item. Combo index n therefore holds list item n - 1, and
        /// index 0 means no filter.
        /// </summary>
        public void LoadcmbCustomerGroup()
        {
            try
            {
                cmbCustomerGroup.Items.Clear();

                this.lstCustomerGroup = new LoadComboBoxes().LoadCustomerGroup();
                ComboBoxItem item = new ComboBoxItem();
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbCustomerGroup.Items.Add(item);

                foreach (ComboBoxItem it in lstCustomerGroup)
                {
                    cmbCustomerGroup.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        public void LoadcmbVisitor()
        {
            try
            {
                cmbVisitor.Items.Clear();

                this.lstVisitor = new LoadComboBoxes().LoadVisitor();
                ComboBoxItem item = new ComboBoxItem();
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbVisitor.Items.Add(item);

                foreach (ComboBoxItem it in lstVisitor)
                {
                    cmbVisitor.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        public void LoadcmbCustomerType()
        {
            try
            {
                cmbCustomerType.Items.Clear();

                this.lstCustomerType = new LoadComboBoxes().LoadCustomerType();
                ComboBoxItem item = new ComboBoxItem();
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbCustomerType.Items.Add(item);

                foreach (ComboBoxItem it in lstCustomerType)
                {
                    cmbCustomerType.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        public void LoadcmbPostal()
        {
            try
            {
                cmbPostalRegion.Items.Clear();

                this.lstPostalRegion = new LoadComboBoxes().LoadPostalRegion();
                ComboBoxItem item = new ComboBoxItem();
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbPostalRegion.Items.Add(item);

                foreach (ComboBoxItem it in lstPostalRegion)
                {
                    cmbPostalRegion.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        public void LoadcmbAccountType()
        {
            try
            {
                cmbAccountType.Items.Clear();

                this.lstAccountType = new LoadComboBoxes().LoadAccountType();
                ComboBoxItem item = new ComboBoxItem();
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbAccountType.Items.Add(item);

                foreach (ComboBoxItem it in lstAccountType)
                {
                    cmbAccountType.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        public void LoadcmbAccountStatus()
        {
            try
            {
                cmbAccountStatus.Items.Clear();

                this.lstAccountStatus = new LoadComboBoxes().LoadAccountStatus();
                ComboBoxItem item = new ComboBoxItem();
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbAccountStatus.Items.Add(item);

                foreach (ComboBoxItem it in lstAccountStatus)
                {
                    cmbAccountStatus.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        public void LoadcmbCurrency()
        {
            try
            {
                cmbCurrencyUnit_CurrencyName.Items.Clear();

                // The currency items' Tag becomes the currency id passed to the search.
                this.lstCurrencyUnit = new LoadComboBoxes().LoadCurrancy();
                ComboBoxItem item = new ComboBoxItem();
                item.Content = Lang.ChangLanguage("General.Select", "انتخاب کنید");
                cmbCurrencyUnit_CurrencyName.Items.Add(item);

                foreach (ComboBoxItem it in lstCurrencyUnit)
                {
                    cmbCurrencyUnit_CurrencyName.Items.Add(it);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }
        private void chkColumn_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null Tag becomes an empty string and is ignored, and a Tag that matches no
                // case leaves every flag unchanged.
                string column = (sender as CheckBox).Tag == null ? "" : (sender as CheckBox).Tag.ToString();
                if (column != "")
                {
                    switch (column)
                    {
                        case "مانده تا تاریخ": flg_RemainedTa = true; break;
                        case "تاریخ آخرین دریافت": flg_LastDateReceive = true; break;
                        case "رأس حساب": flg_RasHesab = true; break;
                        case "رأس کل گزارش": flg_RasKoleGozaresh = true; break;
                        case "تاریخ آخرین کارکرد حساب": flg_CustomerLast = true; break;
                    }
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            csSettDevGrid ctrlSettg = new csSettDevGrid();
            // Saves the current column layout under key 81, the key the constructor loads, so the
            // next construction restores it.
            ctrlSettg.SaveGridSetting(this.grdRemained.Columns.ToList(), 81);
        }
        #region چاپ

        /// <summary>
        /// Key passed to GetPrintFile to choose which print templates appear under the print
        /// button.
        /// </summary>
        int atf = 46;
        #region Loaded

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first because Loaded can fire more than once, so templates are not added
                // twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrintButton = new csReportFilePrint().GetPrintFile(atf);
                foreach (csReportFilePrint file in lstPrintButton)
                {
                    stpPrint.Children.Add(file.pButton);
                }
                // Each child is cast to Button. A child of any other type would throw into the
                // catch and leave the later buttons unwired.
                foreach (Button button in stpPrint.Children)
                {
                    button.Click += new RoutedEventHandler(ucAmareAshkhas_Click);
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        #endregion
        #region Click

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first template; with no
            // templates nothing happens. Passing null event args works because the target handler
            // does not read them.
            if ((splbtnPrint.DropDownContent as System.Windows.Controls.StackPanel).Children.Count > 0)
            {
                Button but = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucAmareAshkhas_Click(but, null);
            }
        }

        /// <summary>
        /// Prints the balances the grid shows, filtered and in the grid's order, with the template
        /// of the clicked button (its Tag holds the template file name). The kind of balance picked
        /// (debtor, creditor or both) goes into the header.
        /// </summary>
        private void ucAmareAshkhas_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as Button).Tag.ToString();
                List<ClassCustomerAccount> lst = GridManager<ClassCustomerAccount>.GetFilteredSortData(grdRemained);
                // If none of the three buttons is checked, the header text is empty.
                string typeRemain = rdoDebtor.IsChecked == true ? rdoDebtor.Content.ToString()
                    : rdoCreditor.IsChecked == true ? rdoCreditor.Content.ToString()
                    : rdoDebtorCreditor.IsChecked == true ? rdoDebtorCreditor.Content.ToString() : "";
                new csPrintPrepare().AmareAshkhasPrint(fileName, SharedClassStatic.USID, "آمار اشخاص", lst, typeRemain);
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Marks the selected row, shows the sum row, and writes the total Remained of the marked
        /// rows. txbRemainTa receives the same value as txbRemain. The format 0,## groups thousands
        /// and rounds away the fraction, so 1234567.4 is shown as 1,234,567.
        /// </summary>
        private void updateTotal1()
        {
            try
            {
                // Nothing changes when no row is selected.
                if (grdRemained.SelectedItem != null)
                {
                    (grdRemained.SelectedItem as ClassCustomerAccount).selectrow1 = true;
                    grdRemained.UpdateLayout();
                    grdSumRow1.Visibility = Visibility.Visible;

                    decimal sumColumnMandeh;
                    // Sum skips null Remained values, and ?? 0 covers a null result.
                    sumColumnMandeh = ((grdRemained.ItemsSource as List<ClassCustomerAccount>)).Where(w => w.selectrow1 == true).Sum(s => s.Remained) ?? 0;

                    txbRemain.Text = sumColumnMandeh.ToString("0,##");


                    decimal sumColumnMandehTa;
                    sumColumnMandehTa = ((grdRemained.ItemsSource as List<ClassCustomerAccount>)).Where(w => w.selectrow1 == true).Sum(s => s.Remained) ?? 0;
                    txbRemainTa.Text = sumColumnMandeh.ToString("0,##");
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Unmarks the selected row, hides the sum row once no row is marked, and recomputes both
        /// totals. With no selected row, the cast yields null and the resulting exception is
        /// logged.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdRemained.SelectedItem as ClassCustomerAccount).selectrow1 = false;
                // Any checks whether at least one marked row remains; with none left the sum row
                // collapses, but the totals below are still written, as 0.
                if (!((grdRemained.ItemsSource as List<ClassCustomerAccount>)).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                decimal sumColumnMandeh;
                sumColumnMandeh = ((grdRemained.ItemsSource as List<ClassCustomerAccount>)).Where(w => w.selectrow1 == true).Sum(s => s.Remained) ?? 0;
                txbRemain.Text = sumColumnMandeh.ToString("0,##");


                decimal sumColumnMandehTa;
                sumColumnMandehTa = ((grdRemained.ItemsSource as List<ClassCustomerAccount>)).Where(w => w.selectrow1 == true).Sum(s => s.Remained) ?? 0;
                txbRemainTa.Text = sumColumnMandeh.ToString("0,##");
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Opens a non-modal window listing operations of the double-clicked person, passing
        /// inudStep.Value and the range from dtpStart to dtpEnd. This handler has no try, so a
        /// query error is not logged here.
        /// </summary>
        private void grdRemained_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (grdRemained.SelectedItem != null)
            {
                List<RemainedStepOperationDetail> lstRemainedStepOperatonDetail = new ClassFillMyForm().GetCustomerAccountDetailLastTop(SharedClassStatic.USID, inudStep.Value,
                   (grdRemained.SelectedItem as ClassCustomerAccount).Customer_ID,
                   dtpStart.SelectedDateTime,
                   dtpEnd.SelectedDateTime,
                   null, null
                   );
                UcCustomerAccountDetailLastTop c = new UcCustomerAccountDetailLastTop(lstRemainedStepOperatonDetail, frmPass);
                System.Windows.Window win = new System.Windows.Window();

                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                win.Width = 470;
                win.Height = 250;
                // The window title is the person's Name from the selected row.
                win.Title = (grdRemained.SelectedItem as ClassCustomerAccount).Name;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.Content = c;
                win.Show();
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints grdRemained through its view, viewdev.
                new csGeneralSettingControlOperation().PrintDev(grdRemained,
                    viewdev, 260);

            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports grdRemained with the given caption text.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdRemained, "حساب اشخاص", 260);
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        private void grdRemained_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the select column's header inverts every row's mark rather than setting them
        /// all to one value. Totals are not recomputed here, and exceptions are rethrown instead of
        /// logged.
        /// </summary>
        private void TableView_ColumnHeaderClick(object sender, DevExpress.Xpf.Grid.ColumnHeaderClickEventArgs e)
        {
            try
            {
                if (e.Column == colSelect)
                {
                    var lstResult1 = this.grdRemained.ItemsSource as List<ClassCustomerAccount>;
                    foreach (var item in lstResult1)
                    {
                        if (item.selectrow1)
                            item.selectrow1 = false;
                        else
                            item.selectrow1 = true;
                    }
                    // Rebinding the same list makes the grid show the changed marks.
                    this.grdRemained.ItemsSource = null;
                    this.grdRemained.ItemsSource = lstResult1;
                }

            }
            catch (Exception)
            {

                throw;
            }

        }
        #region Cmb Changed

        private void cmbState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Uses the first two characters of the province Tag as the parent code; the
                // placeholder's Tag -1 gives "-1" and therefore -1. A Tag shorter than two
                // characters throws, and the error is logged.
                LoadcmbCityCus(Convert.ToInt32((cmbState.SelectedItem as ComboBoxItem).Tag.ToString().Substring(0, 2)));
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        #endregion

        #region Load Combo

        public void LoadcmbProvinceInformation()
        {
            try
            {
                List<ComboBoxItem> lstSourceItems = new LoadComboBoxes().LoadProvinceInformation();
                // The placeholder carries Tag -1, which cmbState_SelectionChanged turns into
                // parent code -1.
                lstSourceItems.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                cmbState.ItemsSource = null;
                cmbState.ItemsSource = lstSourceItems;
                // If cmbState_SelectionChanged is attached to cmbState, selecting index 0 here
                // reloads cmbCity with parent code -1.
                cmbState.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        public void LoadcmbCityCus(int parentcode)
        {
            try
            {
                List<ComboBoxItem> lstSourceItems = new LoadComboBoxes().LoadCity(parentcode);
                lstSourceItems.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                cmbCity.ItemsSource = null;
                cmbCity.ItemsSource = lstSourceItems;
                // Resetting to the placeholder drops any earlier city choice, so changing the
                // province clears the city filter in SearchForAllItem.
                cmbCity.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        #endregion


        /// <summary>
        /// Sorts a copy of the bound rows by Remained: index 1 ascending, index 2 descending, and
        /// any other index keeps the current order. Null Remained values sort first in ascending
        /// order. Called with null arguments after each filtered search.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var list = (grdRemained.ItemsSource as List<ClassCustomerAccount>).ToList();
                    this.grdRemained.ItemsSource = null;
                    this.grdRemained.ItemsSource = list.OrderBy(s => s.Remained).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    var list = (grdRemained.ItemsSource as List<ClassCustomerAccount>).ToList();
                    this.grdRemained.ItemsSource = null;
                    this.grdRemained.ItemsSource = list.OrderByDescending(s => s.Remained).ToList();
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        private void ucPersonAccounts_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation, which the switch then reads.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Delete:
                        break;
                    case KeyOperationM.Search:
                        {
                            // The search key runs Show only while its button is enabled.
                            if (btnShow.IsEnabled) btnShow_Click_1(sender, e);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Opens a modal cardex window for the selected row. A missing Customer_ID is passed as 0,
        /// and no selection throws into the catch.
        /// </summary>
        private void MenuShowKardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var eghtesadi = 4;
                var code = (grdRemained.SelectedItem as ClassCustomerAccount).Coding;

                UcReportCustomerCardex uc = new UcReportCustomerCardex(eghtesadi, code, (grdRemained.SelectedItem as ClassCustomerAccount).Customer_ID ?? 0);
                Window wind = new Window();
                wind.Title = "کاردکس  " + (grdRemained.SelectedItem as ClassCustomerAccount).Name;
                wind.Content = uc;
                wind.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                wind.FontSize = this.FontSize;
                wind.FontFamily = this.FontFamily;
                // ShowDialog blocks this control until the window closes.
                wind.ShowDialog();
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Opens a modal window of the selected person's operation details. A missing Customer_ID
        /// is passed as 0, and no selection throws into the catch.
        /// </summary>
        private void MenuShowRiz_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var customer_Id = (grdRemained.SelectedItem as ClassCustomerAccount).Customer_ID;
                UcReportCustomerDetailCardex uc = new UcReportCustomerDetailCardex(customer_Id ?? 0, (grdRemained.SelectedItem as ClassCustomerAccount).Coding);
                Window wind = new Window();
                wind.Title = "ریز عملکردهای   " + (grdRemained.SelectedItem as ClassCustomerAccount).Name;
                wind.Content = uc;
                wind.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                wind.FontSize = this.FontSize;
                wind.FontFamily = this.FontFamily;
                wind.ShowDialog();
            }
            catch (Exception err)
            {
                ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Every cell edit in the view recalculates the marked-row totals through updateTotal1.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            updateTotal1();
        }
    }
    }
