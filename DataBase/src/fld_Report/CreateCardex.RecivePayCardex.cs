/*
 * Builds card-index rows for one customer's receipts and payments in a date range, one parent row
 * per payment document with one child row per detail line. It first refreshes the class's
 * in-memory bank, check and cash lists, then joins payments to their detail lines, groups them per
 * payment and sums the amounts. Text for parents and children comes from CreateDescription in the
 * same partial class. Errors are handed to the shared exception handler and the method still
 * returns a list.
 */
namespace DataBase.fld_Report
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SharedDLL.fld_ControlClass.fla_CardIndex;

    public partial class CreateCardex
    {
        /// <summary>
        /// StartDate and EndDate are both inclusive bounds on the payment date.
        /// </summary>
        public List<csCardex> CreateRecivePayCardex(int CustomerID, long? CustomerCoding, DateTime StartDate, DateTime EndDate)
        {
            // Starts empty so that a failure before the final assignment still returns an empty
            // list rather than null.
            List<csCardex> _cardex = new List<csCardex>();
            try
            {

                // These three lists are reloaded from the database on every call and kept in
                // members of the class, so they reflect the data at the time of this call.
                BankMem = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();
                ChechMem = ClassDataBaseAsan7.asan_dbAsan7.Checks.ToList();
                CashMem = ClassDataBaseAsan7.asan_dbAsan7.Cashes.ToList();

                // Only payments with refer ID 3 or 4 that are not recycled (false or null) are
                // kept, and each is left-joined to its detail lines that have one of the listed
                // detail refer IDs.
                var list = (from r in ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w =>
                            (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null) && w.RecivePayment_CustomerID == CustomerID && w.RecivePayment_Date >= StartDate && w.RecivePayment_Date <= EndDate && (w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4))
                            join rd in ClassDataBaseAsan7.asan_dbAsan7.RecivePaymentDetails.Where(w =>
                            w.RecivePaymentDetail_ReferID == 6 || w.RecivePaymentDetail_ReferID == 9 || w.RecivePaymentDetail_ReferID == 10 || w.RecivePaymentDetail_ReferID == 7
                            || w.RecivePaymentDetail_ReferID == 20 || w.RecivePaymentDetail_ReferID == 21 || w.RecivePaymentDetail_ReferID == 22)
                            on r.RecivePayment_ID equals rd.RecivePaymentDetail_RecivePaymentID into ss
                            from cc in ss.DefaultIfEmpty()
                            select new
                            {
                                r.RecivePayment_ReferID,
                                r.RecivePayment_Date,
                                r.RecivePayment_ID,
                                r.RecivePayment_FishID,
                                cc.RecivePaymentDetail_CashID,
                                cc.RecivePaymentDetail_CheckID,
                                r.RecivePayment_Description,
                                cc.RecivePaymentDetail_ReferID,
                                cc.RecivePaymentDetail_Amount,
                                cc.RecivePaymentDetail_BankID
                            }).Where(w => w.RecivePaymentDetail_ReferID != 5 && w.RecivePaymentDetail_ReferID != 8);
                // Grouping on the payment ID together with its header fields gives one group per
                // payment document while keeping those fields available in the key.
                var query = list.GroupBy(g => new { g.RecivePayment_ID, g.RecivePayment_Date, g.RecivePayment_ReferID, g.RecivePayment_Description, g.RecivePayment_FishID });
                // Example: a payment with refer ID 3 and details of 100 and 50 gives Bedehkar 150,
                // Bestankar null, Total 150 and two children; with refer ID 4 the 150 goes to
                // Bestankar instead.
                _cardex = query.Select(c => new csCardex
                {
                    Bedehkar = c.Key.RecivePayment_ReferID == 3 ? c.Sum(s => s.RecivePaymentDetail_Amount) : null,
                    Bestankar = c.Key.RecivePayment_ReferID == 4 ? c.Sum(s => s.RecivePaymentDetail_Amount) : null,
                    Date = c.Key.RecivePayment_Date,
                    Description = CreateDescription(c.Key.RecivePayment_ReferID, Convert.ToDecimal(c.Key.RecivePayment_FishID), 0, "", 0),
                    Total = c.Sum(s => s.RecivePaymentDetail_Amount),
                    Children = c.Select(s => new csCardex
                    {
                        FactorVisible = System.Windows.Visibility.Collapsed,
                        DiscountVisible = System.Windows.Visibility.Collapsed,
                        Description = (s.RecivePaymentDetail_ReferID == 6 || s.RecivePaymentDetail_ReferID == 9)
                                            ? CreateDescription(s.RecivePaymentDetail_ReferID, 0, Convert.ToInt32(s.RecivePaymentDetail_CashID), "", 0)
                                            : ((s.RecivePaymentDetail_ReferID == 20 || s.RecivePaymentDetail_ReferID == 21 || s.RecivePaymentDetail_ReferID == 22)
                                            ? CreateDescription(s.RecivePaymentDetail_ReferID, 0, Convert.ToInt32(s.RecivePaymentDetail_CheckID), "", 0)
                                            : CreateDescription(s.RecivePaymentDetail_ReferID, 0, 0, "", 0)),
                        Date = s.RecivePayment_Date,
                        TotalAmount = s.RecivePaymentDetail_Amount,
                    }).ToList()
                }).ToList();
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed, and the caller receives whatever
                // _cardex held at that point.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return _cardex;
        }
    }
}
