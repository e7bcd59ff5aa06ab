using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;
using Report.SQLReport.Classess;

namespace Report.SQLReport.Controls.Taraz
{
    public partial class ucReportBahaeTamamShodehKala
    {
        /// <summary>
        /// Cost of goods sold for FromDate..ToDate. Opening and closing stock are the stock of
        /// every product valued at its average buy fee up to that moment (opening: just before
        /// FromDate, 0 without a FromDate; closing: at ToDate, or now). Production is the amount of
        /// the production documents' product lines (content 3, debtor side) in the period, the
        /// figure the production pop-up details. Buys, currency buys and transit costs are the
        /// debtor balances of the accounts of code settings 2, 30 and 42; buy returns and buy
        /// discounts the creditor balances of settings 13 and 17 — over documents that are not
        /// recycled, in the period and, when DocumentType is set, of that type. Fill_UI shows the
        /// figures and sets BahayeTamamShode_kalaye_forosh_rafte.
        /// </summary>
        private void Calc_BahayeTamamShode()
        {
            try
            {
                decimal mojodi_aval_Dore = FromDate == null ? 0 : StockValue(FromDate.Value.AddSeconds(-1));
                decimal mojodi_payan_dore = StockValue(ToDate ?? DateTime.Now);
                decimal buy_in_TimeLine = SumCoding(2);
                decimal Buy_arzi_in_TimeLine = SumCoding(30);
                decimal Cost_Transit_doreh = SumCoding(42);
                decimal return_Buy = -SumCoding(13);
                decimal discount_in_Buy = -SumCoding(17);
                decimal produce_in_TimeLine = dbCon.ProduceDocHeaders
                    .Join(dbCon.ProduceDocDetails, pdh => pdh.ProduceDocHeader_ID, pdd => pdd.ProduceDocDetail_DocHeaderId, (pdh, pdd) => new { pdh, pdd })
                    .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                                  (FromDate == null || Prd.pdh.ProduceDocHeader_Date >= FromDate) &&
                                  (ToDate == null || Prd.pdd.ProduceDocDetail_Date <= ToDate) &&
                                  Prd.pdd.ProduceDocDetail_TypeContent == 3 && Prd.pdd.ProduceDocDetail_TypeBedBes == 1)
                    .Select(Prd => Prd.pdd.ProduceDocDetail_Amount ?? 0).ToList().Sum();

                ucAvalDoreh = new ucMojodiAvalDoreDetails(mojodi_aval_Dore, Cost_Transit_doreh);
                Fill_UI(mojodi_aval_Dore, produce_in_TimeLine, buy_in_TimeLine, return_Buy, discount_in_Buy, mojodi_payan_dore, Buy_arzi_in_TimeLine, Cost_Transit_doreh);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Value of the stock of every product at the given moment: count times the average buy
        /// fee up to that moment (the product's average buy fee when that is not known).
        /// </summary>
        private decimal StockValue(DateTime date)
        {
            int? rowCount;
            List<ClassAmarProduct> stock = new ClassFillMyForm().AmarProduct2(SharedClassStatic.USID, null, null, date, null, null, null, 1, null, null, null, out rowCount, false, false, false, null);
            return stock.Sum(p => p.Count * (p.AverageFeeBuyUntilDate ?? p.AverageFeeBuy));
        }

        /// <summary>
        /// Debtor minus creditor of the coding that code setting codeConfigId names, summed per
        /// line; 0 when the setting has no coding or no line matches.
        /// </summary>
        private decimal SumCoding(int codeConfigId)
        {
            long? coding = dbCon.CodeConfigs.Where(p => p.CodeConfig_ID == codeConfigId).Select(p => p.CodeConfig_Coding).FirstOrDefault();
            if (coding == null)
                return 0;
            List<tempAccountRow> rows = (from acd in dbCon.AccountingDocDetails
                                         join ac in dbCon.AccountingDocuments on acd.AccountingDocDetail_AccDocumentID equals ac.AccountingDocument_ID
                                         where (ac.AccountingDocument_Recycle == false || ac.AccountingDocument_Recycle == null)
                                               && acd.AccountingDocDetail_Coding == coding
                                               && (FromDate == null || ac.AccountingDocument_DateDoc >= FromDate)
                                               && (ToDate == null || ac.AccountingDocument_DateDoc <= ToDate)
                                               && (DocumentType == null || ac.AccountingDocument_DocumentType == DocumentType)
                                         select new tempAccountRow { debtor = acd.AccountingDocDetail_DebtorAmount ?? 0, creditor = acd.AccountingDocDetail_CreditorAmount ?? 0, acc_ID = ac.AccountingDocument_ID }).ToList();
            return rows.Sum(r => r.debtor - r.creditor);
        }
    }
}
