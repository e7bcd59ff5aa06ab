/*
 * A WPF user control that totals amounts from production document detail rows joined to their
 * headers and shows the totals in text boxes. The constructor stores a data context and two
 * optional date bounds, sets every box to zero, then runs all the queries at once. Each query
 * skips headers whose Recycle flag is true and picks detail rows by their TypeContent and
 * TypeBedBes codes. The lower date bound is checked against the header date and the upper bound
 * against the detail date. Three totals are shown on their own, and their sums fill the remaining
 * boxes.
 */
using AccountingDataContext;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for ucTaraz_Produce.xaml
    /// </summary>
    public partial class ucTaraz_Produce : UserControl
    {
        /// <summary>
        /// Optional lower bound, compared with the header date; null removes that filter from every
        /// query.
        /// </summary>
        DateTime? StartDate;
        /// <summary>
        /// Optional upper bound, compared with the detail row's date, not the header's; null
        /// removes that filter.
        /// </summary>
        DateTime? EndDate;
        /// <summary>
        /// Context shared by every query in Calc_Produce; the caller passes it in and it is never
        /// disposed here.
        /// </summary>
        AccountingDataContextDataContext dbCon;
        public ucTaraz_Produce
            (
                AccountingDataContextDataContext context,
                DateTime? start,
                DateTime? end
            )
        {
            // Must run before ResetForm and Calc_Produce, because it creates the text boxes they
            // write to.
            InitializeComponent();

            dbCon = context;
            StartDate = start;
            EndDate = end;
            // The queries run synchronously on the calling thread, so the constructor returns only
            // after all of them finish.
            ResetForm();
            Calc_Produce();
        }

        /// <summary>
        /// Each total joins headers to details on the header ID and keeps only headers whose
        /// Recycle value is false or null. When no row matches, the Any test short-circuits to 0
        /// and the Sum query is never run. Otherwise the same filtered query is sent a second time
        /// to add up the amounts, with a null amount counted as 0.
        /// </summary>
        private void Calc_Produce()
        {
            decimal DaramadAmount = dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date >= StartDate) &&
                               (EndDate == null || Prd.pdd.ProduceDocDetail_Date <= EndDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 3 && Prd.pdd.ProduceDocDetail_TypeBedBes == 1)
                .Select(Prd => new { price = Prd.pdd.ProduceDocDetail_Amount ?? 0 }).Any() ?

                dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date >= StartDate) &&
                               (EndDate == null || Prd.pdd.ProduceDocDetail_Date <= EndDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 3 && Prd.pdd.ProduceDocDetail_TypeBedBes == 1)
                .Select(Prd => new { price = Prd.pdd.ProduceDocDetail_Amount ?? 0 })
                .Sum(p => p.price) : 0;

            // Opening balance: TypeContent 3 with TypeBedBes 1, from headers dated on or before
            // StartDate. There is no upper bound, so a null StartDate counts every non-recycled
            // row of that kind.
            decimal Mande_Start = dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date <= StartDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 3 && Prd.pdd.ProduceDocDetail_TypeBedBes == 1)
                .Select(Prd => new { price = Prd.pdd.ProduceDocDetail_Amount ?? 0 }).Any() ?

                dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date <= StartDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 3 && Prd.pdd.ProduceDocDetail_TypeBedBes == 1)
                .Select(Prd => new { price = Prd.pdd.ProduceDocDetail_Amount ?? 0 })
                .Sum(p => p.price) : 0;

            // TypeContent 1 with TypeBedBes 2, limited to the date range.
            decimal BammaLonStart = dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date >= StartDate) &&
                               (EndDate == null || Prd.pdd.ProduceDocDetail_Date <= EndDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 1 && Prd.pdd.ProduceDocDetail_TypeBedBes == 2)
                .Select(Prd => new { price = Prd.pdd.ProduceDocDetail_Amount ?? 0 }).Any() ?

                dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date >= StartDate) &&
                               (EndDate == null || Prd.pdd.ProduceDocDetail_Date <= EndDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 1 && Prd.pdd.ProduceDocDetail_TypeBedBes == 2)
                .Select(Prd => new { price = Prd.pdd.ProduceDocDetail_Amount ?? 0 })
                .Sum(p => p.price) : 0;

            decimal LonCount = dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date >= StartDate) &&
                               (EndDate == null || Prd.pdd.ProduceDocDetail_Date <= EndDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 1 && Prd.pdd.ProduceDocDetail_TypeBedBes == 2)
                .Select(Prd => new { price = Prd.pdd.ProduceDocDetail_Amount ?? 0 }).Count();

            // Signed total of TypeContent 2 rows in the range: TypeBedBes 2 adds the amount and
            // any other value subtracts it. For example, rows of 500 (TypeBedBes 2) and 200
            // (TypeBedBes 1) give 300, and the result can be negative.
            decimal LonTafavot = dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date >= StartDate) &&
                               (EndDate == null || Prd.pdd.ProduceDocDetail_Date <= EndDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 2)
                .Select(Prd => new { price = (Prd.pdd.ProduceDocDetail_TypeBedBes == 2 ? Prd.pdd.ProduceDocDetail_Amount ?? 0 : -(Prd.pdd.ProduceDocDetail_Amount ?? 0)) }).Any() ?

                dbCon.ProduceDocHeaders
                .Join(dbCon.ProduceDocDetails,
                      pdh => pdh.ProduceDocHeader_ID,
                      pdd => pdd.ProduceDocDetail_DocHeaderId,
                      (pdh, pdd) => new { pdh, pdd })

                .Where(Prd => (Prd.pdh.ProduceDocHeader_Recycle == false || Prd.pdh.ProduceDocHeader_Recycle == null) &&
                               (StartDate == null || Prd.pdh.ProduceDocHeader_Date >= StartDate) &&
                               (EndDate == null || Prd.pdd.ProduceDocDetail_Date <= EndDate) &&
                               Prd.pdd.ProduceDocDetail_TypeContent == 2)
                .Select(Prd => new { price = (Prd.pdd.ProduceDocDetail_TypeBedBes == 2 ? Prd.pdd.ProduceDocDetail_Amount ?? 0 : -(Prd.pdd.ProduceDocDetail_Amount ?? 0)) })
                .Sum(p => p.price) : 0;

            // The "#,#" format rounds to a whole number and adds the culture's group separators,
            // so 1234567.6 shows as "1,234,568". For zero it gives an empty string, which is why
            // each box checks for 0 and writes "0" itself.
            txbkala_avaldore.Text = Mande_Start != 0 ? Mande_Start.ToString("#,#") : "0";

            // A negative LonTafavot is shown with a leading minus, such as "-1,500".
            txbDastmozd.Text = LonTafavot != 0 ? LonTafavot.ToString("#,#") : "0";

            txbmavad.Text = BammaLonStart != 0 ? BammaLonStart.ToString("#,#") : "0";

            // در مرحله اول مبالغ باما لون و لون تفاوت جمع می شوند
            txbTabdil.Text = (LonTafavot + BammaLonStart) != 0 ? (LonTafavot + BammaLonStart).ToString("#,#") : "0";

            // Copies the text instead of formatting again, so it depends on txbTabdil being set in
            // the line above.
            txbTabdil2.Text = txbTabdil.Text;

            // Shows the same LonTafavot plus BammaLonStart sum as txbTabdil, formatted in the same
            // way.
            txb_mojodifinal_in_TimeLine.Text = (LonTafavot + BammaLonStart) != 0 ? (LonTafavot + BammaLonStart).ToString("#,#") : "0";

            // =============================================
            // ===== ماده 49
            decimal JameKolHazine = Mande_Start + LonTafavot + BammaLonStart;
            // Grand total of the three figures. For example, an opening balance of 1000,
            // LonTafavot of 300 and BammaLonStart of 200 give 1500, shown as "1,500".
            txb_mojodifinal_Final.Text = JameKolHazine != 0 ? JameKolHazine.ToString("#,#") : "0";

        }
        /// <summary>
        /// Sets the same seven boxes that Calc_Produce fills, so the form holds "0" in each of them
        /// before the totals are written.
        /// </summary>
        private void ResetForm()
        {
            txbDastmozd.Text = "0";
            txbmavad.Text = "0";
            txbkala_avaldore.Text = "0";

            txbTabdil.Text = "0";
            txbTabdil2.Text = "0";
            txb_mojodifinal_Final.Text = "0";
            txb_mojodifinal_in_TimeLine.Text = "0";
        }
    }
}
