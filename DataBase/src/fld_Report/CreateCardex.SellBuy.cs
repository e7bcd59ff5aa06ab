/*
 * Builds card-index rows for one customer's invoices within a date range. Invoice headers are
 * filtered in the query and left-joined to their detail rows. The joined rows are then grouped in
 * memory into one parent row per invoice, each carrying a child row per detail line. If anything
 * throws, the error goes to the shared exception handler and an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        public List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> CreateCardexSellBuy(int CustomerID, DateTime? startDate, DateTime? endDate, int StartIndex, int EndIndex)
        {
            List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> csCardexs = new List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();

            try
            {
                // Only invoices of this customer with a null or false recycle flag, a date inside
                // the inclusive range and refer ID 1, 2, 31 or 32 are kept. The left join still
                // yields one row for an invoice that has no detail rows.
                var GroupFactors =
                            from f in ClassDataBaseAsan7.asan_dbAsan7.Factors
                                .Where(w => w.Factor_CustomerID == CustomerID && (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_FactorDate >= startDate && w.Factor_FactorDate <= endDate) && (w.Factor_ReferID == 1 || w.Factor_ReferID == 2 || w.Factor_ReferID == 31 || w.Factor_ReferID == 32))
                            join fd in ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                            on f.Factor_ID equals fd.FactorDetail_FactorID into cc
                            from gj in cc.DefaultIfEmpty()
                            select new
                            {
                                f.Factor_ReferID,
                                f.Factor_FactorDate,
                                f.Factor_ID,
                                f.Factor_FactorNum,
                                f.Factor_TotalAmount,
                                gj.FactorDetail_Count,
                                gj.FactorDetail_FeeAmount,
                                gj.FactorDetail_DiscountAmount1,
                                gj.FactorDetail_DiscountAmount12,
                                gj.FactorDetail_DiscountPercent1,
                                gj.FactorDetail_DiscountPercent12,
                                gj.FactorDetail_ReferFactoDetailID,
                                gj.FactorDetail_TotalAmount,
                                gj.Product.Product_Name
                            };
                // The query is materialised first, so grouping and CreateDescription run in
                // memory. The key holds every header field, so each invoice ID forms one group.
                // The invoice total goes to Bedehkar for refer 2 or 31 and to Bestankar for refer
                // 1 or 32. Count skips details referring to 42, 43 or 44.
                csCardexs = GroupFactors.ToList()
                    .GroupBy(g => new { Factor_ID = g.Factor_ID, Factor_FactorDate = g.Factor_FactorDate, Factor_ReferID = g.Factor_ReferID, Factor_FactorNum = g.Factor_FactorNum, Factor_TotalAmount = g.Factor_TotalAmount })
                    .Select(c => new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex
                {
                    Bedehkar = (c.Key.Factor_ReferID == 2 || c.Key.Factor_ReferID == 31) ? c.Key.Factor_TotalAmount : null,
                    Bestankar = (c.Key.Factor_ReferID == 1 || c.Key.Factor_ReferID == 32) ? c.Key.Factor_TotalAmount : null,
                    Count = c.Where(w => w.FactorDetail_ReferFactoDetailID != 42 && w.FactorDetail_ReferFactoDetailID != 43 && w.FactorDetail_ReferFactoDetailID != 44).Sum(s => s.FactorDetail_Count),
                    Date = c.Key.Factor_FactorDate,
                    Description = CreateDescription(c.Key.Factor_ReferID, Convert.ToDecimal(c.Key.Factor_FactorNum), 0, "", 0),
                    Refer = c.Key.Factor_ReferID,
                    Total = c.Key.Factor_TotalAmount,
                    Number = c.Key.Factor_FactorNum,
                    Children = c.Select(s => new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex
                    {
                        TotalAmount = s.FactorDetail_TotalAmount,
                        fee = s.FactorDetail_FeeAmount,
                        Count = s.FactorDetail_Count,
                        Date = s.Factor_FactorDate,
                        Description = s.Product_Name,
                        DiscountPer = (s.FactorDetail_DiscountPercent1 + s.FactorDetail_DiscountPercent12),
                        DiscountAmount = (s.FactorDetail_DiscountAmount1 + s.FactorDetail_DiscountAmount12),
                        DiscountVisible = ((s.FactorDetail_DiscountPercent1 + s.FactorDetail_DiscountPercent12) == null || (s.FactorDetail_DiscountPercent1 + s.FactorDetail_DiscountPercent12) == 0) ? Visibility.Collapsed : Visibility.Visible,
                    }).ToList()
                }).ToList();
            }
            catch (Exception ex)
            {
                // csCardexs is only assigned after the whole projection succeeds, so after a
                // failure it is still the empty list created at the start.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return csCardexs;
        }
    }
}
