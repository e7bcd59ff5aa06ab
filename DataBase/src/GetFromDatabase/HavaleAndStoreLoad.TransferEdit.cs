using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Loads a stock transfer between two persons for its edit screen. The transfer screen
        /// saves it as two vouchers with the same number, both marked as transfer: refer 34 for
        /// the delivering person and refer 35 for the receiving one, with the same lines. Given
        /// the id of either voucher, exit gets the refer-34 voucher and enter the refer-35 one;
        /// userSet is the refer of the voucher idHavale names, havale1CustomerID its person and
        /// havale2CustomerID the other voucher's person; description, number (fish) and date come
        /// from it, and the rows are its lines with the product's units and ratios, the count shown in
        /// the unit the transfer save counts in (the product's last unit). The two
        /// person ids passed in are the ones picked on the screen and filter nothing. An empty
        /// list when the voucher is not found or loading fails.
        /// </summary>
        public List<ClassFactorDetail> Load_Havale_Transfer(int idHavale, List<Unit> lstUnits, int deliveryCustomerID, int receiveCustomerID,
            ref Havale enter, ref Havale exit, ref int? havale1CustomerID, ref int? havale2CustomerID, ref string description,
            ref string fish, ref DateTime havaleDate, ref int? userSet)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Havale havale = dbCon.Havales.FirstOrDefault(w => w.Havale_ID == idHavale);
                    if (havale == null)
                        return new List<ClassFactorDetail>();
                    List<Havale> pair = dbCon.Havales.Where(w => w.Havale_FishID == havale.Havale_FishID && w.Havale_isTransfer == true
                        && (w.Havale_ReferID == 34 || w.Havale_ReferID == 35) && (w.Havale_Recycle == false || w.Havale_Recycle == null)).ToList();
                    exit = havale.Havale_ReferID == 34 ? havale : pair.FirstOrDefault(w => w.Havale_ReferID == 34);
                    enter = havale.Havale_ReferID == 35 ? havale : pair.FirstOrDefault(w => w.Havale_ReferID == 35);
                    Havale other = havale.Havale_ReferID == 34 ? enter : exit;
                    userSet = havale.Havale_ReferID;
                    havale1CustomerID = havale.Havale_CustomerID;
                    havale2CustomerID = other == null ? null : other.Havale_CustomerID;
                    description = havale.Havale_Description;
                    fish = (havale.Havale_FishID ?? 0).ToString("0.##");
                    havaleDate = havale.Havale_Date ?? havaleDate;

                    List<ClassFactorDetail> rows = HavaleDetailRows(dbCon, havale.Havale_ID);
                    List<int> productIds = rows.Select(s => s.FactorDetail_ProductID ?? 0).Distinct().ToList();
                    List<Product> products = dbCon.Products.Where(w => productIds.Contains(w.Product_ID)).ToList();
                    foreach (ClassFactorDetail row in rows)
                    {
                        Product pro = products.FirstOrDefault(w => w.Product_ID == row.FactorDetail_ProductID);
                        if (pro == null)
                            continue;
                        row.unit1 = pro.Product_UnitFirst_ID ?? 0;
                        row.unit2 = pro.Product_UnitSecond ?? 0;
                        row.unit3 = pro.Product_UnitThird ?? 0;
                        row.RatioSecondTofirst = pro.Product_RatioSecondTofirst ?? 0;
                        row.RatioThirdToSecond = pro.Product_RatioThirdToSecond ?? 0;
                        row.lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                        foreach (int? unit in new[] { row.unit1, row.unit2, row.unit3 })
                        {
                            if (unit != 0)
                                row.lstUnit.Add(new ClassFactorDetail.csSelectUnit
                                {
                                    idUnit = unit,
                                    unitTitle = lstUnits != null ? lstUnits.Where(w => w.Unit_ID == unit).Select(s => s.Unit_Unit).FirstOrDefault() : ""
                                });
                        }
                        if (row.lstUnit.Count > 0)
                            row.selectUnit = row.lstUnit[row.lstUnit.Count - 1];
                        row.DisplayCount = row.FactorDetail_Count;
                    }
                    return rows;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return new List<ClassFactorDetail>();
        }
    }
}
