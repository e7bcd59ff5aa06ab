/*
 * Collects the people a ready message group is sent to: customers with instalments that fall due
 * in the chosen range, each joined with its customer details and account balance. It also provides
 * a date-range predicate for filtering records by document date. GetAghsat takes its range from
 * the class's StartDate and EndDate. It stamps every record with the class's DaOrYesterDaypb,
 * TimeSend and the logged-in user name, so those must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// Date range of ready group 8: keeps the people whose document date (DateDoc) lies in
        /// [start, end], compared by date only.
        /// </summary>
        private class CreateStartAndEndDate
        {
            /// <summary>
            /// Lower bound of the range; only its date part is compared, so any time of day is
            /// ignored.
            /// </summary>
            public DateTime start;
            /// <summary>
            /// Upper bound, inclusive by day: an entry late on the end day still passes.
            /// </summary>
            public DateTime end;

            /// <summary>
            /// Predicate for a Where over the message records; records without a document date
            /// never match.
            /// </summary>
            public bool mjs(csManageMessage p)
            {
                // The null test comes first so DateDoc.Value is never read for a record without a
                // date.
                return p.DateDoc != null && p.DateDoc.Value.Date >= start.Date && p.DateDoc.Value.Date <= end.Date;
            }
        }

        /// <summary>
        /// اقساط سررسید شده در بازه تاریخ انتخابی
        /// Returns one record per unpaid instalment (no receipt tied to it) whose date lies in the
        /// chosen range, joined with its customer and coding, as GetCheck does for cheques. The
        /// incoming list is replaced; on failure an empty list is returned.
        /// </summary>
        private List<csManageMessage> GetAghsat(List<csManageMessage> Cus)
        {
            try
            {
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The same range rules as GetCheck: swapped when reversed, open on a missing side.
                    var start = (StartDate != null && EndDate != null && EndDate <= StartDate) ? (EndDate ?? new DateTime(1800, 1, 1)) : (StartDate ?? new DateTime(1800, 1, 1));
                    // Start 10, end 5 gives the range [5, 10]; a missing EndDate leaves the range
                    // open a thousand years ahead. Equal dates take the swap branch but give the
                    // same values.
                    var end = (StartDate != null && EndDate != null && EndDate <= StartDate) ? (StartDate ?? DateTime.Now.AddYears(1000)) : (EndDate ?? DateTime.Now.AddYears(1000));
                    // The inner joins drop instalments whose customer is recycled or whose
                    // customer coding has no live coding row. A null Coding_Remained fails both
                    // comparisons, so it gets the settlement label. A balance of -500 gives Remain
                    // -500, CustomerRemain 500 and the creditor label. The invoice number is
                    // looked up per row by the instalment's factor id. ToList runs the query
                    // before the context is disposed.
                    var items = dbCon.InstallmentDetails.Where(w => (w.InstallmentDetail_Recycle == false || w.InstallmentDetail_Recycle == null) && w.InstallmentDetail_ReciveID == null
                        && (w.Installment.Installment_Recycle == false || w.Installment.Installment_Recycle == null)
                        && (w.InstallmentDetail_DateInstallment.Value.Date >= start.Date && w.InstallmentDetail_DateInstallment.Value.Date <= end.Date))
                        .Join(dbCon.Customers.Where(a => a.Customer_Recycle == false || a.Customer_Recycle == null),
                        d => d.Installment.Installment_CustomerID, a => a.Customer_ID, (d, a) => new { d, a }).Join(dbCon.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null),
                        h => h.a.Customer_Coding, b => b.Coding_Coding, (h, b) => new csManageMessage
                        {
                            Id = h.a.Customer_ID,
                            CustomerMob2 = (h.a.CustomerTells != null && h.a.CustomerTells.Where(w => w.CustomerTell_Type == 1).Any() ? h.a.CustomerTells.Where(w => w.CustomerTell_Type == 1).First().CustomerTell_Tell : ""),
                            CustomerJender = (h.a.CustomerType != null ? h.a.CustomerType.CustomerType_Title : ""),
                            CustomerBirthDate = h.a.Customer_BirthDate,
                            CustomerCode = h.a.Customer_CustomerCode,
                            CustomerEmail = h.a.Customer_Email,
                            CustomerName = h.a.Customer_Name + " " + h.a.Customer_family,
                            CustomerFaxNumber = h.a.Customer_Fax,
                            CustomerNationalCode = h.a.Customer_National_Code,
                            CustomerPostallCode = h.a.Customer_Postal_Code,
                            CustomerTell = h.a.Customer_Tell,
                            Remain = (b.Coding_Remained != null ? b.Coding_Remained : new decimal(0)),
                            CustomerRemain = (b.Coding_Remained != null ? Math.Abs(b.Coding_Remained ?? 0) : new decimal(0)),
                            CustomerVaziatHesab = (b.Coding_Remained > 0 ?
                                             Lang.ChangLanguage("General.Bed", "بدهکار") : (b.Coding_Remained < 0 ?
                                             Lang.ChangLanguage("General.Bes", "بستانکار") : Lang.ChangLanguage("Message.Settlement", "تسویه"))),
                            Active = true,
                            Mobile = h.a.Customer_Mobile,
                            InstallmentNumber = h.d.Installment.Installment_Count,
                            InstallMentDate = h.d.InstallmentDetail_DateInstallment,
                            InstallMentAmount = h.d.InstallmentDetail_Amount ?? new decimal(0),
                            InstallMentFactorNumber = dbCon.Factors.Where(f => f.Factor_ID == h.d.Installment.Installment_FactorID).Select(f => f.Factor_FactorNum).FirstOrDefault(),
                            InstallMentDes = h.d.InstallmentDetail_Description,
                            InstallMentDescription = h.d.Installment.Installment_Description,
                            DateDoc = h.d.InstallmentDetail_DateInstallment,
                            DayOrYesterday = DaOrYesterDaypb,
                            TimeDelay = TimeSend,
                            UserName = ClassDataBaseAsan7.UserName,
                        }).ToList();
                    // The records replace whatever list was passed in; its contents are not kept.
                    Cus = items;
                }
            }
            catch (Exception ex)
            {
                // The error is reported first; the empty list that follows means callers never get
                // null.
                ClassExceptions.exeption(ex, "");
                Cus = new List<csManageMessage>();
            }
            return Cus;
        }
    }
}
