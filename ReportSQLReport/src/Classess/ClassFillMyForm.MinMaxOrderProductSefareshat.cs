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
        /// Products at their order point on the given date, with the pending orders counted, as
        /// dbo.sp_MinMaxOrderProductSefaresh returns them for the date, mode, parent product and
        /// group. As in MinMaxOrderProductList, a product without the order point set is left out
        /// unless withoutOrderPoint is true. Rows are numbered from 1.
        /// </summary>
        public List<ClassAmarProduct> MinMaxOrderProductListSefareshat(DateTime? date, bool MinOrMax, long? parentCode, int? groupID, bool? withoutOrderPoint)
        {
            List<ClassAmarProduct> result = new List<ClassAmarProduct>();
            try
            {
                bool withoutPoint = withoutOrderPoint == true;
                result = SharedClassStatic.asan_dbAsan7_Shared.sp_MinMaxOrderProductSefaresh(date, MinOrMax, parentCode, groupID).ToList()
                    .Where(p => withoutPoint || (MinOrMax == false ? p.Product_MinOrderPoint != null : p.Product_MaxOrderPoint != null))
                    .Select(p => new ClassAmarProduct()
                    {
                        ProductID = p.Product_ID,
                        ProductCode = p.Product_Code ?? 0,
                        ProductName = p.Product_Name,
                        ProductGroupName = p.ProductGroup_Group,
                        Product_ParentName = p.GroupHeaderName,
                        Product_MinOrderPoint = p.Product_MinOrderPoint,
                        Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                        Count = p.SumProduct_Count ?? 0,
                        Kasri1 = p.Kasri1,
                        Kasri2 = p.Kasri2,
                        CountKol = p.CountKol,
                        AverageFeeBuy = p.Product_AvgFeeBuy ?? 0,
                        LastFeeBuy = p.Product_LastFeeBuy ?? 0,
                    }).ToList();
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
