/*
 * Shows the bank operation records returned by GetBankOperationLoad in a list view. The user can
 * filter the list by bank name and sort it by clicking a column header. Double-clicking a row, or
 * pressing Enter, opens a tab for that bank. The integer given to a constructor is turned by Load
 * into Source, which decides whether that tab holds a ucOperationBank or a ucReportBankOperation.
 * lstBankAll keeps the full list, while the list view's ItemsSource is switched between it and
 * filtered or sorted copies; closing an operations tab reloads and rebinds the full list.
 */
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Reports.fld_Bank;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using IF = DataBase.ClassSettings;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucBankOperation.xaml
    /// </summary>
    public partial class ucBankOperation : UserControl
    {
        /// <summary>
        /// Handed on to report views; only the first constructor sets it, so it stays null when the
        /// second constructor is used.
        /// </summary>
        DockPanel dkpMain;
        /// <summary>
        /// Full unfiltered list; the search and the tab Unloaded handler rebuild the view from this
        /// field, not from ItemsSource.
        /// </summary>
        List<csBankOperation> lstBankAll = new List<csBankOperation>();
        /// <summary>
        /// Mode code that Load maps to Source: 1 gives OperationRegistr, 2 gives
        /// ReportBankOperation, and any other value leaves Source unchanged.
        /// </summary>
        int SelectUserControl = 1;
        /// <summary>
        /// Read by the double-click handler to choose which view opens; since it is written only by
        /// Load, it keeps its default OperationRegistr (0) until Load maps code 2.
        /// </summary>
        SourceUserControl Source;
        csLanguageManage Lang = new csLanguageManage();

        private enum SourceUserControl
        {
            OperationRegistr = 0,
            ReportBankOperation = 1
        }

        #region constructor
        /// <summary>
        /// Use this constructor when report tabs need the host DockPanel.
        /// </summary>
        public ucBankOperation(DockPanel _dkpMain, int _SelectUserControl)
        {
            InitializeComponent();
            csLanguageManage CLang = new csLanguageManage();
            CLang.ConvertLanguage(this, 2);
            Load();
            try
            {
                dkpMain = _dkpMain;
                SelectUserControl = _SelectUserControl;
                // If loading throws, the catch reports it, and lstBankAll stays the empty list
                // created at its declaration, with nothing bound to the list view.
                lstBankAll = new GetBankOperationLoad().GetLstBankOp();
                // Runs Load again now that SelectUserControl holds the caller's code; the earlier
                // call saw only the default value 1.
                Load();
                lsvBankOperation.ItemsSource = lstBankAll;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// Without a DockPanel, dkpMain stays null, and that null is what report mode passes to
        /// ucReportBankOperation.
        /// </summary>
        public ucBankOperation(int _SelectUserControl)
        {
            InitializeComponent();
            csLanguageManage CLang = new csLanguageManage();
            CLang.ConvertLanguage(this, 2);
            try
            {
                SelectUserControl = _SelectUserControl;
                // Load runs after SelectUserControl is set, so Source already matches the caller's
                // code.
                Load();
                lstBankAll = new GetBankOperationLoad().GetLstBankOp();
                lsvBankOperation.ItemsSource = lstBankAll;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }
#endregion

        #region Method

        /// <summary>
        /// Must run after SelectUserControl is assigned, because Source is read only from that
        /// field.
        /// </summary>
        void Load()
        {
            try
            {
                switch (SelectUserControl)
                {
                    case 1:// source  == ثبت عملیات بانکی
                        Source = SourceUserControl.OperationRegistr;
                        break;
                    case 2:// source == گزارشات
                        Source = SourceUserControl.ReportBankOperation;
                        break;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// The box text is trimmed only to check for emptiness; the match itself uses the untrimmed
        /// text with string.Contains, which is ordinal and case-sensitive. For example, "ank"
        /// matches "Bank A" but "bank" does not. When nothing matches, ItemsSource becomes null
        /// rather than an empty list.
        /// </summary>
        void SearchBank()
        {
            try
            {
                if (txtBankNameSearch.Text.Trim() != "")
                {
                    List<csBankOperation> searchList = lstBankAll.Where(b => b.BankName.Contains(txtBankNameSearch.Text)).ToList();
                    if (searchList.Count > 0)
                    {
                        lsvBankOperation.ItemsSource = searchList;
                    }
                    else
                    {
                        lsvBankOperation.ItemsSource = null;
                    }
                }
                else
                {
                    lsvBankOperation.ItemsSource = lstBankAll;
                }

            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }
#endregion

        /// <summary>
        /// Runs the same filter as typing does, so the button only repeats the current search.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchBank();
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// A TextBox raises SelectionChanged on every caret move, including each typed character,
        /// so filtering happens live as the user types.
        /// </summary>
        private void txtBankNameSearch_SelectionChanged_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchBank();
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// Also called from the Enter key handler with null event args; the args are never read, so
        /// this is allowed.
        /// </summary>
        private void lsvBankOperation_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvBankOperation.SelectedIndex != -1)
                {
                    switch (Source)
                    {
                        // A new tab is added on every open, even if a tab for the same bank is
                        // already present.
                        case SourceUserControl.OperationRegistr: // عملیات حسابداری
                            csBankOperation bankOperation = new csBankOperation();
                            bankOperation = (lsvBankOperation.SelectedItem as csBankOperation);
                            // The operations view is built from both the bank ID and the currency
                            // ID of the selected row.
                            ucOperationBank ucOpBank = new ucOperationBank(bankOperation.BankID, bankOperation.CurrencyID);
                            ucOpBank.txbHeader.Text = Lang.ChangLanguage("Message.BankPerformance", "عملکرد بانک") + " " + bankOperation.BankName+" "+ bankOperation.Branch;
                            TabItem Tbcitem = new TabItem()
                            {
                                Content = ucOpBank
                            };
                            ucClosableTab cuctab = new ucClosableTab(tbc, Tbcitem);
                            cuctab.lblName.Content = bankOperation.BankName;
                            Tbcitem.Header = cuctab;
                            tbc.Items.Add(Tbcitem);
                            // When this tab unloads, Tbcitem_Unloaded reloads lstBankAll.
                            Tbcitem.Unloaded += Tbcitem_Unloaded;
                            Tbcitem.IsSelected = true;
                            Tbcitem.Focus();
                            break;
                        case SourceUserControl.ReportBankOperation: // گزارشات
                            // On failure a message box is shown and the method returns, so no tab
                            // is opened and SaveLog is not called.
                            if (!ClassSettings.CheckAccessUser(500))
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                                return;
                            }
                            csBankOperation b = new csBankOperation();
                            b = (lsvBankOperation.SelectedItem as csBankOperation);
                            ucReportBankOperation ucReport = new ucReportBankOperation(dkpMain, b.BankID);
                            ucReport.txbTitleReportBankIoeration.Text = string.Format(Lang.ChangLanguage("Message.BankRep", "گزارش بانک") + " {0}", b.BankName);
                            TabItem Tbcitem1 = new TabItem();
                            // The name "tbi" + BankID identifies the report tab for a bank; for
                            // example, BankID 7 gives "tbi7". It is compared against existing tabs
                            // so a bank gets only one report tab.
                            Tbcitem1.Name = "tbi" + b.BankID;
                            Tbcitem1.Content = ucReport;
                            bool isAdd = false;
                            int index = -1;
                            // Records the index of the last tab whose name matches; the else
                            // branch below focuses that tab.
                            for (int i = 0; i < tbc.Items.Count; i++)
                            {
                                if ((tbc.Items[i] as TabItem).Name == Tbcitem1.Name)
                                {
                                    index = i;
                                    isAdd = true;
                                }
                            }
                            foreach (var item in tbc.Items)
                            {
                                if ((item as TabItem).Name == Tbcitem1.Name)
                                    isAdd = true;
                            }
                            // The new tab is added only if no tab has this name; otherwise the
                            // ucReport just built is not used, and the existing tab gets focus.
                            if (isAdd == false)
                            {
                                ucClosableTab cuctab1 = new ucClosableTab(tbc, Tbcitem1);
                                cuctab1.lblName.Content = b.BankName;
                                Tbcitem1.Header = cuctab1;
                                Tbcitem1.IsSelected = true;
                                tbc.Items.Add(Tbcitem1);
                            }
                            else
                            {
                                (tbc.Items[index] as TabItem).Focus();
                            }

                            ClassSettings st = new ClassSettings();
                            // Logged in both cases, whether a new tab was added or an existing one
                            // was focused.
                            st.SaveLog(500, 0, null, b.BankID);
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }

        }

        /// <summary>
        /// Reloads from the loader, not from the cached list, then binds the result. Any filter or
        /// sort that was showing is replaced by the full list.
        /// </summary>
        private void Tbcitem_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                lstBankAll = new GetBankOperationLoad().GetLstBankOp();
                lsvBankOperation.ItemsSource = null;
                lsvBankOperation.ItemsSource = lstBankAll;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        #region headerLoad

        /// <summary>
        /// Sort state shared across header clicks. Clicking the same Tag again flips the direction;
        /// a different Tag starts ascending. For example, BankName gives ascending, BankName again
        /// gives descending, and then Row gives ascending.
        /// </summary>
        string lastHeader = "";
        Boolean AscendingSort = false;
        /// <summary>
        /// Sorts whatever ItemsSource currently holds, so a filtered view stays filtered; the
        /// header's Tag picks the key. Any exception is caught and ignored without a report, for
        /// example when ItemsSource is null after a search that matched nothing.
        /// </summary>
        private void lsvBankOperation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var headerSender = e.OriginalSource as GridViewColumnHeader;
                var lst = lsvBankOperation.ItemsSource as List<csBankOperation>;
                if (headerSender.Tag.ToString() == lastHeader)
                {
                    AscendingSort = (AscendingSort == false) ? true : false;
                }
                else
                {
                    AscendingSort = true;
                }

                if (headerSender != null)
                {
                    // The Padding header is the filler area past the last column, so a click there
                    // changes nothing.
                    if (headerSender.Role != GridViewColumnHeaderRole.Padding)
                    {
                        var employeeDesignation = lsvBankOperation.ItemsSource as List<csBankOperation>;

                        switch (headerSender.Tag.ToString())
                        {
                            // The "Row" column is ordered by BankID.
                            case "Row":
                                if (AscendingSort == true)
                                    employeeDesignation = employeeDesignation.OrderBy(x => x.BankID).ToList();
                                else
                                    employeeDesignation = employeeDesignation.OrderByDescending(x => x.BankID).ToList();


                                break;
                            case "BankName":
                                if (AscendingSort == true)
                                    employeeDesignation = employeeDesignation.OrderBy(x => x.BankName).ToList();
                                else
                                    employeeDesignation = employeeDesignation.OrderByDescending(x => x.BankName).ToList();


                                break;
                            case "BranchName":
                                if (AscendingSort == true)
                                    employeeDesignation = employeeDesignation.OrderBy(x => x.Branch).ToList();
                                else
                                    employeeDesignation = employeeDesignation.OrderByDescending(x => x.Branch).ToList();


                                break;
                            // The "RemainAccount" column is ordered by the Remind property.
                            case "RemainAccount":
                                if (AscendingSort == true)
                                    employeeDesignation = employeeDesignation.OrderBy(x => x.Remind).ToList();
                                else
                                    employeeDesignation = employeeDesignation.OrderByDescending(x => x.Remind).ToList();

                                break;

                            // An unknown Tag leaves the order unchanged but is still stored as
                            // lastHeader.
                            default:
                                break;
                        }
                        lsvBankOperation.ItemsSource = employeeDesignation;
                        lastHeader = headerSender.Tag.ToString();
                    }
                }
            }
            catch(Exception )
            {
            }
        }
#endregion

        /// <summary>
        /// Enter opens the selected row exactly as a double-click does.
        /// </summary>
        private void lsvBankOperation_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    lsvBankOperation_MouseDoubleClick_1(sender,null);
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void ucBankOperations_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Puts the caret in the search box when the control loads, so typing starts
                // filtering at once.
                txtBankNameSearch.Focus();
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void ucBankOperations_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Preview events tunnel down from the control, so Q moves focus to the search box
                // no matter which child has focus.
                if (e.Key == Key.Q)
                {
                    txtBankNameSearch.Focus();
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void txtBankNameSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Down arrow moves from the search box into the list and selects the first
                // row, so Enter can open it right away.
                if (e.Key == Key.Down)
                {
                    lsvBankOperation.Focus();
                    lsvBankOperation.SelectedIndex = 0;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        private void TabItem_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
