/*
 * Runs read-only lookups for the partial GetFactorQueries class: duplicate-number checks, currency
 * rates, stock totals, tax and dues percentages, last fees and the next document number. Each
 * method opens its own data context through GetContaxta(1) inside a using block. The only
 * exception is GetFactorNumber, which can use a context the caller passes in. The methods share no
 * state. Rows whose recycle flag is true are left out wherever that flag is tested, while a null
 * flag counts as active. A failure is passed to ClassExceptions.exeption, and the method then
 * returns its defaults instead of throwing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data.SqlClient;
using System.Data;
using AccountingDataContext;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DatabaseContext;
namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Reports whether an active row of the given refer type already holds this number. A row
        /// counts as active when its recycle flag is false or null.
        /// </summary>
        public bool CheckFactorNum(int ReferFactor, decimal? facrorNum)
        {

            // Stays false when no row matches or when the query throws, so a failure reads as
            // "number not taken".
            bool Result = false;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    if
                        (
                            db.Factors.Any(w => w.Factor_ReferID == ReferFactor && w.Factor_FactorNum == facrorNum && (w.Factor_Recycle == false || w.Factor_Recycle == null))
                        )
                    {
                        Result = true;
                    }
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
            return Result;
        }

        /// <summary>
        /// این تابع نسبت واحد ارز انتخاب شده رابه دینار باز می گرداند
        /// </summary>
        /// <param name="_Currency_ID">واحد ارز انتخاب شده</param>
        /// <param name="_dtpDate">تاریخ مورد نظر</param>
        /// <param name="_CuurencyUnitPrice">قمیت واحد ارز به دینار</param>
        public bool GetCuurencyUnitPrice(int? _Currency_ID, DateTime? _dtpDate, out decimal? _CuurencyUnitPrice)
        {
            bool Result = false;
            _CuurencyUnitPrice = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Takes the newest rate dated on or before the given date. For example, with
                    // rates dated the 1st and the 10th and a date of the 5th, the rate from the
                    // 1st is returned. If no earlier rate exists, FirstOrDefault leaves the value
                    // null rather than 0.
                    _CuurencyUnitPrice = db.FluctuationsCommodityPrices
                        .Where(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == _Currency_ID && w.FluctuationsCommodityPrices_Date <= _dtpDate).OrderByDescending(o => o.FluctuationsCommodityPrices_Date)
                        .Select(s => s.FluctuationsCommodityPrices_CuurencyUnitPrice).FirstOrDefault();
                };
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
            return Result;
        }

        /// <summary>
        /// چک کردن تعداد کالای انتخاب شده در فاکتور
        /// </summary>
        public bool GetProductFactorCount(int _Product_ID, out decimal? _Count)
        {
            bool Result = false;
            _Count = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Adds up the count of every storage row for the product, whatever the
                    // storage, so the result is the product's total across all storages.
                    _Count = db.StoreProducts
                        .Where(w => w.StoreProduct_ProductID == _Product_ID)
                        .Sum(s => s.StoreProduct_Count);
                };
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
            return Result;
        }

        /// <summary>
        /// Both percentages are set to 0 before the query, so an unknown group ID or a failed query
        /// leaves them at 0.
        /// </summary>
        public void GetTax_Dues(int factorGroup_ID, out double taxPercent, out double duesPercent)
        {
            duesPercent = 0;
            taxPercent = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var factGr = db.FactorGroups.Where(p => p.FactorGroup_ID == factorGroup_ID).FirstOrDefault();

                    // The null-conditional read covers a group ID with no matching row.
                    duesPercent = factGr?.FactorGroup_DuesPercent ?? 0;
                    taxPercent = factGr?.FactorGroup_TaxPercent ?? 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Returns the stock left in the detail's storage after taking away the detail's count. It
        /// returns 0 if the query throws.
        /// </summary>
        public decimal GetRemainProduct(SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail detail)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Reads only the first matching product and storage row. A missing row or a
                    // null count becomes 0, so with no stock row and a detail count of 3 the
                    // result is -3. With a stock of 10 it is 7.
                    var remain = db.StoreProducts.Where(w => w.StoreProduct_ProductID == detail.FactorDetail_ProductID && w.StoreProduct_StorageID == detail.FactorDetail_StoreID)
                        .Select(w => w.StoreProduct_Count).FirstOrDefault() ?? 0;
                    var remainCalc = remain - detail.FactorDetail_Count;
                    return remainCalc;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
            return 0;

        }

        public bool GetProductPishFactorCount(out decimal? _CountPishFactor, out decimal? _CountStor, int _Product_ID)
        {
            bool Result = false;
            _CountPishFactor = 0;
            _CountStor = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Totals the product's counts on rows whose parent has refer ID 33 and a
                    // status other than 2. It does this next to the overall stored total below, so
                    // the caller gets both figures from one call.
                    _CountPishFactor = db.PishFactorDeatails.Where(w => w.PishFactorDetail_ProductID == _Product_ID
                        && w.PishFactor.PishFactor_ReferID == 33 && w.PishFactor.PishFactor_Status != 2)
                        .Sum(s => s.PishFactorDetail_Count);

                    _CountStor = db.StoreProducts.Where(w => w.StoreProduct_ProductID == _Product_ID)
                        .Sum(s => s.StoreProduct_Count);

                };
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
            return Result;
        }

        public bool GetProductLastFee(out decimal? _LastFeeProduct, int _Product_ID)
        {
            bool Result = false;
            _LastFeeProduct = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Picks the fee from the most recent active row with refer ID 1 for this
                    // product. Rows on the same date are ordered by the higher parent ID.
                    // FirstOrDefault leaves null when none exists.
                    _LastFeeProduct =
                        db.FactorDetails.Where(w => (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) && w.FactorDetail_ProductID == _Product_ID && w.Factor.Factor_ReferID == 1)
                        .OrderByDescending(o => o.Factor.Factor_FactorDate).ThenByDescending(o => o.Factor.Factor_ID).Select(s => s.FactorDetail_FeeAmount).FirstOrDefault();
                };
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);
            }
            return Result;
        }

        /// <summary>
        /// Works out the next number for a refer type. Each branch takes the highest number among
        /// active rows of the relevant kinds and adds 1. With no rows the result is 1, because the
        /// null maximum becomes 0 before the increment. If the query throws, the value held at that
        /// point is returned, which is 1 if no query had finished.
        /// </summary>
        public decimal GetFactorNumber(int ReferFactor, int FactorGroupID, AccountingDataContextDataContext dbConNew = null)
        {
            decimal _Number = 1;
            try
            {
                if (dbConNew == null)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        // These two refer types are numbered from the PishFactors table rather
                        // than the Factors table.
                        if (ReferFactor == (int)SharedDLL.ReferFactor.Factor_Fe_Serial || ReferFactor == (int)SharedDLL.ReferFactor.Factor_PrePurches)
                        {
                            _Number = (db.PishFactors
                                        .Where(w => (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null) && w.PishFactor_ReferID == ReferFactor)
                                        .Max(s => s.PishFactor_FactorNum) ?? 0) + 1;

                            // When the commercial option is on, the serial type also looks at the
                            // Factor_Fe maximum and takes the larger next number, so the two
                            // series never hand out a number the other has used. For example, with
                            // 10 here and 15 there, the result is 16.
                            if (new ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.OptionStr.Permission_CommercialFactor, db))
                            {
                                if (ReferFactor == (int)SharedDLL.ReferFactor.Factor_Fe_Serial)
                                {
                                    var facNum = db.Factors
                                        .Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == (int)SharedDLL.ReferFactor.Factor_Fe)
                                        .Max(s => s.Factor_FactorNum) ?? 0;

                                    facNum += 1;
                                    _Number = Math.Max(facNum, _Number);
                                }
                            }
                        }
                        else if (ReferFactor == (int)SharedDLL.ReferFactor.CurrencyOrders)
                        {
                            
                            // Currency orders are numbered from their FishID column, not from a
                            // factor number.
                            decimal max = db.CurrencyOrders
                                .Where(w => (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null) && w.CurrencyOrder_ReferID == ReferFactor)
                                .Max(m => m.CurrencyOrder_FishID) ?? 0;
                            _Number = max + 1;
                        }
                        else
                        {
                            if (FactorGroupID == 0)
                            {
                                if (ReferFactor == (int)SharedDLL.ReferFactor.FE_Factor)
                                {
                                    // This type shares one sequence with the currency-order refer
                                    // ID inside the Factors table.
                                    decimal NumFe =
                                        db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == ReferFactor || w.Factor_ReferID == (int)SharedDLL.ReferFactor.CurrencyOrders))
                                        .Max(s => s.Factor_FactorNum) ?? 0;
                                    _Number = NumFe + 1;
                                }
                                else if (new ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.OptionStr.Permission_FactorPrice, db) && (ReferFactor == (int)SharedDLL.ReferFactor.Factor_Fe || ReferFactor == 40))
                                {
                                    decimal NumFe =
                                        db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == (int)SharedDLL.ReferFactor.Factor_Fe || w.Factor_ReferID == 40))
                                        .Max(s => s.Factor_FactorNum) ?? 0;
                                    _Number = NumFe + 1;
                                }
                                else
                                {
                                    _Number =
                                        db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor)
                                        .Max(s => s.Factor_FactorNum) ?? 0;
                                    _Number += 1;
                                }

                                // Mirrors the serial branch above: Factor_Fe also takes the serial
                                // series' next number when it is larger, keeping both series in
                                // step.
                                if (new ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.OptionStr.Permission_CommercialFactor, db) && ReferFactor == (int)SharedDLL.ReferFactor.Factor_Fe)
                                {
                                    
                                    decimal Num =
                                    db.PishFactors
                                        .Where(w => (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null) && w.PishFactor_ReferID == (int)SharedDLL.ReferFactor.Factor_Fe_Serial)
                                        .Max(s => s.PishFactor_FactorNum) ?? 0;

                                    Num += 1;
                                    _Number = Math.Max(Num, _Number);
                                }
                            }
                            else
                            {
                                // With a group given, numbering follows that group's start and end
                                // range. An unknown group ID leaves the result at 1.
                                var facGroup = db.FactorGroups.Where(w => w.FactorGroup_ID == FactorGroupID).FirstOrDefault();
                                if (facGroup != null)
                                {
                                    // Only numbers inside the group's start-to-end range count
                                    // until the range is full. Numbers of the same type used by
                                    // other groups do not move this group forward before then.
                                    decimal Num =
                                        db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber && w.Factor_FactorNum <= facGroup.FactorGroup_EndNumber)
                                        .Max(s => s.Factor_FactorNum) ?? 0;

                                    // Once the range is full, numbering continues after the highest
                                    // number from the start onward.
                                    if (Num >= facGroup.FactorGroup_EndNumber)
                                    {
                                        // For example, with a range of 1000 to 1999 that is full
                                        // and a highest number of 2003 beyond it, the next number
                                        // is 2004.
                                        Num = db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber)
                                            .Max(s => s.Factor_FactorNum) ?? 0;
                                    }

                                    // No active number inside the range means the group starts at
                                    // its own start number. With 1000 to 1999 and nothing used,
                                    // the result is 1000. With 1000 to 1005 used, it is 1006.
                                    if (Num == 0)
                                    {
                                        _Number = facGroup.FactorGroup_StartNumber.Value;
                                    }
                                    else
                                    {
                                        _Number = Num + 1;
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    // The caller's context is used as is and is not disposed here. This path
                    // ignores the group ranges and the option-based shared sequences, and always
                    // numbers the refer type on its own.
                    _Number =
                       dbConNew.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor)
                       .Max(s => s.Factor_FactorNum) ?? 0;
                    _Number = _Number + 1;
                }
            }
            catch (Exception ex)
            {

                // Logs the failure and falls through to return _Number as it stands.
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return _Number;
        }


    }
}
