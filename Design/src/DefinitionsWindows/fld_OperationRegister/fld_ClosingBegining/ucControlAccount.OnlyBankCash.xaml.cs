/*
 * Builds an opening accounting document from the remaining balances of cash boxes and banks. It
 * reads accounts from dbCon and posts the document through dbConNew. Cash and bank accounts whose
 * coding and currency are not recycled become AccontCoding rows, numbered in one shared sequence.
 * A positive remaining balance becomes a debit and a negative one a credit. The net of those
 * balances goes to GetCodeConfig, which may return one more row. The rows are then split into
 * debtor and creditor RowDoc lists, and the document is inserted only when both lists have
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using AccountingDataContext;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    public partial class ucControlAccount : UserControl
    {
        /// <summary>
        /// Reads balances through dbCon and inserts the resulting document with dbConNew, so the
        /// two contexts can point at different databases.
        /// </summary>
        private void OnlyBank_Cash(AccountingDataContext.AccountingDataContextDataContext dbCon, AccountingDataContext.AccountingDataContextDataContext dbConNew)
        {
            // Materialises every cash box whose coding is not marked recycled, where a null
            // recycle flag counts as not recycled, together with the coding's remaining balance.
            var dt = (from r in from a in dbCon.Codings
                        join cash in dbCon.Cashes on a.Coding_Coding equals cash.Cash_Coding
                        where a.Coding_Recycle == false | a.Coding_Recycle == null
                       select new
                        {
                            cash.Cash_Amount,
                           cash.Cash_Coding,
                           cash.Cash_CurrencyUnit_ID,
                           cash.Cash_ID,
                           cash.Cash_Name,
                           a.Coding_Remained
                        }
                    select r).ToList();
            // Same selection as the cash query, applied to banks joined to their coding.
            var dtBank = (from r in from a in dbCon.Codings
                                   join bank in dbCon.Banks on a.Coding_Coding equals bank.Bank_Coding
                                   where a.Coding_Recycle == false | a.Coding_Recycle == null
                          select new
                          {
                              bank.Bank_ID,
                              bank.Bank_Coding,
                              bank.Bank_CurrencyID,
                              bank.Bank_Name ,
                              bank.Bank_Tell ,
                              a.Coding_Remained
                          }
                         select r).ToList();

            // One counter numbers both the cash rows and the bank rows, so Row values are unique
            // across the combined list.
            int rowCash = 0;
           // dt is an in-memory list, so this join runs as LINQ to Objects. Cash rows whose
           // currency or coding is recycled are dropped here, and the counter advances once per
           // row that is produced.
           var data= (from a in dt
                      join currency in dbCon.CurrencyUnits on a.Cash_CurrencyUnit_ID equals currency.CurrencyUnit_ID
                       where currency.CurrencyUnit_Receyle == false || currency.CurrencyUnit_Receyle==null
                       join cod in dbCon.Codings on a.Cash_Coding equals cod.Coding_Coding
                   where cod.Coding_Recycle==false || cod.Coding_Recycle==null
                   select new AccontCoding
                   {
                       // Post-increment, so the first cash row gets Row 0.
                       Row =rowCash++,
                       Coding = a.Cash_Coding,
                       CodingAccont = a.Cash_Name,
                       CashID = a.Cash_ID,
                       CurrencyID = currency.CurrencyUnit_ID,
                       CurrencyName = currency.CurrencyUnit_Title,
                       IsCashOrBank = false,
                       DeptorAmount =cod.Coding_Remained>0 ? cod.Coding_Remained ?? 0:0,
                       CreditorAmount = cod.Coding_Remained<0 ? cod.Coding_Remained ?? 0:0,
                       Description = "",
                   }).ToList();
            var dr = (from a in dtBank
                      join currency in dbCon.CurrencyUnits on a.Bank_CurrencyID equals currency.CurrencyUnit_ID
                      where currency.CurrencyUnit_Receyle == false || currency.CurrencyUnit_Receyle == null
                      join cod in dbCon.Codings on a.Bank_Coding equals cod.Coding_Coding
                      where cod.Coding_Recycle == false || cod.Coding_Recycle == null
                      select new AccontCoding
                      {
                          // Continues the shared count: with three cash rows, the first bank row
                          // gets Row 3.
                          Row =rowCash++,
                          Coding = a.Bank_Coding,
                          CodingAccont = a.Bank_Name,
                          CashID = a.Bank_ID,
                          CurrencyID = currency.CurrencyUnit_ID,
                          CurrencyName = currency.CurrencyUnit_Title,
                          IsCashOrBank = false,
                          DeptorAmount = cod.Coding_Remained > 0 ? cod.Coding_Remained ?? 0 : 0,
                          CreditorAmount = cod.Coding_Remained < 0 ? cod.Coding_Remained ?? 0 : 0,
                          Description = "",
                      }).ToList();
          
            // The bank rows follow the cash rows, keeping Row values in ascending order.
            data.AddRange(dr);
           decimal SumDocebtors = (from p in data select p.DeptorAmount).Sum();
            decimal SumCreditors = (from p in data select p.CreditorAmount).Sum();
            // Credits are stored as negatives, so this sum is the net balance. For example, cash
            // 500 and bank -200 give 300.
            decimal SumDebtors_SumCreditors_Sum = (from w in data select w.DeptorAmount).Sum() + (from w in data select w.CreditorAmount).Sum();
            // Max over a nullable Row returns null for an empty list, which falls back to 0 here.
            int cc = (from w in data select w.Row).Max() ?? 0;
            // Receives the net balance and the highest row number. When it returns a row, that row
            // is appended to the entries.
            AccontCoding profitOrLoss = new GetBeginingDocument().GetCodeConfig(SumDebtors_SumCreditors_Sum, cc, dbCon);
            if (profitOrLoss != null)
                data.Add(profitOrLoss);
            SumDocebtors = (from p in data select p.DeptorAmount).Sum();
            SumCreditors = (from p in data select p.CreditorAmount).Sum();
            List< RowDoc> d=new List<RowDoc>();
            List<RowDoc> c=new List<RowDoc>();
            foreach (AccontCoding accontCoding in data)
            {
                // Accounts with a zero balance produce no document line.
                if (accontCoding.DeptorAmount != 0 || accontCoding.CreditorAmount != 0)
                {
                    // A row cannot carry both amounts, because the sign split puts a value in only
                    // one of them. Debit is checked first.
                    if (accontCoding.DeptorAmount != 0)
                        d.Add(new RowDoc
                        {
                            AccDocumentID = null,
                            CodingID = accontCoding.Coding,
                            Description = accontCoding.Description,
                            Row = accontCoding.Row,
                            DebtorAmount = accontCoding.DeptorAmount,
                            DebtorAmountShow = accontCoding.DeptorAmount,
                            CreditorAmount = 0,
                            CreditorAmountShow = 0,
                            Count = 0,
                            CurrencyID = accontCoding.CurrencyID ?? 0,
                            Currencyfee = accontCoding.Currencyfee ?? 1,
                            FloatID = accontCoding.FloatID ?? 0,
                            Customer_ID = accontCoding.CustomerID
                        });
                    else if (accontCoding.CreditorAmount != 0)
                        c.Add(new RowDoc
                        {
                            AccDocumentID = null,
                            CodingID = accontCoding.Coding,
                            Description = accontCoding.Description,
                            Row = accontCoding.Row,
                            CreditorAmountShow = accontCoding.CreditorAmount,
                            DebtorAmountShow = 0,
                            DebtorAmount =0,
                            CreditorAmount = (-(accontCoding.CreditorAmount))/1,
                            Count = 0,
                            CurrencyID = accontCoding.CurrencyID ?? 0,
                            Currencyfee =accontCoding.Currencyfee ?? 1,
                            FloatID = accontCoding.FloatID ?? 0,
                            Customer_ID =accontCoding.CustomerID
                        });
                }
            }
           
            // The document is posted only when it has at least one debit line and at least one
            // credit line. Otherwise nothing is written and no message appears.
            if (d.Count > 0 && c.Count > 0)
            {
                // The value from dbConNew is passed to the insert as the document's number
                // argument.
                decimal numberAccDoc =new GetDocumentAccountSaveAndLoad().Load_Accounting_Documents_Registeration(dbConNew);
                int refID;
                // Header with document type 1 and the current user's USID from the shared static
                // class. Both dates are taken from the current time.
                AccountingDocument declare = new AccountingDocument
                {
                    AccountingDocument_USID = SharedClassStatic.USID,
                    AccountingDocument_ReferID = 0,
                    AccountingDocument_DocumentType = 1,
                    AccountingDocument_DateDoc = DateTime.Now,
                    AccountingDocument_DateSet = DateTime.Now,
                    AccountingDocument_Recycle = false
                };
              // Inserts the header, debit lines d and credit lines c in dbConNew with a fixed
              // Persian description. Credit lines carry positive CreditorAmount values: a balance
              // of -200 gives CreditorAmount 200, while CreditorAmountShow keeps -200.
              decimal b=new DocumentEngin1().InsertDocumentDirect(declare, d, c, 0, null, numberAccDoc, DateTime.Now,
                    DateTime.Now, "سند افتتاحیه صندوق و بانک", out refID,null,SharedDLL.SharedClassStatic.DocumentType.SystemicDocument2, dbConNew);
                // The success message appears only when the insert returns a value greater than
                // zero.
                if (b > 0)
                {
                    MessageBox.Show("ثبت سند افتتاحیه صندوق و بانک");
                }
            }
        }
    }
}
