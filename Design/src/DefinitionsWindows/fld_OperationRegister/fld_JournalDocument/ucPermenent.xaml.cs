/*
 * A partial user control for journal documents: the constructor switches the screen into one of
 * three modes by Refer, loads lookup lists from the accounting database and wires the pager to a
 * paging command. Each page change reruns SearchJurnal with the pager's page index and size and
 * stores the returned total back on the pager. setFilterSearch separately rebuilds the shared
 * Filter string from the document-number boxes and the two date pickers.
 */
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using Design.Classes;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument
{
    public partial class ucPermenent
    {
        /// <summary>
        /// Stays -1 until the constructor copies the mode passed in; only 0, 1 and 2 change the
        /// layout, and any other value leaves the XAML defaults.
        /// </summary>
        int Refer = -1;
        readonly RoutedUICommand changedIndex;

        List<csJornalCardex> lstSearchAll = new List<csJornalCardex>();

        List<FactorDetail> lstFactorDetail = new List<FactorDetail>();
        List<RecivePaymentDetail> lstReceivePaymentDetail = new List<RecivePaymentDetail>();
        List<BankOperationDetail> LstBankoperationDetail = new List<BankOperationDetail>();
        List<CheckPerformance> lstCheckPerformance = new List<CheckPerformance>();

        List<Check> LstCheck = new List<Check>();
        List<Bank> LstBank = new List<Bank>();
        List<Customer> lstCustomer = new List<Customer>();
        List<Visitor> LstVisitor = new List<Visitor>();
        List<AccountingDocDetail> LstAccountingDetail = new List<AccountingDocDetail>();
        List<AccountingDataContext.Coding> LstCoding = new List<AccountingDataContext.Coding>();
        List<Cash> LstCashs = new List<Cash>();
        List<AccountingDocument> LstAccounting = new List<AccountingDocument>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        string Filter = "";
        Type listType;
        decimal mylist = 0;
        List<int> LstAcountingID = new List<int>();
        /// <summary>
        /// مقداردهی اولیه فرم  
        /// </summary>
        /// <param name="_Refer">وضعیت فرم ورود به صفحه</param>
        public ucPermenent(int _Refer)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();


                InitializeComponent();
                Refer = _Refer;

                // All lookup lists are materialized with ToList inside this using block, because
                // the context is disposed at its end.
                using (AccountingDataContextDataContext DB = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Mode 0 shows only btnDaemi, hides the permanent-date column and the
                    // description panel, and takes the date caption from Lang, with the Persian
                    // text as the fallback.
                    if (Refer == 0)
                    {
                        StaticVariable.mainWindows.txbTitleOpenForm.Tag = "General.Permenent";
                        btnDaemi.Visibility = Visibility.Visible;
                        btnMovagat.Visibility = btnGatei.Visibility = btnGateiDaily.Visibility = btnGateiWeekly.Visibility = Visibility.Collapsed;
                        txbTitlelDate.Text = Lang.ChangLanguage("Message.DateDaem", "تاریخ دائم") + " :";
                        colPermenentDate.Visibility = Visibility.Collapsed;
                        stpDescription.Visibility = Visibility.Collapsed;
                    }
                    // Mode 1 shows the permanent-date column and the three Gatei buttons, and
                    // hides btnDaemi and btnMovagat.
                    if (Refer == 1)
                    {
                        StaticVariable.mainWindows.txbTitleOpenForm.Tag = "General.Definate";
                        colPermenentDate.Visibility = Visibility.Visible;
                        txbTitlelDate.Text = Lang.ChangLanguage("General.GhatiDate", "تاریخ قطعی") + " :";
                        txbTitleDate.Tag = "General.GhatiDate";
                        btnGatei.Visibility = Visibility.Visible;
                        btnGateiDaily.Visibility = Visibility.Visible;
                        btnGateiWeekly.Visibility = Visibility.Visible;
                        btnDaemi.Visibility = btnMovagat.Visibility = Visibility.Collapsed;
                        var LstFinalyJournal = DB.JournalDocuments.OrderByDescending(c => c.Journal_DateDoc).FirstOrDefault();


                    }
                    // Mode 2 hides the date picker and the description panel, clears the date
                    // caption and leaves btnMovagat as the only action button.
                    if (Refer == 2)
                    {
                        StaticVariable.mainWindows.txbTitleOpenForm.Tag = "General.DaemToMova";
                        colPermenentDate.Visibility = Visibility.Collapsed;
                        txbTitlelDate.Text = "";
                        dtpDate.Visibility = Visibility.Collapsed;
                        stpDescription.Visibility = Visibility.Collapsed;
                        btnMovagat.Visibility = Visibility.Visible;
                        btnDaemi.Visibility = btnGatei.Visibility = btnGateiDaily.Visibility = btnGateiWeekly.Visibility = Visibility.Collapsed;
                    }
                   
                    // Checks, customers, visitors and codings whose Recycle flag is null or false
                    // count as active. Banks and cashes are loaded with no filter.
                    LstCheck = DB.Checks.Where(c => c.Check_Recycle == null || c.Check_Recycle == false).ToList();
                    LstBank = DB.Banks.ToList();
                    lstCustomer = DB.Customers.Where(c => c.Customer_Recycle == null || c.Customer_Recycle == false).ToList();
                    LstVisitor = DB.Visitors.Where(w => w.Visitor_Recycle == false || w.Visitor_Recycle == null).ToList();
                    LstCoding = DB.Codings.Where(c => c.Coding_Recycle == null || c.Coding_Recycle == false).ToList();
                    LstCashs = DB.Cashes.ToList();
                }


                // The command is bound on this control's CommandBindings, so when the pager raises
                // it, OnChangeIndexCommandHandler runs.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucPermenent));
                gridPaging1.ChangedIndexCommand = changedIndex;

                CommandBinding binding;
                binding = new CommandBinding(changedIndex);
                binding.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(binding);

                // The first load asks for page 1 with 20 rows; its return value becomes the
                // pager's TotalCount.
                gridPaging1.TotalCount = SearchJurnal(1, 20);

            }
            catch (System.Exception ex)
            {
                // Any failure during setup, including a database error, goes to ClassExceptions
                // and leaves the control only partly initialized.
                ClassExceptions.exeption(ex, "");
            }

        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Page index and size are read from the pager at the moment the command fires, so the
            // query follows whatever the pager currently shows.
            int PageNo = gridPaging1.PageIndex, PageSize = gridPaging1.PageSize;
            gridPaging1.TotalCount = SearchJurnal(PageNo, PageSize);

        }


        private void setFilterSearch()
        {
            try
            {
                // Filter is reset on every call, so clauses from an earlier search never carry
                // over.
                Filter = "";
                // Convert.ToDecimal uses the thread's current culture, set to PersianCulture in
                // the constructor. Non-numeric text throws into the catch block, which leaves
                // Filter holding only the clauses built before the failure.
                if (txtStartNum.Text.Trim() != "")
                    Filter = Filter != "" ? Filter + string.Format(" and AccountingDocument_IDCode >={0}", Convert.ToDecimal(txtStartNum.Text.Trim())) : string.Format("  AccountingDocument_IDCode>={0}", Convert.ToDecimal(txtStartNum.Text.Trim()));
                if (txtEndNum.Text.Trim() != "")
                    Filter = Filter != "" ? Filter + string.Format(" and AccountingDocument_IDCode<={0}", Convert.ToDecimal(txtEndNum.Text.Trim())) : string.Format("  AccountingDocument_IDCode<={0}", Convert.ToDecimal(txtEndNum.Text.Trim()));


                // With start 10, end 20 and both dates set, Filter becomes "
                // AccountingDocument_IDCode>=10 and AccountingDocument_IDCode<=20 and
                // (AccountingDocument_DateDoc  >= @0 and AccountingDocument_DateDoc <= @1)".
                if (dtpStardDate.SelectedDateTime != null && dtpEndDate.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter = Filter + " and ";
                    Filter += "(AccountingDocument_DateDoc  >= @0 and AccountingDocument_DateDoc <= @1)";
                }
                else if (dtpStardDate.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter = Filter + " and ";
                    Filter += "(AccountingDocument_DateDoc  >= @0)";
                }

                else if (dtpEndDate.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter = Filter + " and ";
                    // When only the end date is set, the clause still names @1, so parameter slots
                    // stay fixed: the start date always sits at 0 and the end date at 1.
                    Filter += "(AccountingDocument_DateDoc    <= @1)";
                }
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


    }
}
