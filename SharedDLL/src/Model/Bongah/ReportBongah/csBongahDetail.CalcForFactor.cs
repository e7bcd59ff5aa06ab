using System;

namespace SharedDLL.Model.Bongah.ReportBongah
{
    public partial class csBongahDetail
    {
        // The bongah screens declare Percent_Amount_Factor with DisPer1 = 1, DisAmount1 = 2,
        // AvarezPer = 5, AvarezAmount = 6, TaxPer = 7, TaxAmount = 8 (a bongah row has one discount).
        private const int DisAmount1 = 2, AvarezAmount = 6, TaxAmount = 8;

        /// <summary>
        /// Recalculates the amounts of one bongah row after one of its fields was typed: a typed
        /// percent sets its amount, a typed amount sets its percent, the others follow their percents.
        /// With <paramref name="fromTotal"/> the fee is first worked back from the typed total.
        /// </summary>
        public void CalcForFactor(csBongahDetail row, Enum changedField, bool fromTotal = false)
        {
            int field = changedField == null ? 0 : Convert.ToInt32(changedField);

            if (fromTotal)
            {
                row.FeeAmount = (row.TotalAmount + row.BongahDetail_DiscountAmount - row.BongahDetail_TaxAmount
                    - row.BongahDetail_DuesAmount) / (row.DisplayCount != 0 ? row.DisplayCount : 1);
            }

            decimal gross = row.DisplayCount * row.FeeAmount;

            if (field == DisAmount1)
                row.BongahDetail_DiscountPercent = gross != 0 ? (double)(row.BongahDetail_DiscountAmount * 100 / gross) : 0;
            else
                row.BongahDetail_DiscountAmount = (gross * Convert.ToDecimal(row.BongahDetail_DiscountPercent)) / 100;

            decimal net = gross - row.BongahDetail_DiscountAmount;

            if (field == TaxAmount)
                row.BongahDetail_TaxPercent = net != 0 ? (double)(row.BongahDetail_TaxAmount * 100 / net) : 0;
            else
                row.BongahDetail_TaxAmount = net * Convert.ToDecimal(row.BongahDetail_TaxPercent) / 100;

            if (field == AvarezAmount)
                row.BongahDetail_DuesPercent = net != 0 ? (double)(row.BongahDetail_DuesAmount * 100 / net) : 0;
            else
                row.BongahDetail_DuesAmount = net * Convert.ToDecimal(row.BongahDetail_DuesPercent) / 100;

            row.TotalAmount = net + row.BongahDetail_TaxAmount + row.BongahDetail_DuesAmount;
            row.GrossAmount = gross;
        }
    }
}
