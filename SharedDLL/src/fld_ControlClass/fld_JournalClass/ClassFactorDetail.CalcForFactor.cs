using System;

namespace SharedDLL.fld_ControlClass.fld_JournalClass
{
    public partial class ClassFactorDetail
    {
        // The row screens each declare their own Percent_Amount_Factor enum with the same values:
        // DisPer1 = 1, DisAmount1 = 2, DisPer2 = 3, DisAmount2 = 4, AvarezPer = 5,
        // AvarezAmount = 6, TaxPer = 7, TaxAmount = 8, havale = 9.
        private const int DisPer1 = 1, DisAmount1 = 2, DisPer2 = 3, DisAmount2 = 4,
            AvarezPer = 5, AvarezAmount = 6, TaxPer = 7, TaxAmount = 8;

        /// <summary>
        /// Recalculates the amounts of one factor row after one of its fields was typed.
        /// <paramref name="changedField"/> tells which field the user typed: a typed percent sets its
        /// amount, a typed amount sets its percent; every other amount follows from its percent.
        /// null (or havale) recalculates every amount from the percents.
        /// <paramref name="takhfif2OnNet"/> is the user option that takes the second discount on the
        /// amount left after the first one instead of on the gross amount.
        /// With <paramref name="fromTotal"/> the fee is first worked back from the typed total, which
        /// is kept, as is the second-unit fee (ucEditFactor's CellEditEnding rule).
        /// </summary>
        public void CalcForFactor(ClassFactorDetail row, bool takhfif2OnNet, Enum changedField, bool fromTotal = false)
        {
            int field = changedField == null ? 0 : Convert.ToInt32(changedField);

            if (fromTotal)
            {
                row.FactorDetail_Fee = ((row.FactorDetail_TotalAmount ?? 0) + row.FactorDetail_DiscountAmount + row.FactorDetail_DiscountAmount2
                    - (row.FactorDetail_TaxAmount ?? 0) - (row.FactorDetail_DuesAmount ?? 0)) / (row.DisplayCount != 0 ? row.DisplayCount : 1);
            }

            decimal mablaghKol = row.DisplayCount * row.FactorDetail_Fee;

            if (field == DisAmount1)
                row.FactorDetail_DiscountPercent = mablaghKol != 0 ? (double)(row.FactorDetail_DiscountAmount * 100 / mablaghKol) : 0;
            else
                row.FactorDetail_DiscountAmount = (mablaghKol * Convert.ToDecimal(row.FactorDetail_DiscountPercent)) / 100;

            decimal baseDiscount2 = takhfif2OnNet ? mablaghKol - row.FactorDetail_DiscountAmount : mablaghKol;
            if (field == DisAmount2)
                row.FactorDetail_DiscountPercent2 = baseDiscount2 != 0 ? (double)(row.FactorDetail_DiscountAmount2 * 100 / baseDiscount2) : 0;
            else
                row.FactorDetail_DiscountAmount2 = (baseDiscount2 * Convert.ToDecimal(row.FactorDetail_DiscountPercent2)) / 100;

            decimal net = mablaghKol - (row.FactorDetail_DiscountAmount + row.FactorDetail_DiscountAmount2);

            if (field == TaxAmount)
                row.FactorDetail_TaxPercent = net != 0 ? (double)((row.FactorDetail_TaxAmount ?? 0) * 100 / net) : 0;
            else
                row.FactorDetail_TaxAmount = (net * Convert.ToDecimal(row.FactorDetail_TaxPercent ?? 0)) / 100;

            if (field == AvarezAmount)
                row.FactorDetail_DuesPercent = net != 0 ? (double)((row.FactorDetail_DuesAmount ?? 0) * 100 / net) : 0;
            else
                row.FactorDetail_DuesAmount = (net * Convert.ToDecimal(row.FactorDetail_DuesPercent ?? 0)) / 100;

            row.FactorDetail_VisitorAmount = (net * Convert.ToDecimal(row.FactorDetail_VisitorPercent)) / 100;

            row.GrossAmount = mablaghKol;
            if (fromTotal)
                return;
            row.FactorDetail_TotalAmount = net + (row.FactorDetail_TaxAmount ?? 0) + (row.FactorDetail_DuesAmount ?? 0);

            if ((row.FactorDetail_ProductPacking || row.FactorDetail_ProductPacking3Unit) && row.Displaycount_unit2_PackingDetail != 0)
                row.FactorDetail_Fee_unit2_packingDetail = (row.FactorDetail_TotalAmount ?? 0) / row.Displaycount_unit2_PackingDetail;
            else if (!row.FactorDetail_ProductPacking && !row.FactorDetail_ProductPacking3Unit && (row.FactorDetail_Count2 ?? 0) != 0)
                row.FactorDetail_Fee_unit2_packingDetail = (row.FactorDetail_TotalAmount ?? 0) / row.FactorDetail_Count2.Value;
        }
    }
}
