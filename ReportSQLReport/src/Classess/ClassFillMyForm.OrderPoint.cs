using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Products with their order points for the order-point list: code, serial, name, default
        /// unit (third, else second, else first unit), the product's own minimum and maximum order
        /// point, and from the OrderPoints rows the minimum point per storage (OrderPointN for
        /// storage id N, 1 to 20) and per storage group (OrderPointGroupN for the row stored under
        /// id -N, 1 to 3), the names the list's columns bind to. productCode "0" lists every
        /// product, otherwise that product and the products under it; groupID "0" or below lists
        /// every group. Recycled products are left out; rows are numbered from 1 in code order.
        /// nameStorage and forGroup only choose which columns the list shows, so every figure is
        /// filled whatever they are.
        /// </summary>
        public List<csProduct> GetListOrderPoint(string productCode, string groupID, string nameStorage, bool forGroup)
        {
            List<csProduct> result = new List<csProduct>();
            try
            {
                long code;
                if (!long.TryParse(productCode, out code))
                    code = 0;
                int group;
                if (!int.TryParse(groupID, out group))
                    group = 0;
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<AccountingDataContext.Unit> units = db.Units.ToList();
                    List<AccountingDataContext.OrderPoint> points = db.OrderPoints.ToList();
                    List<AccountingDataContext.Product> products = db.Products.Where(p => (p.Product_Recycle == false || p.Product_Recycle == null)
                                                                                      && (code == 0 || p.Product_Code == code || p.Product_ParentCode == code)
                                                                                      && (group <= 0 || p.Product_GroupID == group))
                                                                              .OrderBy(p => p.Product_Code).ToList();
                    int row = 1;
                    foreach (AccountingDataContext.Product p in products)
                    {
                        int? unitID = p.Product_UnitThird > 0 ? p.Product_UnitThird : p.Product_UnitSecond > 0 ? p.Product_UnitSecond : p.Product_UnitFirst_ID;
                        csProduct item = new csProduct
                        {
                            Row = row++,
                            Product_ID = p.Product_ID,
                            Product_Code = p.Product_Code,
                            Product_Name = p.Product_Name,
                            Product_PrimerySerial = p.Product_PrimerySerial,
                            UnitDefault = units.Where(u => u.Unit_ID == unitID).Select(u => u.Unit_Unit).FirstOrDefault(),
                            Product_MinOrderPoint = p.Product_MinOrderPoint,
                            Product_MaxOrderPoint = p.Product_MaxOrderPoint
                        };
                        List<AccountingDataContext.OrderPoint> own = points.Where(o => o.OrderPoint_ProductID == p.Product_ID).ToList();
                        for (int storeID = 1; storeID <= 20; storeID++)
                        {
                            AccountingDataContext.OrderPoint point = own.FirstOrDefault(o => o.OrderPoint_StoreID == storeID);
                            if (point != null)
                                typeof(csProduct).GetProperty("OrderPoint" + storeID).SetValue(item, point.OrderPoint_MinPoint, null);
                        }
                        for (int groupNumber = 1; groupNumber <= 3; groupNumber++)
                        {
                            AccountingDataContext.OrderPoint point = own.FirstOrDefault(o => o.OrderPoint_StoreID == -groupNumber);
                            if (point != null && point.OrderPoint_MinPoint != null)
                                typeof(csProduct).GetProperty("OrderPointGroup" + groupNumber).SetValue(item, (int?)point.OrderPoint_MinPoint.Value, null);
                        }
                        result.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
