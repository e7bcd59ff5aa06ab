/*
 * Loads each receipt returned by GetPayRecieveTarmim and reopens it in the receipt editor. For
 * each ID whose RecivePayment_ReferID is 3, GetRecivePayment fills the header, detail rows,
 * cheques, bank-operation statuses and transfer rows through out parameters. The details are then
 * reshaped into a cheque list and display rows, and attachments are loaded. A log entry is
 * written, and everything is handed to EditRecive. A fresh data context is opened and disposed for
 * every ID, and one try/catch covers the whole loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DocumentEngine;
using System.Data;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DatabaseContext;
using System.Data.Linq;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        #region Methods



        /// <summary>
        /// بارگیری فرم پرداخت توسط نامبر و پرداخت ایدی
        /// </summary>
        /// <param name="Number">نامبر پرداخت</param>
        public void LoadRecive(decimal Number, int idRecive = 0)
        {
            // The single try covers the loop, so an exception on one receipt ends processing of
            // all the receipts after it.
            try
            {
                // Each element is compared with RecivePayment_ID below, so the list holds
                // receipt/payment IDs; every one of them is checked, not only the one matching
                // Number.
                var lstRecivePaymentID = GetPayRecieveTarmim();
                foreach (var item in lstRecivePaymentID)
                {

                    // A new context is created per item and disposed at the end of the iteration;
                    // SaveLog further down receives this same context, so it must run inside this
                    // block.
                    using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // Only the refer value is fetched here to decide whether the item is worth
                        // loading in full; a missing row or any refer value other than 3 skips the
                        // item without further queries.
                        var _ReferID = db.RecivePayments.Where(w => w.RecivePayment_ID == item).Select(w => w.RecivePayment_ReferID).FirstOrDefault();
                        if (_ReferID == 3)
                        {
                            // These lookup lists are reloaded for every qualifying item; Bank,
                            // AllBank and Cash are passed to GetRecivePayment and also used below
                            // to resolve bank names, branch names and codings for the display
                            // rows.
                            List<AccountingDataContext.Bank> BankMem = new RepositoryService().GetBank();
                            List<AccountingDataContext.AllBank> AllBankMem = new RepositoryService().GetAllBank();
                            List<AccountingDataContext.Cash> CashMem = new RepositoryService().GetCash();
                            List<AccountingDataContext.Visitor> VisitorMem = new RepositoryService().GetVisitor();
                            List<AccountingDataContext.CurrencyUnit> CurrencyUnitMem = new RepositoryService().GetCurrencyUnit();

                            // These initial values are placeholders only; the GetRecivePayment
                            // call overwrites every out variable before any of them is read.
                            AccountingDataContext.RecivePayment recive = new AccountingDataContext.RecivePayment();
                            List<AccountingDataContext.RecivePaymentDetail> lstRecive = new List<AccountingDataContext.RecivePaymentDetail>();
                            List<AccountingDataContext.Check> lstCheck = new List<AccountingDataContext.Check>();
                            List<AccountingDataContext.CheckPerformance> lstCheckPerformance = new List<AccountingDataContext.CheckPerformance>();
                            List<BankOperationStatus> lstBankOpStatus = new List<BankOperationStatus>();

                            csCustomer lstCustomer = new csCustomer();
                            // Starts as Temporary but is replaced by the out value from
                            // GetRecivePayment.
                            var AccDocState = ClassSettings.DocumentStatus.Temporary;
                            decimal AccDocTotalRemain = 0;
                            decimal RecordSumTotal = 0;
                            List<csCodingfloatRefer> lstCodingCustomer = new List<csCodingfloatRefer>();
                            List<csListCheckDocument> lstSaveCheck = new List<csListCheckDocument>();
                            List<cslstShowReceive> lstShowReceive = new List<cslstShowReceive>();
                            List<cslstShowReceive> ResultlstPayment = new List<cslstShowReceive>();
                            List<csFileAttach> FileAttachs = new List<csFileAttach>();
                            decimal? idTransferRecivePayment = null;
                            List<cslstShowReceive> lstTransferRecievePayment = new List<cslstShowReceive>();

                            long? intTime = 0;//TimeMember

                            #region Fill AccDocState

                            // The receipt ID, refer 3 and Number go in; header, details, bank
                            // operation statuses, cheques, document state, remaining total,
                            // customer, codings, transfer rows and intTime come back through out
                            // parameters.
                            bool blnResult = new GetTableFromDataBase().GetRecivePayment(item, 3, Number, null, BankMem, AllBankMem, CashMem,
                                out recive, out lstRecive, out idTransferRecivePayment, out lstBankOpStatus, out lstCheck, out AccDocState, out AccDocTotalRemain, out lstCustomer,
                                out RecordSumTotal, out lstCheckPerformance, out lstCodingCustomer, out lstTransferRecievePayment, out intTime, false);

                            #endregion




                            // Only a non-null receipt header lets the item be turned into editor
                            // data; otherwise the iteration just disposes the context.
                            if (recive != null)
                            {
                                decimal rass;
                                decimal rdd;
                                // Formats the fish number with up to two decimals and no trailing
                                // zeros, e.g. 1234.50 becomes "1234.5"; an absent fish number
                                // gives an empty string.
                                string tf = recive.RecivePayment_FishID.HasValue ? recive.RecivePayment_FishID.Value.ToString("0.##") : "";
                                int intRecivePaymentID = recive.RecivePayment_ID;
                                int intAccDocID = recive.RecivePayment_AccountDoc_ID.HasValue ? recive.RecivePayment_AccountDoc_ID.Value : 0;
                                // -1 marks a receipt without a fish number, while a missing
                                // accounting document ID above becomes 0.
                                decimal intRecivePaymentNumber = recive.RecivePayment_FishID.HasValue ? recive.RecivePayment_FishID.Value : -1;
                                DateTime? datFisDate = recive.RecivePayment_Date;
                                DateTime? datAccountDOCDate = recive.RecivePayment_Date;
                                string strRequestNumber = recive.RecivePayment_RequestNumber.ToString();
                                lstSaveCheck.Clear();
                                lstShowReceive.Clear();
                                string strDescription = recive.RecivePayment_Description;
                                // Bank operation IDs are gathered for refer 5 and 11 details, and
                                // check IDs for refer 20, 26 and 27 details.
                                List<int?> lstCash = lstRecive.Where(w => w.RecivePaymentDetail_ReferID == 5 ||
                                    w.RecivePaymentDetail_ReferID == 11).Select(s => s.RecivePaymentDetail_BankOperationID).ToList();
                                List<int?> lstCheque = lstRecive.Where(w => w.RecivePaymentDetail_ReferID == 20 ||
                                    w.RecivePaymentDetail_ReferID == 27 ||
                                    w.RecivePaymentDetail_ReferID == 26).Select(s => s.RecivePaymentDetail_CheckID).ToList();
                                // An inner join: a cheque detail whose CheckID matches no Check in
                                // lstCheck is dropped from lstSaveCheck. Missing calendar or
                                // delivery dates fall back to the current time, a missing amount
                                // to 0, an unknown bank name to null, and every row carries the
                                // full AllBank list for its bank combo.
                                lstSaveCheck = lstRecive.Where(w => w.RecivePaymentDetail_ReferID == 20 ||
                                    w.RecivePaymentDetail_ReferID == 27 ||
                                     w.RecivePaymentDetail_ReferID == 26).Join(lstCheck, c => c.RecivePaymentDetail_CheckID, ch => ch.Check_ID, (c, ch) => new csListCheckDocument()
                                {
                                    CheckID = ch.Check_ID,
                                    ReferID = ch.Check_ReferID.HasValue ? ch.Check_ReferID.Value : 0,
                                    Amount = c.RecivePaymentDetail_Amount.HasValue ? c.RecivePaymentDetail_Amount.Value : 0,
                                    CalendarDate = ch.Check_CalendarDate.HasValue ? ch.Check_CalendarDate.Value : DateTime.Now,
                                    BankID = ch.Check_AllBankID.HasValue ? ch.Check_AllBankID.Value : 0,
                                    BankName = AllBankMem.Where(w => w.AllBank_ID == ch.Check_AllBankID).Select(s => s.AllBank_Name).FirstOrDefault(),
                                    BranchName = ch.Check_BranchName,
                                    checking = ch.Check_checking,
                                    DeliveryDate = ch.Check_DeliveryDate.HasValue ? ch.Check_DeliveryDate.Value : DateTime.Now,
                                    Description = ch.Check_Description,
                                    RowID = ch.Check_RowID,
                                    SerialID = ch.Check_SerialID,
                                    ListComboBankName = AllBankMem.Select(b => new csComboBank(b.AllBank_ID, b.AllBank_Name, "")).ToList()
                                }).ToList();

                                // Produces one row per cheque detail, but each row describes all
                                // cheques together: the count of lstSaveCheck, a refer-dependent
                                // text, and the date from CalculateRas1 on that list and the
                                // receipt date. Price is the sum of all cheque amounts. With
                                // cheques of 100, 200 and 300, three rows are built, each with
                                // Price 600 and text starting "3 ".
                                ResultlstPayment = lstRecive.Where(w => w.RecivePaymentDetail_ReferID == 20 ||
                                    w.RecivePaymentDetail_ReferID == 27 || 
                                    w.RecivePaymentDetail_ReferID == 26)
                                    .Select(c => new cslstShowReceive()
                                    {
                                        AccDocID = c.RecivePayment.RecivePayment_AccountDoc_ID,
                                        DetailID = c.RecivePaymentDetail_ID,
                                        Description = c.RecivePaymentDetail_Description,
                                        DescriptionAll = lstSaveCheck.Count + " " +
                                        (c.RecivePaymentDetail_ReferID == 20 ? Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") :
                                        (c.RecivePaymentDetail_ReferID == 26 ? Lang.ChangLanguage("Message.chequeBackOurselves", "فقره چک برگشتی مشتری به رأس") :
                                            Lang.ChangLanguage("Message.chequeBackOurselves", "فقره چک برگشتی خودمان به رأس"))) +
                                        " " + CalculateRas1(lstSaveCheck, recive.RecivePayment_Date.HasValue ? recive.RecivePayment_Date.Value : DateTime.Now, out rass, out rdd).ToShortDateString(),
                                        Price = lstSaveCheck.Sum(s => s.Amount),
                                        Refer = c.RecivePaymentDetail_ReferID.HasValue ? c.RecivePaymentDetail_ReferID.Value : 0,
                                        CurrencyID = c.RecivePaymentDetail_CurrencyID.HasValue ? c.RecivePaymentDetail_CurrencyID.Value : 1,
                                    }).ToList();

                                // Builds display rows for every detail that is not a cheque (20,
                                // 26, 27) and not refer 11. Refer 5, 6 and 7 get a CreateDesc
                                // description, using the bank ID, the cash ID or 0, and any other
                                // refer gets a fixed error text. Refer 6 takes its coding from
                                // CashMem; other refers get null coding. The title is chosen by
                                // refer, with the cheque title as the fallback.
                                lstShowReceive = lstRecive.Where(w => w.RecivePaymentDetail_ReferID != 20 &&
                                    w.RecivePaymentDetail_ReferID != 27 &&
                                    w.RecivePaymentDetail_ReferID != 26 &&
                                    w.RecivePaymentDetail_ReferID != 11)
                                    .Select(d => new cslstShowReceive()
                                    {
                                        DetailID = d.RecivePaymentDetail_ID,
                                        CurrencyID = d.RecivePaymentDetail_CurrencyID.HasValue ? d.RecivePaymentDetail_CurrencyID.Value : 1,
                                        Description = d.RecivePaymentDetail_Description != null ? d.RecivePaymentDetail_Description : "",
                                        Price = d.RecivePaymentDetail_Amount.HasValue ? d.RecivePaymentDetail_Amount.Value : 0,
                                        DescriptionAll = d.RecivePaymentDetail_ReferID == 5 ? this.CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_BankID) :
                                        d.RecivePaymentDetail_ReferID == 11 ? this.CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_BankID) :
                                        d.RecivePaymentDetail_ReferID == 6 ? this.CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_CashID) :
                                        d.RecivePaymentDetail_ReferID == 7 ? this.CreateDesc(d.RecivePaymentDetail_ReferID, 0) : "خطا در نمایش ",
                                        Refer = d.RecivePaymentDetail_ReferID.HasValue ? d.RecivePaymentDetail_ReferID.Value : 0,
                                        BankID = d.RecivePaymentDetail_BankID,
                                        BankName = BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault() + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                                        CashID = d.RecivePaymentDetail_CashID,
                                        Coding = d.RecivePaymentDetail_ReferID == 11 ? BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Coding).FirstOrDefault() :
                                            d.RecivePaymentDetail_ReferID == 6 ? CashMem.Where(w => w.Cash_ID == d.RecivePaymentDetail_CashID).Select(s => s.Cash_Coding).FirstOrDefault() : null,
                                        IDCode = d.RecivePaymentDetail_ReferID == 11 ? lstBankOpStatus.Where(w => w.RecivePaymentId == d.RecivePaymentDetail_ID).FirstOrDefault().idCodeDoc : (decimal?)null,
                                        TitleReceive = d.RecivePaymentDetail_ReferID == 5 || d.RecivePaymentDetail_ReferID == 11 ? Lang.ChangLanguage("Message.CashBank", "نقدی به بانک") :
                                        d.RecivePaymentDetail_ReferID == 6 ? Lang.ChangLanguage("Message.GetCash", "دریافت نقدی") :
                                        d.RecivePaymentDetail_ReferID == 7 ? Lang.ChangLanguage("General.DisFac", "تخفیف") : Lang.ChangLanguage("Message.TheCheque", "دریافت چک"),
                                        BankOpID = d.RecivePaymentDetail_BankOperationID,
                                        AccDocID = d.RecivePaymentDetail_ReferID == 11 ? d.BankOperation.BankOperation_AccDocumentID : d.RecivePayment.RecivePayment_AccountDoc_ID,
                                    }).ToList();





                                // Transfer rows produced by GetRecivePayment are shown in the same
                                // list as the ordinary detail rows.
                                lstShowReceive.AddRange(lstTransferRecievePayment);

                                // Only the first cheque row is added, because every row in
                                // ResultlstPayment already holds the total count, amount and date
                                // of all cheques; adding more would repeat that total.
                                if (ResultlstPayment.Count > 0)
                                    lstShowReceive.Add(ResultlstPayment.First());

                                // Sorts by the description text first and then by price, so the
                                // cheque summary row is placed among the other rows by its text.
                                var ResultlstPaymentlstCash = lstShowReceive.OrderBy(o => o.DescriptionAll).ThenBy(t => t.Price).ToList();
                                // Attachments are looked up by receipt ID with type 3, matching
                                // the refer value used to select the receipt.
                                FileAttachs = new ClassAttachmentFile().LoadFileAttach(recive.RecivePayment_ID, 3);
                                // Writes log code 97 with the receipt ID and fish number through
                                // the still-open context db.
                                new ClassSettings().SaveLog(97, recive.RecivePayment_ID, recive.RecivePayment_FishID, null, null, null, db);
                                // Hands the loaded receipt to the editor: the first argument is 1
                                // and the cash list is null. A missing customer becomes 0 and a
                                // missing date the current time. An empty request number parses as
                                // 0, and any other non-integer text makes int.Parse throw into the
                                // outer catch.
                                EditRecive(1, null, // لیست واریز نقدی
                                                 lstSaveCheck, // لیست چک هایی که دریافت شده
                                                 recive.RecivePayment_CustomerID.HasValue ? recive.RecivePayment_CustomerID.Value : 0, // مشتری
                                                 intAccDocID, // سند حسابداری
                                                 int.Parse(strRequestNumber == "" ? "0" : strRequestNumber),
                                                 datFisDate.HasValue ? datFisDate.Value : DateTime.Now, //تاریخ سند
                                                 intRecivePaymentNumber,
                                                 intRecivePaymentID,
                                                 strDescription,
                                                 null,
                                                 ResultlstPaymentlstCash,
                                                 FileAttachs);

                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is passed on with an empty message, and the method returns
                // normally without loading the remaining items.
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion


    }

}
