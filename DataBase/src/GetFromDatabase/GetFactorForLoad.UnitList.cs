/*
 * Builds the list of units a product can be entered in. The product's first, second and third unit
 * IDs each become an entry, in that order. Each entry's title is looked up in a unit list the
 * caller has already loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// A null product throws inside the try, so the caller gets an empty list instead.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit> SetUnitList(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit> _result = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit>();
            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit _csSelectUnit = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit();
            try
            {
                // Null and zero both mean the slot is unset and are skipped. A product with only a
                // first unit yields a one-entry list.
                if (product.Product_UnitFirst_ID != 0 && product.Product_UnitFirst_ID != null)
                {
                    // If the ID is not in lstAllUnit, FirstOrDefault leaves unitTitle null, but
                    // the entry is still added.
                    _result.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit
                    {
                        idUnit = product.Product_UnitFirst_ID ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitSecond != 0 && product.Product_UnitSecond != null)
                {
                    _result.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit
                    {
                        idUnit = product.Product_UnitSecond ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitThird != 0 && product.Product_UnitThird != null)
                {
                    _result.Add(new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit
                    {
                        idUnit = product.Product_UnitThird ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the shared handler, and any entries added before the failure
                // are still returned.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return _result;
        }
    }
}
