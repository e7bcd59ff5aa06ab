/*
 * Reads records for the Havale screens and fills one row of a caller's detail list with product,
 * unit and stock data. Each method opens its own data context with GetContaxt().GetContaxta(1,
 * ""), runs its queries and disposes the context before returning, so the methods need no
 * particular call order. Every method catches any exception, passes it to ClassExceptions.exeption
 * and returns null. Callers therefore cannot tell a failure apart from a missing record.
 * Product_Havale_Close is the only method that changes caller data, and it does so in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DatabaseContext;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass;
using SharedDLL;
using System.Data.Linq.SqlClient;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        //Read FishID * member
        public decimal? Havale_MaxNum(int referid)
        {
            try
            {
                // If the returned context is not an AccountingDataContextDataContext, the as-cast
                // yields null, the query throws, and the catch returns null.
                using (var _dcContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Rows whose recycle flag is null count as not recycled. For example, FishIDs
                    // 3 and 7 plus a recycled 9 give 7. With no matching rows, Max over the
                    // nullable column returns null.
                    decimal? maxnum = _dcContext.Havales.Where(w => (w.Havale_Recycle == false || w.Havale_Recycle == null) && w.Havale_ReferID == referid).Max(m => m.Havale_FishID);
                    return maxnum;
                }
            }
            catch (Exception exp)
            {
                // Returning null here makes a failed read look the same as a referid with no rows.
                ClassExceptions.exeption(exp, "");
                return null;
            }
        }
        public Customer Customer_Factor(List<ClassFactorDetail> _lstHavale)
        {
            try
            {
                using (var _dcContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only the first detail row's FactorID is used to find the factor. An empty
                    // list makes First throw, so the method returns null.
                    var customerFactor = _dcContext.Factors.Where(w => w.Factor_ID == _lstHavale.First().FactorDetail_FactorID).Select(s => new { s.Customer }).FirstOrDefault();
                    // When no factor matches, customerFactor is null and this line throws, which
                    // the catch turns into null.
                    return customerFactor.Customer;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return null;
            }
        }
        //read settinggeneral * member
        public SettingsGeneral Load_Settings_General()
        {
            try
            {
                using (var _dcContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Picks the code 405 setting belonging to the current
                    // ClassDataBaseGartevel7.USID, or null when none exists.
                    SettingsGeneral setting = _dcContext.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 405 && w.SettingsGeneral_USID == ClassDataBaseGartevel7.USID).FirstOrDefault();
                    return setting;
                }
               
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return null;
            }
        }
        //Read of Customer * member
        public Customer Load_Customer(int _idSaveCustomer)
        {
            try
            {
                using (var _dcContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // FirstOrDefault gives null for an unknown id, the same result the catch gives
                    // on failure.
                    Customer _customer = _dcContext.Customers
                        .Where(w => w.Customer_ID == _idSaveCustomer).FirstOrDefault();
                    return _customer;
                }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return null;
            }
        }
        //Read csProduct * member
        public List<ClassFactorDetail> Product_Havale_Close(List<ClassFactorDetail> _lstHavale, int index_grdHavale, csProduct _Product_Search)
        {
            try
            {
                using (var _dcContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    string Product_UnitName = "";
                    // Every row is visited, but only the row at index_grdHavale is changed. An
                    // out-of-range index returns the list unchanged.
                    for (int i = 0; i < _lstHavale.Count; i++)
                    {
                        if (index_grdHavale == i)
                        {
                            _lstHavale[i].FactorDetail_ProductID = _Product_Search.Product_ID;
                            _lstHavale[i].FactorDetail_ProductName = _Product_Search.Product_Name;
                            _lstHavale[i].FactorDetail_ProductCode = _Product_Search.Product_Code;
                            _lstHavale[i].FactorDetail_ReferFactoDetailID = 41;
                            _lstHavale[i].FactorDetail_Count = 1;
                            // The unit name is chosen by priority: third unit, then second, then
                            // first, and null or 0 counts as unset. For example, Third=0 and
                            // Second=5 take unit 5's name. With none set, the row keeps its old
                            // unit. An id missing from Units throws, and the method returns null
                            // while the fields already written stay on the caller's list.
                            if (_Product_Search.Product_UnitThird != null && _Product_Search.Product_UnitThird != 0)
                                _lstHavale[i].FactorDetail_Unit = _dcContext.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else if (_Product_Search.Product_UnitSecond != null && _Product_Search.Product_UnitSecond != 0)
                                _lstHavale[i].FactorDetail_Unit = _dcContext.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else if (_Product_Search.Product_UnitFirst_ID != null && _Product_Search.Product_UnitFirst_ID != 0)
                                _lstHavale[i].FactorDetail_Unit = _dcContext.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;
                            Product_UnitName = _lstHavale[i].FactorDetail_Unit;
                            // Missing ratios default to 1, so conversions between units leave
                            // counts unchanged. Missing unit ids below become 0.
                            _lstHavale[i].RatioSecondTofirst = _Product_Search.Product_RatioSecondTofirst != null ? Convert.ToDouble(_Product_Search.Product_RatioSecondTofirst) : 1;
                            _lstHavale[i].RatioThirdToSecond = _Product_Search.Product_RatioThirdToSecond != null ? Convert.ToDouble(_Product_Search.Product_RatioThirdToSecond) : 1;
                            _lstHavale[i].unit1 = _Product_Search.Product_UnitFirst_ID != null ? Convert.ToInt32(_Product_Search.Product_UnitFirst_ID) : 0;
                            _lstHavale[i].unit2 = _Product_Search.Product_UnitSecond != null ? Convert.ToInt32(_Product_Search.Product_UnitSecond) : 0;
                            _lstHavale[i].unit3 = _Product_Search.Product_UnitThird != null ? Convert.ToInt32(_Product_Search.Product_UnitThird) : 0;

                            _lstHavale[i].FactorDetail_ProductID = _Product_Search.Product_ID;
                            // Left join from every non-recycled storage to this product's stock
                            // rows, so every such storage appears even without stock. For example,
                            // storages A and B where only A holds 4 give A:4 and B:0.
                            _lstHavale[i].StroePr = (from s in _dcContext.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                                     join sr in _dcContext.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == _Product_Search.Product_ID) on s.Storage_ID equals sr.StoreProduct_StorageID into table1
                                                     from z in table1.DefaultIfEmpty()
                                                     select new ClassFactorDetail.StoreProduct
                                                     {
                                                         // A storage with no stock row yields a null count,
                                                         // which is stored as 0.
                                                         Count = z.StoreProduct_Count ?? 0,
                                                         StoreID = s.Storage_ID,
                                                         StoreName = s.Storage_Name
                                                     }).ToList();
                            index_grdHavale = i;
                        }
                       
                    }
                    // This is the same list instance that was passed in, now modified.
                    return _lstHavale;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return null;
            }
        }
      
       

    }
}
