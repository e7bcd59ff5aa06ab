/*
 * Fills six list views with opening-balance data from one GetBeginingDocument loader and lets the
 * user print each list, or all of them together, through split buttons. The data is customer
 * balances, product stock, cash and bank balances, and three kinds of cheque lists. The host must
 * call LoadAllGrid to fill the lists. Each print handler reads its data back from the list view's
 * ItemsSource, so what prints is exactly what was last bound, including any summary row added
 * during loading. Each split button fills its drop-down on its Loaded event from
 * csReportFilePrint, keyed by an integer code. Every method catches its own exceptions and passes
 * them to SharedDLL.ClassExceptions.exeption, so one failure never stops the caller.
 */
using Report.fld_Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    public partial class UcShowDocumentBegining : UserControl
    {
        /// <summary>
        /// Single loader instance shared by every Load method; all six grids get their data through
        /// it.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.GetBeginingDocument LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetBeginingDocument();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Read only by LoadAllGrid, so it must be set before that call to have any effect; nothing
        /// in this control turns the save button back on.
        /// </summary>
        public bool IsSave = false;
        public UcShowDocumentBegining()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Entry point the host calls to populate the control. Each loader has its own try/catch,
        /// so a failure in one grid is logged there and the remaining grids still load.
        /// </summary>
        public void LoadAllGrid()
        {
            try
            {
                // Disabling happens before any data loads, so the save button stays off even if
                // every loader below fails.
                if (IsSave)
                    btnSave.IsEnabled = false;
                LoadRemainCustomer();
                LoadProduct();
                LoadCashBank();
                LoadChequeCustomer();
                LoadChequeOwner();
                LoadChequeCustomerInAccount();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Binds the customer list and appends one extra row built from the net balance of all
        /// rows. The print handlers pick this row up too, because they read ItemsSource.
        /// </summary>
        private void LoadRemainCustomer()
        {
            try
            {
                // The row is added to this returned list in place, so the loader's list itself
                // grows by one row.
                var ServiceList = LoadOperation.GeListCustomer();

                // On a null or empty result the list view keeps whatever ItemsSource it had,
                // unlike LoadProduct, which binds null.
                if (ServiceList != null && ServiceList.Count > 0)
                {
                    // Net balance is total debtor minus total creditor, e.g. debtor amounts 500
                    // and 200 with creditor amount 300 give 700 − 300 = 400; a negative result
                    // means creditor exceeds debtor.
                    var Creditor = ServiceList.Sum(w => w.DeptorAmount) - ServiceList.Sum(w => w.CreditorAmount);
                    // Row is nullable, so Max returns null when no row has a value; ?? 0 turns
                    // that into 0 before it reaches GetCodeConfig.
                    var _Row = ServiceList.Max(w => w.Row) ?? 0;
                    // GetCodeConfig builds the extra row from the net amount and the highest row
                    // number; when it returns null, the list is bound without an extra row.
                    var RemInde = LoadOperation.GetCodeConfig(Creditor, _Row);
                    if (RemInde != null)
                        ServiceList.Add(RemInde);
                    // Clearing first forces the ListView to rebind fully even if the same list
                    // instance is assigned again.
                    lsvListCustomer.ItemsSource = null;
                    lsvListCustomer.ItemsSource = ServiceList;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// No null or empty check here, so a null result from the loader clears the product list
        /// view.
        /// </summary>
        private void LoadProduct()
        {
            try
            {
                var ProductList = LoadOperation.GeListProduct();                
                lsvListProduct.ItemsSource = null;
                lsvListProduct.ItemsSource = ProductList;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same pattern as LoadRemainCustomer, applied to cash and bank accounts with the same
        /// GetCodeConfig summary row.
        /// </summary>
        private void LoadCashBank()
        {
            try
            {
                var ServiceList = LoadOperation.LoadCashBank();
                if (ServiceList != null && ServiceList.Count > 0)
                {
                    // Here the view is cleared before the totals are computed, so an exception in
                    // the steps below leaves the list view empty rather than showing stale data.
                    lsvListCashBank.ItemsSource = null;
                    // Same debtor-minus-creditor net as for customers, e.g. debtor 1000 and
                    // creditor 250 give 750.
                    var Creditor = ServiceList.Sum(w => w.DeptorAmount) - ServiceList.Sum(w => w.CreditorAmount);
                    var _Row = ServiceList.Max(w => w.Row) ?? 0;
                    var RemInde = LoadOperation.GetCodeConfig(Creditor, _Row);
                    if (RemInde != null)
                        ServiceList.Add(RemInde);
                    lsvListCashBank.ItemsSource = ServiceList;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Binds the received-cheque list as returned, with no summary row; a null result empties
        /// the view.
        /// </summary>
        private void LoadChequeCustomer()
        {
            try
            {
                var ChequeList = LoadOperation.GeListRecieveChequeSave();
                lsvListChequCustomer.ItemsSource = null;
                lsvListChequCustomer.ItemsSource = ChequeList;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Binds the owner-cheque list as returned; a null result empties the view.
        /// </summary>
        private void LoadChequeOwner()
        {
            try
            {
                var ChequeList = LoadOperation.GeListOwnerChequeSave();
                lsvListChequOwner.ItemsSource = null;
                lsvListChequOwner.ItemsSource = ChequeList;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Binds the customer-cheque list, fetched with a fixed argument, as returned.
        /// </summary>
        private void LoadChequeCustomerInAccount()
        {
            try
            {
                var ChequeList = LoadOperation.GeListCustomerCheque(23);
                lsvListChequAccountCustomer.ItemsSource = null;
                lsvListChequAccountCustomer.ItemsSource = ChequeList;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #region Print
        /// <summary>
        /// Each field is the code handed to GetPrintFile to fetch the report buttons for one
        /// section; atfALL selects the reports for the combined print.
        /// </summary>
        int atfCustomer = 89;
        int atfProduct = 90;
        int atfCashBank = 91;
        int atfRecieveCheque = 92;
        int atfOwnerCheque = 93;
        int atfInAccountCheque = 94;
        int atfALL = 95;
        /// <summary>
        /// Fills the customer drop-down with one button per report file and routes each button to
        /// ucPrintCustomer_Click.
        /// </summary>
        private void splbtnPrintCustomer_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once in WPF, for example when the control re-enters
                // the visual tree; clearing first keeps buttons from being added twice.
                stpPrintCustomer.Children.Clear();
                // The two empty arguments are passed the same way in every section; only the
                // report code differs.
                List<csReportFilePrint> listPrint = new csReportFilePrint().GetPrintFile(atfCustomer, "", 0);
                foreach (var item in listPrint)
                {
                    stpPrintCustomer.Children.Add(item.pButton);
                }
                // Handlers are attached in a second pass over the panel's children, so every child
                // gets exactly one Click subscription per Loaded run, since the panel was just
                // cleared.
                foreach (var item in stpPrintCustomer.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucPrintCustomer_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The main face of the split button runs the first report in its drop-down; with no
        /// reports loaded, the click does nothing.
        /// </summary>
        private void splbtnPrintCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // DropDownContent is expected to be the StackPanel filled by the Loaded handler;
                // the `as` cast gives null for anything else, and the catch below logs the
                // resulting exception.
                if ((splbtnPrintCustomer.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrintCustomer.DropDownContent as StackPanel).Children[0] as Button;
                    // The null RoutedEventArgs is harmless because the print handlers never read
                    // e.
                    ucPrintCustomer_Click(button, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the customer list with the report named by the clicked button, then writes a log
        /// entry.
        /// </summary>
        private void ucPrintCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The report name comes from the button's Tag, as set by csReportFilePrint; a null
                // Tag throws here and is logged.
                string ReportName = (sender as Button).Tag.ToString();
                // Passes the current user id and the current time. The list includes the
                // GetCodeConfig row; if ItemsSource is null or not this List type, the `as` cast
                // hands over null.
                new csPrintPrepare().BeginingCustomer(ReportName, SharedDLL.SharedClassStatic.USID, "", DateTime.Now, lsvListCustomer.ItemsSource as List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding>);
                // Logging runs only after the print call returns, so a failed print leaves no log
                // entry.
                new DataBase.ClassSettings().SaveLog(810);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same drop-down setup as for customers, but with the product report code and product
        /// click handler.
        /// </summary>
        private void splbtnPrintProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintProduct.Children.Clear();
                List<csReportFilePrint> listPrint = new csReportFilePrint().GetPrintFile(atfProduct, "", 0);
                foreach (var item in listPrint)
                {
                    stpPrintProduct.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintProduct.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucPrintProduct_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs the first product report, if one exists.
        /// </summary>
        private void splbtnPrintProduct_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintProduct.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrintProduct.DropDownContent as StackPanel).Children[0] as Button;
                    ucPrintProduct_Click(button, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the product list and logs with its own code. Unlike the other sections, it passes
        /// a fixed title string instead of an empty one.
        /// </summary>
        private void ucPrintProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string ReportName = (sender as Button).Tag.ToString();
                // The product list view is read as ClassFactorDetail rows, the type LoadProduct's
                // loader is expected to bind.
                new csPrintPrepare().BeginingProduct(ReportName, SharedDLL.SharedClassStatic.USID, "موجودی اولیه کالاها", DateTime.Now, lsvListProduct.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>);
                new DataBase.ClassSettings().SaveLog(811);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Drop-down setup for the cash and bank reports.
        /// </summary>
        private void splbtnPrintCashBank_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintCashBank.Children.Clear();
                List<csReportFilePrint> listPrint = new csReportFilePrint().GetPrintFile(atfCashBank, "", 0);
                foreach (var item in listPrint)
                {
                    stpPrintCashBank.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintCashBank.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucPrintCashBank_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs the first cash and bank report, if one exists.
        /// </summary>
        private void splbtnPrintCashBank_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintCashBank.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrintCashBank.DropDownContent as StackPanel).Children[0] as Button;
                    ucPrintCashBank_Click(button, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the cash and bank list, including its summary row, then logs.
        /// </summary>
        private void ucPrintCashBank_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string ReportName = (sender as Button).Tag.ToString();
                // Cash and bank rows share the AccontCoding type with the customer list, matching
                // how both are summarised in loading.
                new csPrintPrepare().BeginingCashBank(ReportName, SharedDLL.SharedClassStatic.USID, "", DateTime.Now, lsvListCashBank.ItemsSource as List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding>);
                new DataBase.ClassSettings().SaveLog(812);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Drop-down setup for the received-cheque reports.
        /// </summary>
        private void splbtnPrintRecieveCheque_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintRecieveCheque.Children.Clear();
                List<csReportFilePrint> listPrint = new csReportFilePrint().GetPrintFile(atfRecieveCheque, "", 0);
                foreach (var item in listPrint)
                {
                    stpPrintRecieveCheque.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintRecieveCheque.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucPrintRecieveCheque_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrintRecieveCheque_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintRecieveCheque.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrintRecieveCheque.DropDownContent as StackPanel).Children[0] as Button;
                    ucPrintRecieveCheque_Click(button, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the received-cheque list with the chosen report, then logs.
        /// </summary>
        private void ucPrintRecieveCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string ReportName = (sender as Button).Tag.ToString();
                new csPrintPrepare().BeginingRecieveCheque(ReportName, SharedDLL.SharedClassStatic.USID, "", DateTime.Now, lsvListChequCustomer.ItemsSource as List<SharedDLL.DocumentEngine.csListCheckDocument>);
                new DataBase.ClassSettings().SaveLog(813);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Drop-down setup for the owner-cheque reports.
        /// </summary>
        private void splbtnPrintOwnerCheque_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintOwnerCheque.Children.Clear();
                List<csReportFilePrint> listPrint = new csReportFilePrint().GetPrintFile(atfOwnerCheque, "", 0);
                foreach (var item in listPrint)
                {
                    stpPrintOwnerCheque.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintOwnerCheque.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucPrintOwnerCheque_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrintOwnerCheque_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintOwnerCheque.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrintOwnerCheque.DropDownContent as StackPanel).Children[0] as Button;
                    ucPrintOwnerCheque_Click(button, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the owner-cheque list. This handler writes its log through csForSetting, not
        /// DataBase.ClassSettings.
        /// </summary>
        private void ucPrintOwnerCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string ReportName = (sender as Button).Tag.ToString();
                new csPrintPrepare().BeginingOwnerCheque(ReportName, SharedDLL.SharedClassStatic.USID, "", DateTime.Now, lsvListChequOwner.ItemsSource as List<SharedDLL.DocumentEngine.csOwnerDocument>);
                // Same SaveLog pattern as the other sections, through a different settings class.
                new SharedDLL.fld_ControlClass.onDemandClass.csForSetting().SaveLog(814);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Drop-down setup for the customer-cheque-in-account reports.
        /// </summary>
        private void splbtnPrintInAccountCheque_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintInAccountCheque.Children.Clear();
                List<csReportFilePrint> listPrint = new csReportFilePrint().GetPrintFile(atfInAccountCheque, "", 0);
                foreach (var item in listPrint)
                {
                    stpPrintInAccountCheque.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintInAccountCheque.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucPrintInAccountCheque_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrintInAccountCheque_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintInAccountCheque.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrintInAccountCheque.DropDownContent as StackPanel).Children[0] as Button;
                    ucPrintInAccountCheque_Click(button, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Prints the customer-cheque list, which has the same row type as the received-cheque
        /// list, then logs through csForSetting.
        /// </summary>
        private void ucPrintInAccountCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string ReportName = (sender as Button).Tag.ToString();
                new csPrintPrepare().BeginingInAccountCheque(ReportName, SharedDLL.SharedClassStatic.USID, "", DateTime.Now, lsvListChequAccountCustomer.ItemsSource as List<SharedDLL.DocumentEngine.csListCheckDocument>);
                // Logged only when the print call above returns without throwing.
                new SharedDLL.fld_ControlClass.onDemandClass.csForSetting().SaveLog(815);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Drop-down setup for the combined report, which covers all six lists.
        /// </summary>
        private void splbtnPrintALL_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrintALL.Children.Clear();
                List<csReportFilePrint> listPrint = new csReportFilePrint().GetPrintFile(atfALL, "", 0);
                foreach (var item in listPrint)
                {
                    stpPrintALL.Children.Add(item.pButton);
                }
                foreach (var item in stpPrintALL.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucPrintALL_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Runs the first combined report, if one exists.
        /// </summary>
        private void splbtnPrintALL_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrintALL.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrintALL.DropDownContent as StackPanel).Children[0] as Button;
                    ucPrintALL_Click(button, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Sends every grid's current contents to one combined report. Each list is cast
        /// separately, so a grid that was never bound arrives as null while the others still print.
        /// </summary>
        private void ucPrintALL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string ReportName = (sender as Button).Tag.ToString();
                // Argument order must match BeginingALL: customers, products, cash and bank,
                // received cheques, owner cheques, then cheques in account. The customer and
                // cash-bank lists share a type, so swapping them would still compile.
                new csPrintPrepare().BeginingALL(ReportName, SharedDLL.SharedClassStatic.USID, "", DateTime.Now, lsvListCustomer.ItemsSource as List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding>
                    , lsvListProduct.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>
                    , lsvListCashBank.ItemsSource as List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding>

                    , lsvListChequCustomer.ItemsSource as List<SharedDLL.DocumentEngine.csListCheckDocument>
                    , lsvListChequOwner.ItemsSource as List<SharedDLL.DocumentEngine.csOwnerDocument>
                    , lsvListChequAccountCustomer.ItemsSource as List<SharedDLL.DocumentEngine.csListCheckDocument>);
                // A single log entry covers the whole combined print.
                new DataBase.ClassSettings().SaveLog(816);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
