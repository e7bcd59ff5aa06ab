/*
 * Reopens saved payment vouchers for editing. It loads the active customers once, then walks the
 * ids returned by GetPayRecieveTarmim. Each id whose voucher has refer type 4 gets its own data
 * context. GetRecivePayment fills the header, detail lines, cheques and bank-operation status
 * through out parameters. The lines are regrouped into customer-cheque rows, owner-cheque rows and
 * display rows with one summary row per cheque kind. Each voucher is then logged and passed to
 * EditPay with its attachments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telerik.Windows.Controls;
using System.Windows;
using System.Transactions;
using AccountingDataContext;
using SharedDLL;


using SharedDLL.DocumentEngine;

using SharedDLL.DatabaseContext;

using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using telerik = Telerik.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {


        /// <summary>
        /// بارگذاری فیش پرداخت
        /// </summary>
        void LoadPay(decimal Number, int idPay = 0)
        {

           
            try
            {
                // Customers whose Customer_Recycle is null or false are read into memory once,
                // before the loop, so every voucher's cheque join runs against this one list
                // instead of querying again.
                AccountingDataContext.AccountingDataContextDataContext conn = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext;
                var allPersons = conn.Customers.Where(w => w.Customer_Recycle == null || w.Customer_Recycle == false).ToList();
                conn.Dispose();


                // Every id in this list is handled independently, each inside its own context.
                List<int> lst = GetPayRecieveTarmim();

                foreach (var item in lst)
                {
                    // A fresh context per id is disposed at the end of the iteration; it is also
                    // the context SaveLog writes through, so the log call must stay inside this
                    // block.
                    using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {

                        // A missing id yields null, so only ids that exist and carry refer type 4
                        // go on to be loaded.
                        int? refID = db.RecivePayments.Where(w => w.RecivePayment_ID == item).Select(w => w.RecivePayment_ReferID).FirstOrDefault();
                        if (refID == 4)
                        {
                            List<cslstShowReceive> lstSave = new List<cslstShowReceive>();

                            // These repository lists are fetched again for every voucher. BankMem
                            // supplies bank names and branches, and CashMem supplies cash coding
                            // and names for cash lines.
                            var BankMem = new RepositoryService().GetBank();
                            var Banks = new RepositoryService().GetAllBank();
                            var CashMem = new RepositoryService().GetCash();
                            var Ghapho = new RepositoryService().GetVisitor();

                            // These start empty and are filled or replaced by the queries below;
                            // lstSaveCheckCustomer and lstSaveCheckCustomerr end up pointing at
                            // the same list.
                            List<csCustomerDocumnet> lstSaveCheckCustomer = new List<csCustomerDocumnet>();
                            List<csOwnerDocument> lstSaveCheckOwner = new List<csOwnerDocument>();
                            List<csCustomerDocumnet> lstSaveCheckCustomerr = new List<csCustomerDocumnet>();
                            List<csFileAttach> lstSaveFileAttach = new List<csFileAttach>();
                            decimal? Fish;
                            ClassSettings.DocumentStatus DocumentStat = ClassSettings.DocumentStatus.Temporary;
                            List<csCodingfloatRefer> lstCodeRefer = new List<csCodingfloatRefer>();
                            List<cslstShowReceive> DetailCost = new List<cslstShowReceive>();

                            decimal Totplan, TotBedehkar;
                            Totplan = 0;
                            TotBedehkar = 0;

                            RecivePayment recive = new RecivePayment();
                            List<RecivePaymentDetail> lstDetail = new List<RecivePaymentDetail>();

                            List<Check> CheckCustomer = new List<Check>();
                            List<CheckPerformance> CheckPerformanceCustomer = new List<CheckPerformance>();

                            List<BankOperationStatus> lstBankOpStatus = new List<BankOperationStatus>();
                            csCustomer c3 = new csCustomer();
                            List<cslstShowReceive> a1 = new List<cslstShowReceive>();
                            long? coding = 0;
                            // The out parameters are positional and must keep this order: recive
                            // gets the header, lstDetail the lines, CheckCustomer the cheques,
                            // CheckPerformanceCustomer their performance records, lstBankOpStatus
                            // the bank statuses and a1 extra display rows.
                            bool IsLoad = new GetTableFromDataBase().GetRecivePayment(item, 4, Number, null, BankMem, Banks, CashMem, out recive, out lstDetail, out Fish, out lstBankOpStatus, out CheckCustomer, out DocumentStat, out TotBedehkar, out c3, out Totplan, out CheckPerformanceCustomer, out lstCodeRefer, out a1, out coding, false);


                            // When no header comes back, the id is skipped entirely: nothing is
                            // logged and EditPay is not called.
                            if (recive != null)
                            {
                                // A null fish id gives an empty text here.
                                var FishID = recive.RecivePayment_FishID.HasValue ? recive.RecivePayment_FishID.Value.ToString("0.##") : "";
                                var RecivePaymentID = recive.RecivePayment_ID;
                                // A voucher without an accounting document is passed on with
                                // document id 0.
                                var AccDocID = recive.RecivePayment_AccountDoc_ID ?? 0;
                                // Falls back to -1 when the fish id is null.
                                var CustomerID = recive.RecivePayment_FishID ?? -1;
                                var Date = recive.RecivePayment_Date;
                                // This text is parsed back to an int for EditPay, where an empty
                                // text is read as zero.
                                var RequestNumber = recive.RecivePayment_RequestNumber.ToString();
                                var Description = recive.RecivePayment_Description;
                                List<int?> BankOpID = lstDetail.Where(w => w.RecivePaymentDetail_ReferID == 8).Select(s => s.RecivePaymentDetail_BankOperationID).ToList();
                                List<int?> checkP = lstDetail.Where(w => w.RecivePaymentDetail_ReferID == 22).Select(s => s.RecivePaymentDetail_CheckPerformanceID).ToList();
                                List<int?> checkPest = lstDetail.Where(w => w.RecivePaymentDetail_ReferID == 21).Select(s => s.RecivePaymentDetail_CheckPerformanceID).ToList();

                                // Refer-21 lines are inner-joined to their cheque and to an active
                                // customer. A line whose cheque is absent from CheckCustomer, or
                                // whose customer is recycled or unknown, produces no row at all.
                                var resultCheck = lstSaveCheckCustomer = lstSaveCheckCustomer = ((from c in lstDetail
                                                                                                  where c.RecivePaymentDetail_ReferID == 21

                                                                                                  join ch in CheckCustomer on c.RecivePaymentDetail_CheckID equals ch.Check_ID

                                                                                                  join cu in allPersons on ch.Check_CustomerID equals cu.Customer_ID
                                                                                                  select new csCustomerDocumnet
                                                                                                  {


                                                                                                      // Missing values default to the current time for the
                                                                                                      // calendar date and to currency 1. Enable is true
                                                                                                      // only for a cheque whose own refer is 21 and that
                                                                                                      // has no non-recycled performance record with refer
                                                                                                      // 6 and a confirm status other than 3. For example,
                                                                                                      // a cheque with a refer-6 record in status 3 stays
                                                                                                      // enabled, while one in status 1 does not.
                                                                                                      AllBankID = Convert.ToInt32(ch.Check_AllBankID),
                                                                                                      Amount = c.RecivePaymentDetail_Amount ?? 0,
                                                                                                      CheckID = ch.Check_ID,
                                                                                                      CustomerID = ch.Check_CustomerID ?? 0,
                                                                                                      DateClandar = ch.Check_CalendarDate ?? DateTime.Now,

                                                                                                      Description = c.RecivePaymentDetail_Description,
                                                                                                      ReferID = ch.Check_ReferID ?? 0,
                                                                                                      RowID = ch.Check_RowID,
                                                                                                      Select = true,
                                                                                                      SerialID = ch.Check_SerialID,
                                                                                                      CustomerName = cu.Customer_Name + " " + cu.Customer_family,
                                                                                                      DeliverDate = ch.Check_DeliveryDate,
                                                                                                      CurrencyID = ch.Check_CurrencyID ?? 1,
                                                                                                      IsNewCheque = false,
                                                                                                      CheckPerformanceID = c.RecivePaymentDetail_CheckPerformanceID,
                                                                                                      Enable = ch.Check_ReferID == 21 && !CheckPerformanceCustomer.Any(cqm => cqm.CheckPerformance_CheckId == ch.Check_ID && cqm.CheckPerformance_ReferId == 6 && cqm.CheckPerformance_Recycle == false && cqm.CheckPerformance_ConfirmStatusID != 3) ? true : false

                                                                                                  })

                                         ).ToList();


                                // Same list object as lstSaveCheckCustomer; both references go to
                                // EditPay.
                                lstSaveCheckCustomerr = resultCheck;
                                // Owner cheques come from refer-22 lines joined to their cheque
                                // only, without any customer join. Bank name and branch are looked
                                // up in BankMem by Check_AllBankID and are null when no bank
                                // matches.
                                var result = lstSaveCheckOwner = (from c in lstDetail
                                                                  where c.RecivePaymentDetail_ReferID == 22


                                                                  join ch in CheckCustomer on c.RecivePaymentDetail_CheckID equals ch.Check_ID

                                                                  select new csOwnerDocument
                                                                  {
                                                                      // Every row carries the full BankMem list as combo
                                                                      // items, so each cheque can switch bank in the
                                                                      // editor.
                                                                      Amount = c.RecivePaymentDetail_Amount ?? 0,
                                                                      CheckID = ch.Check_ID,
                                                                      BankID = ch.Check_AllBankID ?? 0,
                                                                      Checking = ch.Check_checking,

                                                                      Branch = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                                                                      DateClandar = ch.Check_CalendarDate ?? DateTime.Now,
                                                                      BankName = BankMem.Where(w => w.Bank_ID == ch.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault(),
                                                                      ReferID = ch.Check_ReferID ?? 0,
                                                                      Description = ch.Check_Description,
                                                                      SerialID = ch.Check_SerialID,
                                                                      IsNewCheque = false,
                                                                      ListComboBankName = (from b in BankMem select new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList(),

                                                                  }
                                                   ).ToList();

                                // This produces one row per refer-22 line, yet every row holds the
                                // same count and the total over all owner cheques; only the first
                                // is used later. For example, cheques of 100 and 300 give Price
                                // 400 and a text starting with "2". CalculateRas uses the voucher
                                // date, or now when there is none, and overwrites Totplan and
                                // TotBedehkar.
                                var ResultAdl = (from c in lstDetail
                                                 where c.RecivePaymentDetail_ReferID == 22
                                                 select new cslstShowReceive
                                                 {
                                                     Description = c.RecivePaymentDetail_Description,
                                                     DescriptionAll = lstSaveCheckOwner.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") + " " + CalculateRas(lstSaveCheckOwner, recive.RecivePayment_Date ?? DateTime.Now, out Totplan, out TotBedehkar).ToShortDateString(),
                                                     Price = lstSaveCheckOwner.Sum(s => s.Amount),
                                                     CurrencyID = c.RecivePaymentDetail_CurrencyID ?? 1,
                                                     Refer = 22


                                                 }
                                    ).ToList();



                                // Same summary for customer cheques, built from
                                // lstSaveCheckCustomer, so cheques dropped by the joins above are
                                // neither counted nor summed.
                                var ResultPest = (from c in lstDetail
                                                  where c.RecivePaymentDetail_ReferID == 21
                                                  select new cslstShowReceive
                                                  {
                                                      Description = c.RecivePaymentDetail_Description,
                                                      DescriptionAll = lstSaveCheckCustomer.Count + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک مشتری به رأس") + " " + CalculateRas(lstSaveCheckCustomer, recive.RecivePayment_Date ?? DateTime.Now, out Totplan, out TotBedehkar).ToShortDateString(),
                                                      Price = lstSaveCheckCustomer.Sum(s => s.Amount),
                                                      CurrencyID = c.RecivePaymentDetail_CurrencyID ?? 1,
                                                      Refer = 21


                                                  }
                                      ).ToList();


                                // Plain lines (anything that is not a cheque or bank line) are
                                // built whenever the voucher has detail lines; lstSave then also
                                // receives the rows from a1 and the two summaries.
                                if (lstDetail.Count > 0)
                                {
                                    // Cash lines (refer 9) take their coding from CashMem; other
                                    // lines get null coding. DescriptionAll comes from CreateDesc
                                    // for refers 9 and 10, and any other refer gets the
                                    // error-display text. These rows take the header's accounting
                                    // document id and a null IDCode.
                                    lstSave = (from c in lstDetail
                                               where (c.RecivePaymentDetail_ReferID != 21 && c.RecivePaymentDetail_ReferID != 22 && c.RecivePaymentDetail_ReferID != 8)
                                               select new cslstShowReceive
                                               {
                                                   Description = c.RecivePaymentDetail_Description ?? "",
                                                   Price = c.RecivePaymentDetail_Amount ?? 0,
                                                   Coding = c.RecivePaymentDetail_ReferID == 8 ? BankMem.Where(w => w.Bank_ID == c.RecivePaymentDetail_BankID).Select(s => s.Bank_Coding).FirstOrDefault() : c.RecivePaymentDetail_ReferID == 9 ? CashMem.Where(w => w.Cash_ID == c.RecivePaymentDetail_CashID).Select(s => s.Cash_Coding).FirstOrDefault() : null,
                                                   DescriptionAll = c.RecivePaymentDetail_ReferID == 8 ? CreateDesc(c.RecivePaymentDetail_ReferID, c.RecivePaymentDetail_BankID) : c.RecivePaymentDetail_ReferID == 9 ? CreateDesc(c.RecivePaymentDetail_ReferID, c.RecivePaymentDetail_CashID) : c.RecivePaymentDetail_ReferID == 10 ? CreateDesc(c.RecivePaymentDetail_ReferID, 0) : Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمایش"),
                                                   Refer = c.RecivePaymentDetail_ReferID ?? 0,
                                                   BankID = c.RecivePaymentDetail_BankID,
                                                   BankName = c.RecivePaymentDetail_ReferID == 8 ? BankMem.Where(w => w.Bank_ID == c.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault() + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + BankMem.Where(w => w.Bank_ID == c.RecivePaymentDetail_BankID).Select(s => s.Bank_Branch).FirstOrDefault() : "",
                                                   CashID = c.RecivePaymentDetail_CashID,
                                                   NameReceive = CashMem.Where(w => w.Cash_ID == c.RecivePaymentDetail_CashID).Select(s => s.Cash_Name).FirstOrDefault(),
                                                   BankOpID = c.RecivePaymentDetail_BankOperationID,
                                                   AccDocID = c.RecivePaymentDetail_ReferID == 8 ? lstBankOpStatus.Where(w => w.RecivePaymentId == c.RecivePaymentDetail_ID).FirstOrDefault().AccountingDocumentId : recive.RecivePayment_AccountDoc_ID,
                                                   IDCode = c.RecivePaymentDetail_ReferID == 8 ? lstBankOpStatus.Where(w => w.RecivePaymentId == c.RecivePaymentDetail_ID).FirstOrDefault().idCodeDoc : (decimal?)null,
                                                   CurrencyID = c.RecivePaymentDetail_CurrencyID ?? 1,
                                               }
                                          ).ToList();
                                }




                                // a1 rows are appended even when the voucher has no detail lines,
                                // in which case lstSave holds only these rows and the summaries.
                                lstSave.AddRange(a1);

                                // Only the first summary of each kind is added, so owner cheques
                                // and customer cheques each appear as a single row.
                                if (ResultAdl.Count > 0)
                                    lstSave.Add(ResultAdl.First());
                                if (ResultPest.Count > 0)
                                    lstSave.Add(ResultPest.First());
                                // EditPay receives this sorted copy, ordered by description text
                                // and then by price, not lstSave itself.
                                var Result = lstSave.OrderBy(o => o.DescriptionAll).ThenBy(t => t.Price).ToList();

                                decimal? kol = lstSave.Where(c => c.Refer != 7).Sum(c => c.Price) - lstSave.Where(c => c.Refer == 7).Sum(c => c.Price);


                                // Attachments are looked up by voucher id with type 4, the same
                                // type used to select the voucher.
                                lstSaveFileAttach = new ClassAttachmentFile().LoadFileAttach(recive.RecivePayment_ID, 4);

                                ClassSettings classSetting = new ClassSettings();
                                // Log code 98 records the voucher id and fish id through this
                                // iteration's context before EditPay runs.
                                classSetting.SaveLog(98, recive.RecivePayment_ID, recive.RecivePayment_FishID, null, null, null, db);

                                // Fallbacks: the header customer id becomes 0 when null, an empty
                                // request number becomes 0 and a null date becomes now. The
                                // argument in the CustomerID position is the fish-based value
                                // computed above.
                                EditPay(1, lstSaveCheckCustomer, lstSaveCheckOwner, recive.RecivePayment_CustomerID ?? 0, AccDocID, int.Parse(RequestNumber == "" ? "0" : RequestNumber), Date ?? DateTime.Now, CustomerID, RecivePaymentID, Description, lstSaveCheckCustomerr, Result, lstSaveFileAttach);
                            }
                        }
                    }



                }
            }

            catch (Exception ex)
            {
                // One exception ends the whole loop, so ids after the failing one are not loaded;
                // the error only goes to ClassExceptions.
                ClassExceptions.exeption(ex);
            }
        }
    }
}
