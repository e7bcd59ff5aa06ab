/*
 * Builds a profit-and-loss summary for an optional date range and document type by querying the
 * accounting database and filling three result objects. The constructor runs SearchTraz at once.
 * SearchTraz opens one data context, has the net-sale and cost-of-goods controls compute their
 * figures from it, and calls the two private helpers to collect per-account income balances
 * (codings starting with 6) and cost balances (codings starting with 8). It then combines these
 * totals into benefit and net-profit figures, storing each both as a number and as a
 * thousands-separated string with negatives in parentheses. Any exception is passed to the shared
 * exception handler, and fields set before it stay in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using Report.SQLReport.Controls.Taraz;
using System.Data.Linq;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_TarazClass;

namespace Report.SQLReport.Classess
{
    public class csProfitLossTaraz
    {
        /// <summary>
        /// Cost balances per three-digit account group, filled by Calc_All_Cost; stays empty if the
        /// search fails before that step.
        /// </summary>
        public List<csCoding> lstCost = new List<csCoding>();
        /// <summary>
        /// Income balances from Clac_All_daramad rolled up by the first three digits of their
        /// coding, each with the title of the matching account.
        /// </summary>
        public List<csCoding> list_daramd_grouped { get; set; }
        public ucTarazSale_calculateNetSale ucNetSale { get; set; }
        public ucReportBahaeTamamShodehKala ucBahayeTamamShode { get; set; }
        /// <summary>
        /// Result holders filled by SearchTraz; they are created once, so a second search
        /// overwrites their fields rather than replacing the objects.
        /// </summary>
        public SaleTarazProfitLossPrint taraz = new SaleTarazProfitLossPrint();
        public BenefitTarazProfitloss benefit = new BenefitTarazProfitloss();
        public TaxTarazProfitLoss tax = new TaxTarazProfitLoss();
        /// <summary>
        /// Runs the search immediately, so the result fields are ready once construction returns;
        /// the third argument is used as the document type filter.
        /// </summary>
        public csProfitLossTaraz(DateTime? startDate, DateTime? endDate, int? DocumentID = null)
        {
            SearchTraz(startDate, endDate, DocumentID);

        }
        public void SearchTraz(DateTime? startDate, DateTime? endDate, int? documentType)
        {
            // Widens the range to whole days, with the start at midnight and the end at 23:59:59,
            // so a document dated at any time on the end day is included. A null bound leaves that
            // side open.
            if (startDate != null)
                startDate = new DateTime(startDate.Value.Year, startDate.Value.Month, startDate.Value.Day, 0, 0, 0);
            if (endDate != null)
                endDate = new DateTime(endDate.Value.Year, endDate.Value.Month, endDate.Value.Day, 23, 59, 59);

            try
            {

            
            // The same context is shared by both controls and both helpers, and it is disposed
            // when this block ends.
            using (var context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                ucNetSale = new ucTarazSale_calculateNetSale(context, startDate, endDate, documentType);
                ucBahayeTamamShode = new ucReportBahaeTamamShodehKala(context, (int)SharedClasses._Enum.enumProductLevels.SabzNegah, startDate, endDate, documentType);

                var list_daramd = Clac_All_daramad(context, startDate, endDate, documentType);
                lstCost = Calc_All_Cost(context, startDate, endDate, documentType);

                // Loaded into memory once so the grouping below can look up titles without further
                // queries.
                var codings=context.Codings.Where(p=>p.Coding_Coding.ToString().StartsWith("6")).ToList();
                // For example, incomes on 6101 and 6105 both fall under key "610", their Remained
                // values are summed, and the title comes from the account whose coding is exactly
                // 610; if there is none, Title is null. Substring needs codings of at least three
                // digits.
                list_daramd_grouped = list_daramd.GroupBy(p => p.Coding.ToString().Substring(0, 3)).
                    Select(p => new csCoding { Coding = long.Parse(p.Key.ToString()), Title = codings.Where(q=>q.Coding_Coding.ToString()==p.Key).FirstOrDefault()?.Coding_Title, Remained = p.Sum(q=>q.Remained) }).ToList();

                // The service income account is read from configuration; if that row is missing,
                // FirstOrDefault returns null and the resulting exception lands in the catch
                // below.
                var khadamatCoding = context.CodeConfigs.Where(p => p.CodeConfig_ID == (int)SharedClasses._Enum.enumCodeConfig.DaramadeKhadamat).FirstOrDefault().CodeConfig_Coding;

                // Credit minus debit gives service income as a positive number; recycled documents
                // are skipped and null amounts count as zero.
                var khadamatQuery = context.AccountingDocDetails.Join(context.AccountingDocuments, acd => acd.AccountingDocDetail_AccDocumentID, ac => ac.AccountingDocument_ID,
                   (acd, ac) => new { acd, ac }).Where(h => (h.ac.AccountingDocument_Recycle == false || h.ac.AccountingDocument_Recycle == null) && h.acd.AccountingDocDetail_Coding == khadamatCoding
                    && ((h.ac.AccountingDocument_DateDoc >= startDate) || (startDate == null))
                        && ((h.ac.AccountingDocument_DateDoc <= endDate) || (endDate == null)) && (h.ac.AccountingDocument_DocumentType == documentType || documentType == null)).
                      Select(h => new { creditor = h.acd.AccountingDocDetail_CreditorAmount ?? 0, debtor = h.acd.AccountingDocDetail_DebtorAmount ?? 0 });
                // Any guards Sum, since summing an empty LINQ to SQL result into a non-nullable
                // decimal fails.
                decimal KhadamatSale = khadamatQuery.Any() ? khadamatQuery.Sum(p => (p.creditor - p.debtor)) : 0;

                taraz.NetSale_string = ucNetSale.NetSale > 0 ? ucNetSale.NetSale.ToString("#,##") : "( " + Math.Abs(ucNetSale.NetSale).ToString("#,#") + " )";
                taraz.NetSale = ucNetSale.NetSale;
                // Negated so that adding it to net sale subtracts cost of goods sold. For example,
                // net sale 10,000, cost 6,000 and services 1,000 give Mojodi 5,000 below.
                taraz.BahayeTamamShode_kalaye_forosh_rafte = ucBahayeTamamShode.BahayeTamamShode_kalaye_forosh_rafte*-1;
                taraz.BahayeTamamShode_string = taraz.BahayeTamamShode_kalaye_forosh_rafte < 0 ? "( " + Math.Abs(taraz.BahayeTamamShode_kalaye_forosh_rafte).ToString("#,#") + " )" : Math.Abs(taraz.BahayeTamamShode_kalaye_forosh_rafte).ToString("#,#");
                taraz.BahayeTamamShode = taraz.BahayeTamamShode_kalaye_forosh_rafte;
                taraz.KhadamatSale_string = KhadamatSale < 0 ? "( " + Math.Abs(KhadamatSale).ToString("#,##") + " )" : KhadamatSale.ToString("#,##");
                taraz.KhadamatSale = KhadamatSale;

                // Total other income, already positive for credit balances because
                // Clac_All_daramad flips the sign.
                var SayerHazinehayeMotefarreghe_daramad = list_daramd.Sum(p => p.Remained ?? 0);

                decimal Mojodi = (ucNetSale.NetSale) + (taraz.BahayeTamamShode_kalaye_forosh_rafte) + (KhadamatSale);
                // Both branches store the same value; only the string differs, with a negative
                // amount shown in parentheses without spaces.
                if (Mojodi >= 0)
                {
                    taraz.benefit_string = Mojodi.ToString("#,##");
                    taraz.benefit = Mojodi;

                    benefit.benefit = Mojodi;

                }
                else
                {

                    taraz.benefit_string = "(" + (Mojodi * -1).ToString("#,##") + ")";
                    taraz.benefit = Mojodi;

                    benefit.benefit = Mojodi;

                }

                // Continuing the example with costs of 2,000 and other income of 500: 10,000 -
                // 6,000 - 2,000 + 1,000 + 500 = 3,500.
                var BenefitAfterTax = (ucNetSale.NetSale + taraz.BahayeTamamShode_kalaye_forosh_rafte - lstCost.Sum(x => x.Remained ?? 0) + KhadamatSale) + SayerHazinehayeMotefarreghe_daramad;

                taraz.BenefitAfterTax_string = BenefitAfterTax < 0 ? "( " + (Math.Abs(BenefitAfterTax)).ToString("#,#") + " )" : (BenefitAfterTax).ToString("#,#");
                taraz.BenefitAfterTax = BenefitAfterTax;

                // Same formula as BenefitAfterTax, so both fields hold the same value; this one is
                // also passed to the tax holder.
                var netProfit = (ucNetSale.NetSale + taraz.BahayeTamamShode_kalaye_forosh_rafte - lstCost.Sum(x => x.Remained ?? 0) + KhadamatSale) + SayerHazinehayeMotefarreghe_daramad;

                taraz.netProfit_string = netProfit < 0 ? "( " + (Math.Abs(netProfit)).ToString("#,#") + " )" : (netProfit).ToString("#,##");
                tax.netProfit = netProfit;
                taraz.netProfit = netProfit;

            }
            }
            catch (Exception ex)
            {

                // The error is reported through the shared handler and not rethrown, so the caller
                // gets an object whose fields may be only partly filled.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Sums debit and credit of every non-recycled document line whose coding starts with 8,
        /// grouped in the database by its first three digits. Each group is then matched to the
        /// non-recycled account whose coding equals the key, and groups without such an account are
        /// dropped. Remained is debit minus credit, so group 801 with debit 1,000 and credit 200
        /// yields 800.
        /// </summary>
        private List<csCoding> Calc_All_Cost(AccountingDataContextDataContext context, DateTime? startDate, DateTime? endDate, int? documentType)
        {
            List<csCoding> lstCode = new List<csCoding>();

            // Repeats the whole-day widening; dates that are already widened stay unchanged, so
            // callers may pass either form.
            if (startDate != null)
                startDate = new DateTime(startDate.Value.Year, startDate.Value.Month, startDate.Value.Day, 0, 0, 0);
            if (endDate != null)
                endDate = new DateTime(endDate.Value.Year, endDate.Value.Month, endDate.Value.Day, 23, 59, 59);

            var list_cost = context.AccountingDocuments.Join(context.AccountingDocDetails, ad => ad.AccountingDocument_ID, add => add.AccountingDocDetail_AccDocumentID,
                    (ad, add) => new { ad = ad, add = add }).Where(p => (p.ad.AccountingDocument_Recycle != true || p.ad.AccountingDocument_Recycle == null) && (p.ad.AccountingDocument_DateDoc >= startDate || startDate == null) && (p.ad.AccountingDocument_DateDoc <= endDate || endDate == null) && p.add.AccountingDocDetail_Coding.ToString().StartsWith("8")
                    && (p.ad.AccountingDocument_DocumentType == documentType|| documentType == null))
                      .GroupBy(p => p.add.AccountingDocDetail_Coding.ToString().Substring(0, 3),p=>p.add).Select(p => new { Debtor = p.Sum(x => x.AccountingDocDetail_DebtorAmount),
                          creditor = p.Sum(x => x.AccountingDocDetail_CreditorAmount), coding = p.Key }).ToList();
            // Loaded into memory so the join with the grouped list runs in LINQ to Objects,
            // comparing the coding text with the three-digit key.
            var Codingcost = context.Codings.Where(p => p.Coding_Recycle == false || p.Coding_Recycle == null).ToList();
            var Q = list_cost.Join(Codingcost.ToList(), l => l.coding, c => c.Coding_Coding.ToString(), (l, c) => new { codingcost = c.Coding_Coding, c.Coding_Title
                , l.Debtor,l.creditor});
            foreach (var item in Q)
                lstCode.Add(new csCoding { Coding = item.codingcost, Title = item.Coding_Title, Remained = (item.Debtor?? 0)-(item.creditor?? 0) });
            return lstCode;
        }

        /// <summary>
        /// Collects one balance per income account: non-recycled codings starting with 6, excluding
        /// the accounts configured for the six listed config IDs. Service income is among those IDs
        /// and is reported separately by SearchTraz.
        /// </summary>
        private List<csCoding> Clac_All_daramad(AccountingDataContextDataContext context, DateTime? startDate, DateTime? endDate, int? documentType)
        {
            if (startDate != null)
                startDate = new DateTime(startDate.Value.Year, startDate.Value.Month, startDate.Value.Day, 0, 0, 0);
            if (endDate != null)
                endDate = new DateTime(endDate.Value.Year, endDate.Value.Month, endDate.Value.Day, 23, 59, 59);
            List<csCoding> lstCode = new List<csCoding>();
            var daramdCodingsID = new List<long>() {
                (long)SharedClasses._Enum.enumCodeConfig.SayerDaramadha,
                (long)SharedClasses._Enum.enumCodeConfig.DarayeMotefarreghe,
                (long)SharedClasses._Enum.enumCodeConfig.DaramadeMoseghat,
                (long)SharedClasses._Enum.enumCodeConfig.DaramadeKhadamat,
                (long)SharedClasses._Enum.enumCodeConfig.DaramadHayeJakara,
                (long)SharedClasses._Enum.enumCodeConfig.DoreInkar
            };
            var daramdCodings = context.CodeConfigs.Where(p => daramdCodingsID.Contains(p.CodeConfig_ID));
            // All codings are loaded first and then filtered in memory.
            var codings = context.Codings.ToList().Where(p => p.Coding_Coding.ToString().StartsWith("6") && !daramdCodings.Any(q => q.CodeConfig_Coding == p.Coding_Coding) && (p.Coding_Recycle == false || p.Coding_Recycle == null)).ToList();
            foreach (var item in codings)
            {
                // One query is run per account, so the cost grows with the number of income
                // accounts.
                var res1 = context.AccountingDocDetails.Join(context.AccountingDocuments, acd => acd.AccountingDocDetail_AccDocumentID, ac => ac.AccountingDocument_ID,
                    (acd, ac) => new { acd, ac }).Where(h => (h.ac.AccountingDocument_Recycle == false || h.ac.AccountingDocument_Recycle == null) && h.acd.AccountingDocDetail_Coding == item.Coding_Coding
                    && ((h.ac.AccountingDocument_DateDoc >= startDate) || (startDate == null))
                        && ((h.ac.AccountingDocument_DateDoc <= endDate) || (endDate == null)) && (h.ac.AccountingDocument_DocumentType == documentType || documentType == null)).
                      Select(h => new { creditor = h.acd.AccountingDocDetail_CreditorAmount ?? 0, debtor = h.acd.AccountingDocDetail_DebtorAmount ?? 0 });
                decimal forosh;
                if (res1.Any())
                    forosh = res1.Sum(p => (p.debtor - p.creditor));
                else
                    forosh = 0;
                // Zero-balance accounts are left out; the sign is flipped, so credit 5,000 and
                // debit 1,000 give Remained 4,000.
                if (forosh != 0)
                    lstCode.Add(new csCoding { Coding = item.Coding_Coding ?? 0, Title = item.Coding_Title, Remained = forosh * -1 });
            }
            return lstCode;
        }
    }


}
