using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Products at or past their order point on the given date: with MinOrMax false, stock at
        /// or below the minimum order point; with true, stock at or above the maximum order point.
        /// The stock, fees, group and parent come from the stock report (AmarProduct2) for the same
        /// date, group and parent product; products with no stock are included. A product without
        /// the order point set is left out unless withoutOrderPoint is true, when its point counts
        /// as 0. Rows are numbered from 1.
        /// </summary>
        public List<ClassAmarProduct> MinMaxOrderProductList(DateTime? date, bool MinOrMax, long? parentCode, int? groupID, bool? withoutOrderPoint)
        {
            List<ClassAmarProduct> result = new List<ClassAmarProduct>();
            try
            {
                int? rowCount;
                List<ClassAmarProduct> stock = AmarProduct2(SharedClassStatic.USID, null, null, date, null, null, null, 1, groupID, parentCode, false, out rowCount, false, true, false, null);
                bool withoutPoint = withoutOrderPoint == true;
                result = stock.Where(p => MinOrMax == false
                                        ? (p.Product_MinOrderPoint != null || withoutPoint) && p.Count <= (decimal)(p.Product_MinOrderPoint ?? 0)
                                        : (p.Product_MaxOrderPoint != null || withoutPoint) && p.Count >= (decimal)(p.Product_MaxOrderPoint ?? 0)).ToList();
                long row = 1;
                foreach (ClassAmarProduct item in result)
                    item.Row = row++;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Products of one storage (all storages when storageID is null), optionally one product,
        /// whose stock today lies outside their order points: at or below the minimum, or at or
        /// above the maximum, where that point is set. Rows are numbered from 1.
        /// </summary>
        public List<ClassAmarProduct> MinMaxOrderProductList(int? productID, int? storageID)
        {
            List<ClassAmarProduct> result = new List<ClassAmarProduct>();
            try
            {
                int? rowCount;
                List<ClassAmarProduct> stock = AmarProduct2(SharedClassStatic.USID, productID, storageID, DateTime.Now, null, null, null, 1, null, null, false, out rowCount, false, true, false, null);
                result = stock.Where(p => (p.Product_MinOrderPoint != null && p.Count <= (decimal)p.Product_MinOrderPoint.Value)
                                       || (p.Product_MaxOrderPoint != null && p.Count >= (decimal)p.Product_MaxOrderPoint.Value)).ToList();
                long row = 1;
                foreach (ClassAmarProduct item in result)
                    item.Row = row++;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
