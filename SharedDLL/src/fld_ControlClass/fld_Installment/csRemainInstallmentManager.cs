using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace SharedDLL.fld_ControlClass.fld_Installment
{
    /// <summary>
    /// Reads the installments still to be paid.
    /// </summary>
    public class csRemainInstallmentManager
    {
        /// <summary>
        /// The unpaid installment rows (received less than the row amount) of the plans and rows
        /// not recycled, whose due date lies in the range (a null bound leaves that side open), for
        /// one customer or all (null). Rows are numbered from 1 in due-date order; an empty list on
        /// failure.
        /// </summary>
        public List<csInstalmentDetail> GetInstallMentsReport(DateTime? _StartDate, DateTime? _EndDate, int? _CustomerID)
        {
            List<csInstalmentDetail> lst = new List<csInstalmentDetail>();
            try
            {
                // The as cast yields null if the context is of another type; the query then throws
                // and the catch returns the list.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A null recycle flag counts as not recycled, and null amounts count as 0, so
                    // a row with no amount never qualifies. A row with no due date drops out
                    // whenever a bound is given.
                    var rows = (from d in dbCon.InstallmentDetails
                                join i in dbCon.Installments on d.InstallmentDetail_InstallmentID equals i.Installment_ID
                                join c in dbCon.Customers on i.Installment_CustomerID equals c.Customer_ID
                                where (d.InstallmentDetail_Recycle == null || d.InstallmentDetail_Recycle == false)
                                      && (i.Installment_Recycle == null || i.Installment_Recycle == false)
                                      && (d.InstallmentDetail_ReciveAmount ?? 0) < (d.InstallmentDetail_Amount ?? 0)
                                      && (_StartDate == null || d.InstallmentDetail_DateInstallment >= _StartDate)
                                      && (_EndDate == null || d.InstallmentDetail_DateInstallment <= _EndDate)
                                      && (_CustomerID == null || i.Installment_CustomerID == _CustomerID)
                                orderby d.InstallmentDetail_DateInstallment
                                select new { d, i, c }).ToList();
                    int row = 1;
                    foreach (var r in rows)
                    {
                        // A null due date shows as the current time. Remain is the row amount less
                        // what was received, for example 1,000,000 - 400,000 = 600,000.
                        lst.Add(new csInstalmentDetail
                        {
                            Row = row++,
                            IdInstalment = r.i.Installment_ID,
                            idInstalmentDetail = r.d.InstallmentDetail_ID,
                            Date = r.d.InstallmentDetail_DateInstallment ?? DateTime.Now,
                            Amount = r.d.InstallmentDetail_Amount ?? 0,
                            ReciveAmount = r.d.InstallmentDetail_ReciveAmount,
                            ReciveDate = r.d.InstallmentDetail_ReciveDate,
                            Remain = (r.d.InstallmentDetail_Amount ?? 0) - (r.d.InstallmentDetail_ReciveAmount ?? 0),
                            LatePercent = r.d.InstallmentDetail_LatePercent,
                            LateAmount = r.d.InstallmentDetail_LateAmount,
                            Discount = r.d.InstallmentDetail_Discount,
                            Description = r.d.InstallmentDetail_Description,
                            FishID = r.i.Installment_FishID,
                            CountInstalment = r.i.Installment_Count,
                            CustomerName = r.c.Customer_Name + " " + r.c.Customer_family,
                            CustomerCode = r.c.Customer_CustomerCode.ToString(),
                            CustomerMobile = r.c.Customer_Mobile
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to ClassExceptions.exeption and are not rethrown, so callers see only
                // the returned list.
                ClassExceptions.exeption(ex, "");
            }
            return lst;
        }
    }
}
