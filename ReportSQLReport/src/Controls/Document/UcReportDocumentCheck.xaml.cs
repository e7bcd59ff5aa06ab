/*
 * Lets the user filter cheques and other documents by status, parties, banks, amounts, currency
 * and date ranges. It shows the matching page in a grid with a weighted due-date summary, and can
 * hand a chosen row back to the window that hosts it. Both constructors load the saved grid layout
 * and the combo lists, then call PagingInitial, which binds the pager's command and runs the first
 * SearchAsnad. Later searches come from the Show button, Enter in the serial box, the search
 * shortcut, F2 in the grid or a page change. A double-click or Enter on a row stores the row's
 * serial plus its ID or the row itself in public fields, then closes the parent window, so callers
 * read those fields once it has closed.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;


namespace Report.SQLReport.Controls.Document
{
    /// <summary>
    /// Interaction logic for UcReportDocumentCheck.xaml
    /// </summary>
    public partial class UcReportDocumentCheck : UserControl
    {
        /// <summary>
        /// Supplies the translated text for the leading "select" item added to every combo list.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Output field: it holds the SerialID of the row chosen by ShowCheque or GoToEditCheque,
        /// and the host reads it after this control's window closes.
        /// </summary>
        public String serialCheckset = "";
        /// <summary>
        /// When true, a row pick goes through ShowCheque, each search copies selectSerialID into
        /// the serial box, and the delete filter panel stays visible.
        /// </summary>
        private bool IsReport = false;
        private int typeChequ = 1;

        /// <summary>
        /// Stored by the first constructor; none of the methods here read it.
        /// </summary>
        private int TypeOfCheck = 0;
        /// <summary>
        /// When true, Enter or a double-click on a grid row does nothing at all.
        /// </summary>
        private bool IsDocuments = false;
        /// <summary>
        /// Set once the user-option 1503 reset has run in SearchAsnad, so the checkboxes are
        /// cleared only on the first search and not on every later one.
        /// </summary>
        private bool Check1503 = false;
        /// <summary>
        ///typeChequ (constructor argument)  
        ///
        /// 0  اسناد خالی
        /// 20 دریافتنی - دریافت چک
        /// 21 پرداختنی - پرداخت به مشتری 
        /// 22 پرداختنی - پرداخت چک خودمان
        /// 23 اسنادپاس نشده
        /// 24 چک پاسد شده
        /// 25 چک وصول شده
        /// 26 چکهای بازگشتی مشتریان 
        /// 27 چکهای بازگشتی خودمان
        /// 28 اسناد حذف شده
        /// 
        /// </summary>
        /// 
        #region MyRegion
        public int selectChequID { get; set; }
        /// <summary>
        /// Set only by the serial constructor; when IsReport is true, SearchAsnad writes it into
        /// txtSerialCheck before every search.
        /// </summary>
        private string selectSerialID { get; set; }

        #endregion

        /// <summary>
        /// Holds the current page of results from the last SearchAsnad; it is also what the grid is
        /// bound to until a sort replaces the ItemsSource.
        /// </summary>
        private List<CheckShareintoAccount> lstDocumentCheck = new List<CheckShareintoAccount>();
        /// <summary>
        /// Copy of the constructor's typeChequ argument; the print-table and Excel export handlers
        /// map it to a form code and a file name.
        /// </summary>
        private int typecheque = 0;
        /// <summary>
        /// Output field: ShowCheque sets it to the row the user picked in report mode.
        /// </summary>
        public CheckShareintoAccount listCheck = new CheckShareintoAccount();
        private int x = 1;
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts become buttons under the print
        /// split button.
        /// </summary>
        private int atf = 14;//دسترسی فرم اسناد
        /// <summary>
        /// typeChequ picks a single status, from 20 to 28, whose checkbox is ticked and whose
        /// type panel is hidden. With 0, the panel stays visible for free selection. The
        /// constructor ends by running the first search through PagingInitial.
        /// </summary>
        public UcReportDocumentCheck(bool _IsReport = false,int _TypeOfCheck = 0,bool _IsDocuments =false,int typeChequ = 0)
        {
            InitializeComponent();
            try
            {
                // Settings are stored before the switch because ChangeCheckBox and the checkbox
                // ticks below must run before PagingInitial performs the first search.
                TypeOfCheck = _TypeOfCheck;
                IsDocuments = _IsDocuments;                
                cmbSortGrid.SelectedIndex = 0;
                typecheque = typeChequ;
                // For example, 23 clears all nine checkboxes, ticks only chkPassedCheck and hides
                // the panel, so the first search sends status code 23. Any value other than 0 or
                // 20 to 28 leaves the checkboxes and panel as the XAML defines them.
                switch (typecheque)
                {
                    case 0:
                        expTypeDocument.Visibility = Visibility.Visible;
                        break;
                    case 20:
                        ChangeCheckBox();
                        chkReceiveCheck.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 21:
                        ChangeCheckBox();
                        chkCustomerPay.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 22:
                        ChangeCheckBox();
                        chkOwnerPay.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 23:
                        ChangeCheckBox();
                        chkPassedCheck.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 24:
                        ChangeCheckBox();
                        chkPassedOwner.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 25:
                        ChangeCheckBox();
                        chkPassedCustomer.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 26:
                        ChangeCheckBox();
                        chkCustomerReturn.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 27:
                        ChangeCheckBox();
                        chkOwnerReturn.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                    case 28:
                        ChangeCheckBox();
                        chkShowDelete.IsChecked = true;
                        expTypeDocument.Visibility = Visibility.Collapsed;
                        break;
                }
                // Grid column settings are loaded under key 91 here and saved under the same key
                // in Expander_Collapsed.
                csSettDevGrid objcsSettDevGrid = new csSettDevGrid();
                objcsSettDevGrid.LoadGridSetting(grdShowCheck.Columns.ToList(), 91);
                LoadBanks();
                LoadCurrency();
               // IsReport is set before PagingInitial because the first SearchAsnad reads it to
               // decide whether to overwrite the serial box.
               this.IsReport = _IsReport;
                // The command must exist before PagingInitial, which hands it to the pager and
                // binds it to OnChangeIndexCommandHandler.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportDocumentCheck));
                PagingInitial();
                // Outside report mode the panel holding the show-deleted checkbox is hidden, even
                // when case 28 has just ticked that checkbox.
                if (!IsReport)
                {
                    stpShowDelete.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Unticks all nine status checkboxes, chkShowDelete included, so the constructor can then
        /// tick exactly one.
        /// </summary>
        private void ChangeCheckBox()
        {
            chkReceiveCheck.IsChecked = false;
            chkCustomerPay.IsChecked = false;
            chkOwnerPay.IsChecked = false;
            chkPassedCheck.IsChecked = false;
            chkPassedOwner.IsChecked = false;
            chkPassedCustomer.IsChecked = false;
            chkCustomerReturn.IsChecked = false;
            chkOwnerReturn.IsChecked = false;
            chkShowDelete.IsChecked = false;
        }
        
        /// <summary>
        /// Used to open the list already filtered on one serial. Because IsReport is usually true
        /// here, SearchAsnad copies SerialID into the serial box on each search. typecheque stays
        /// 0, and the checkboxes and type panel keep their XAML state.
        /// </summary>
        public UcReportDocumentCheck(String SerialID, bool _IsReport)
        {
            InitializeComponent();
            try
            {
                csSettDevGrid objcsSettDevGrid = new csSettDevGrid();
                objcsSettDevGrid.LoadGridSetting(grdShowCheck.Columns.ToList(), 91);
                cmbSortGrid.SelectedIndex = 0;
                LoadBanks();
                LoadCurrency();
                this.selectSerialID = SerialID;
                this.IsReport = _IsReport;
                // As in the other constructor, the command is created before PagingInitial binds
                // it.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportDocumentCheck));
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the currency combo with a leading select entry whose Tag is 0. SearchAsnad treats
        /// index 0 as no currency filter and parses the Tag of any other item as the currency ID.
        /// </summary>
        void LoadCurrency()
        {
            try
            {
                List<ComboBoxItem> lstData = new LoadComboBoxes().LoadCurrancy();
                lstData.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                cmbCurrencyUnit.ItemsSource = null;
                cmbCurrencyUnit.ItemsSource = lstData;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills the customer bank, recipient bank and owner bank combos, each with a leading
        /// select entry at index 0. SearchAsnad sends a bank filter only when the index is above 0.
        /// </summary>
        private void LoadBanks()
        {
            try
            {
                List<ComboBoxItem> lstDataAllBank = new LoadComboBoxes().LoadAllBank();
                lstDataAllBank.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                cmbCustomerBank.ItemsSource = null;
                cmbCustomerBank.ItemsSource = lstDataAllBank;


                List<ComboBoxItem> lstDataBankPayment = new LoadComboBoxes().LoadBankPayment();
                lstDataBankPayment.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                cmbBankRecipent.ItemsSource = null;
                cmbBankRecipent.ItemsSource = lstDataBankPayment;


                // A second list is loaded rather than reusing lstDataBankPayment, so each of the
                // two combos gets its own ComboBoxItem instances.
                List<ComboBoxItem> lstDataBankPayment2 = new LoadComboBoxes().LoadBankPayment();
                lstDataBankPayment2.Insert(0, new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                cmbOwnerBank.ItemsSource = null;
                cmbOwnerBank.ItemsSource = lstDataBankPayment2;
                 
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Created in each constructor; it is the command the pager raises when its page index
        /// changes.
        /// </summary>
        private readonly RoutedUICommand changedIndex;//تغییرایندکس صفحه
        #region Paging
        /// <summary>
        /// Must run only once per instance, since each call adds another CommandBinding and would
        /// make a page change run the search more than once. It ends with the first search and
        /// stores the returned total row count in the pager.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding changedIndexBinding = new CommandBinding
                {
                    Command = changedIndex
                };
                changedIndexBinding.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(changedIndexBinding);
                // The pager's TotalCount always comes from the out row count of GetDocumentCheck;
                // if the search throws, SearchAsnad returns 0.
                ucPaging.TotalCount = SearchAsnad();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs the search again for the page the pager now shows; SearchAsnad reads PageIndex and
        /// PageSize from ucPaging itself.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex, pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchAsnad();
        }
        /// <summary>
        /// Builds the filters from the controls, fetches one page through GetDocumentCheck, binds
        /// it to the grid, updates the summary boxes and reapplies the chosen sort. It returns the
        /// total matching row count for the pager. On any exception the error is reported and 0 is
        /// returned.
        /// </summary>
        private int SearchAsnad()
        {
            int rowsCount = 0;
            try
            {
                String SearchCheckType = "";
                String OperationRegisterTypeIDs = "";
                if (IsReport)
                    txtSerialCheck.Text = selectSerialID;
                
                // With user option 1503 on, the first search clears eight status checkboxes
                // (chkShowDelete is left alone). This includes any box the constructor ticked for
                // typeChequ 20 to 27, so that first search runs with no status ticked.
                if (new ClassUserOptions().CheckOption_BooleanValue(1503) == true && Check1503 == false)
                {
                    chkReceiveCheck.IsChecked = false;
                    chkReceiveCheck.IsChecked = false;
                    chkCustomerPay.IsChecked = false;
                    chkOwnerPay.IsChecked = false;
                    chkPassedCheck.IsChecked = false;
                    chkPassedOwner.IsChecked = false;
                    chkPassedCustomer.IsChecked = false;
                    chkCustomerReturn.IsChecked = false;
                    chkOwnerReturn.IsChecked = false;
                    Check1503 = true;
                }

                // Party-side codes: if either party combo has no selection or the select entry
                // (index below 1), no operation-type filter is sent. Both at index 1 give
                // "22,24,27". One at 1 and the other above 1 give the union "22,24,27,20,21,26".
                // Both above 1 give "20,21,26".
                if (cmbOwnerCheck.SelectedIndex < 1 || cmbCustomerreceipent.SelectedIndex < 1)
                {
                    OperationRegisterTypeIDs = null;
                }
                else
                {
                    if (cmbOwnerCheck.SelectedIndex == 1 && cmbCustomerreceipent.SelectedIndex == 1)
                        OperationRegisterTypeIDs = "22,24,27";
                    else
                        if ((cmbOwnerCheck.SelectedIndex == 1 && cmbCustomerreceipent.SelectedIndex > 1) || (cmbOwnerCheck.SelectedIndex > 1 && cmbCustomerreceipent.SelectedIndex == 1))
                            OperationRegisterTypeIDs = "22,24,27,20,21,26";
                       else
                            if (cmbOwnerCheck.SelectedIndex > 1 && cmbCustomerreceipent.SelectedIndex > 1)
                                OperationRegisterTypeIDs = "20,21,26";
                        else
                            if (cmbOwnerCheck.SelectedIndex==1 && cmbBankRecipent.SelectedIndex>1) OperationRegisterTypeIDs = "22,24,27,23,25";
                        else
                            if (cmbOwnerCheck.SelectedIndex > 1 && cmbBankRecipent.SelectedIndex > 1) OperationRegisterTypeIDs = "20,21,26,23,25";
                        else
                             if (cmbOwnerCheck.SelectedIndex < 1 && cmbBankRecipent.SelectedIndex > 1) OperationRegisterTypeIDs = "23,25";
                      
                }

                // With all eight status boxes ticked, the status filter is null and no status is
                // filtered. chkShowDelete is not part of this test and is sent separately.
                if ((chkReceiveCheck.IsChecked == true && chkCustomerPay.IsChecked == true && chkOwnerPay.IsChecked == true && chkPassedCheck.IsChecked == true
                    && chkPassedOwner.IsChecked == true && chkPassedCustomer.IsChecked == true && chkOwnerReturn.IsChecked == true && chkCustomerReturn.IsChecked == true))
                {
                    SearchCheckType = null;
                }
                else
                {
                    // Each ticked box appends its code, with a comma before every code after the
                    // first; for example, receive and owner-return ticked give "20,27". With none
                    // ticked, SearchCheckType stays an empty string and not null.
                    if (chkReceiveCheck.IsChecked == true)// دریافت چک
                    {
                        SearchCheckType = "20";
                    }

                    if (chkCustomerPay.IsChecked == true)// پرداخت مشتری
                    {
                        SearchCheckType += ((SearchCheckType != "") ? "," : "") + "21";
                    }

                    if (chkOwnerPay.IsChecked == true)// پرداخت چک
                    {
                        SearchCheckType += ((SearchCheckType != "") ? "," : "") + "22";
                    }

                    if (chkPassedCheck.IsChecked == true)// پاس شد
                    {
                        SearchCheckType += ((SearchCheckType != "") ? "," : "") + "23";
                    }

                    if (chkPassedOwner.IsChecked == true)// این چک
                    {
                        SearchCheckType += ((SearchCheckType != "") ? "," : "") + "24";
                    }

                    if (chkPassedCustomer.IsChecked == true)// این چک
                    {
                        SearchCheckType += ((SearchCheckType != "") ? "," : "") + "25";
                    }

                    if (chkCustomerReturn.IsChecked == true)// چک مشتری
                    {
                        SearchCheckType += ((SearchCheckType != "") ? "," : "") + "26";
                    }

                    if (chkOwnerReturn.IsChecked == true)//. چک خودمان برگشت
                    {
                        SearchCheckType += ((SearchCheckType != "") ? "," : "") + "27";
                    }
                }

                // A cheque bank filter is sent only when exactly one status is selected. For
                // example, "20" uses the customer bank combo, "24" uses the owner bank combo, and
                // "20,21" or null sends no cheque bank ID.
                int? checkBankID;
                if (SearchCheckType == "20" || SearchCheckType == "21" || SearchCheckType == "26")
                    checkBankID = cmbCustomerBank.SelectedIndex > 0 ? (int?)int.Parse((cmbCustomerBank.SelectedItem as ComboBoxItem).Tag.ToString()) : null;
                else
                    if (SearchCheckType == "22" || SearchCheckType == "23" || SearchCheckType == "24" || SearchCheckType == "25" || SearchCheckType == "27")
                    checkBankID = cmbOwnerBank.SelectedIndex > 0 ? (int?)int.Parse((cmbOwnerBank.SelectedItem as ComboBoxItem).Tag.ToString()) : null;
                else
                    checkBankID = null;


                // Owner customer ID is sent only when the owner combo is past index 1 and a
                // customer is picked. Recipient is the picked ID when its combo is past index 1,
                // literal 0 at index 1, otherwise null. A non-numeric amount box makes
                // decimal.Parse throw, so the catch reports it and the method returns 0.
                lstDocumentCheck = new ClassFillMyForm().GetDocumentCheck(
                    SharedClassStatic.USID
                    , null
                    , txtSerialCheck.Text
                    , ((ucCustomerOwner.CustomerCode.ID != 0 && cmbOwnerCheck.SelectedIndex > 1) ? (int?)ucCustomerOwner.CustomerCode.ID : null)
                    , ((ucCustomerRecipent.CustomerCode.ID != 0 && cmbCustomerreceipent.SelectedIndex > 1) ? (int?)ucCustomerRecipent.CustomerCode.ID :
                    (cmbCustomerreceipent.SelectedIndex == 1) ? 0 : null)
                    , cmbBankRecipent.SelectedIndex > 0 ? (int?)int.Parse((cmbBankRecipent.SelectedItem as ComboBoxItem).Tag.ToString()) : null
                    , null
                    , null
                    , (txtStartAmount.Text != "") ? (decimal?)decimal.Parse(txtStartAmount.Text) : null
                    , (txtEndAmount.Text != "") ? (decimal?)decimal.Parse(txtEndAmount.Text) : null
                    , SearchCheckType
                    , OperationRegisterTypeIDs
                    , dtpCalenderDateStart.SelectedDateTime
                    , dtpCalenderDateEnd.SelectedDateTime
                    , dtpPassDateStart.SelectedDateTime
                    , dtpPassDateEnd.SelectedDateTime
                    , dtpPayDateStart.SelectedDateTime
                    , dtpPayDateEnd.SelectedDateTime
                    , dtpReciveDateStart.SelectedDateTime
                    , dtpReciveDateEnd.SelectedDateTime
                    , dtpReturnDateStart.SelectedDateTime
                    , dtpReturnDateEnd.SelectedDateTime
                    , txtBranch.Text
                    , txtJari.Text
                    , txtPoshtNomer.Text
                    , cmbOwnerBank.SelectedIndex > 0 ? (int?)int.Parse((cmbOwnerBank.SelectedItem as ComboBoxItem).Tag.ToString()) : null
                  , checkBankID
                    , cmbCurrencyUnit.SelectedIndex > 0 ? (int?)int.Parse((cmbCurrencyUnit.SelectedItem as ComboBoxItem).Tag.ToString()) : null
                  , chkShowDelete.IsChecked
                  , ucPaging.PageIndex
                  , ucPaging.PageSize
                  , out rowsCount
                  , null
                  , false);

                // The source is set to null first so that assigning a new list rebinds the grid.
                grdShowCheck.ItemsSource = null;
                grdShowCheck.ItemsSource = lstDocumentCheck;

                decimal SumPriceRas;
                // Recomputes the date and amount boxes for the whole page; the returned date is
                // not used here.
                CalculateRas(lstDocumentCheck, out SumPriceRas);

                grdShowCheck.Focus();
                // Reapplies the sort chosen in cmbSortGrid to the freshly loaded page, because the
                // new list comes back in query order.
                cmbSortGrid_DropDownClosed(null,null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return rowsCount;
        }
        #endregion

        /// <summary>
        /// The page index is reset before searching so that a changed filter does not stay on a
        /// later page of the previous result. Any exception is swallowed silently.
        /// </summary>
        private void btnShow_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchAsnad();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Enter in the serial box runs the same reset-and-search as the Show button.
        /// </summary>
        private void txtSerialCheck_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    ucPaging.ResetPageIndex();
                    ucPaging.TotalCount = SearchAsnad();
                }
            }
            catch (Exception)
            {
            }
        }


        #region splButton
        /// <summary>
        /// Rebuilds the print buttons each time the split button loads: the panel is cleared, one
        /// button per layout from GetPrintFile is added, and each gets ucDocumentCheck_Click.
        /// Clearing first stops a repeated Loaded from adding the buttons twice.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstButtons = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint ob in lstButtons)
                {
                    stpPrint.Children.Add(ob.pButton);
                }
                foreach (var item in stpPrint.Children)
                    (item as Button).Click += new RoutedEventHandler(ucDocumentCheck_Click);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the rows the grid currently shows after its own filtering and sorting, not
        /// lstDocumentCheck. The clicked button's Tag gives the grouping, and the header carries
        /// every date range from the search panel. A user-action log entry is then saved.
        /// </summary>
        private void ucDocumentCheck_Click(object sender, RoutedEventArgs e)
        {
            csCheckHeader objcsCheckHeader = new csCheckHeader(dtpReciveDateStart.SelectedDateTime
                                                    , dtpReciveDateEnd.SelectedDateTime
                                                    , dtpCalenderDateStart.SelectedDateTime
                                                    , dtpCalenderDateEnd.SelectedDateTime
                                                    , dtpPayDateStart.SelectedDateTime
                                                    , dtpPayDateEnd.SelectedDateTime
                                                    , dtpReturnDateStart.SelectedDateTime
                                                    , dtpReturnDateEnd.SelectedDateTime
                                                    , dtpPassDateStart.SelectedDateTime
                                                    , dtpPassDateEnd.SelectedDateTime
                                                    , dtpVosolDateStart.SelectedDateTime
                                                    ,dtpVosolDateEnd.SelectedDateTime
                                                    , "لیست چک ها"
                                                    );
            String _GroupBy = (sender as Button).Tag.ToString();

            List<CheckShareintoAccount> lstData = GridManager<CheckShareintoAccount>.GetFilteredSortData(grdShowCheck);
            new csPrintPrepare().DocumentChequePrint(_GroupBy,SharedClassStatic.USID, objcsCheckHeader, lstData.ToList());
            // The chain maps typeChequ to a log action code; any value not listed, 26 or 28 for
            // example, gives 864.
            int UserActionType = (typeChequ == 0) ? 855 : (typeChequ == 20) ? 856 : (typeChequ == 21) ? 857
                : (typeChequ == 22) ? 858 : (typeChequ == 23) ? 859 : (typeChequ == 25) ? 860 : (typeChequ == 24) ? 861
                : (typeChequ == 27) ? 863 : 864;

            new csSaveLog().SaveLog(UserActionType);
        }
        /// <summary>
        /// The main part of the split button prints with the first layout button, if any layout was
        /// loaded; null event args are passed since ucDocumentCheck_Click only uses the sender.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0))
                {
                    Button btnSender = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucDocumentCheck_Click(btnSender, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion



        /// <summary>
        /// The customer-recipient and bank-recipient choices exclude each other: unchecking one
        /// radio clears and disables its combo and enables the other.
        /// </summary>
        private void rdbCustomerreceipent_Unchecked(object sender, RoutedEventArgs e)
        {
            cmbCustomerreceipent.SelectedIndex = -1;
            cmbCustomerreceipent.IsEnabled = false;
            cmbBankRecipent.IsEnabled = true;
        }

        private void rdbBankreceipent_Unchecked(object sender, RoutedEventArgs e)
        {
            // The null test covers the handler firing while the XAML is still loading, before
            // cmbBankRecipent has been assigned.
            if (cmbBankRecipent != null)
            {
                cmbBankRecipent.SelectedIndex = -1;
                cmbBankRecipent.IsEnabled = false;
                cmbCustomerreceipent.IsEnabled = true;
            }
        }

        /// <summary>
        /// Customer bank and owner bank exclude each other. The other combo is cleared before it is
        /// disabled, and that clearing re-enters its handler, which only re-enables this combo. The
        /// disable runs afterward and is not undone.
        /// </summary>
        private void cmbCustomerBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbCustomerBank != null && cmbCustomerBank.SelectedIndex > 0)
                {
                    cmbOwnerBank.SelectedIndex = -1;
                    cmbOwnerBank.IsEnabled = false;
                }
                else
                    cmbOwnerBank.IsEnabled = true;
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Mirror of cmbCustomerBank_SelectionChanged: picking an owner bank clears and disables
        /// the customer bank combo, and index 0 or nothing re-enables it.
        /// </summary>
        private void cmbOwnerBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbOwnerBank != null && cmbOwnerBank.SelectedIndex > 0)
                {
                    cmbCustomerBank.SelectedIndex = -1;
                    cmbCustomerBank.IsEnabled = false;
                }
                else
                    cmbCustomerBank.IsEnabled = true;
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Space toggles the drop-down when it is closed. While it is open, Space closes it only if
        /// the embedded customer search box is empty; otherwise the key passes through, so names
        /// with spaces can be typed. Enter moves focus onward.
        /// </summary>
        private void cmbOwnerCheck_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Space)
            {
                if ((sender as System.Windows.Controls.ComboBox).IsDropDownOpen == true)
                {
                    if (this.ucCustomerOwner.txtSearchCuName.Text == "")
                    {
                        (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {//جابجایی بین تکست باکس ها
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order from whatever element has it; when
        /// nothing has focus, nothing happens.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception)
            {


            }
        }
        /// <summary>
        /// Same Space and Enter handling as cmbOwnerCheck_PreviewKeyDown, using the recipient's
        /// customer search box.
        /// </summary>
        private void cmbCustomerreceipent_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Space)
            {
                if ((sender as System.Windows.Controls.ComboBox).IsDropDownOpen == true)
                {
                    if (this.ucCustomerRecipent.txtSearchCuName.Text == "")
                    {
                        (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as System.Windows.Controls.ComboBox).IsDropDownOpen = !(sender as System.Windows.Controls.ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {//جابجایی بین تکست باکس ها
                GoToNextTab();
            }
        }

        #region Gride show
        /// <summary>
        /// Collapsing the expander saves the grid's column layout under key 91, the same key the
        /// constructors load.
        /// </summary>
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            csSettDevGrid objcsSettDevGrid = new csSettDevGrid();
            objcsSettDevGrid.SaveGridSetting(this.grdShowCheck.Columns.ToList(), 91);
        }
        #endregion




        /// <summary>
        /// Picking a person in the search control leaves the combo without a selection. On close with
        /// no selection, a nonzero customer ID sets the selection back to the person entry (index 2).
        /// </summary>
        private void cmbOwnerCheck_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbOwnerCheck.SelectedIndex == 0)
            {
                cmbOwnerCheck.SelectedIndex = 0;
            }
            else
            {
                if (cmbOwnerCheck.SelectedIndex < 0 && ucCustomerOwner.CustomerCode.ID > 0)
                {
                    cmbOwnerCheck.SelectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// Clears the selection on opening so that, if the user only picks a person in the search
        /// control, DropDownClosed sees index -1 and can select the person entry.
        /// </summary>
        private void cmbOwnerCheck_DropDownOpened(object sender, EventArgs e)
        {
            cmbOwnerCheck.SelectedItem = null;
            ucCustomerOwner.txtSearchCuName.Focus();
        }

        /// <summary>
        /// Same rule as cmbOwnerCheck_DropDownClosed, using the recipient customer search control.
        /// </summary>
        private void cmbCustomerreceipent_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomerreceipent.SelectedIndex == 0)
            {
                cmbCustomerreceipent.SelectedIndex = 0;
            }
            else
            {
                if (cmbCustomerreceipent.SelectedIndex < 0 && ucCustomerRecipent.CustomerCode.ID > 0)
                {
                    cmbCustomerreceipent.SelectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// Clears the selection and focuses the recipient name search, as the owner combo does.
        /// </summary>
        private void cmbCustomerreceipent_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomerreceipent.SelectedItem = null;
            ucCustomerRecipent.txtSearchCuName.Focus();
        }

        /// <summary>
        /// The row action depends on the mode. With IsDocuments it does nothing; outside report
        /// mode it returns the cheque ID for editing; in report mode it returns the row itself.
        /// Both actions close the parent window.
        /// </summary>
        private void grdShowCheck_MouseDoubleClick(object sender, MouseButtonEventArgs e)//Action="EditOperation"
        {
            try
            {
                if (IsDocuments)
                {
                   
                }
                else if (!IsReport)
                    GoToEditCheque();
                else
                   if (IsReport)
                    ShowCheque();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        /// <summary>
        /// Stores the selected row's serial and the row itself, then closes the parent. If the
        /// control is not hosted directly in a Window, the cast gives null, and the resulting
        /// exception is reported by the catch.
        /// </summary>
        private void ShowCheque()
        {
            try
            {
                if (grdShowCheck.SelectedItem != null && IsReport)
                {
                    serialCheckset = (grdShowCheck.SelectedItem as CheckShareintoAccount).SerialID;
                    listCheck = (grdShowCheck.SelectedItem as CheckShareintoAccount);
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stores the selected row's serial and CheckID for the caller, then closes the host
        /// window. Nothing happens when no row is selected.
        /// </summary>
        private void GoToEditCheque()
        {
            try
            {
                if (grdShowCheck.SelectedItem != null)
                {
                    serialCheckset = (grdShowCheck.SelectedItem as CheckShareintoAccount).SerialID;
                    selectChequID = (grdShowCheck.SelectedItem as CheckShareintoAccount).CheckID;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        ///     Shortcut of Page
        /// </summary>
        private void shortcutKey()
        {
            txbPrint.Text = KeyboardShortcut.PKPrint;
        }
        private void UcReportDocumentCheck_OnLoaded(object sender, RoutedEventArgs e)
        {
            shortcutKey();
        }
        /// <summary>
        /// getKey sets KeyboardShortcut.KeyOperation from the pressed key, and the switch acts on
        /// that result. Search runs only while btnShow is enabled, so the shortcut cannot search
        /// when the button can't.
        /// </summary>
        private void UcReportDocumentCheck_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Print:
                        splbtnPrint_Click_1(sender, null);
                        break;
                    case KeyOperationM.Search:
                        if (btnShow.IsEnabled)
                            btnShow_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
         /// <summary>
         /// Maps typecheque to a form code for the grid print: 0 gives 1052, 20 to 28 give 1043 to
         /// 1051 in order, and any other value gives 0.
         /// </summary>
         private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                 int frmCode = (typecheque == 0) ? 1052 : (typecheque == 20) ? 1043 : (typecheque == 21) ? 1044
                        : (typecheque == 22) ? 1045 : (typecheque == 23) ? 1046 : (typecheque == 24) ? 1047 : (typecheque == 25) ? 1048
                        : (typecheque == 26) ? 1049 : (typecheque == 27) ? 1050 : (typecheque == 28) ? 1051 : 0;

                new csGeneralSettingControlOperation().PrintDev(grdShowCheck,viewdev, frmCode);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// File name and form code both come from typecheque. The form code uses the same mapping
        /// as the print-table handler, and any unlisted value gives an empty name and code 0.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (typecheque == 0) ? "اسناد" : (typecheque == 20) ? "اسناد دریافتنی" : (typecheque == 21) ? "اسناد-پرداختنی مشتری"
                        : (typecheque == 22) ? "اسنادپرداختنی خودمان" : (typecheque == 23) ? "اسناد در جریان وصول" : (typecheque == 24) ? "اسناد پاس شده" : (typecheque == 25) ? "اسناد وصول شده"
                        : (typecheque == 26) ? "اسناد برگشتی مشتری" : (typecheque == 27) ? "اسناد برگشتی خودمان" : (typecheque == 28) ? "اسناد حذف شده" : "";   

                int frmCode = (typecheque == 0) ? 1052 : (typecheque == 20) ? 1043 : (typecheque == 21) ? 1044
                        : (typecheque == 22) ? 1045 : (typecheque == 23) ? 1046 : (typecheque == 24) ? 1047 : (typecheque == 25) ? 1048
                        : (typecheque == 26) ? 1049 : (typecheque == 27) ? 1050 : (typecheque == 28) ? 1051 : 0;
                new csGeneralSettingControlOperation().ExcelExport(grdShowCheck, fileName, frmCode);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Sort choices are 1 or 2 for ascending or descending on the first run of digits in
        /// RowIDCheck, and 3 or 4 for ascending or descending on CalendarDate. For example, "A12-3"
        /// sorts as 12. An ID with no digits makes int.Parse fail, the catch reports it, and the
        /// grid keeps the order it had.
        /// </summary>
        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                //عدم مرتبسازی سلول-index=0
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    // A copy is sorted and bound as a new list, so lstDocumentCheck keeps its
                    // query order. Each later sort reads whatever list the grid currently holds.
                    List<CheckShareintoAccount> lstHeaderOrOperationRegisterses = (grdShowCheck.ItemsSource as List<CheckShareintoAccount>).ToList();
                    grdShowCheck.ItemsSource = null;
                    grdShowCheck.ItemsSource = lstHeaderOrOperationRegisterses.OrderBy(s => int.Parse(new string(s.RowIDCheck.SkipWhile(c => !Char.IsNumber(c)).TakeWhile(c => Char.IsNumber(c)).ToArray()))).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 2)
                {
                    List<CheckShareintoAccount> lstHeaderOrOperationRegisterses = (grdShowCheck.ItemsSource as List<CheckShareintoAccount>).ToList();
                    grdShowCheck.ItemsSource = null;
                    grdShowCheck.ItemsSource = lstHeaderOrOperationRegisterses.OrderByDescending(s => int.Parse(new string(s.RowIDCheck.SkipWhile(c => !Char.IsNumber(c)).TakeWhile(c => Char.IsNumber(c)).ToArray()))).ToList();
                }
                else if (cmbSortGrid.SelectedIndex == 3)
                {
                    List<CheckShareintoAccount> lstHeaderOrOperationRegisterses = (grdShowCheck.ItemsSource as List<CheckShareintoAccount>).ToList();
                    grdShowCheck.ItemsSource = null;
                    grdShowCheck.ItemsSource = lstHeaderOrOperationRegisterses.OrderBy(s =>s.CalendarDate ).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 4)
                {
                    List<CheckShareintoAccount> lstHeaderOrOperationRegisterses = (grdShowCheck.ItemsSource as List<CheckShareintoAccount>).ToList();
                    grdShowCheck.ItemsSource = null;
                    grdShowCheck.ItemsSource = lstHeaderOrOperationRegisterses.OrderByDescending(s => s.CalendarDate).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter on a row does the same as a double-click. F2 runs the search again for the current
        /// page, but its row count is discarded, so the pager's total is not refreshed.
        /// </summary>
        private void grdShowCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)//Action="EditOperation"
                {
                    if (IsDocuments)
                    {
                    }
                    else if (!IsReport)
                        GoToEditCheque();
                    else
                       if (IsReport)
                        ShowCheque();
                }
                else
                    if (e.Key == Key.F2)
                    {
                        SearchAsnad();
                    }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Ras

        /// <summary>
        /// Computes an amount-weighted average due date. Each row's whole days after the earliest
        /// CalendarDate are weighted by its amount, the average is rounded to days and added to the
        /// earliest date. The total amount is returned through SumPriceRas, and both values are
        /// written to txtDateRas and txtPriceRas.
        /// </summary>
        public DateTime CalculateRas(List<CheckShareintoAccount> _lstSaveCheck, out decimal SumPriceRas)
        {

            DateTime MaxDateRas = new DateTime();
            // Taken before the try block, so a row with a null CalendarDate throws here to the
            // caller instead of to this method's catch.
            DateTime minDate = (_lstSaveCheck.Count > 0 ? _lstSaveCheck.Min(w => w.CalendarDate.Value) : DateTime.Now);
            SumPriceRas = 0;
            try
            {
                if (_lstSaveCheck.Count > 0)
                {
                    int[] CheckDate = new int[_lstSaveCheck.Count];
                    decimal[] CheckAmount = new decimal[_lstSaveCheck.Count];
                    for (int j = 0; j < _lstSaveCheck.Count; j++)
                    {
                        TimeSpan t = _lstSaveCheck[j].CalendarDate.Value.Subtract(minDate.Date);
                        // Day offsets use whole days only (TimeSpan.Days truncates), measured from
                        // midnight of the earliest date.
                        if (t.Days < 0)
                            CheckDate[j] = 0;
                        else
                            CheckDate[j] = Convert.ToInt32(t.Days);
                        CheckAmount[j] = Convert.ToDecimal(_lstSaveCheck[j].Amount);
                    }
                    decimal SumChStatus = 0, SumCheckAmount = 0;
                    for (int j = 0; j < _lstSaveCheck.Count; j++)
                    {
                        // Example: 100 due on the earliest date (offset 0) and 400 due ten days
                        // later give SumChStatus 4000 and SumCheckAmount 500. The average is 8, so
                        // the date shown is eight days after the earliest one.
                        SumChStatus += CheckDate[j] * CheckAmount[j];
                        SumCheckAmount += CheckAmount[j];
                    }
                    decimal BadramAvg = 0;
                    // If the amounts total zero, the division is skipped and the average stays 0.
                    // The same happens when every row falls on the earliest day, which gives the
                    // earliest date itself.
                    if (SumCheckAmount != 0 && SumChStatus != 0)
                        BadramAvg = SumChStatus / SumCheckAmount;
                    SumPriceRas = SumCheckAmount;
                    // Convert.ToInt32 rounds to the nearest whole day, with halves going to the
                    // even number, so 7.5 becomes 8 and 6.5 becomes 6.
                    int DateD = Convert.ToInt32(BadramAvg);
                    // A negative average can only come from a negative total amount. In that case
                    // the date box is left as it was, the amount is shown as zero, and the method
                    // returns default(DateTime).
                    if (BadramAvg >= 0)
                    {
                        MaxDateRas = minDate.AddDays(DateD);
                        txtDateRas.Text = MaxDateRas.ToShortDateString();
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }
                    // With the "#,##" format, a zero amount is displayed as empty text rather than
                    // "0".
                    txtPriceRas.Text = (SumPriceRas).ToString("#,##");

                }
                else
                {
                    txtDateRas.Text = "";
                    txtPriceRas.Text = "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return MaxDateRas;
        }
        #endregion


        /// <summary>
        /// Any cell edit on the selected row flips that row's selectrow1 flag. Only edits in the
        /// select column then update the selection summary. Because CalculateRas also writes
        /// txtDateRas and txtPriceRas, those boxes then show the figures for the ticked rows
        /// instead of the whole page.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                decimal SumPriceRas = 0;
                if (grdShowCheck.SelectedItem == null)
                    return;

                if (!(grdShowCheck.SelectedItem as CheckShareintoAccount).selectrow1)
                    (grdShowCheck.SelectedItem as CheckShareintoAccount).selectrow1 = true;
                else
                    (grdShowCheck.SelectedItem as CheckShareintoAccount).selectrow1 = false;

                if (e.Column == colSelect && grdShowCheck.ItemsSource != null)
                {
                    // When no row is ticked, the summary row is hidden and the selected-row
                    // figures are left as they were.
                    if ((grdShowCheck.ItemsSource as List<CheckShareintoAccount>).Any(a => a.selectrow1 == true) == false)
                    {
                        grdSumRow1.Visibility = Visibility.Collapsed;
                        return;
                    }

                    grdSumRow1.Visibility = Visibility.Visible;
                    List<CheckShareintoAccount> lstsel = (grdShowCheck.ItemsSource as List<CheckShareintoAccount>).Where(m => m.selectrow1 == true).ToList();
                    int totalChackSelect = (grdShowCheck.ItemsSource as List<CheckShareintoAccount>).Where(m => m.selectrow1 == true).Count();
                    DateTime rasdate = CalculateRas(lstsel, out SumPriceRas);

                    txbRasPrice.Text = SumPriceRas.ToString("#,#");
                    txbRowCountSelected.Text = totalChackSelect.ToString("#,#");
                    
                }
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }
    }

  
}
