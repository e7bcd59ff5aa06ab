/*
 * Builds the data for customer ledger-card reports and related lists.
 * FillCastomerCardexMasterDetail runs the card stored procedure and picks a detail loader for each
 * row by its refer id: invoice lines, pay/receive lines or accounting-document lines. Each loader
 * opens and disposes its own data context. The other methods return a six-figure stock/profit
 * result from ClacTarazFromDocument, page guarantee records with a separate total-count procedure,
 * and map month numbers to calendar month names. Every public method catches exceptions, hands
 * them to the shared handler, and returns what it had built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AccountingDataContext;
using DevExpress.Utils;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.fld_Amanat;
using SharedDLL.fld_ControlClass.fla_CardIndex;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Runs the stock calculation over all products and up to no fixed date, because the
        /// product id and date are passed as null. _TypeAvgOrFIFO selects averaging or FIFO, and
        /// FIFOAmount is passed through unchanged.
        /// </summary>
        public Tuple<decimal?,decimal?,decimal?, decimal?,decimal?,decimal?> GetTarazBenifitLossFromDocument(int? _USID, int? _TypeAvgOrFIFO,
            DateTime? _ToDate, decimal FIFOAmount)
        {

            // These zero defaults are what the caller gets back if creating the context or running
            // the calculation throws, because the return comes after the catch.
            decimal ProductRelatedToPurchaseTaxAmount = 0;
            decimal ProductRelatedToPurchaseAmount = 0;
            decimal ProductRelatedToPurchaseDiscount = 0;
            decimal ProductRelatedToSaleExpense = 0;
            decimal ProductRelatedToSaleGain = 0;
            decimal ProductRelatedToSaleAmount = 0;

            try
            {
                // The context is disposed when this block ends, so the calculation has to finish
                // inside it.
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var classcalc = new ProductAveragePrice();

                    var result = classcalc.ClacTarazFromDocument(db:db, _dateTimeCalc: null, _productID: null,
                        _TypeAVG_Or_FIFO: _TypeAvgOrFIFO, FIFOAmount: FIFOAmount);

                    // The calculator's tuple order is not kept. Its Item3 (sale amount) becomes
                    // this method's Item1, Item2 stays in place, and its Item1 (purchase tax)
                    // becomes Item3. Items 4 to 6 keep their positions.
                    ProductRelatedToSaleAmount = result.Item3;
                    ProductRelatedToPurchaseAmount = result.Item2;
                    ProductRelatedToPurchaseTaxAmount = result.Item1;
                    ProductRelatedToPurchaseDiscount = result.Item4;
                    ProductRelatedToSaleExpense = result.Item5;
                    ProductRelatedToSaleGain = result.Item6;

                }
            }


            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Callers read the result by position, in this order: sale amount, purchase amount,
            // purchase tax, purchase discount, sale expense, sale gain. The values are nullable in
            // the type but are never null here.
            return new Tuple<decimal?, decimal?, decimal?, decimal?, decimal?, decimal?>
            (ProductRelatedToSaleAmount,
                ProductRelatedToPurchaseAmount,
                ProductRelatedToPurchaseTaxAmount,
                ProductRelatedToPurchaseDiscount,
                ProductRelatedToSaleExpense,
                ProductRelatedToSaleGain
                );
        }

        public List<csProductAllItemReport> FillBongahTransfer(DateTime? FromDate,
            DateTime? ToDate)
        {




            List<csProductAllItemReport> GridAndList = new List<csProductAllItemReport>();
            
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return GridAndList;
        }

        /// <summary>
        /// Returns one page of guarantee records, chosen by _StartPage and _PageCount, and reports
        /// the total number of matching records through RowCountAll so a pager can be sized. Two
        /// stored procedures are called with the same filters, and only the first one takes the
        /// paging arguments.
        /// </summary>
        public List<csAmanat> FillAmanatReturnProduct(int? _usid, int? _CustomerId, DateTime? _FromDate,
            DateTime? _toDate, int? _FromNum, int? _toNum, TimeSpan? _fromtime, TimeSpan? _toTime, int? _productId,
            string GuarantyCertificate, bool? _Status, long? FixBillNumber, int? _StartPage, int? _PageCount,
            out int RowCountAll)
        {
            // An out parameter must be assigned on every path, including the exception path.
            // Setting it first means a failed call reports zero rows.
            RowCountAll = 0;
            var results = new List<csAmanat>();
            try
            {
                int rowCount = 0;

                // The filter arguments, including the two null positions, line up with the count
                // call below. A change to one call has to be copied to the other, or the page and
                // the total will disagree.
                var lstAmanatKala =
                    SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AmanatKalaAll(_usid,
                        FixBillNumber, null, _CustomerId, _productId,
                        _FromDate,
                        _toDate, _FromNum, _toNum, _fromtime,
                        _toTime, GuarantyCertificate, null,
                        _Status, _StartPage, _PageCount).ToList();


                // The count procedure takes no paging arguments, so it counts the full filtered
                // set and not just the current page.
                var rowres =
                    SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_AmanatKalaAllRowCount(_usid,
                        FixBillNumber, null, _CustomerId, _productId,
                        _FromDate,
                        _toDate, _FromNum, _toNum, _fromtime,
                        _toTime, GuarantyCertificate, null,
                        _Status).FirstOrDefault();

                // Missing bill, customer and product ids become 0. InputTime is filled from the
                // start date. RowNum.Value throws if the procedure returns a null row number; the
                // catch then leaves an empty list and a count of 0.
                results =
                    lstAmanatKala.Select(
                            p => new csAmanat
                            {
                                AmanatID = p.ID,
                                BillNumber = p.AmanatKala_BillNumber ?? 0,
                                CustomerID = p.Customer_ID ?? 0,
                                EndDate = p.AmanatKala_DatetimeEnd,
                                ProductID = p.Product_ID ?? 0,
                                GuarantyCertificate = p.AmanatKala_GuarantyCertificate,
                                Status = p.AmanatKala_Status,
                                StartDate = p.AmanatKala_DatetimeStart,
                                CustomerName = p.CustomerNameFamily,
                                ProductName = p.Product_Name,
                                InputTime = p.AmanatKala_DatetimeStart,
                                Row = (int) p.RowNum.Value
                            })
                        .ToList();
                // If the count procedure returns no row, the total stays 0.
                if (rowres != null)
                    RowCountAll = rowres.RowCountAll ?? 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return results;
        }

        /// <summary>
        /// Builds the ledger card for a customer or coding range. Each row carries debit, credit
        /// and the running remainder from the procedure, plus a nested detail list chosen by the
        /// document's refer id. At most one of the four detail lists is filled; the others stay
        /// null.
        /// </summary>
        public List<csAccountMasterDetailCardex> FillCastomerCardexMasterDetail(int? _USID, int? _users,
            int? Customer_ID, long? _CustomerCoding, long? _CustomerParent, string _idInSide, DateTime? _FromDate,
            DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _referId)
        {
            var results = new List<csAccountMasterDetailCardex>();
            try
            {

                // Starting at row 1 with a page size of 10,000,000 asks the procedure for the
                // whole result in a single page.
                var lstCardex =
                    SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardex(myUSID: _USID,
                        myUsers: _users, myCustomerCoding: _CustomerCoding,
                        mycustomer_ID: Customer_ID,
                        myParentCustomer: _CustomerParent, myIdInSide: _idInSide, myFromDate: _FromDate,
                        myToDate: _ToDate, myFromtime: _fromtime, myToTime: _toTime,
                        myReferID: _referId, myStartRow: 1, myPageSize: 10000000).ToList();
                // Each detail loader catches its own exceptions, so one failing row gets an empty
                // detail list and the rest of the card is still built. Every detail lookup opens a
                // new context, so the query count grows with the number of rows.
                results =
                    lstCardex.Select(
                            c =>
                                new csAccountMasterDetailCardex
                                {
                                    Bedehkar = c.DebtorAmount ?? decimal.Zero,
                                    Bestankar = c.CreditorAmount ?? decimal.Zero,
                                    Date = c.AccountingDocument_DateDoc,
                                    Description = c.AccountingDocument_Description != ""
                                        ? c.AccountingDocument_Description
                                        : "سند شماره " + (c.AccountingDocument_IDCode ?? 0.0M).ToString("#.##"),
                                    Remain = c.RemainRunningTotal ?? decimal.Zero,
                                    IdCode = c.AccountingDocument_IDCode ?? decimal.Zero,
                                    Number = c.AccountingDocument_BillNumber,
                                    NumberID = c.AccountingDocument_Number ?? 0,
                                    RefertTitle = c.AccountingDocument_ReferID.ToString(),
                                    row = c.RowNum,
                                    DocumentID = c.AccountingDocument_ID,
                                    Refer = c.AccountingDocument_ReferID,
                                    FactorDetail =
                                        c.AccountingDocument_ReferID == 1 || c.AccountingDocument_ReferID == 2 ||
                                        c.AccountingDocument_ReferID == 31 || c.AccountingDocument_ReferID == 32 ||
                                        c.AccountingDocument_ReferID == 51
                                            ? FillClassFactorDetailMasterDetail(c.AccountingDocument_Number)
                                            : null,
                                    PayDetail =
                                        c.AccountingDocument_ReferID == 3
                                            ? FillPayAndReciveDetailMasterDetail(c.AccountingDocument_Number,
                                                c.AccountingDocument_ReferID)
                                            : null,
                                    ReciveDetail =
                                        c.AccountingDocument_ReferID == 4
                                            ? FillPayAndReciveDetailMasterDetail(c.AccountingDocument_Number,
                                                c.AccountingDocument_ReferID)
                                            : null,
                                    AccountingDocDetail =
                                        c.AccountingDocument_ReferID == 0
                                            ? FillAccountDocumentMasterDetail(c.AccountingDocument_ID,
                                                _CustomerCoding ?? 0)
                                            : null,
                                }).ToList();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return results;
        }

        /// <summary>
        /// Lists the lines of one accounting document that are posted to the given coding. Lines
        /// are numbered from 1 in the order they are returned.
        /// </summary>
        public List<csDocumentDetailMasterDetailCardex> FillAccountDocumentMasterDetail(int? _DocumentID, long _Coding)
        {
            var results = new List<csDocumentDetailMasterDetailCardex>();
            try
            {
                long row = 0;
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // ToList reads every matching line before the per-line lookups below run
                    // further queries on the same context.
                    var totalFactorLst = db.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == _DocumentID && w.AccountingDocDetail_Coding == _Coding).ToList();
                    foreach (var item in totalFactorLst)
                    {
                        var lst = new csDocumentDetailMasterDetailCardex();
                        lst.row = ++row;
                        lst.Bedehkar = item.AccountingDocDetail_DebtorAmount;
                        lst.Bestankar = item.AccountingDocDetail_CreditorAmount;
                        lst.CodingHesab = item.AccountingDocDetail_Coding;
                        lst.Description = item.AccountingDocDetail_Description;
                        lst.DocumentID = item.AccountingDocDetail_AccDocumentID;
                        lst.Float_ID = item.AccountingDocDetail_floatCodeID;
                        lst.OperationID = item.AccountingDocDetail_ID;
                        // The account title comes from the first coding with this code that is not
                        // marked recycled, so every line gets the same title. If no such coding
                        // exists, FirstOrDefault returns null and reading Coding_Title throws. The
                        // catch then returns only the lines added before that point.
                        lst.NameHesab = db.Codings.Where(w => w.Coding_Coding == _Coding && (w.Coding_Recycle == null || w.Coding_Recycle == false)).FirstOrDefault().Coding_Title;
                        // The float title is looked up only when the float id is above zero. A
                        // null id compares as false, so it gets an empty title.
                        lst.Float_Title = item.AccountingDocDetail_floatCodeID > 0 ? db.floatCodes.Where(w => w.ID == item.AccountingDocDetail_floatCodeID).FirstOrDefault().floatCode_Title : "";
                        results.Add(lst);
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return results;

        }
        /// <summary>
        /// Lists the lines of one pay/receive record, with a name chosen by each line's refer id.
        /// Every line is added to the result, whether or not a branch filled it.
        /// </summary>
        public List<csMasterDetailPayAndRecive> FillPayAndReciveDetailMasterDetail(int? _RecivePayID, int? _referId)
        {
            var results = new List<csMasterDetailPayAndRecive>();
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    long row = 0;
                    var PayDetailLst = db.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_RecivePaymentID == _RecivePayID).ToList();
                    foreach (var item in PayDetailLst)
                    {
                        var lst = new csMasterDetailPayAndRecive();
                        // Refer ids 6 and 9 take their name from the linked cash record through
                        // its navigation property. IDSanad here is the parent record's
                        // accounting-document id.
                        if (item.RecivePaymentDetail_ReferID == 6 || item.RecivePaymentDetail_ReferID == 9)
                        {
                            lst.row = ++row;
                            lst.NameHesab = item.Cash.Cash_Name;
                            lst.Amount = item.RecivePaymentDetail_Amount;
                            lst.Description = item.RecivePaymentDetail_Description;
                            lst.IDPayAndRecive = _RecivePayID;
                            lst.ReferID = item.RecivePaymentDetail_ReferID;
                            lst.IDSanad = item.RecivePayment.RecivePayment_AccountDoc_ID;
                        }
                        else if (item.RecivePaymentDetail_ReferID == 8 || item.RecivePaymentDetail_ReferID == 11)
                        {
                            // Refer ids 8 and 11 use the bank name and branch joined by a space. A
                            // bank id with no match leaves the name null. In this branch IDSanad
                            // holds the detail line's own id, not the accounting-document id.
                            lst.NameHesab = db.Banks.Where(w => w.Bank_ID == item.RecivePaymentDetail_BankID).Select(s => s.Bank_Name + " " + s.Bank_Branch).FirstOrDefault();
                            lst.Amount = item.RecivePaymentDetail_Amount;
                            lst.Description = item.RecivePaymentDetail_Description;
                            lst.IDPayAndRecive = _RecivePayID;
                            lst.ReferID = item.RecivePaymentDetail_ReferID;
                            lst.IDSanad = item.RecivePaymentDetail_ID;
                        }
                        else if (item.RecivePaymentDetail_ReferID == 7 || item.RecivePaymentDetail_ReferID == 10)
                        {
                            // Refer ids 7 and 10 get a fixed label instead of an account name.
                            lst.NameHesab = " تخفیف ";
                            lst.Amount = item.RecivePaymentDetail_Amount;
                            lst.Description = item.RecivePaymentDetail_Description;
                            lst.IDPayAndRecive = _RecivePayID;
                            lst.ReferID = item.RecivePaymentDetail_ReferID;
                            lst.IDSanad = item.RecivePayment.RecivePayment_AccountDoc_ID;
                        }
                        else
                        {
                            // All other refer ids are treated as cheque lines. If no cheque
                            // matches, nothing is set and the line is added with default values
                            // only.
                            var chek = db.Checks.Where(w => w.Check_ID == item.RecivePaymentDetail_CheckID).FirstOrDefault();
                            if (chek != null)
                            {
                                // Only refer ids 20, 21, 22, 26 and 27 get a label. Any other
                                // refer id that reaches this point keeps a null name but still
                                // gets amount, cheque serial and due date.
                                if (item.RecivePaymentDetail_ReferID == 20)
                                {
                                    lst.NameHesab = " دریافت چک ";
                                }
                                else if (item.RecivePaymentDetail_ReferID == 21)
                                {
                                    lst.NameHesab = " پرداخت چک مشتری ";
                                }
                                else if (item.RecivePaymentDetail_ReferID == 22)
                                {
                                    lst.NameHesab = " پرداخت چک خودمان ";
                                }
                                else if (item.RecivePaymentDetail_ReferID == 26)
                                {
                                    lst.NameHesab = " برگشت چک مشتری ";
                                }
                                else if (item.RecivePaymentDetail_ReferID == 27)
                                {
                                    lst.NameHesab = " برگشت چک خودمان ";
                                }
                                lst.Amount = item.RecivePaymentDetail_Amount;
                                lst.Description = item.RecivePaymentDetail_Description;
                                lst.IDPayAndRecive = _RecivePayID;
                                lst.ReferID = item.RecivePaymentDetail_ReferID;
                                lst.IDSanad = item.RecivePayment.RecivePayment_AccountDoc_ID;
                                // The cheque serial number and its calendar due date come from the
                                // cheque record and not from the detail line.
                                lst.ShomarehChequeOrTrakonesh = chek.Check_SerialID;
                                lst.TarikhSarresid = chek.Check_CalendarDate;
                            }
                        }
                        results.Add(lst);
                    }

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return results;
        }

        /// <summary>
        /// Maps 1 to 12, in order, to the twelve calendar month names. Any other value, including 0
        /// or 13, returns an empty string.
        /// </summary>
        private string SetMonthName(int MonthNum)
        {
            string monthName = "";
            switch (MonthNum)
            {
                case 1:
                    monthName = "فروردین";
                    break;
                case 2:
                    monthName = "اردیبهشت";
                    break;
                case 3:
                    monthName = "خرداد";
                    break;
                case 4:
                    monthName = "تیر";
                    break;
                case 5:
                    monthName = "مرداد";
                    break;
                case 6:
                    monthName = "شهریور";
                    break;
                case 7:
                    monthName = "مهر";
                    break;
                case 8:
                    monthName = "آبان";
                    break;
                case 9:
                    monthName = "آذر";
                    break;
                case 10:
                    monthName = "دی";
                    break;
                case 11:
                    monthName = "بهمن";
                    break;
                case 12:
                    monthName = "اسفند";
                    break;
            }
            return monthName;
        }
    }
}

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Lists the lines of one invoice for the customer ledger card, numbered from 1 in the
        /// order returned, with the product, unit, store and sales agent names looked up by id. A
        /// name whose id is missing or not found stays empty.
        /// </summary>
        public List<csFactorDetailMasterDetailCardex> FillClassFactorDetailMasterDetail(int? _FactorID)
        {
            var results = new List<csFactorDetailMasterDetailCardex>();
            try
            {
                long row = 0;
                // Invoice lines are read inside this using block because the context is disposed
                // when it ends.
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // ToList reads every line before the product, unit, store and agent lookups
                    // run further queries on the same context.
                    var factorDetails = db.FactorDetails.Where(w => w.FactorDetail_FactorID == _FactorID).ToList();
                    foreach (var item in factorDetails)
                    {
                        var lst = new csFactorDetailMasterDetailCardex();
                        lst.row = ++row;
                        lst.FactorDetailID = item.FactorDetail_ID;
                        lst.ProductID = item.FactorDetail_ProductID;
                        lst.Count = item.FactorDetail_Count;
                        lst.Fee = item.FactorDetail_FeeAmount;
                        lst.TotalAmount = item.FactorDetail_TotalAmount;
                        // Each line makes four separate lookup queries, so an invoice with n lines
                        // makes 4n extra queries in addition to this one.
                        var product = db.Products.FirstOrDefault(p => p.Product_ID == item.FactorDetail_ProductID);
                        if (product != null)
                        {
                            lst.ProductCode = product.Product_Code;
                            lst.ProductName = product.Product_Name;
                        }
                        // Using `?? ""` keeps unit, store and agent names non-null for the grid
                        // even when the id has no match. The product code and name get no such
                        // fallback and stay null when the product is missing.
                        lst.Unit = db.Units.Where(p => p.Unit_ID == item.FactorDetail_ProductUnit).Select(s => s.Unit_Unit).FirstOrDefault() ?? "";
                        lst.Store = db.Storages.Where(p => p.Storage_ID == item.FactorDetail_StoreID).Select(s => s.Storage_Name).FirstOrDefault() ?? "";
                        lst.VisitorName = db.Visitors.Where(p => p.Visitor_Id == item.FactorDetail_VisitorID).Select(s => s.Visitor_Name).FirstOrDefault() ?? "";
                        results.Add(lst);
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, the lines collected before the failure are still returned.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return results;
        }
    }
}
