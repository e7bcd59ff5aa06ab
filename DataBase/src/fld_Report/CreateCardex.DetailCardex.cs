/*
 * Builds one page of a customer's detailed ledger card: an optional carried-over balance row, then
 * one or more rows per ledger line in the date range, each with a running balance. Ledger lines
 * are picked either by the single customer coding or by every non-recycled customer whose code
 * begins with the given code. Each line's source document type decides whether it is expanded into
 * its item, payment or bank detail rows through SelectLoopCardex or summarised as one row built
 * with CreateDescriptionCardexDetail. Paging uses StartIndex and RowCount over the ledger lines,
 * and the balance for earlier pages is rebuilt from those same lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        /// <summary>
        /// کاردکس تفصیلی
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> CreateDetailCardex(int CustomerID,
            long? CustomerCoding,
            DateTime? StartDate,
            DateTime? EndDate,
            int StartIndex,
            int RowCount,
            out int TotalRow,bool isDefaultUnit,
            bool ShowChildOp,long CustomerCode)///isDefaultUnit: تبدیل واحد پول به پول متناظر در هر حواله عدم لحاظ کردن واحد واحد پول
        {
            // TotalRow is set before the try so the out parameter has a value even when a query
            // throws.
            TotalRow = 0;
            List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lstCardex = new List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();
            List<long> lstCustomerCoding = new List<long>();
            List<int> lstCustomerId = new List<int>();
            try
            {
                // Child lookup matches on the code as text, so CustomerCode 12 selects codes 12,
                // 120 and 1205. Both lists stay empty when ShowChildOp is false, which leaves only
                // the single-coding test in the ledger filters below.
                if (ShowChildOp)
                {
                    // A null Customer_Coding becomes 0, and ledger lines with a null coding are
                    // also compared as 0, so the two can match each other.
                    lstCustomerCoding = (from w in ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers
                                         where w.Customer_CustomerCode.ToString().StartsWith(CustomerCode.ToString()) && (w.Customer_Recycle == false || w.Customer_Recycle == null)
                                         select w.Customer_Coding ?? 0).ToList();

                    // Payment documents are tied to customers by ID rather than coding, so a
                    // parallel list of IDs is collected for the receipt branch.
                    lstCustomerId = (from w in ClassDataBaseGartevel7.gartevel_dbGartevel7.Customers
                                     where w.Customer_CustomerCode.ToString().StartsWith(CustomerCode.ToString()) && (w.Customer_Recycle == false || w.Customer_Recycle == null)
                                     select w.Customer_ID).ToList();

                }
                #region تعیین دوره شناور ----------------------------
                // Open bounds are widened so that every date query below can use plain
                // comparisons. A missing start becomes 1800-01-01, so the opening balance below
                // comes out zero.
                if (!StartDate.HasValue)
                    StartDate = new DateTime(1800, 1, 1);

                if (!EndDate.HasValue)
                {
                    DateTime? max = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocuments.Max(m => m.AccountingDocument_DateDoc);
                    // An open end is set 100 years past the latest document date, or past now when
                    // there are no documents, so every existing document falls inside the range.
                    EndDate = max.HasValue ? max.Value.AddYears(100) : DateTime.Now.AddYears(100);
                }
                #endregion ------------------------------------------
                // Running balance shared by the opening-balance step, the earlier-pages step and
                // the final numbering loop, in that order.
                decimal TotaReamin = 0;
                List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lstCardexPreDoc =
                    new List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();
                // Child list attached to the carried-over row; it holds just one entry with the
                // same caption.
                lstCardexPreDoc.Add(new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex() {Description = Lang.ChangLanguage("Message.FromTheLast", "مانده از قبل")});
                // Debit total of every matching ledger line dated before StartDate. With
                // isDefaultUnit each amount is multiplied by its currency price, which defaults to
                // 1; for example a debit of 500 at price 2 counts as 1000. Sum returns null when
                // nothing matches, which is why the results are coalesced to 0.
                var RemainValueBedebkar = (from w in ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocDetails
                                     where (ShowChildOp == false && w.AccountingDocDetail_Coding == CustomerCoding || lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) &&
                                     w.AccountingDocument.AccountingDocument_DateDoc < StartDate
                                     select isDefaultUnit == true ? (decimal?)((w.AccountingDocDetail_DebtorAmount ?? 0) *  ((w.AccountingDocDetail_CurrencyPrice ?? 1))) : w.AccountingDocDetail_DebtorAmount).Sum();

                // Credit total over the same lines and with the same conversion as the debit
                // total.
                var RemainValueBedhkar = (from w in ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocDetails
                                          where (ShowChildOp == false && w.AccountingDocDetail_Coding == CustomerCoding || lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null) &&
                                          w.AccountingDocument.AccountingDocument_DateDoc < StartDate
                                          select isDefaultUnit == true ? (decimal?)((w.AccountingDocDetail_CreditorAmount ?? 0) * ((w.AccountingDocDetail_CurrencyPrice ?? 1))) : w.AccountingDocDetail_CreditorAmount).Sum();
                // The carried-over row appears only on the first page (StartIndex 0) and only when
                // the net of debits minus credits is nonzero. On later pages the running balance
                // starts from that balance plus the detail rows of the earlier pages.
                TotaReamin += (RemainValueBedebkar ?? 0) - (RemainValueBedhkar ?? 0);
                // Takes the first StartIndex ledger lines, in the same date order as the page
                // query, and adds their net debit minus credit. The carried-over row is only added
                // when StartIndex is 0, so at that point TotaReamin is exactly the pre-period
                // balance.
                if (StartIndex > 0)
                    TotaReamin += (from w in ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocDetails
                                   where (ShowChildOp == false && w.AccountingDocDetail_Coding == CustomerCoding || lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)
                                   && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate
                                   orderby w.AccountingDocument.AccountingDocument_DateDoc
                                   select w).Take(StartIndex).ToList()
                                   .Sum(s => isDefaultUnit == true ? ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)) * (s.AccountingDocDetail_CurrencyPrice ?? 1) : ((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0)));
                if (((RemainValueBedebkar ?? 0) - (RemainValueBedhkar ?? 0)) != 0 && StartIndex == 0)
                {
                    lstCardex.Add(new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex() { Description = Lang.ChangLanguage("Message.FromTheLast", "مانده از قبل"), Remain = TotaReamin, Children = lstCardexPreDoc });
                }
                // TotalRow counts ledger lines, not output rows. A page can yield more or fewer
                // cardex rows than RowCount, because documents are expanded into their details or
                // skipped.
                TotalRow = (from w in ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocDetails
                                 where (ShowChildOp == false && w.AccountingDocDetail_Coding == CustomerCoding || lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)
                                 && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate
                                 orderby w.AccountingDocument.AccountingDocument_DateDoc
                                 select w).Count();

                // The page of ledger lines uses the same filter and ordering as the count and the
                // earlier-pages sum, so the three stay consistent.
                List<AccountingDocDetail> lstAccdoc = (from w in ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocDetails
                                                       where (ShowChildOp == false && w.AccountingDocDetail_Coding == CustomerCoding || lstCustomerCoding.Contains(w.AccountingDocDetail_Coding ?? 0)) && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)
                                                       && w.AccountingDocument.AccountingDocument_DateDoc >= StartDate && w.AccountingDocument.AccountingDocument_DateDoc <= EndDate
                                                       orderby w.AccountingDocument.AccountingDocument_DateDoc
                                                       select w).Skip(StartIndex).Take(RowCount).ToList();

                // Banks, checks and cashes are loaded in full into instance fields on every call,
                // before any rows are built.
                BankMem = ClassDataBaseGartevel7.gartevel_dbGartevel7.Banks.ToList();
                ChechMem = ClassDataBaseGartevel7.gartevel_dbGartevel7.Checks.ToList();
                CashMem = ClassDataBaseGartevel7.gartevel_dbGartevel7.Cashes.ToList();
                foreach (var item in lstAccdoc)
                {
                    // A null refer ID falls to the default branch as 0.
                    switch (item.AccountingDocument.AccountingDocument_ReferID ?? 0)
                    {
                        // Invoice-type documents: the invoice is found by treating the document
                        // number as Factor_ID.
                        case 1:
                        case 2:
                        case 31:
                        case 32:
                        case 40:
                            Factor factor = ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors
                                .Where(w => w.Factor_ID == item.AccountingDocument.AccountingDocument_Number).FirstOrDefault();
                            // If the invoice belongs to the selected customer, or to one of the
                            // child customers, each of its detail lines becomes its own row. If it
                            // belongs to someone else, the ledger line gives one summary row. If
                            // no invoice is found, nothing is added.
                            if (factor != null &&
                                (ShowChildOp
                                        ? lstCustomerCoding.Contains(factor.Customer.Customer_Coding ?? 0)
                                        : factor.Customer.Customer_Coding == CustomerCoding)
                                    )
                            {
                                lstCardex.AddRange(factor.FactorDetails.Select(w => SelectLoopCardex(w, item)).ToList());
                            }
                            else if (factor != null)
                            {
                                // Summary amounts use the ledger line rather than the invoice.
                                // Null amounts become 0 before any conversion.
                                lstCardex.Add(new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex()
                                {
                                    Bedehkar = (isDefaultUnit == true ? ((item.AccountingDocDetail_CurrencyPrice ?? 1) * (item.AccountingDocDetail_DebtorAmount ?? 0)) : (item.AccountingDocDetail_DebtorAmount)),
                                    Bestankar = (isDefaultUnit == true ? ((item.AccountingDocDetail_CurrencyPrice ?? 1) * (item.AccountingDocDetail_CreditorAmount ?? 0)) : item.AccountingDocDetail_CreditorAmount),
                                    Date = item.AccountingDocument.AccountingDocument_DateDoc,
                                    Description = CreateDescriptionCardexDetail(factor.Factor_ReferID ?? 0
                                    , (factor.Factor_FactorNum ?? 0), 0, 0, 0, 0),

                                    Number = factor.Factor_FactorNum
                                });
                            }

                            break;
                        // Receipt and payment documents, looked up by RecivePayment_ID equal to
                        // the document number and checked against customer IDs.
                        case 3:
                        case 4:
                            RecivePayment recive = ClassDataBaseGartevel7.gartevel_dbGartevel7.RecivePayments
                                .Where(w => w.RecivePayment_ID == item.AccountingDocument.AccountingDocument_Number).FirstOrDefault();
                            if (recive != null &&
                                (ShowChildOp
                                        ? lstCustomerId.Contains(recive.RecivePayment_CustomerID ?? 0)
                                        : recive.RecivePayment_CustomerID == CustomerID)
                                    )
                            {
                                // Detail lines with refer ID 8 or 11 are left out of the
                                // expansion.
                                lstCardex.AddRange(recive.RecivePaymentDetails.Where(w => w.RecivePaymentDetail_ReferID != 8 &&
                                                                                          w.RecivePaymentDetail_ReferID != 11).Select(w => SelectLoopCardex(w, item)).ToList());
                            }
                            else if (recive != null)
                            {
                                lstCardex.Add(new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex()
                                {
                                    Bedehkar = (isDefaultUnit == true ? ((item.AccountingDocDetail_CurrencyPrice ?? 1) * item.AccountingDocDetail_DebtorAmount) : (item.AccountingDocDetail_DebtorAmount)),
                                    Bestankar = (isDefaultUnit == true ? ((item.AccountingDocDetail_CurrencyPrice ?? 1) * item.AccountingDocDetail_CreditorAmount) : item.AccountingDocDetail_CreditorAmount),
                                    Date = item.AccountingDocument.AccountingDocument_DateDoc,
                                    Description = CreateDescriptionCardexDetail(item.AccountingDocument.AccountingDocument_ReferID ?? 0
                                    , (recive.RecivePayment_FishID ?? 0), 0, 0, 0, 0),

                                    Number = recive.RecivePayment_FishID
                                });
                            }
                            break;
                        // Bank operations are expanded whenever the operation exists, with no
                        // customer check. A missing operation adds no row.
                        case 8:
                        case 11:
                        case 13:
                        case 14:
                            BankOperation bankop = ClassDataBaseGartevel7.gartevel_dbGartevel7.BankOperations
                                .Where(w => w.BankOperation_ID == item.AccountingDocument.AccountingDocument_Number).FirstOrDefault();
                            if (bankop != null)
                            {
                                lstCardex.AddRange(bankop.BankOperationDetails.Select(w => SelectLoopCardex(w, item)).ToList());
                            }
                            break;
                        // Any other document type gives a single row from the ledger line. Its
                        // description is built from the document IDCode and Number.
                        default:
                            lstCardex.Add(new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex()
                            {
                                Bedehkar = (isDefaultUnit == true ? ((item.AccountingDocDetail_CurrencyPrice ?? 1) * item.AccountingDocDetail_DebtorAmount) : (item.AccountingDocDetail_DebtorAmount)),
                                Bestankar = (isDefaultUnit == true ? ((item.AccountingDocDetail_CurrencyPrice ?? 1) * item.AccountingDocDetail_CreditorAmount) : item.AccountingDocDetail_CreditorAmount),
                                Date = item.AccountingDocument.AccountingDocument_DateDoc,
                                Description = CreateDescriptionCardexDetail(item.AccountingDocument.AccountingDocument_ReferID ?? 0
                                , (item.AccountingDocument.AccountingDocument_IDCode ?? 0),
                                (item.AccountingDocument.AccountingDocument_Number ?? 0),0,0,0),

                                Number = item.AccountingDocument.AccountingDocument_IDCode
                            });
                            break;
                    }
                }
                // Row numbers restart at 1 on every page, and the carried-over row, when present,
                // takes number 1.
                int i = 1;
                foreach (SharedDLL.fld_ControlClass.fla_CardIndex.csCardex dr in lstCardex)
                {
                    dr.row = i++;
                    // A row with a nonzero debit adds that debit, and any other row subtracts its
                    // credit. So a row carrying both values only adds the debit. Example: starting
                    // from 1000, a debit of 200 gives 1200, then a credit of 300 gives 900. The
                    // carried-over row has neither value, so its balance is rewritten unchanged.
                    dr.Remain = ((dr.Bedehkar ?? 0) != 0 || (dr.Bedehkar ?? 0) != 0) ? TotaReamin += (dr.Bedehkar ?? 0) : TotaReamin -= (dr.Bestankar ?? 0);
                }
            }
            catch (Exception ex)
            {
                // The error is passed to the shared handler and not rethrown. The caller gets
                // whatever rows were built before the failure, and TotalRow may still be 0.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return lstCardex;
        }
    }
}
