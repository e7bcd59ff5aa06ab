/*
 * Loads the data that entry and exit documents need from the accounting database. It fills one
 * grid row with a searched product's units and per-storage stock, works out the next document
 * number, and fetches a customer, a settings row and a factor. It also builds the customer IDs
 * that the user's access limits select. Each method opens its own context through
 * GetContaxt().GetContaxta(1, "") and disposes it before returning. On an exception each method
 * logs through ClassExceptions.exeption and returns null or 0 instead of throwing, so callers must
 * treat those values as failure.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        /// <summary>
        /// Changes only the row at _indexGrid in place and returns the same list; if _indexGrid is
        /// outside the list, nothing changes. Product data comes from csproductsearch, but the
        /// default unit index is read from _ProductSearch, so both must be non-null.
        /// </summary>
        public List<ClassFactorDetail> GetLoadProductToItemSource(csProduct csproductsearch, List<ClassFactorDetail> lstFactor, int _indexGrid, csProduct _ProductSearch)
        {

            try
            {
                // The context is obtained with "as"; if GetContaxta returns another type, _Context
                // is null, the first query throws, and the catch makes the method return null.
                using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // lstUnitx supplies the row's FactorDetail_Unit text and lstUnit supplies the
                    // selectable unit titles; both hold every Unit row.
                    List<Unit> lstUnitx = _Context.Units.ToList();
                    //لیست تمامی واحد های موجود در سیسم
                    List<Unit> lstUnit = new List<Unit>();
                    lstUnit = _Context.Units.ToList();
                    long idSearch = csproductsearch.Product_Code != null ? (long)csproductsearch.Product_Code : 0;
                    string unitTitle = "";
                    // The loop walks the whole list, but only the iteration whose index equals
                    // _indexGrid does any work.
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (_indexGrid == i)
                        {
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            lstFactor[i].FactorDetail_ProductName = csproductsearch.Product_Name;
                            lstFactor[i].FactorDetail_ProductCode = csproductsearch.Product_Code;
                            // Marks the row with the ReferDetialId.ورود reference and starts the
                            // quantity at 1.
                            lstFactor[i].FactorDetail_ReferFactoDetailID = (int)ReferDetialId.ورود;
                            lstFactor[i].FactorDetail_Count = 1;
                            lstFactor[i].DisplayCount = 1;
                            //بررسی واحد
                            if (csproductsearch.Product_UnitThird!=null && csproductsearch.Product_UnitThird != 0)
                            {
                                //بستسه بندی 
                                lstFactor[i].FactorDetail_Unit = lstUnitx.Where(w => w.Unit_ID == csproductsearch.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            }
                            else if (csproductsearch.Product_UnitSecond!=null && csproductsearch.Product_UnitSecond != 0)
                            {
                                //کارتن بندی 
                                lstFactor[i].FactorDetail_Unit = lstUnitx.Where(w => w.Unit_ID == csproductsearch.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            }
                            else if (csproductsearch.Product_UnitFirst_ID!=null && csproductsearch.Product_UnitFirst_ID != 0)
                            {
                                //واحد پایه
                                lstFactor[i].FactorDetail_Unit = lstUnitx.Where(w => w.Unit_ID == csproductsearch.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;
                            }
                            // The chain above picks the display unit with the third unit first,
                            // then the second, then the first. An ID that is set but missing from
                            // Units makes FirstOrDefault return null, and the property access then
                            // throws into the catch. If no unit ID is set, FactorDetail_Unit keeps
                            // its earlier value.
                            unitTitle = lstFactor[i].FactorDetail_Unit;
                            // Missing ratios default to 1, so converting between levels leaves the
                            // quantity unchanged; for example, a null second-to-first ratio turns
                            // 3 cartons into 3 base units.
                            lstFactor[i].RatioSecondTofirst = csproductsearch.Product_RatioSecondTofirst != null ? Convert.ToDouble(csproductsearch.Product_RatioSecondTofirst) : 1;
                            lstFactor[i].RatioThirdToSecond = csproductsearch.Product_RatioThirdToSecond != null ? Convert.ToDouble(csproductsearch.Product_RatioThirdToSecond) : 1;
                            // Missing unit IDs become 0, and every later check treats 0 as "this
                            // level does not exist".
                            lstFactor[i].unit1 = csproductsearch.Product_UnitFirst_ID != null ? Convert.ToInt32(csproductsearch.Product_UnitFirst_ID) : 0;
                            lstFactor[i].unit2 = csproductsearch.Product_UnitSecond != null ? Convert.ToInt32(csproductsearch.Product_UnitSecond) : 0;
                            lstFactor[i].unit3 = csproductsearch.Product_UnitThird != null ? Convert.ToInt32(csproductsearch.Product_UnitThird) : 0;
                            lstFactor[i].FactorDetail_ProductID = csproductsearch.Product_ID;
                            //کد انبار
                            lstFactor[i].StroePr = (from s in _Context.Storages
                                                    where s.Storage_Receyle == false || s.Storage_Receyle == null
                                                    from sr in _Context.StoreProducts.Where(w => w.StoreProduct_ProductID == csproductsearch.Product_ID)
                                                    .Where(p => s.Storage_ID == p.StoreProduct_StorageID).DefaultIfEmpty()
                                                    select new ClassFactorDetail.StoreProduct
                                                    {
                                                        // This is a left join over storages that are not
                                                        // recycled (Storage_Receyle false or null). A
                                                        // storage without a StoreProduct row for this
                                                        // product still appears, with Count 0, and a null
                                                        // stored count also becomes 0. For example, with
                                                        // three storages and stock of 5 in only one, the
                                                        // list holds counts 5, 0 and 0.
                                                        Count = sr != null && sr.StoreProduct_Count == null ? 0 : (sr != null ? Convert.ToDecimal(sr.StoreProduct_Count) : 0),
                                                        StoreID = s.Storage_ID,
                                                        StoreName = s.Storage_Name
                                                    }).ToList();
                            // The unit list is rebuilt in the order first, second, third and skips
                            // levels that are 0, so positions shift when a level is missing. For
                            // example, unit1=4, unit2=0, unit3=9 gives [4, 9], where index 1 is
                            // the third unit.
                            lstFactor[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                            if (lstFactor[i].unit1 != 0)
                            {
                                // The title lookup uses Select then FirstOrDefault, so an unknown
                                // unit ID yields a null title rather than an exception.
                                lstFactor[i].lstUnit.Add(new 
                                    ClassFactorDetail.csSelectUnit { 
                                        idUnit = lstFactor[i].unit1, 
                                        unitTitle = lstUnit.Where(w => w.Unit_ID == lstFactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault() });
                            }
                            if (lstFactor[i].unit2 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new
                                    ClassFactorDetail.csSelectUnit
                                    {
                                        idUnit = lstFactor[i].unit2,
                                        unitTitle = lstUnit.Where(w => w.Unit_ID == lstFactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                            }
                            if (lstFactor[i].unit3 != 0)
                            {
                                lstFactor[i].lstUnit.Add(new
                                    ClassFactorDetail.csSelectUnit
                                    {
                                        idUnit = lstFactor[i].unit3,
                                        unitTitle = lstUnit.Where(w => w.Unit_ID == lstFactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                                    });
                            }

                            // Product_DefaultUnitShow is treated as a zero-based index into
                            // lstUnit and is used only when it is set, is not -1 and is below the
                            // list count. For example, a value of 2 with only two units falls
                            // through to the else branch.
                            if (_ProductSearch.Product_DefaultUnitShow != null && _ProductSearch.Product_DefaultUnitShow != -1 && lstFactor[i].lstUnit.Count > (_ProductSearch.Product_DefaultUnitShow != null ? (int)_ProductSearch.Product_DefaultUnitShow : -1))
                            {
                                // The ternary inside the index cannot reach -1 here, because the
                                // condition above already requires a non-null value.
                                lstFactor[i].selectUnit = lstFactor[i].lstUnit[_ProductSearch.Product_DefaultUnitShow != null ? (int)_ProductSearch.Product_DefaultUnitShow : -1];
                            }
                            else
                            {
                                //وحدت قابل نمایش لیست واحد ها
                                if (lstFactor[i].unit3 != 0)
                                {
                                    //بسته بندی
                                    lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                                }
                                else if (lstFactor[i].unit2 != 0)
                                {
                                    //کارتن بندی
                                    lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                                }
                                else if (lstFactor[i].unit1 != 0)
                                {
                                    //واحد پایه
                                    lstFactor[i].selectUnit = lstFactor[i].lstUnit[0];
                                }
                            }
                            // Resynchronises the displayed quantity with FactorDetail_Count, which
                            // is still 1 at this point.
                            lstFactor[i].DisplayCount = lstFactor[i].FactorDetail_Count;
                        }
                    }

                    return lstFactor;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Callers receive null rather than the list they passed in, so they must check
                // before rebinding the grid.
                return null;
            }
        }
        /// <summary>
        /// The next number is the highest Factor_FactorNum among non-recycled factors with the same
        /// _ReferID, plus 1, or 1 when none exist. For example, existing numbers 3, 7 and 5 give 8.
        /// A result of 0 signals an error.
        /// </summary>
        public decimal GetFactorNum(int? _ReferID)
        {
            try
            {
                using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    decimal uRecord = 0;
                    // Factor_Recycle != true also keeps rows whose flag is null; the numbers are
                    // sorted descending, so the first element is the maximum.
                    List<decimal?> _factorNum = _Context.Factors.Where(w => w.Factor_Recycle != true && w.Factor_ReferID == _ReferID)
                        .Select(s => s.Factor_FactorNum).OrderByDescending(o => o.Value).ToList();
                    if (_factorNum.Count > 0)
                        uRecord = _factorNum.First().Value + 1;
                    else
                        uRecord = 1;

                    return uRecord;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        /// <summary>
        /// Returns null both when no customer has that ID and when the query fails, so callers
        /// cannot tell the two cases apart.
        /// </summary>
        public Customer GetCustomer(int _idSaveCustomer)
        {
            try
            {
                using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Customer sharedSaleCustomer = _Context.Customers.Where(w => w.Customer_ID == _idSaveCustomer).FirstOrDefault();
                    return sharedSaleCustomer;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        public SettingsGeneral GetSettingsGeneral()
        {
            try
            {
                using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The settings row is picked by the Settingsgenaral.خلاصه_فاکتس code and
                    // scoped to the current SharedClassStatic.USID, so each user can have their
                    // own row; if none exists the result is null.
                    SettingsGeneral auto_Claculate = _Context.SettingsGenerals.Where(w => w.SettingsGeneral_Code == (int)Settingsgenaral.خلاصه_فاکتس && w.SettingsGeneral_USID == SharedClassStatic.USID).FirstOrDefault();
                    return auto_Claculate;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        /// <summary>
        /// Despite its name, _idStorage is compared with Factor_ID; the result is null when no
        /// factor matches or on error.
        /// </summary>
        public Factor GetFactor(int _idStorage)
        {
            try
            {
                using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Factor _resualt = _Context.Factors.Where(w => w.Factor_ID == _idStorage).FirstOrDefault();
                    return _resualt;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Builds customer IDs from the prefix codes in SharedClassStatic.lstLimitUser, and the
        /// first entry's CustomerAccessUser_Access picks the mode. If it is true, customers whose
        /// code starts with none of the prefixes are returned; if it is false, customers whose code
        /// starts with one of them are returned. For example, with prefix 12 and Access true, code
        /// 1205 is left out and 3100 is kept.
        /// </summary>
        public List<int> Check_LimitAccess()
        {
            try
            {
                using (AccountingDataContextDataContext _Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<int> lstPermetionCustomer = new List<int>();
                    // First() is reached only after Any has found an entry, so the list is not
                    // empty there. All customers are loaded with ToList before filtering, so the
                    // string prefix matching runs in memory rather than in SQL.
                    if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                    {
                        //حسابها
                        lstPermetionCustomer = _Context.Customers.ToList().Where(w =>
                            !SharedClassStatic.lstLimitUser.Any(a =>
                                a.CustomerAccessUser_CustomerCode != null &&
                                 w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                            .Select(s => s.Customer_ID).ToList();
                    }
                    else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                    {
                        // This branch is the inverse of the one above: it keeps only customers
                        // whose code begins with one of the listed prefixes.
                        lstPermetionCustomer = _Context.Customers.ToList().Where(w =>
                           SharedClassStatic.lstLimitUser.Any(a =>
                               a.CustomerAccessUser_CustomerCode != null &&
                                w.Customer_CustomerCode.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString())))
                           .Select(s => s.Customer_ID).ToList();
                    }
                    // An empty list comes back when no entry carries a customer code, when
                    // lstLimitUser is empty, or when the first entry's Access is null.
                    return lstPermetionCustomer;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // null here means failure, which differs from the empty list returned when no
                // limits apply.
                return null;
            }
        }
    }
}
