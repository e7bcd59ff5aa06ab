#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bank {
    
    
    /// <summary>
    /// ucSearchEditBank
    /// </summary>
    public class ucSearchEditBank : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {

        private List<AccountingDataContext.Bank> BankMem = new List<AccountingDataContext.Bank>();
        private List<AccountingDataContext.Cash> CashMem = new List<AccountingDataContext.Cash>();
        private List<AccountingDataContext.Customer> CustomerMem = new List<AccountingDataContext.Customer>();
        private List<AccountingDataContext.Check> CheckMem = new List<AccountingDataContext.Check>();
        private readonly RoutedUICommand changedIndex;
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private int atf = 15;
        private string lastHeader = "";
        private bool AscendingSort = true;

        public ucSearchEditBank()
        {
            try
            {
                InitializeComponent();
                BankMem = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                CashMem = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Cashes.ToList();
                CustomerMem = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(c => c.Customer_Recycle == null || c.Customer_Recycle == false).ToList();
                CheckMem = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(c => c.Check_Recycle == null || c.Check_Recycle == false).ToList();
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditBank));
                PagingInitial();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding binding = new CommandBinding { Command = changedIndex };
                binding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(binding);
                ucPaging.TotalCount = SearchBankOp(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchBankOp(pageIndex, pageSize);
        }

        private int SearchBankOp(int StartIndex, int RowCount)
        {
            int totalCount = 0;
            try
            {
                int skip = (StartIndex - 1) * RowCount;
                string filter = "";
                decimal factorNum, startNum, endNum;

                if (txtFactorNum.Text.Trim() != "" && decimal.TryParse(txtFactorNum.Text.Trim(), out factorNum))
                    filter = "(BankOperation_FishID = " + factorNum + ")";

                if (cmbCustomer.SelectedIndex == 1 && CustomerFrm.CustomerCode.Customer_ID > 0)
                {
                    if (filter != "") filter += " and ";
                    filter += " (BankOperationDetails.Any(BankOperationDetail_CustomerID = " + CustomerFrm.CustomerCode.Customer_ID + "))";
                }

                if (decimal.TryParse(txtStartNum.Text, out startNum) | decimal.TryParse(txtEndNum.Text, out endNum))
                {
                    if (endNum == 0)
                    {
                        decimal? maxFishId = DataBase.ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Max(m => m.BankOperation_FishID);
                        endNum = (maxFishId ?? 0) + 100;
                    }
                    if (startNum > endNum)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (filter != "") filter += " and ";
                    filter += " (BankOperation_FishID >= " + startNum + " and BankOperation_FishID <= " + endNum + ")";
                }

                if (cmbOperation.SelectedIndex > 0)
                {
                    if (filter != "") filter += " and ";
                    filter += " (BankOperationDetails.Any(BankOperationDetail_ReferID = " + Convert.ToInt32((cmbOperation.SelectedItem as ComboBoxItem).Tag) + "))";
                }

                DateTime? startDate = ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime;
                DateTime? endDate = ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime;
                if (startDate.HasValue || endDate.HasValue)
                {
                    if (startDate.HasValue && endDate.HasValue && startDate.Value.Date > endDate.Value.Date)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (filter != "") filter += " and ";
                    filter += "(BankOperation_Date >= @0 and BankOperation_Date <= @1)";
                }

                IQueryable<AccountingDataContext.BankOperation> editedOperations = DataBase.ClassDataBaseAsan7.asan_dbAsan7.BankOperations.Where(w => w.BankOperation_Recycle == true && (w.BankOperation_EditID == 0 || w.BankOperation_EditID == null));
                List<AccountingDataContext.BankOperation> operations;
                if (filter != "")
                {
                    object[] dateArgs = new object[] { startDate ?? default(DateTime), endDate ?? DateTime.Now.AddYears(100) };
                    totalCount = DataBase.Class.DynamicQueryable.Where(editedOperations, filter, dateArgs).Count();
                    operations = DataBase.Class.DynamicQueryable.Where(editedOperations, filter, dateArgs).Skip(skip).Take(RowCount).ToList();
                }
                else
                {
                    totalCount = editedOperations.Count();
                    operations = editedOperations.Skip(skip).Take(RowCount).ToList();
                }

                IEnumerable<AccountingDataContext.AccountingDocument> documents = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == true);
                List<csBankOperationReport> report = operations.Join(documents,
                    operation => operation.BankOperation_AccDocumentID,
                    document => (int?)document.AccountingDocument_ID,
                    (operation, document) =>
                    {
                        AccountingDataContext.BankOperationDetail firstDetail = operation.BankOperationDetails.FirstOrDefault() ?? new AccountingDataContext.BankOperationDetail();
                        return new csBankOperationReport
                        {
                            Date = operation.BankOperation_Date ?? default(DateTime),
                            DateRecycle = operation.BankOperation_RecycleDateSet,
                            DateSabt = operation.BankOperation_DateSet,
                            FishID = operation.BankOperation_FishID ?? 0,
                            ID = operation.BankOperation_ID,
                            Operation = CreateHeaderDescription(firstDetail.BankOperationDetail_ReferID ?? 0, firstDetail.BankOperationDetail_BankID ?? 0, firstDetail.BankOperationDetail_TransactionNumber, firstDetail.BankOperationDetail_checkID ?? 0, firstDetail.BankOperationDetail_CustomerID ?? 0, 0),
                            Refer = firstDetail.BankOperationDetail_ReferID ?? 0,
                            TotalAmount = operation.BankOperationDetails.Sum(s => s.BankOperationDetail_Amount) ?? 0,
                            DocumentNum = document.AccountingDocument_IDCode ?? 0
                        };
                    })
                    .OrderBy(o => o.DateSabt)
                    .ToList();

                lsvBankOperation.ItemsSource = null;
                lsvBankOperation.ItemsSource = report;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return totalCount;
        }

        public string CreateHeaderDescription(int refer, int BankId, string transactionNumber, int CheckId, int CustomerId, decimal Number)
        {
            string result = "";
            AccountingDataContext.Bank bank;
            AccountingDataContext.Customer customer;
            try
            {
                switch (refer)
                {
                    case 15:
                        bank = BankMem.FirstOrDefault(w => w.Bank_ID == BankId);
                        result = bank.Bank_Branch != ""
                            ? string.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- " + Lang.ChangLanguage("Message.CashBank", "نقدي به بانک"), bank.Bank_Name, bank.Bank_Branch)
                            : string.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- " + Lang.ChangLanguage("Message.CashBank", "نقدي به بانک"), bank.Bank_Name);
                        break;
                    case 12:
                        result = transactionNumber.ToString() != "0"
                            ? string.Format(Lang.ChangLanguage("Message.NoBankTransactionCosts", "هزينه بانک شماره تراکنش") + " {0} ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک"), transactionNumber.ToString())
                            : string.Format(Lang.ChangLanguage("Message.BankFees", "هزينه بانک") + " ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک"));
                        break;
                    case 25:
                        bank = BankMem.FirstOrDefault(w => w.Bank_ID == BankId);
                        AccountingDataContext.Check check = CheckMem.FirstOrDefault(w => w.Check_ID == CheckId);
                        if (bank != null && check != null)
                        {
                            if (bank.Bank_Branch != "")
                                result = check.Check_SerialID != ""
                                    ? string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-{2} " + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), bank.Bank_Name, bank.Bank_Branch, check.Check_SerialID)
                                    : string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), bank.Bank_Name, bank.Bank_Branch);
                            else
                                result = string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), bank.Bank_Name, check.Check_SerialID);
                        }
                        break;
                    case 24:
                        bank = BankMem.FirstOrDefault(w => w.Bank_ID == BankId);
                        customer = CustomerMem.FirstOrDefault(c => c.Customer_ID == CustomerId);
                        if (bank != null && customer != null)
                        {
                            result = bank.Bank_Branch != ""
                                ? string.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- {2} {3}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک"), bank.Bank_Name, bank.Bank_Branch, customer.Customer_Name, customer.Customer_family)
                                : string.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- {1} {2}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک"), bank.Bank_Name, customer.Customer_Name, customer.Customer_family);
                        }
                        break;
                    case 5:
                    case 11:
                        bank = BankMem.FirstOrDefault(w => w.Bank_ID == BankId);
                        customer = CustomerMem.FirstOrDefault(c => c.Customer_ID == CustomerId);
                        if (bank != null && customer != null)
                        {
                            result = string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer.Customer_Name, customer.Customer_family, bank.Bank_Name, bank.Bank_Branch);
                        }
                        break;
                    case 13:
                    case 14:
                        bank = BankMem.FirstOrDefault(w => w.Bank_ID == BankId);
                        customer = CustomerMem.FirstOrDefault(c => c.Customer_ID == CustomerId);
                        if (bank != null && customer != null)
                        {
                            result = bank.Bank_Branch != ""
                                ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer.Customer_Name, customer.Customer_family, bank.Bank_Name, bank.Bank_Branch)
                                : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} ", customer.Customer_Name, customer.Customer_family, bank.Bank_Name);
                        }
                        break;
                    case 19:
                        AccountingDataContext.Cash cash = CashMem.FirstOrDefault(c => c.Cash_ID == CustomerId);
                        if (cash != null)
                            result = string.Format("{0} ----- " + Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک"), cash.Cash_Name);
                        break;
                    case 8:
                        bank = BankMem.FirstOrDefault(w => w.Bank_ID == BankId);
                        customer = CustomerMem.FirstOrDefault(c => c.Customer_ID == CustomerId);
                        if (bank != null && customer != null)
                        {
                            result = bank.Bank_Branch != ""
                                ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customer.Customer_Name, customer.Customer_family, bank.Bank_Name, bank.Bank_Branch)
                                : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2}", customer.Customer_Name, customer.Customer_family, bank.Bank_Name);
                        }
                        break;
                    case 28:
                    case 29:
                        result = transactionNumber.ToString() != ""
                            ? string.Format(Lang.ChangLanguage("Message.TransferTheNumberTransactions", "انتقالي به شماره تراکنش") + " {0}", Convert.ToInt32(transactionNumber).ToString("#.##"))
                            : Lang.ChangLanguage("General.Trans", "انتقالي");
                        break;
                    default:
                        result = Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمايش");
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        private void lsvBankOperation_KeyUp_1(object sender, KeyEventArgs e)
        {
        }

        private void lsvBankOperation_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsvBankOperation.SelectedItem != null)
                {
                    csBankOperationReport selected = lsvBankOperation.SelectedItem as csBankOperationReport;
                    TabItem tab = new TabItem();
                    Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab closableTab = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tab);
                    closableTab.lblName.Content = selected.Operation;
                    ucReportEditBank reportEditBank = new ucReportEditBank(selected.ID);
                    tab.Content = reportEditBank;
                    tab.Header = closableTab;
                    tab.IsSelected = true;
                    tbcMain.Items.Add(tab);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchBankOp(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchBankOp(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> printFiles = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint printFile in printFiles)
                {
                    stpPrint.Children.Add(printFile.pButton);
                }
                foreach (object child in stpPrint.Children)
                {
                    (child as Button).Click += new RoutedEventHandler(ucSearchEditBank_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSearchEditBank_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Report.fld_Report.csSearchHeader searchHeader = new Report.fld_Report.csSearchHeader();
                if (!DataBase.ClassSettings.CheckAccessUser(512, (int?)null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                string printFile = (sender as Button).Tag.ToString();
                DateTime? startDate = ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime;
                DateTime? endDate = ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime;
                new Report.fld_Report.csPrintPrepare().PrintEditBankOperationReport(printFile, this.ToolTip?.ToString(), startDate, endDate, SharedDLL.SharedClassStatic.USID, lsvBankOperation.ItemsSource as List<csBankOperationReport>, searchHeader);
                new DataBase.ClassSettings().SaveLog(512, 0, (decimal?)null, (int?)null, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpStart).SelectedDateTime, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpEnd).SelectedDateTime, (AccountingDataContext.AccountingDataContextDataContext)null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            StackPanel printButtons = splbtnPrint.DropDownContent as StackPanel;
            if (printButtons.Children.Count > 0)
            {
                Button firstButton = printButtons.Children[0] as Button;
                ucSearchEditBank_Click(firstButton, null);
            }
        }

        private void lsvBankOperation_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            List<csBankOperationReport> items = lsvBankOperation.ItemsSource as List<csBankOperationReport>;
            if (header != null && header.Tag != null && header.Role != GridViewColumnHeaderRole.Padding)
            {
                if (header.Tag.ToString() == lastHeader && AscendingSort) AscendingSort = false; else AscendingSort = true;
                List<csBankOperationReport> sorted = items;
                switch (header.Tag.ToString())
                {
                    case "Des":
                        sorted = SortReport(items, x => x.Operation);
                        break;
                    case "PaperNumber":
                        sorted = SortReport(items, x => x.FishID);
                        break;
                    case "DocNumber":
                        sorted = SortReport(items, x => x.DocumentNum);
                        break;
                    case "Date":
                        sorted = SortReport(items, x => x.Date);
                        break;
                    case "SumPrice":
                        sorted = SortReport(items, x => x.TotalAmount);
                        break;
                    case "Description":
                        sorted = SortReport(items, x => x.Description);
                        break;
                    case "DateSet":
                        sorted = SortReport(items, x => x.DateSabt);
                        break;
                    case "LastEdit":
                        sorted = SortReport(items, x => x.DateRecycle);
                        break;
                }
                lsvBankOperation.ItemsSource = sorted;
                lastHeader = header.Tag.ToString();
            }
        }

        private List<csBankOperationReport> SortReport<TKey>(List<csBankOperationReport> items, Func<csBankOperationReport, TKey> keySelector)
        {
            return AscendingSort ? items.OrderBy(keySelector).ToList() : items.OrderByDescending(keySelector).ToList();
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (e.Key == Key.Space)
            {
                if (combo.IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        combo.IsDropDownOpen = !combo.IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    combo.IsDropDownOpen = !combo.IsDropDownOpen;
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement focused = Keyboard.FocusedElement as UIElement;
                if (focused != null)
                {
                    focused.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        
        
        #line 46 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.Grid grdMain;
        
        #line default
        #line hidden

        
        #line 49 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TabControl tbcMain;
        
        #line default
        #line hidden

        
        #line 52 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.Grid grdSearch;
        
        #line default
        #line hidden

        
        #line 56 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.GroupBox grpSearch;
        
        #line default
        #line hidden

        
        #line 58 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.Grid grdSearchBy;
        
        #line default
        #line hidden

        
        #line 61 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.StackPanel stpCustomer;
        
        #line default
        #line hidden

        
        #line 62 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TextBlock txbCustomer;
        
        #line default
        #line hidden

        
        #line 66 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.StackPanel stpOperation;
        
        #line default
        #line hidden

        
        #line 67 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TextBlock txbOperation;
        
        #line default
        #line hidden

        
        #line 71 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.StackPanel stpDate;
        
        #line default
        #line hidden

        
        #line 72 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TextBlock txbDate;
        
        #line default
        #line hidden

        
        #line 75 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.ComboBox cmbCustomer;
        
        #line default
        #line hidden

        
        #line 81 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.ComboBoxItem cmbItemSelect;
        
        #line default
        #line hidden

        
        #line 82 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.ComboBoxItem cmbItemCustomer;
        
        #line default
        #line hidden

        
        #line 85 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel CustomerFrm;
        
        #line default
        #line hidden

        
        #line 91 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.ComboBox cmbOperation;
        
        #line default
        #line hidden

        
        #line 96 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal AsanControls.AsanDatePicker dtpStart;
        
        #line default
        #line hidden

        
        #line 101 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal AsanControls.AsanDatePicker dtpEnd;
        
        #line default
        #line hidden

        
        #line 105 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.StackPanel stpNumber;
        
        #line default
        #line hidden

        
        #line 106 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TextBlock txbNumber;
        
        #line default
        #line hidden

        
        #line 108 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TextBox txtStartNum;
        
        #line default
        #line hidden

        
        #line 111 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TextBox txtEndNum;
        
        #line default
        #line hidden

        
        #line 117 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.Label lblFactorNum;
        
        #line default
        #line hidden

        
        #line 118 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.TextBox txtFactorNum;
        
        #line default
        #line hidden

        
        #line 121 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.Button btnSearch;
        
        #line default
        #line hidden

        
        #line 134 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal Microsoft.Windows.Controls.SplitButton splbtnPrint;
        
        #line default
        #line hidden

        
        #line 135 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.StackPanel stpPrint;
        
        #line default
        #line hidden

        
        #line 140 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.ListView lsvBankOperation;
        
        #line default
        #line hidden

        
        #line 150 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal System.Windows.Controls.GridView grdFactor;
        
        #line default
        #line hidden

        
        #line 162 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
        internal Design.DefinitionsWindows.fld_Reports.fld_General.GridPaging ucPaging;
        
        #line default
        #line hidden
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Design;component/definitionswindows/fld_reports/fld_bank/ucsearcheditbank.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        #line default
        #line hidden
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.grdMain = ((System.Windows.Controls.Grid)(target));
            return;
            case 2:
            this.tbcMain = ((System.Windows.Controls.TabControl)(target));
            return;
            case 3:
            this.grdSearch = ((System.Windows.Controls.Grid)(target));
            return;
            case 4:
            this.grpSearch = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 5:
            this.grdSearchBy = ((System.Windows.Controls.Grid)(target));
            return;
            case 6:
            this.stpCustomer = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 7:
            this.txbCustomer = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 8:
            this.stpOperation = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 9:
            this.txbOperation = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 10:
            this.stpDate = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 11:
            this.txbDate = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 12:
            this.cmbCustomer = ((System.Windows.Controls.ComboBox)(target));
            
            #line 75 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            this.cmbCustomer.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.cmbCustomer_PreviewKeyDown);
            
            #line default
            #line hidden
            return;
            case 13:
            this.cmbItemSelect = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 14:
            this.cmbItemCustomer = ((System.Windows.Controls.ComboBoxItem)(target));
            return;
            case 15:
            this.CustomerFrm = ((SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel)(target));
            return;
            case 16:
            this.cmbOperation = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 17:
            this.dtpStart = ((AsanControls.AsanDatePicker)(target));
            return;
            case 18:
            this.dtpEnd = ((AsanControls.AsanDatePicker)(target));
            return;
            case 19:
            this.stpNumber = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 20:
            this.txbNumber = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 21:
            this.txtStartNum = ((System.Windows.Controls.TextBox)(target));
            return;
            case 22:
            this.txtEndNum = ((System.Windows.Controls.TextBox)(target));
            return;
            case 23:
            this.lblFactorNum = ((System.Windows.Controls.Label)(target));
            return;
            case 24:
            this.txtFactorNum = ((System.Windows.Controls.TextBox)(target));
            
            #line 118 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            this.txtFactorNum.KeyUp += new System.Windows.Input.KeyEventHandler(this.txtFactorNum_KeyUp_1);
            
            #line default
            #line hidden
            return;
            case 25:
            this.btnSearch = ((System.Windows.Controls.Button)(target));
            
            #line 121 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            this.btnSearch.Click += new System.Windows.RoutedEventHandler(this.btnSearch_Click_1);
            
            #line default
            #line hidden
            return;
            case 26:
            this.splbtnPrint = ((Microsoft.Windows.Controls.SplitButton)(target));
            
            #line 134 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            this.splbtnPrint.Loaded += new System.Windows.RoutedEventHandler(this.splbtnPrint_Loaded_1);
            
            #line default
            #line hidden
            
            #line 134 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            ((Microsoft.Windows.Controls.DropDownButton)(this.splbtnPrint)).Click += new System.Windows.RoutedEventHandler(this.splbtnPrint_Click_1);
            
            #line default
            #line hidden
            return;
            case 27:
            this.stpPrint = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 28:
            this.lsvBankOperation = ((System.Windows.Controls.ListView)(target));
            
            #line 140 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            this.lsvBankOperation.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new System.Windows.RoutedEventHandler(this.lsvBankOperation_Click));
            
            #line default
            #line hidden
            
            #line 140 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            this.lsvBankOperation.KeyUp += new System.Windows.Input.KeyEventHandler(this.lsvBankOperation_KeyUp_1);
            
            #line default
            #line hidden
            
            #line 140 "..\..\..\..\DefinitionsWindows\fld_Reports\fld_Bank\ucSearchEditBank.xaml"
            this.lsvBankOperation.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.lsvBankOperation_MouseDoubleClick_1);
            
            #line default
            #line hidden
            return;
            case 29:
            this.grdFactor = ((System.Windows.Controls.GridView)(target));
            return;
            case 30:
            this.ucPaging = ((Design.DefinitionsWindows.fld_Reports.fld_General.GridPaging)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
