/*
 * Builds a ClassRecivePayment view model for one receive/payment record by loading that record and
 * its detail rows through the accounting data context. Header fields are copied with fallbacks of
 * 0, an empty string or the current time. Each detail row is then sorted by its ReferID code into
 * cash, bank, discount, company-cheque or customer-cheque lists, and cash, bank and discount rows
 * also become display rows in lstDeatail. Cheque rows are then grouped into summary rows whose
 * text carries a date from CalculateRas, and that date is also kept in RasCheque. Finally
 * TotalAmount is derived from lstDeatail, and on any exception the error is logged and the object
 * built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.fld_ControlClass;
using SharedDLL.GetFromSharedDLL;


namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetContentToFillCommon
    {
        /// <summary>
        /// Returns a filled ClassRecivePayment for the given id. It never returns null, because the
        /// object is created before any database work and returned even when an exception is
        /// caught.
        /// </summary>
        public ClassRecivePayment FillREcivePayment(int? RecivePayID)
        {
            // Created outside the try so that the caller always gets an instance, even if loading
            // fails partway.
            ClassRecivePayment recivePaym = new ClassRecivePayment();
            // These exist only as out targets for CalculateRas. Each call overwrites them.
            decimal RasGhestPardakht, RasChequeDryafty;
            try
            {
                // The context is disposed when this block ends, so every query and every
                // constructor that receives _db has to finish inside it.
                using (AccountingDataContextDataContext _db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A null id makes .Value throw here. The catch below logs it, and the caller
                    // gets an object with every field left at its default.
                    recivePaym.idRecivePay = RecivePayID.Value;
                    RecivePayment recivePay = _db.RecivePayments.Where(w => w.RecivePayment_ID == RecivePayID).FirstOrDefault();
                    recivePaym.ReferID = recivePay.RecivePayment_ReferID;
                    if (recivePay != null)
                    {
                        // Missing numeric ids fall back to 0, and missing dates fall back to the
                        // current time, so later formatting never sees a null.
                        recivePaym.FishID = recivePay.RecivePayment_FishID ?? 0;
                        recivePaym.Description = recivePay.RecivePayment_Description;
                        recivePaym.UserID = recivePay.RecivePayment_USID ?? 0;
                        recivePaym.RecDate = recivePay.RecivePayment_Date ?? DateTime.Now;
                        recivePaym.DateSett = recivePay.RecivePayment_DateSet ?? DateTime.Now;
                        recivePaym.VisitorID = recivePay.RecivePayment_VisitorID ?? 0;
                        // The visitor name is first name plus family name joined with a space, or
                        // an empty string when no visitor is linked.
                        recivePaym.VisitorName = recivePay.Visitor != null ? (recivePay.Visitor.Visitor_Name + " " + recivePay.Visitor.Visitor_Family) : "";
                        recivePaym.customerid = recivePay.RecivePayment_CustomerID ?? 0;
                        // The document is matched by its Number column equal to this payment id,
                        // and its IDCode is taken. If there is no match, FirstOrDefault yields
                        // null, which becomes 0.
                        recivePaym.DocumentNumber = _db.AccountingDocuments.Where(w => w.AccountingDocument_Number == RecivePayID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault() ?? 0;
                        Customer Cust = _db.Customers.Where(w => w.Customer_ID == recivePay.RecivePayment_CustomerID).FirstOrDefault();
                        recivePaym.customerName = Cust != null ? (Cust.Customer_Name + " " + Cust.Customer_family) : "";
                        // All six lists are created empty before the loop. A record with no detail
                        // rows therefore still exposes non-null lists and a TotalAmount of 0.
                        recivePaym.lstCash = new List<ClassRecivePayment.ListeNaghdi>();
                        recivePaym.lstChequCustomer = new List<ClassRecivePayment.ListeChekCustomer>();
                        recivePaym.lstChequ = new List<ClassRecivePayment.ListeChek>();
                        recivePaym.lstDiscount = new List<ClassRecivePayment.ListeTakhfif>();
                        recivePaym.lstHavaleBank = new List<ClassRecivePayment.ListeHavale>();
                        recivePaym.lstDeatail = new List<ClassRecivePayment.LstDetailPayAndRecive>();
                        // Each detail row falls into exactly one branch, chosen by its ReferID.
                        // Cash, bank and discount rows also add a display row to lstDeatail.
                        // Cheque rows go only to the cheque lists here, and they reach lstDeatail
                        // later as grouped summaries.
                        foreach (var RecivePaymentdetails in recivePay.RecivePaymentDetails)
                        {
                            // Codes 6 and 9 are cash rows. They read Cash.Cash_Name, so each such
                            // row needs a linked Cash entity.
                            if (RecivePaymentdetails.RecivePaymentDetail_ReferID == 6 ||
                                RecivePaymentdetails.RecivePaymentDetail_ReferID == 9)
                            {
                                recivePaym.lstCash.Add(new ClassRecivePayment.ListeNaghdi(RecivePaymentdetails.Cash.Cash_Name, RecivePaymentdetails.RecivePaymentDetail_Amount ?? 0, RecivePaymentdetails.RecivePaymentDetail_Description));
                                // Inside this branch the ReferID is always 6 or 9, so the
                                // description always comes from CreateDesc using the cash id.
                                // idDetail and RowNum 2 mark the cash group.
                                recivePaym.lstDeatail.Add(new ClassRecivePayment.LstDetailPayAndRecive()
                                    {
                                        DescriptionDetail = RecivePaymentdetails.RecivePaymentDetail_ReferID == 6 ||
                                        RecivePaymentdetails.RecivePaymentDetail_ReferID == 9 ? CreateDesc(RecivePaymentdetails.RecivePaymentDetail_ReferID, RecivePaymentdetails.RecivePaymentDetail_CashID) : "",
                                        AmountDetail = RecivePaymentdetails.RecivePaymentDetail_Amount ?? 0,
                                        idDetail = 2,
                                        ReferDetail = RecivePaymentdetails.RecivePaymentDetail_ReferID,
                                        RowNum = 2,
                                        Sharh = RecivePaymentdetails.RecivePaymentDetail_Description
                                    });
                            }
                            else if (RecivePaymentdetails.RecivePaymentDetail_ReferID == 8 ||
                                  RecivePaymentdetails.RecivePaymentDetail_ReferID == 11)
                            {
                                // Codes 8 and 11 are bank rows. _db is passed to the ListeHavale
                                // constructor, so that constructor runs while the context is open.
                                // A null bank id is passed as 0.
                                recivePaym.lstHavaleBank.Add(new ClassRecivePayment.ListeHavale(RecivePaymentdetails.RecivePaymentDetail_BankID ?? 0,
                                    RecivePaymentdetails.RecivePaymentDetail_Amount ?? 0,
                                    RecivePaymentdetails.RecivePaymentDetail_Description, _db));

                                // Code 8 gets its description from CreateDesc with the bank id,
                                // and code 11 gets a fixed text label instead. idDetail and RowNum
                                // 1 mark the bank group.
                                recivePaym.lstDeatail.Add(new ClassRecivePayment.LstDetailPayAndRecive()
                                {
                                    DescriptionDetail = RecivePaymentdetails.RecivePaymentDetail_ReferID == 8 ? CreateDesc(RecivePaymentdetails.RecivePaymentDetail_ReferID, RecivePaymentdetails.RecivePaymentDetail_BankID) :
                                    RecivePaymentdetails.RecivePaymentDetail_ReferID == 11 ? "پرداخت بانکی" : "",
                                    AmountDetail = RecivePaymentdetails.RecivePaymentDetail_Amount ?? 0,
                                    idDetail = 1,
                                    ReferDetail = RecivePaymentdetails.RecivePaymentDetail_ReferID,
                                    RowNum = 1,
                                    Sharh = RecivePaymentdetails.RecivePaymentDetail_Description
                                });
                            }
                            else if (RecivePaymentdetails.RecivePaymentDetail_ReferID == 7 ||
                                     RecivePaymentdetails.RecivePaymentDetail_ReferID == 10)
                            {
                                // Codes 7 and 10 are discounts, shown with a fixed label in group
                                // 4. Only code 7 is subtracted in TotalAmount below, so a code 10
                                // discount is added like any other row.
                                recivePaym.lstDiscount.Add(new ClassRecivePayment.ListeTakhfif(RecivePaymentdetails.RecivePaymentDetail_Amount ?? 0, RecivePaymentdetails.RecivePaymentDetail_Description));
                                recivePaym.lstDeatail.Add(new ClassRecivePayment.LstDetailPayAndRecive()
                                {
                                    DescriptionDetail = "تخفیف",
                                    AmountDetail = RecivePaymentdetails.RecivePaymentDetail_Amount ?? 0,
                                    idDetail = 4,
                                    ReferDetail = RecivePaymentdetails.RecivePaymentDetail_ReferID,
                                    RowNum = 4,
                                    Sharh = RecivePaymentdetails.RecivePaymentDetail_Description
                                });
                            }
                            else if (RecivePaymentdetails.RecivePaymentDetail_ReferID == 22 ||
                                     RecivePaymentdetails.RecivePaymentDetail_ReferID == 24 ||
                                     RecivePaymentdetails.RecivePaymentDetail_ReferID == 27)
                            {
                                // Codes 22, 24 and 27 are loaded as company cheques by id through
                                // ListeChek, with a null CheckID passed as 0.
                                recivePaym.lstChequ.Add(new ClassRecivePayment.ListeChek(RecivePaymentdetails.RecivePaymentDetail_CheckID ?? 0, _db));
                            }
                            else
                            {
                                // Every code not matched above lands here, including codes with no
                                // cheque. A null CheckID is passed to ListeChekCustomer as 0.
                                recivePaym.lstChequCustomer.Add(new ClassRecivePayment.ListeChekCustomer(RecivePaymentdetails.RecivePaymentDetail_CheckID ?? 0, _db));
                            }


                        }



                        // Header code 3 groups cheques as code 27 against every other row that has
                        // a cheque. Other header codes use the company-cheque codes and the
                        // customer cheques instead. In both paths RasCheque keeps the date from
                        // the last group that has rows.
                        if (recivePay.RecivePayment_ReferID == 3)
                        {
                            // This block runs only when at least one row has a positive CheckID
                            // and code 27.
                            if (recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && (w.RecivePaymentDetail_ReferID == 27)).ToList().Count > 0)
                            {
                                // Each selected detail is paired with its Checks row to get an
                                // amount and a calendar date. A missing date counts as today, and
                                // these pairs are what CalculateRas works from.
                                List<csCustomerDocumnet> lst = (from c in recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && (w.RecivePaymentDetail_ReferID == 27))
                                                                join ch in _db.Checks on c.RecivePaymentDetail_CheckID equals ch.Check_ID
                                                                select new csCustomerDocumnet()
                                                                {
                                                                    Amount = c.RecivePaymentDetail_Amount ?? 0,
                                                                    DateClandar = ch.Check_CalendarDate ?? DateTime.Now
                                                                }).ToList();
                                // The text is the cheque count, a label, CreateDesc for the first
                                // matching row's code, and the CalculateRas date as yyyy/MM/dd.
                                // Since this branch guarantees a matching row, CreateDesc always
                                // receives 27. For example, three code-27 cheques of 100, 200 and
                                // 300 give a count of 3 and an amount of 600.
                                recivePaym.lstDeatail.Add(new ClassRecivePayment.LstDetailPayAndRecive()
                                {
                                    DescriptionDetail = "تعداد " + recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && (w.RecivePaymentDetail_ReferID == 27)).ToList().Count + " " + "فقره چک  " + CreateDesc(recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && (w.RecivePaymentDetail_ReferID == 27)).FirstOrDefault() != null ? recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && (w.RecivePaymentDetail_ReferID == 27)).FirstOrDefault().RecivePaymentDetail_ReferID : 0, null) + " به رأس  " + CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd"),
                                    AmountDetail = recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && (w.RecivePaymentDetail_ReferID == 27)).Sum(s => s.RecivePaymentDetail_Amount ?? 0),
                                    idDetail = 5,
                                    ReferDetail = 22,
                                    RowNum = 5
                                });
                                // CalculateRas is called again with the same inputs to store its
                                // date. If the next block also runs, that block overwrites this
                                // value.
                                recivePaym.RasCheque = CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd");
                            }

                            // The remaining cheques under code 3 are those with a positive CheckID
                            // and any code other than 27. They are summarised with ReferDetail 20.
                            List<RecivePaymentDetail> lstarzesh = recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && w.RecivePaymentDetail_ReferID != 27).ToList();
                            if (lstarzesh.Count > 0)
                            {
                                List<csCustomerDocumnet> lst = (from c in lstarzesh
                                                                join ch in _db.Checks on c.RecivePaymentDetail_CheckID equals ch.Check_ID
                                                                select new csCustomerDocumnet()
                                                                {
                                                                    Amount = c.RecivePaymentDetail_Amount ?? 0,
                                                                    DateClandar = ch.Check_CalendarDate ?? DateTime.Now
                                                                }).ToList();
                                // The summary follows the same pattern as the code-27 group, but
                                // CreateDesc receives the first remaining row's own code.
                                recivePaym.lstDeatail.Add(new ClassRecivePayment.LstDetailPayAndRecive()
                                {
                                    DescriptionDetail = "تعداد " + lstarzesh.Count + " " + "فقره چک  " + CreateDesc(lstarzesh.FirstOrDefault() != null ? lstarzesh.FirstOrDefault().RecivePaymentDetail_ReferID : 0, null) + " به رأس  " + CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd"),
                                    AmountDetail = lstarzesh.Sum(s => s.RecivePaymentDetail_Amount ?? 0),
                                    idDetail = 5,
                                    ReferDetail = 20,
                                    RowNum = 5
                                });
                                recivePaym.RasCheque = CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd");
                            }
                        }
                        else
                        {
                            // These rows form the company-cheque summary for non-3 headers, which
                            // is tagged ReferDetail 22.
                            List<RecivePaymentDetail> lstarzesh = recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && w.RecivePaymentDetail_ReferID == 22 || w.RecivePaymentDetail_ReferID == 24 || w.RecivePaymentDetail_ReferID == 27).ToList();
                            if (lstarzesh.Count > 0)
                            {
                                // The selected rows are joined to Checks on the cheque id, so a
                                // row whose id has no Checks entry drops out of lst, while it is
                                // still counted and summed below.
                                List<csCustomerDocumnet> lst = (from c in lstarzesh
                                                                join ch in _db.Checks on c.RecivePaymentDetail_CheckID equals ch.Check_ID
                                                                select new csCustomerDocumnet()
                                                                {
                                                                    Amount = c.RecivePaymentDetail_Amount ?? 0,
                                                                    DateClandar = ch.Check_CalendarDate ?? DateTime.Now
                                                                }).ToList();
                                // The count and amount come from lstarzesh, and the date comes
                                // from lst.
                                recivePaym.lstDeatail.Add(new ClassRecivePayment.LstDetailPayAndRecive()
                                {
                                    DescriptionDetail = "تعداد " + lstarzesh.Count + " " + "فقره چک  " + CreateDesc(lstarzesh.FirstOrDefault() != null ? lstarzesh.FirstOrDefault().RecivePaymentDetail_ReferID : 0, null) + " به رأس  " + CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd"),
                                    AmountDetail = lstarzesh.Sum(s => s.RecivePaymentDetail_Amount ?? 0),
                                    idDetail = 5,
                                    ReferDetail = 22,
                                    RowNum = 5
                                });
                                // This value is kept unless the customer-cheque block below also
                                // runs.
                                recivePaym.RasCheque = CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd");
                            }

                            // Customer cheques are rows with a positive CheckID whose code is none
                            // of 22, 24 or 27. This matches the rows that the loop routed to
                            // lstChequCustomer, minus those without a cheque id.
                            List<RecivePaymentDetail> lstCustomerCheque = recivePay.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_CheckID > 0 && w.RecivePaymentDetail_ReferID != 27 && w.RecivePaymentDetail_ReferID != 22
                                && w.RecivePaymentDetail_ReferID != 24).ToList();
                            if (lstCustomerCheque.Count > 0)
                            {
                                List<csCustomerDocumnet> lst = (from c in lstCustomerCheque
                                                                join ch in _db.Checks on c.RecivePaymentDetail_CheckID equals ch.Check_ID
                                                                select new csCustomerDocumnet()
                                                                {
                                                                    Amount = c.RecivePaymentDetail_Amount ?? 0,
                                                                    DateClandar = ch.Check_CalendarDate ?? DateTime.Now
                                                                }).ToList();
                                // Customer cheques get a fixed label rather than CreateDesc and
                                // are tagged ReferDetail 21.
                                recivePaym.lstDeatail.Add(new ClassRecivePayment.LstDetailPayAndRecive()
                                {
                                    DescriptionDetail = "تعداد " + lstCustomerCheque.Count + " فقره چک مشتری به رأس " + CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd"),
                                    AmountDetail = lstCustomerCheque.Sum(s => s.RecivePaymentDetail_Amount ?? 0),
                                    idDetail = 5,
                                    ReferDetail = 21,
                                    RowNum = 5
                                });
                                // When customer cheques exist, their date is the final RasCheque
                                // for non-3 headers.
                                recivePaym.RasCheque = CalculateRas(lst, recivePay.RecivePayment_Date ?? DateTime.Now, out RasGhestPardakht, out RasChequeDryafty).ToString("yyyy/MM/dd");
                            }


                        }

                        // TotalAmount is the sum of every display row except code 7, minus the
                        // code-7 rows. For example, cash 1000 (code 6), a bank transfer of 500
                        // (code 8) and a discount of 100 (code 7) give 1500 − 100 = 1400.
                        recivePaym.TotalAmount = (recivePaym.lstDeatail.Where(c => c.ReferDetail != 7).Sum(c => c.AmountDetail) - recivePaym.lstDeatail.Where(c => c.ReferDetail == 7).Sum(c => c.AmountDetail)) ?? 0;
                    }

                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }

            // After an exception this returns whatever was filled before the failure, with later
            // fields left at their defaults.
            return recivePaym;
        }
    }
}
