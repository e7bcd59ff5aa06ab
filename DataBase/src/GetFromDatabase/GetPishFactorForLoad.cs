/*
 * Loads a PishFactor header and its PishFactorDeatails lines into ClassFactor and
 * PishFactorForTreeViewTemp objects. GetPishFactorFromPishFactorDetail reads the header and builds
 * a unit list that starts with a placeholder entry. It also builds a storage list chosen by
 * Global.IsBelsatra and passes both lists to GetPishDetaolFactorForFactorPish to fill
 * FactoreDetailPishStands. Each method opens its own data context, and the line builder looks up
 * stock counts, unit names, colour values and unit fees for each line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    public class GetPishFactorForLoad
    {
        /// <summary>
        /// گرفتن پیش فاکتور از روی جزئیات پیش فاکتور
        /// </summary>
        /// <param name="factorid">شماره پیش فاکتور</param>
        /// <returns>پیش فاکتور از روی جزئیات پیش فاکتور</returns>
        public List<ClassFactor> GetPishFactorFromPishFactorDetail(int factorid)
        {
            var dbCon = new AccountingDataContextDataContext();
            var lstFactor = new List<ClassFactor>();

            // An id with no PishFactor row leaves factor null, and the header reads below throw.
            var factor = dbCon.PishFactors.FirstOrDefault(f => f.PishFactor_ID == factorid);
            var lstUnitq = new List<Unit>();
            // The placeholder Unit_ID 0 is placed ahead of all Units, so a line whose unit id is 0
            // still matches an entry and each real unit sits one place later than in dbCon.Units.
            lstUnitq.Add(new Unit { Unit_ID = 0, Unit_Name = "--" });
            lstUnitq.AddRange(dbCon.Units);

            List<Storage> lstStore;
            // With Global.IsBelsatra set, every non-recycled storage is offered; otherwise the
            // list holds the storages of branch Security.CrntBrnch, recycled or not.
            if (Global.IsBelsatra)
            {
                lstStore = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
            }
            else
            {
                lstStore = dbCon.Storages.Where(c => c.Storage_BranchsID == Security.CrntBrnch)
                    .ToList();
            }

            // Same string round trip as the Factor loader: a value that does not parse as an
            // integer, or one outside the Int32 range, throws.
            var intnull = Convert.ToInt32(Int64.Parse(factor.PishFactor_StaticsID.ToString()));
            // Unlike the Factor loader, every nullable money field falls back to 0, Tax is copied
            // without the Satim_Payment check, ReferFactor falls back to 0 and KindPersonID to 1.
            var q = new ClassFactor
            {
                FactorDate = factor.PishFactor_Date,
                FactorID = factorid,
                FactorNo = factor.PishFactor_No,
                FactorTime = factor.PishFactor_Time,
                ReferFactor = factor.PishFactor_ReferFactorID ?? 0,
                Serial = factor.PishFactor_Serial,
                StatisticsID = intnull,
                Title = factor.PishFactor_Title,
                TypeofFactor = factor.PishFactor_TypeOfFactor,
                TotallAmount = factor.PishFactor_TotalAmount ?? 0,
                SumAmount = factor.PishFactor_SumAmount ?? 0,
                 Discount = factor.PishFactor_Discount ?? 0,
                Tax = factor.PishFactor_Tax ?? 0,
                ShipingCost = factor.PishFactor_ShipingCost ?? 0,
                TotalNet = factor.PishFactor_TotalNet ?? 0,
                AmountShamol = factor.PishFactor_AmountShamol ?? 0,
                PayType = factor.PishFactor_PayType ?? 0,
                AmountWithOutTax = factor.PishFactor_AmountWithOutTax ?? 0,
                MaliyatArzesh = factor.PishFactor_MaliyatArzesh ?? 0,
                MaliyatAkhaz = factor.PishFactor_MaliyatAkhaz ?? 0,
                Takhfif = factor.PishFactor_Takhfif ?? 0,
                TypeTaxation = factor.Satim_Payment ?? 0,
                TaxVoyagePrice = factor.PishFactor_TaxVoyagePrice ?? 0,
                VoyagePrice = factor.PishFactor_VoyagePrice ?? 0,
                FactoreDetailPishStands = GetPishDetaolFactorForFactorPish(factorid, lstUnitq, lstStore),
                Comment = factor.PishFactor_Comment,
                DocId = factor.PishFactor_DocID ?? 0,
                WeightLoad = factor.PishFactor_weightLoad ?? 0,
                PriceWeight = factor.PishFactor_PriceWeight ?? 0,
                SumWeightpriceLoad = factor.PishFactor_SumWeightpriceLoad ?? 0,
                NameBackGround = factor.PishFactor_NameBackGround,
                KindPersonID = factor.PishFactor_KindPerson_ID ?? 1,
                TypePersonID = factor.Persson_Type ?? 0,
           };
            // The result always holds exactly one ClassFactor.
            lstFactor.Add(q);
            return lstFactor;
        }

        /// <summary>
        /// گرفتن جزئیات کالای پیش فاکتور
        /// </summary>
        /// <param name="pishFactorId">شماره پیش فاکتور</param>
        /// <param name="lstUnitq">لیست واحد کالا</param>
        /// <param name="lstStore">لیست انبارهای کل</param>
        /// <returns>جزئیات کالای پیش فاکتور</returns>
        public List<PishFactorForTreeViewTemp> GetPishDetaolFactorForFactorPish(int pishFactorId, List<Unit> lstUnitq, List<Storage> lstStore)
        {
            var dbCon = new AccountingDataContextDataContext();
            // The query mixes PishFactorDeatails with the in-memory lstStore and lstUnitq and runs
            // only at the ToList at the end.
            var q = from c in dbCon.PishFactorDeatails.Where(w => w.PishFactorID == pishFactorId)
                    select new PishFactorForTreeViewTemp
                    {
                        // Barcode falls back to "---" when the line has no Product. Profit starts
                        // at 0 and Undolist starts empty for every line.
                        FactorDetail_AgreeFromSanad = c.PishFactorDetail_AgreeFromSanad,
                        Idforsef = c.PishFactorDetail_ID,
                        PishFactorDetail_ProductID = (int)c.PishFactorDetail_ProductID,
                        Barcode = c.Product != null ? c.Product.Product_Code.ToString() : "---",
                        Price = c.PishFactorDetail_Price,
                        Total = c.PishFactorDetail_Total,
                        Count = (double)c.PishFactorDetail_Count,
                        Name = c.PishFactorDetail_Name,
                        ProductName = c.Product.Product_Name,
                        Store = c.PishFactorDetail_StoreID + "-" + c.Storage.Storage_Name,
                        Tax = c.PishFactorDetail_Tax,
                        Discount = c.PishFactorDetail_Discont,
                        Profit = 0,
                        Undolist = new List<PishFactorUndoProduct>(),
                        Unitid = c.PishFactorDetail_UnitID,
                        Productc = c.Product.Product_Code,
                        Productprice = c.Product.Product_LastFeeBuy ?? 0,
                        Byprice = c.Product.Product_FeeBuy ?? 0,
                        Tartibi = c.PishFactorDetail_Ordered,
                        Rate = c.Rate,
                        ShipingCost = c.PishFactorDetail_ShipingCost,
                        SumCast = c.PishFactorDetail_SumCast,
                        LastFeeBuyCast = c.PishFactorDetail_LastFeeBuyCast,
                        PishFactorDetailTax = c.PishFactorDetail_Tax,
                        Preferencec = c.PishFactorDetail_ProductID,
                        Store2 = (from store in lstStore
                                      // ReSharper disable CompareOfFloatsByEqualityOperator
                                  where (store.Storage_Arzesh == true || store.Storage_ID == c.PishFactorDetail_StoreID) && (c.PishFactorDetail_Count != 0)
                                        // ReSharper restore CompareOfFloatsByEqualityOperator
                                  select new StoreProduct
                                  {
                                      // A storage is listed when Storage_Arzesh is true or it is
                                      // the line's own store, and no storage is listed when the
                                      // line count is 0. StoreNum joins a fixed label, this
                                      // product's StoreProduct_Count in that storage, a space and
                                      // the product's first unit name. Product id 0 shows "0"
                                      // without a unit.
                                      StoreNum = "تعداد :  " + (c.PishFactorDetail_ProductID == 0
                                                                 ? "0"
                                                                 : (from p in dbCon.StoreProducts
                                                                     where
                                                                         p.StoreProduct_ProductID ==
                                                                         c.PishFactorDetail_ProductID
                                                                         && p.StoreProduct_StorageID == store.Storage_ID
                                                                     select p.StoreProduct_Count).
                                                                        FirstOrDefault() + " " +
                                                                    (from un2 in dbCon.Products
                                                                     where
                                                                         un2.Product_ID ==
                                                                         c.PishFactorDetail_ProductID
                                                                     join un in dbCon.Units on un2.Product_UnitFirst_ID
                                                                         equals un.Unit_ID
                                                                     select un.Unit_Name).FirstOrDefault()),
                                      Name = store.Storage_Name
                                  }).ToList(),
                        Color = (from hdv in dbCon.PishFactorDateils_Valueofecco_Tbls
                                 where hdv.PishFactorDateils_ID == c.PishFactorDetail_ID
                                 select new LightDark()
                                 {
                                     // Color takes every PishFactorDateils_Valueofecco_Tbls row
                                     // for this line, along with its text and background colours.
                                     ItemId = hdv.Item_ID,
                                     Name = hdv.Value_ECO,
                                     ColorForeground = hdv.Value_ECO_Color_Text,
                                     ColorBackground = hdv.Value_ECO_Color_BackGround,

                                 }).ToList(),

                        UnitList = (from un in lstUnitq

                                    where (un.Unit_ID == c.PishFactorDetail_UnitID)
                                    select new Unittemp1()
                                    {
                                        // UnitList has one entry for each unit in lstUnitq whose
                                        // id matches the line's unit. Fee is the first
                                        // StaticVariable_Num for this product and unit, or 0 when
                                        // there is none. IndexX is the unit's 1-based position in
                                        // lstUnitq; with the list built above, the placeholder is
                                        // 1 and the first real unit 2.
                                        UnitID = (int)c.PishFactorDetail_UnitID,
                                        UnitNameID = c.Product != null ? un.Unit_ID.ToString() : "---",
                                        Name = un.Unit_Name,
                                        Fee = dbCon.StaticVariable_Units.Where(w => w.ProductID == c.PishFactorDetail_ProductID && w.Unit_ID == c.PishFactorDetail_UnitID).Select(s => (int)s.StaticVariable_Num).FirstOrDefault(),
                                        IndexX = lstUnitq.IndexOf(un) + 1,

                                    }).OrderBy(or => lstUnitq.IndexOf(dbCon.Units.Single(s => s.Unit_ID == or.UnitID))).ToList(),

                     };
            // A pish factor with no lines gives an empty list.
            return q.ToList();
        }

    }
}
