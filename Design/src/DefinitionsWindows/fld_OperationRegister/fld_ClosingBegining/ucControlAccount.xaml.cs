/*
 * Carries account balances forward from one accounting database context into another by building a
 * single opening document there. It reads the non-recycled documents in dbCon and keeps detail
 * lines whose coding, as text, starts with "9". It nets debits against credits for each coding and
 * float ID pair, then turns each non-zero net into a debit or credit row. It inserts all rows as
 * one document through DocumentEngin1 on dbConNew. Progress and failure are reported through
 * UpdateProgress, and the error box is shown on the dispatcher of prg1.
 */
#pragma warning disable 1591

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    using DataBase.GetFromDatabase;

    using Microsoft.Win32;

    using SharedDLL;
    using SharedDLL.AsanMessageBox;
    using SharedDLL.DocumentEngine;
    using SharedDLL.fld_ControlClass.fld_AccountDocument;


    /// <summary>
    /// Interaction logic for ucControlAccount.xaml
    /// </summary>
    public partial class ucControlAccount : UserControl
    {
        #region Methods

        /// <summary>
        /// dbCon is only read as the source of balances, and every write goes through dbConNew, so
        /// the two contexts must point at the closing and the new period's data respectively.
        /// </summary>
        private void Customer_remain_Entezami(AccountingDataContext.AccountingDataContextDataContext dbCon, AccountingDataContext.AccountingDataContextDataContext dbConNew)
        {
            try
            {
                UpdateProgress("درحال بررسی مانده حسابهای انتظامی");

                // This query is composed into the grouping below rather than run here. It limits
                // customer lookups to customers who are not recycled (false or null) and whose
                // remaining balance is non-zero.
                var ListCustomer3_inDB = from p in dbCon.Customers where (p.Customer_Recycle == false || p.Customer_Recycle == null) && (p.Customer_Remained > 0 || p.Customer_Remained < 0) select p;

                // Each group's net is debit sum minus credit sum, with nulls counted as 0. A
                // positive net goes to DeptorAmount and a negative one, made positive, goes to
                // CreditorAmount. For example, debits 500 and credits 200 give DeptorAmount 300
                // and CreditorAmount 0, while debits 100 and credits 400 give DeptorAmount 0 and
                // CreditorAmount 300. Groups that net to zero are dropped by the Where.
                List<AccontCoding> ListAccountCoding = (from p in dbCon.AccountingDocuments where p.AccountingDocument_Recycle == null || p.AccountingDocument_Recycle == false join ad in dbCon.AccountingDocDetails on p.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID where ad.AccountingDocDetail_Coding.ToString().StartsWith("9") group ad by new { ad.AccountingDocDetail_Coding, floatid = ad.AccountingDocDetail_floatCodeID ?? 0 } into gj select new AccontCoding
                {
                    // The customer code and ID come from the first filtered customer whose
                    // Customer_Coding equals the group's coding. The currency is fixed at 1 and
                    // every row gets the same carried-over description.
                    Coding = gj.Key.AccountingDocDetail_Coding,
                    FloatID = gj.Key.floatid,
                    CustomerCode = ListCustomer3_inDB.FirstOrDefault(p => p.Customer_Coding == gj.Key.AccountingDocDetail_Coding).Customer_CustomerCode ?? null,

                    CustomerID = ListCustomer3_inDB.FirstOrDefault(p => p.Customer_Coding == gj.Key.AccountingDocDetail_Coding).Customer_ID,
                    CurrencyID = 1,
                    Description = "نقل از سال قبل",
                    DeptorAmount = (gj.Sum(p => p.AccountingDocDetail_DebtorAmount ?? 0) - gj.Sum(p => p.AccountingDocDetail_CreditorAmount ?? 0)) > 0 ? ((decimal)gj.Sum(p => p.AccountingDocDetail_DebtorAmount ?? 0) - (decimal)gj.Sum(p => p.AccountingDocDetail_CreditorAmount ?? 0)) : 0,
                    CreditorAmount = (gj.Sum(p => p.AccountingDocDetail_DebtorAmount ?? 0) - gj.Sum(p => p.AccountingDocDetail_CreditorAmount ?? 0)) < 0 ? Math.Abs(((decimal)gj.Sum(p => p.AccountingDocDetail_DebtorAmount ?? 0) - (decimal)gj.Sum(p => p.AccountingDocDetail_CreditorAmount ?? 0))) : 0,

                }).Where(p => p.DeptorAmount != 0 || p.CreditorAmount != 0).ToList();

                // When no balances remain, the method returns before any document is created or
                // inserted.
                if (!ListAccountCoding.Any())
                    return;

                // The debit and credit rows are kept in separate lists because
                // InsertDocumentDirect takes the two sides as separate arguments.
                List<RowDoc> debtorRows = new List<RowDoc>();
                List<RowDoc> creditorRows = new List<RowDoc>();

                if (ListAccountCoding != null)
                {
                    // One counter feeds both lists, so row numbers are unique across the whole
                    // document and follow the order of ListAccountCoding, not the order within
                    // each side.
                    int row = 1;
                    foreach (AccontCoding list in ListAccountCoding)
                    {
                        // A non-zero debit amount is checked first. Only when it is zero is the
                        // credit amount considered. A negative amount on either side is made
                        // positive with Math.Abs and placed on the opposite side.
                        if (list.DeptorAmount != 0)
                        {
                            if (list.DeptorAmount > 0)
                            {
                                // Null currency values fall back to ID 0 and fee 1, and a null
                                // float ID falls back to 0. The displayed amount mirrors the
                                // stored amount.
                                debtorRows.Add(new RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = list.Coding,
                                    Description = list.Description,
                                    Row = row++,
                                    DebtorAmount = list.DeptorAmount,
                                    DebtorAmountShow = list.DeptorAmount,
                                    CreditorAmount = 0,
                                    CreditorAmountShow = 0,
                                    Count = 0,
                                    CurrencyID = list.CurrencyID ?? 0,
                                    Currencyfee = list.Currencyfee ?? 1,
                                    FloatID = list.FloatID ?? 0,
                                    Customer_ID = list.CustomerID,
                                });
                            }
                            else if (list.DeptorAmount < 0)
                            {
                                // A negative debit amount becomes a credit row holding its
                                // absolute value.
                                creditorRows.Add(new RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = list.Coding,
                                    Description = list.Description,
                                    Row = row++,
                                    CreditorAmountShow = Math.Abs(list.DeptorAmount),
                                    DebtorAmountShow = 0,
                                    DebtorAmount = 0,
                                    CreditorAmount = Math.Abs(list.DeptorAmount),
                                    Count = 0,
                                    CurrencyID = list.CurrencyID ?? 0,
                                    Currencyfee = list.Currencyfee ?? 1,
                                    FloatID = list.FloatID ?? 0,
                                    Customer_ID = list.CustomerID,
                                });
                            }

                        }
                        else if (list.CreditorAmount != 0)
                        {
                            if (list.CreditorAmount > 0)
                            {
                                // A positive credit amount becomes a credit row, and dividing by 1
                                // leaves the value unchanged.
                                creditorRows.Add(new RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = list.Coding,
                                    Description = list.Description,
                                    Row = row++,
                                    CreditorAmountShow = Math.Abs(list.CreditorAmount),
                                    DebtorAmountShow = 0,
                                    DebtorAmount = 0,
                                    CreditorAmount = Math.Abs(list.CreditorAmount) / 1,
                                    Count = 0,
                                    CurrencyID = list.CurrencyID ?? 0,
                                    Currencyfee = list.Currencyfee ?? 1,
                                    FloatID = list.FloatID ?? 0,
                                    Customer_ID = list.CustomerID,
                                });
                            }
                            else if (list.CreditorAmount < 0)
                            {
                                // A negative credit amount becomes a debit row holding its
                                // absolute value.
                                debtorRows.Add(new RowDoc
                                {
                                    AccDocumentID = null,
                                    CodingID = list.Coding,
                                    Description = list.Description,
                                    Row = row++,
                                    DebtorAmount = Math.Abs(list.CreditorAmount),
                                    DebtorAmountShow = Math.Abs(list.CreditorAmount),
                                    CreditorAmount = 0,
                                    CreditorAmountShow = 0,
                                    Count = 0,
                                    CurrencyID = list.CurrencyID ?? 0,
                                    Currencyfee = list.Currencyfee ?? 1,
                                    FloatID = list.FloatID ?? 0,
                                    Customer_ID = list.CustomerID,
                                });
                            }
                        }
                    }

                    // The value is read from the new context and passed unchanged as the amount
                    // argument of InsertDocumentDirect.
                    decimal amount = new GetDocumentAccountSaveAndLoad().Load_Accounting_Documents_Registeration(dbConNew);
                    // The header carries the current user from SharedClassStatic.USID, document
                    // type 1, the current time for both dates, and a not-recycled flag. The engine
                    // receives it together with the rows.
                    var acDoc = new AccountingDataContext.AccountingDocument
                    {
                        AccountingDocument_USID = SharedDLL.SharedClassStatic.USID,
                        AccountingDocument_ReferID = 0,
                        AccountingDocument_DocumentType = 1,
                        AccountingDocument_DateDoc = DateTime.Now,
                        AccountingDocument_DateSet = DateTime.Now,
                        AccountingDocument_Recycle = false,
                    };

                    SharedDLL.DocumentEngine.DocumentEngin1 dEngine = new SharedDLL.DocumentEngine.DocumentEngin1();

                    // The insert targets dbConNew, and the out value is discarded. Only the sign
                    // of the returned decimal is used afterwards.
                    decimal retrrn = dEngine.InsertDocumentDirect(acDoc, debtorRows, creditorRows, 0, null, amount, DateTime.Now, DateTime.Now, "سند افتتاحیه مانده حساب های انتظامی", out _, null, 1, dbConNew);

                    // A return value above zero counts as success. Zero or a negative value takes
                    // the error path.
                    if (retrrn > 0)
                    {
                        UpdateProgress("ثبت سند انتظامی");
                    }
                    else
                    {
                        UpdateProgress("خطا در ثبت سند انتظامی");
                        // The message box is raised through the progress bar's Dispatcher, which
                        // runs it on that control's UI thread even when this method is called from
                        // another thread.
                        prg1.Dispatcher.Invoke(new Action(() =>
                        {
                            csAsanMessageBox.Show("خطا در ثبت سند  اشخاص انتظامی", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }));

                    }
                }
            }
            catch (Exception exception)
            {

                // Any exception from the queries or the insert is passed to
                // ClassExceptions.exeption and not rethrown, so the caller continues as if the
                // step finished.
                ClassExceptions.exeption(exception, "");
            }
        }

        #endregion
    }
}
