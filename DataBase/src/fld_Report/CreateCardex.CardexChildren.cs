/*
 * Builds the detail rows shown beneath one ledger entry, choosing the source table by the entry's
 * ReferID and loading the detail records of the operation whose ID is OperationID. Factor
 * (invoice) details, bank operation details and receive/payment details are each projected into
 * csCardex rows carrying amount, date, description, discount and visitor data, plus visibility
 * flags that switch grid columns on or off. Any other ReferID yields a single row built from the
 * caller's Date and TotalAmount. Exceptions go to ClassExceptions, and the result is also kept in
 * the lstChildss field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharedDLL;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.TranslateLanguage.Classes;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {

        /// <summary>
        /// Date and TotalAmount are read only in the default branch; the other branches take dates
        /// and amounts from the loaded records.
        /// </summary>
        List<csCardex> CalcCardexChildren(Int32 ReferID, Int32 OperationID, DateTime? Date, decimal TotalAmount)
        {
            // Starts empty so that a failed query still returns an empty list rather than null.
            List<csCardex> lstChilds = new List<csCardex>();

            try
            {
                #region CreateCardexChildren

                switch (ReferID)
                {
                    case 1://فروش_نقدی
                    case 2://فروش_مدت_دار
                    case 31://فاکتور_ناقدینگی_با_تنخواه_گردان
                    case 32:
                    case 40:

                        // ToList materializes the matching rows first, so the projection,
                        // including the lstVisitor lookups, runs in memory per row.
                        lstChilds = (from f in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                                     .Where(w => w.Factor.Factor_ID == OperationID).ToList()
                                     select new csCardex()
                                     {
                                         //سود و زیان بقدی
                                         TotalAmount = f.FactorDetail_TotalAmount,
                                         fee = f.FactorDetail_FeeAmount,
                                         Count = f.FactorDetail_Count ?? 0,

                                         Date = f.Factor.Factor_FactorDate,
                                         Description = f.Product.Product_Name,
                                         DiscountPer = f.FactorDetail_DiscountPercent1 + f.FactorDetail_DiscountPercent12,
                                         DiscountAmount = f.FactorDetail_DiscountAmount1 + f.FactorDetail_DiscountAmount12,
                                         DiscountVisible = (f.FactorDetail_DiscountPercent1 + f.FactorDetail_DiscountPercent12) == 0 || (f.FactorDetail_DiscountPercent1 + f.FactorDetail_DiscountPercent12) == null
                                         ? Visibility.Collapsed : Visibility.Visible,


                                         TotalCount = f.Factor.FactorDetails.Where(w => w.FactorDetail_ReferFactoDetailID == 41).Sum(s => s.FactorDetail_Count) ?? 0,

                                         Total = f.Factor.FactorDetails.Sum(s => s.FactorDetail_TotalAmount),
                                         desc = f.Factor.Factor_Description,
                                         VisitorName = (f.FactorDetail_VisitorID ?? 0) != 0 ?
                                                       lstVisitor.Where(w => w.Visitor_Id == f.FactorDetail_VisitorID).Select(s => s.Visitor_Name).FirstOrDefault()
                                                       + " " + lstVisitor.Where(w => w.Visitor_Id == f.FactorDetail_VisitorID).Select(s => s.Visitor_Family).FirstOrDefault() : "" ,
                                         VisitorAmount = f.Factor_VisitorAmount ?? 0,
                                         VisitorPer = Convert.ToDecimal(f.Factor_VisitorPercent ?? 0),
                                         VisibleColumn = true
                                     }).ToList();
                        break;

                    case 8:
                    case 11:
                    case 13:
                    case 14:

                        // Each bank detail row gets a description from CreateDescription using its
                        // ReferID, bank ID (0 when null) and transaction number. Total is the sum
                        // of all detail amounts of the same bank operation.
                        lstChilds = (from b in ClassDataBaseAsan7.asan_dbAsan7.BankOperationDetails
                                    .Where(w => w.BankOperation.BankOperation_ID == OperationID).ToList()
                                     select new csCardex()
                                     {
                                         // Invoice and discount columns do not apply to bank rows,
                                         // so both are collapsed and VisibleColumn is false.
                                         FactorVisible = Visibility.Collapsed,
                                         DiscountVisible = Visibility.Collapsed,
                                         Date = b.BankOperation.BankOperation_Date,
                                         Description = CreateDescription(b.BankOperationDetail_ReferID, 0, b.BankOperationDetail_BankID ?? 0, b.BankOperationDetail_TransactionNumber, 0),
                                         TotalAmount = b.BankOperationDetail_Amount,
                                         Total = b.BankOperation.BankOperationDetails.Sum(s => s.BankOperationDetail_Amount),
                                         VisibleColumn = false
                                     }).ToList();

                        break;

                    case 3://رسید_نقدی
                    case 4://پرداخت_علی_الحساب
                        // The second argument of CreateDescription depends on the detail's
                        // ReferID. For 6 or 9 it is the cash ID, for 20, 21 or 22 it is the check
                        // ID, and for any other value it is 0.
                        lstChilds = (from r in ClassDataBaseAsan7.asan_dbAsan7.RecivePaymentDetails
                                    .Where(w => w.RecivePayment.RecivePayment_ID == OperationID).ToList()
                                     select new csCardex()
                                     {
                                         FactorVisible = Visibility.Collapsed,
                                         DiscountVisible = Visibility.Collapsed,

                                         Description =
                                         r.RecivePaymentDetail_ReferID == 6
                                         || r.RecivePaymentDetail_ReferID == 9
                                         ? CreateDescription(r.RecivePaymentDetail_ReferID, 0, Convert.ToInt32(r.RecivePaymentDetail_CashID), "", 0)
                                         : r.RecivePaymentDetail_ReferID == 20
                                         || r.RecivePaymentDetail_ReferID == 21
                                         || r.RecivePaymentDetail_ReferID == 22
                                         ? CreateDescription(r.RecivePaymentDetail_ReferID, 0, Convert.ToInt32(r.RecivePaymentDetail_CheckID), "", 0)
                                         : CreateDescription(r.RecivePaymentDetail_ReferID , 0, 0, "", 0),
                                         Date = r.RecivePayment.RecivePayment_Date,
                                         TotalAmount = r.RecivePaymentDetail_Amount,
                                         Total = r.RecivePayment.RecivePaymentDetails.Sum(s => s.RecivePaymentDetail_Amount),
                                         desc = r.RecivePayment.RecivePayment_Description,
                                         VisibleColumn = false
                                     }).ToList();



                        break;

                    default:
                        // No detail table is queried here, so exactly one row is produced, and its
                        // Total equals its own TotalAmount.
                        lstChilds.Add(new csCardex()
                        {
                            FactorVisible = Visibility.Collapsed,
                            DiscountVisible = Visibility.Collapsed,
                            Date = Date,
                            Description = Lang.ChangLanguage("Message.ManualDocument","سند دستی"),
                            TotalAmount = TotalAmount,
                            Total = TotalAmount,
                            VisibleColumn = false,
                        });

                        break;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed. Whatever lstChilds held before the
                // failure is returned, which is the empty list if the query itself threw.
                ClassExceptions.exeption(ex,"");
            }

            // The same list is stored in the lstChildss field and returned, so the field always
            // holds the result of the latest call.
            return lstChildss = lstChilds;

        }

    }
}
