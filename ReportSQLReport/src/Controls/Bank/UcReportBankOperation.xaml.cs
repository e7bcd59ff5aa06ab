/*
 * Lists banks with their remaining balances in a grid, lets the user filter them by name, and
 * opens a per-bank view in a new closable tab. A constructor stores the SelectUserControl
 * selector, Load maps it to a SourceUserControl value, and the list from ClassFillMyForm goes into
 * lstBankAll, which backs the grid. SearchBank narrows the grid to banks whose name contains the
 * search text. A double-click, or Return in the search box or grid, reaches
 * grdBankOperation_MouseDoubleClick, which branches on Source. The first case opens an operation
 * view for the bank and currency. The other two check access right 500, open or refocus a detail
 * tab, and write a log entry.
 */
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Bank;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Interaction logic for UcReportBankOperation.xaml
    /// </summary>
    public partial class UcReportBankOperation : UserControl
    {
        #region Define
        List<AccountingDataContext.Bank> lstBank = new List<AccountingDataContext.Bank>();
        /// <summary>
        /// This is the full, unfiltered list. SearchBank always filters from it, so each search
        /// starts from all banks rather than from the previous result.
        /// </summary>
        List<csBankOperation> lstBankAll = new List<csBankOperation>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        /// <summary>
        /// Values 1, 2 or 3 choose the double-click behavior through Load; the default is 1.
        /// </summary>
        int SelectUserControl = 1;
        /// <summary>
        /// This is used only when opening the detail report in the two report cases.
        /// </summary>
        bool CurrencyMode = false;
        /// <summary>
        /// Only the panel constructor sets this; with the other constructor it stays null when
        /// passed to UcReportBankOperationDetail.
        /// </summary>
        DockPanel dkpMain;
        /// <summary>
        /// If the selector is outside 1 to 3, Load leaves this at the enum default,
        /// OperationRegistr.
        /// </summary>
        SourceUserControl Source;
        /// <summary>
        /// This is public and handed unchanged to each detail report, so callers set it after
        /// construction and before a row is opened.
        /// </summary>
        public object frmPass;
        #endregion
        /// <summary>
        /// This constructor is for hosting inside a panel: it stores the panel and selector,
        /// derives Source, and fills the grid.
        /// </summary>
        public UcReportBankOperation(DockPanel _dkpMain,int _SelectUserControl)
        {
            InitializeComponent();
            // Language conversion runs before any data is loaded into the grid.
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this,2);

           
           
            #region For Pass
            // At this point SelectUserControl still holds its default 1, so Source is
            // OperationRegistr until the Load call below runs with the passed selector.
            Load();


            #endregion

            try
            {
                dkpMain = _dkpMain;
                SelectUserControl = _SelectUserControl;
                Load();

                // This constructor requests the bank list with argument 1, whereas NewMethod
                // passes the selector value.
                lstBankAll = new Classess.ClassFillMyForm().GetlstbankWithRemain(1);
                grdBankOperation.ItemsSource = lstBankAll;
                

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This constructor has no host panel. CurrencyMode is set before NewMethod, so it is
        /// already in place for later detail reports.
        /// </summary>
        public UcReportBankOperation(int _SelectUserControl,bool _CurrencyMode = false)
        {
            InitializeComponent();
            CurrencyMode = _CurrencyMode;
            NewMethod(_SelectUserControl);
        }

        /// <summary>
        /// This is shared setup for the second constructor. SelectUserControl must be set before
        /// Load reads it, and Load must run before any double-click so that Source is correct.
        /// </summary>
        private void NewMethod(int _SelectUserControl)
        {
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

            try
            {
                SelectUserControl = _SelectUserControl;
                Load();
                // The same selector value drives both the Source mapping and the list request.
                lstBankAll = new Classess.ClassFillMyForm().GetlstbankWithRemain(SelectUserControl);
                grdBankOperation.ItemsSource = lstBankAll;


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Load()
        {
            try
            {
                // For example, selector 2 gives ReportBankOperation, while 0 or 4 match no case
                // and leave Source unchanged.
                switch (SelectUserControl)
                {
                    case 1:
                         Source = SourceUserControl.OperationRegistr;
                        break;
                    case 2:
                        Source = SourceUserControl.ReportBankOperation;
                        break;
                    case 3:
                        Source = SourceUserControl.ReportBankOperationArzi;
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void SearchBank()
        {
            try
            {
               
               
                // Whitespace-only text counts as empty and restores the full list. Other text is
                // matched untrimmed and case-sensitively by string.Contains, so "ab " with a
                // trailing space matches only names containing "ab ".
                if (txtBankNameSearch.Text.Trim() != "")
                {
                    List<csBankOperation> lstBanktmp = lstBankAll.Where(b => b.BankName.Contains(txtBankNameSearch.Text)).ToList();
                    if (lstBanktmp.Count > 0)
                    {
                        
                        grdBankOperation.ItemsSource = lstBanktmp;
                    }
                    else
                    {
                        // With no match the grid source becomes null; the key handlers check for
                        // this before acting.
                        grdBankOperation.ItemsSource = null;
                    }
                }
                else
                {
                    grdBankOperation.ItemsSource = lstBankAll;
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchBank();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// SelectionChanged fires as the caret moves, including while typing, so the filter updates
        /// live.
        /// </summary>
        private void txtBankNameSearch_SelectionChanged_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchBank();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdBankOperation_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Without a selected row nothing happens. This also covers the keyboard paths,
                // which call this handler with null event args.
                if (grdBankOperation.SelectedItem != null)
                {
                    switch (Source)
                    {

                        case SourceUserControl.OperationRegistr:
                            {
                                #region Open Bank operaation
                                TabItem tbcitem = new TabItem();
                                var _operationalBank = new csBankOperation();
                                _operationalBank = grdBankOperation.SelectedItem as csBankOperation;


                                // The operation view opens for the selected row's bank and
                                // currency. A new tab is added on every call, with no check for an
                                // existing one.
                                UcReportOperationBank NewForm = new UcReportOperationBank(_operationalBank.BankID, _operationalBank.CurrencyID);
                                NewForm.txbHeader.Text = "عملکرد بانک " + _operationalBank.BankName + " " + _operationalBank.Branch;
                                tbcitem = new TabItem() { Content = NewForm };
                                SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab c = new SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab(tbc, tbcitem);

                                c.lblName.Content = _operationalBank.BankName;
                                tbcitem.Header = c;
                                tbc.Items.Add(tbcitem);

                                tbcitem.IsSelected = true;
                                // Focus is queued on the dispatcher so it runs after this handler
                                // returns and the new tab is part of the tab control.
                                this.Dispatcher.BeginInvoke(new Action(() => { tbcitem.Focus(); }), null);
                                #endregion
                                break;
                            }
                        case SourceUserControl.ReportBankOperation:
                        case SourceUserControl.ReportBankOperationArzi:
                            TabItem Ti;
                            int index;
                            // Access right 500 gates both report cases; without it a message box
                            // is shown and nothing is opened or logged.
                            if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(500))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return;
                            }
                            var _operationalReport = new csBankOperation();
                            _operationalReport = grdBankOperation.SelectedItem as csBankOperation;
                            UcReportBankOperationDetail UcReport = new UcReportBankOperationDetail(dkpMain, _operationalReport.BankID,false,frmPass, CurrencyMode);
                            UcReport.txbTitleReportBankIoeration.Text = string.Format("گزارش بانک {0}", _operationalReport.BankName);
                            Ti = new TabItem();
                            // The tab name identifies the bank: BankID 12 gives "tbi12". The loops
                            // below use it to reuse an existing tab instead of adding a duplicate.
                            Ti.Name = "tbi" + _operationalReport.BankID;
                            Ti.Content = UcReport;
                            bool ContainsTab = false;
                            index = -1;
                            // After this loop, index holds the last matching position, or -1 if
                            // none matches. The cast assumes every item in tbc is a TabItem.
                            for (int i = 0; i < tbc.Items.Count; i++)
                            {
                                if ((tbc.Items[i] as TabItem).Name == Ti.Name)
                                {
                                    index = i;
                                    ContainsTab = true;
                                }
                            }
                            foreach (var item in tbc.Items)
                            {
                                if ((item as TabItem).Name == Ti.Name)
                                    ContainsTab = true;
                            }

                            // A missing tab is added with a closable header and selected.
                            // Otherwise the existing tab at index is focused and the UcReport
                            // built above is not shown.
                            if (!ContainsTab)
                            {
                                SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab c = new SharedDLL.fld_Control.fld_OnDemandControl.UcClosableTab(tbc, Ti);
                                c.lblName.Content = _operationalReport.BankName;
                                Ti.Header = c;
                                Ti.IsSelected = true;
                                tbc.Items.Add(Ti);
                                this.Dispatcher.BeginInvoke(new Action(() => { Ti.Focus(); }), null);
                            }
                            else
                            {
                               
                                this.Dispatcher.BeginInvoke(new Action(() => { (tbc.Items[index] as TabItem).Focus(); }), null);
                            }

                            // The log entry with right 500 and the bank ID is written whether a
                            // new tab was opened or an existing one was refocused.
                            new SharedDLL.fld_ControlClass.onDemandClass.csForSetting().SaveLog(500,0,null,_operationalReport.BankID,null,null,null);
                            break;

                    }
                   
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The search box gets initial focus so typing filters the grid immediately.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtBankNameSearch.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// These are the double-click behaviors; Load maps selector values 1, 2 and 3 to them in
        /// this order.
        /// </summary>
        enum SourceUserControl
        {
            OperationRegistr,
            ReportBankOperation,
            ReportBankOperationArzi
        }

        private void txtBankNameSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down moves focus from the search box to the grid, but only when the grid has a
                // source.
                if (e.Key == Key.Down)
                {
                    if (grdBankOperation.ItemsSource != null)
                    {
                        grdBankOperation.SelectedItem = 0;
                        grdBankOperation.Focus();
                    }
                }
                // Return in the search box acts like a double-click on the grid's current
                // selection.
                if (e.Key == Key.Return)
                {
                    if (grdBankOperation.ItemsSource != null)
                    {
                        grdBankOperation_MouseDoubleClick(sender, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdBankOperation_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return in the grid opens the selected bank; F2 reapplies the current filter.
                if (e.Key == Key.Return)
                {
                    grdBankOperation_MouseDoubleClick(sender, null);
                }
                else if (e.Key == Key.F2)
                {
                    SearchBank();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 anywhere in the control reapplies the search text against lstBankAll.
                if (e.Key == Key.F2)
                {
                    SearchBank();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
