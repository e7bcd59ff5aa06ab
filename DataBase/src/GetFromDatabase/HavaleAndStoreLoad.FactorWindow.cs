/*
 * Fills one chosen row of a transfer list with a searched product's details and its stock in each
 * storage, and looks up factor records by id, by number or by refer id. Each method opens its own
 * data context through GetContaxt with the same arguments and disposes it before returning, so
 * calls share no state and can run in any order. Any exception is passed to
 * ClassExceptions.exeption and becomes a null result, or 0 for the number lookup, so callers must
 * check for these.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DatabaseContext;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using DataBase;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Only the element at index_grdHavale is changed, in place, and the same list is returned.
        /// If the index is outside 0..Count-1, no row is touched and the list comes back as it was.
        /// For example, with three rows and index 1, only row 1 receives the product.
        /// </summary>
        public List<csTransferProduct> Product_Havale_Close(List<csTransferProduct> _lstHavale, int index_grdHavale, csProduct _Product_Search)
        {
            try
            {
                using (AccountingDataContextDataContext _AccountingContractor = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    string unit = "";
                    for (int i = 0; i < _lstHavale.Count; i++)
                        if (index_grdHavale == i)
                        {
                            _lstHavale[i].ProductID = _Product_Search.Product_ID;
                            _lstHavale[i].ProductName = _Product_Search.Product_Name;
                            _lstHavale[i].ProductCode = _Product_Search.Product_Code ?? 0;
                            // Count and DisplayCount are reset to 1 whatever the row held before.
                            _lstHavale[i].Count = 1;
                            _lstHavale[i].DisplayCount = 1;
                            // The unit name comes from the third unit if set, else the second,
                            // else the first, where null or 0 counts as unset. For example, third
                            // 0 and second 5 gives the name of Units row 5. If none is set, Unit
                            // keeps its old value. If the chosen id has no Units row,
                            // FirstOrDefault gives null and reading Unit_Unit throws, so the whole
                            // call returns null.
                            if (_Product_Search.Product_UnitThird != null && _Product_Search.Product_UnitThird != 0)
                                _lstHavale[i].Unit = _AccountingContractor.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else
                                if (_Product_Search.Product_UnitSecond != null && _Product_Search.Product_UnitSecond != 0)
                                _lstHavale[i].Unit = _AccountingContractor.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else
                                    if (_Product_Search.Product_UnitFirst_ID != null && _Product_Search.Product_UnitFirst_ID != 0)
                                _lstHavale[i].Unit = _AccountingContractor.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;
                            unit = _lstHavale[i].Unit;
                            // A missing ratio becomes 1, so a product with one unit converts 1:1.
                            // Fractions are kept, so a ratio of 2.5 stays 2.5.
                            _lstHavale[i].Ratio2Be1 = _Product_Search.Product_RatioSecondTofirst == null ? 1 : Convert.ToDouble(_Product_Search.Product_RatioSecondTofirst);
                            _lstHavale[i].Ratio3Be2 = _Product_Search.Product_RatioThirdToSecond == null ? 1 : Convert.ToDouble(_Product_Search.Product_RatioThirdToSecond);
                            // Null unit ids are stored as 0, the same value the unit choice above
                            // treats as unset.
                            _lstHavale[i].unitFirst = Convert.ToInt32(_Product_Search.Product_UnitFirst_ID == null ? 0 : _Product_Search.Product_UnitFirst_ID);
                            _lstHavale[i].unitSecond = Convert.ToInt32(_Product_Search.Product_UnitSecond == null ? 0 : _Product_Search.Product_UnitSecond);
                            _lstHavale[i].unitThird = Convert.ToInt32(_Product_Search.Product_UnitThird == null ? 0 : _Product_Search.Product_UnitThird);
                            _lstHavale[i].ProductID = _Product_Search.Product_ID;
                            // This is a left join: each storage whose Storage_Receyle is false or
                            // null appears once per matching stock row, or once with Count 0 if it
                            // holds none of this product. For example, storages A and B with 7
                            // units only in A give A:7 and B:0.
                            _lstHavale[i].StroePr = _AccountingContractor.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                 .GroupJoin(_AccountingContractor.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == _Product_Search.Product_ID),
                                s => s.Storage_ID, p => p.StoreProduct_StorageID, (s, sr) => new { s, sr }).SelectMany(h__TransparentIdentifier0 => h__TransparentIdentifier0.sr.DefaultIfEmpty(), (h__TransparentIdentifier0, z) =>
                             new csTransferProduct.StoreProduct
                             {
                                 Count = z.StoreProduct_Count ?? 0,
                                 StoreID = h__TransparentIdentifier0.s.Storage_ID,
                                 StoreName = h__TransparentIdentifier0.s.Storage_Name
                             }).ToList();
                            index_grdHavale = i;
                        }
                    return _lstHavale;
                }

            }
            catch (Exception _ex)
            {
                // Errors from the unit lookup or the storage query end here, and the caller gets
                // null instead of the list.
                ClassExceptions.exeption(_ex, "");
                return null;
            }
        }
        /// <summary>
        /// Finds the factor from the first detail's FactorDetail_FactorID. It returns null if no
        /// factor matches. An empty list throws at index 0, which is caught and also gives null.
        /// </summary>
        public Factor Load_Factor_Number(List<ClassFactorDetail> _lstHavale)
        {
            try
            {
                using (AccountingDataContextDataContext _AccountingContractor = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Factor _Factor = _AccountingContractor.Factors.Where(w => w.Factor_ID == _lstHavale[0].FactorDetail_FactorID).FirstOrDefault();
                    return _Factor;
                }

            }
            catch (Exception _ex)
            {
                ClassExceptions.exeption(_ex, "");
                return null;
            }

        }
        /// <summary>
        /// Returns the Factor_FactorNum of the factor with this id. A missing factor, a null number
        /// and an error all give 0, so a 0 result cannot tell these cases apart.
        /// </summary>
        public decimal Load_Factor_Number_Window(decimal _FactorDetail_FactorID)
        {
            try
            {
                using (AccountingDataContextDataContext _AccountingContractor = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    decimal _number = _AccountingContractor.Factors.Where(w => w.Factor_ID == _FactorDetail_FactorID).Select(s => s.Factor_FactorNum).FirstOrDefault() ?? 0;
                    return _number;
                }

            }
            catch (Exception _ex)
            {
                ClassExceptions.exeption(_ex, "");
                return 0;
            }
        }
        /// <summary>
        /// Matches on factor number, leaves out factors whose Factor_Recycle is true, and accepts
        /// either of the two refer ids. Passing the same value twice filters on one refer id. If
        /// nothing matches, the list is empty. On error, the result is null.
        /// </summary>
        public List<Factor> Load_Factor_Window(decimal _Number,int _referFactor,int _referfactor2)
        {
            try
            {
                using (AccountingDataContextDataContext _AccountingContractor = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<Factor> _lstFactor = new List<Factor>();
                    _lstFactor = _AccountingContractor.Factors.Where(w => w.Factor_FactorNum == _Number && ( w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == _referFactor || w.Factor_ReferID == _referfactor2)).ToList();
                    return _lstFactor;
                }
            }
            catch (Exception _ex)
            {
                ClassExceptions.exeption(_ex, "");
                return null;
            }
        }
        /// <summary>
        /// Unlike the overload above, this one applies no recycle filter, so recycled factors with
        /// this id are returned too.
        /// </summary>
        public List<Factor> Load_Factor_Window(int factorID)
        {
            try
            {
                using (AccountingDataContextDataContext _AccountingContractor = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<Factor> _lstFactor = new List<Factor>();
                    _lstFactor = _AccountingContractor.Factors.Where(w => w.Factor_ID == factorID).ToList();                    
                    return _lstFactor;
                }
            }
            catch (Exception _ex)
            {
                ClassExceptions.exeption(_ex, "");
                return null;
            }
        }
    }
}
