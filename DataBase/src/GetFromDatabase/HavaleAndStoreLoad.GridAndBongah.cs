/*
 * Loads product debt report rows from a stored procedure, stores per-user grid settings, and fills
 * one row of a detail list with a chosen product and its units. The debt search turns nullable
 * procedure columns into report objects, using 0 where a value is missing. Grid settings are
 * filtered by refer id 50 and the current ClassDataBaseAsan7.USID, so loading and saving work on
 * the same set of rows. Every method catches exceptions, passes them to ClassExceptions.exeption,
 * and then returns a fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.Model.Bongah.ReportBongah;
using DatabaseContext = SharedDLL.DatabaseContext;
namespace DataBase.GetFromDatabase
{
  public  partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Either filter may be null and is passed to the procedure unchanged.
        /// </summary>
        public List<csReportBedehiKala> SearchTalabBedehiKala(long? _ProductCode, long? _CustomerCode)
        {
            // The list is created before the try, so a failure returns an empty list rather than
            // null.
            List<csReportBedehiKala> lst = new List<csReportBedehiKala>();
            try
            {

                List<SharedDLL.usp_Anbardari_Talab_Bedehi_ProductResult> _BedehiResult = SharedClassStatic.asan_dbAsan7_Shared.usp_Anbardari_Talab_Bedehi_Product(_CustomerCode, _ProductCode).ToList();
                // A null radif, code or SumCount becomes 0, while names are copied as they are,
                // even when null.
                lst = _BedehiResult.Select(w => new csReportBedehiKala
                {
                    Row1 = w.radif ?? 0,
                    ProductCode = w.productCode ?? 0,
                    ProductName = w.productName,
                    CustomerCode = w.CustomerCode ?? 0,
                    CustomerName = w.customerName,
                    Bedehkar = w.SumCount ?? 0

                }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lst;
        }

        #region Load  and Delete  Save Grid Setting
        /// <summary>
        /// Returns this user's rows for refer id 50, or null only when an exception was caught, so
        /// callers must tell null apart from an empty list.
        /// </summary>
        public List<AccountingDataContext.GridSetting> Load_Grid_Setting()
        {
            List<AccountingDataContext.GridSetting> lst = null;
            try
            {

                // A new context is opened for each call and disposed when the using block ends.
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    lst = dc.GridSettings.Where(w => w.GridSettings_ReferID == 50 && w.GridSettings_USID == ClassDataBaseAsan7.USID).ToList();

                    return lst;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Replaces this user's whole set of refer-id-50 settings with the given list, and returns
        /// 0 whether or not the save succeeded.
        /// </summary>
        public int Save_And_Delete_Grid_Setting(List<AccountingDataContext.GridSetting> _Grid_Setting)
        {
            List<AccountingDataContext.GridSetting> lst;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The same filter as Load_Grid_Setting, so a later load returns what was saved
                    // here.
                    lst = dc.GridSettings.Where(w => w.GridSettings_ReferID == 50 && w.GridSettings_USID == ClassDataBaseAsan7.USID).ToList();
                    if (lst.Count > 0)
                        dc.GridSettings.DeleteAllOnSubmit(lst);
                    // The delete and insert are both queued and sent in one SubmitChanges, and an
                    // empty input list just clears the existing rows.
                    dc.GridSettings.InsertAllOnSubmit(_Grid_Setting);
                    dc.SubmitChanges();

                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return 0;
        }
        #endregion
        /// <summary>
        /// Changes only the row at index_grdHavale, in place, and returns the same list object; an
        /// index outside the list leaves every row unchanged.
        /// </summary>
        public List<csBongahDetail> Product_Bongah_Close(List<csBongahDetail> _lstHavale, int index_grdHavale,
            SharedDLL.fld_ControlClass.csProduct _Product_Search, List<csBongahDetail.StoreProduct> _store,List<csBongahDetail.csSelectDate> ListDate=null)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dc = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    for (int i = 0; i < _lstHavale.Count; i++)
                    {
                        if (index_grdHavale == i)
                        {

                            #region Default Product Row
                            _lstHavale[i].ProductID = _Product_Search.Product_ID;
                            _lstHavale[i].ProductName = _Product_Search.Product_Name;
                            _lstHavale[i].ProductCode = _Product_Search.Product_Code ?? 0;
                            _lstHavale[i].DetailReferID = _Product_Search.Product_Type ?? 0;
                            // Choosing a product resets both counts to 1, whatever was entered
                            // before.
                            _lstHavale[i].Count = 1;
                            _lstHavale[i].DisplayCount = 1;
                            _lstHavale[i].ProductID = _Product_Search.Product_ID;
                            #endregion

                            #region Multi Unit Product
                            // For type 41, the default unit is the third unit if it is set and
                            // non-zero, else the second, else the first; its name is read from
                            // Units. Example: first=3, second=7, third=0 gives the name of unit 7.
                            // If no unit is set, selectUnitDefault keeps its previous value.
                            if (_Product_Search.Product_Type == 41 && _Product_Search.Product_Type != null)
                            {
                                if (_Product_Search.Product_UnitThird != null && _Product_Search.Product_UnitThird != 0)
                                    _lstHavale[i].selectUnitDefault = dc.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitThird).FirstOrDefault().Unit_Unit;
                                else if (_Product_Search.Product_UnitSecond != null && _Product_Search.Product_UnitSecond != 0)
                                    _lstHavale[i].selectUnitDefault = dc.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                                else if (_Product_Search.Product_UnitFirst_ID != null && _Product_Search.Product_UnitFirst_ID != 0)
                                    _lstHavale[i].selectUnitDefault = dc.Units.Where(w => w.Unit_ID == _Product_Search.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;
                                // A missing ratio defaults to 1, and a missing unit id defaults to
                                // 0.
                                _lstHavale[i].RatioSecondTofirst = _Product_Search.Product_RatioSecondTofirst != null ? (float)Convert.ToDouble(_Product_Search.Product_RatioSecondTofirst) : 1;
                                _lstHavale[i].RatioThirdToSecond = _Product_Search.Product_RatioThirdToSecond != null ? (float)Convert.ToDouble(_Product_Search.Product_RatioThirdToSecond) : 1;
                                _lstHavale[i].unit1 = _Product_Search.Product_UnitFirst_ID != null ? Convert.ToInt32(_Product_Search.Product_UnitFirst_ID) : 0;
                                _lstHavale[i].unit2 = _Product_Search.Product_UnitSecond != null ? Convert.ToInt32(_Product_Search.Product_UnitSecond) : 0;
                                _lstHavale[i].unit3 = _Product_Search.Product_UnitThird != null ? Convert.ToInt32(_Product_Search.Product_UnitThird) : 0;
                                // The row stores references to the caller's store and date lists,
                                // and ListDate may be null.
                                _lstHavale[i].StroePr = _store;
                                _lstHavale[i].lstDateBongah = ListDate;
                            }
                            #endregion

                            #region Single Unit Product
                            // Types 55 and 56 get a fixed unit label and unit1 = 1; any other type
                            // apart from 41 keeps only the default fields set above.
                            if (_Product_Search.Product_Type == 55 || _Product_Search.Product_Type == 56)
                            {
                                _lstHavale[i].selectUnitDefault = "عدد";
                                _lstHavale[i].unit1 = 1;
                            }
                            #endregion
                        }
                    }

                    return _lstHavale;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception, so callers receive null instead of the list.
            return null;
        }
    }
}
