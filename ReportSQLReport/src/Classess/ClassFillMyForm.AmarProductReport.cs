/*
 * Builds the rows of a product stock report as ClassAmarProduct objects from database stored
 * procedures. The report type picks one of two procedures. Each returned row is mapped to
 * quantities in up to three units, buy prices that may be masked and an optional picture. An
 * optional second pass left-joins stocktaking remains onto the rows already built. Whether buy
 * prices are hidden is decided once at the start and applied in every mapping, and product
 * pictures are read once into memory and matched by product ID in each projection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using System.Windows;
using System.Data;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Stimulsoft.Report.Components;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Returns the report rows and sets RowCountAll to the number of rows the chosen procedure
        /// yielded, counted after the zero-count filter in report type 1. The procedures receive
        /// SharedClassStatic.USID together with the store, date, group and parent-code arguments.
        /// All joins and unit conversions then run in memory.
        /// </summary>
        public List<ClassAmarProduct> AmarProduct2(int? _USID, int? _ProductId, int? _storeID, DateTime? _ToDate, int? _referId, int? _StartPagt, int? _PageCount, int typereport, int? _GroupID, long? _ParentCode, bool? IsShowJustMojodi, out int? RowCountAll, bool isShowAmarAnbardari, bool IsShowAllProduct, bool isShowImage, int? StoreGroupID)
        {

            // Buy price data is shown unless this flag is set. When SharedClassStatic.USID is 1
            // the option is never read, so that user always sees buy prices; any other user gets
            // the boolean value of user option 420.
            bool isDontShowBuyPrice = false;
            if (SharedClassStatic.USID != 1)
                isDontShowBuyPrice = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(420, null);


            // Both lists start empty so the image group joins below still work when isShowImage is
            // false, giving every product an empty picture group.
            List<ClassAmarProduct> inlist = new List<ClassAmarProduct>();
            List<ProductPicture> imglist = new List<ProductPicture>();
            if (isShowImage)
            {
                // Reads every ProductPicture row from the attachment database in one query. The
                // context is disposed at the end of the using block, so the query must be
                // materialized with ToList inside it.
                using (SharedAttachmentDataBaseDataContext Db = new GetContaxt().GetContaxta(6)as SharedAttachmentDataBaseDataContext)
                {

                    imglist = (from im in Db.ProductPictures
                               select im).ToList();

                }
            }

            // The out parameter gets a value here so it is assigned on every path; each branch
            // then overwrites it with its own row count.
            RowCountAll = 0;
            if (typereport == 1)
            {
                // Type 1 calls sp_AmarProduct2, which also takes a product ID and a store group.
                // Rows with a zero summed count are dropped unless IsShowAllProduct is true, and
                // RowCountAll counts what remains.
                var prl = SharedClassStatic.asan_dbAsan7_Shared.sp_AmarProduct2(SharedClassStatic.USID, _ProductId, _storeID, StoreGroupID, _ToDate, _GroupID, _ParentCode, IsShowJustMojodi).Where(p => p.SumProduct_Count != 0 || IsShowAllProduct).ToList();
                RowCountAll = prl.Count;
                // Each product is group-joined to its pictures, so products without one are kept.
                // ProductImage is filled only when the first joined picture has data, and then
                // LoadImage gets the picture with the highest ProductPicture_ID. When
                // isDontShowBuyPrice is set, the last and average buy fees, total amount, average
                // fee until date and remain to date become 0 and LastBuyDate becomes null.
                // Otherwise Product_TotalAmount is average buy fee times count, e.g. 2500 × 4 =
                // 10000. AverageFeeBuyWithDate is always 0 in this branch.
                inlist = (from p in prl
                          join image in imglist on p.Product_ID equals image.ProductPicture_Product_ID into imagelist

                          select new ClassAmarProduct
                          {
                              // When a third unit name exists, the summed count is taken as the
                              // third-unit quantity and divided by the ratios to reach the larger
                              // units. Example: count 120, third-to-second ratio 12 and
                              // second-to-first ratio 10 give Count_Unit1 = 1, Count_Unit2 = 10
                              // and Count_Unit3 = 120. With only a second unit, count 30 and ratio
                              // 10 give Count_Unit1 = 3, Count_Unit2 = 30 and Count_Unit3 = 0.
                              // Unit takes the third name, else the second, else the first.
                              Count_Unit1 = p.Product_UnitThirdName != null ? ((double)(p.SumProduct_Count ?? 0) / p.Product_RatioThirdToSecond ?? 1) / (p.Product_RatioSecondTofirst ?? 1) : p.Product_UnitSecondName != null ? (double)(p.SumProduct_Count ?? 0) / p.Product_RatioSecondTofirst ?? 1 : (double)(p.SumProduct_Count ?? 0),
                              Count_Unit2 = p.Product_UnitThirdName != null ? (double)(p.SumProduct_Count ?? 0) / p.Product_RatioThirdToSecond ?? 1 : p.Product_UnitSecondName != null ? (double)(p.SumProduct_Count ?? 0) : 0,
                              Count_Unit3 = p.Product_UnitThirdName != null ? (double)(p.SumProduct_Count ?? 0) : 0,
                              ProductGroupName = p.ProductGroup_Group,
                              ProductGroupID = p.Product_GroupID,
                              ParentGroupCode = p.Product_ParentCode,
                              ParentHeaderGroup1 = p.GroupHeaderName,
                              ShortName = p.Product_ShortName,
                              Product_PrimeryFiSale = p.Product_PrimeryFiSale == null ? null : p.Product_PrimeryFiSale,
                              Product_UnitOneName = p.Product_UnitFirstNme,
                              Unit = p.Product_UnitThirdName != null ? p.Product_UnitThirdName : p.Product_UnitSecondName != null ? p.Product_UnitSecondName : p.Product_UnitFirstNme,
                              Product_UnitTwoName = p.Product_UnitSecondName,
                              Product_UnitThreeName = p.Product_UnitThirdName,
                              Visit = p.Product_Visit != 0 ? p.Product_Visit != 1 ? p.Product_Visit != 2 ? "" : "🔁️" : "✅" : "⚫",
                              ProductCode = p.Product_Code ?? 0,
                              ProductID = p.Product_ID,
                              ProductName = p.Product_Name,
                              Serial = p.Product_PrimerySerial,
                              Count = p.SumProduct_Count ?? 0,
                              Product_ParentCode = p.Product_ParentCode ?? 0,
                              Product_ParentName = p.GroupHeaderName,
                              Product_MinOrderPoint = p.Product_MinOrderPoint,
                              Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                              Product_LatinName = p.Product_LatinName,
                              LastFeeBuy = (isDontShowBuyPrice) ? 0 : p.Product_LastFeeBuy ?? 0,
                              AverageFeeBuy = (isDontShowBuyPrice) ? 0 : p.Product_AvgFeeBuy ?? 0,
                              AverageFeeBuyWithDate = 0,
                              LastBuyDate = (isDontShowBuyPrice) ? null : p.LastBuyDate,
                              LastSaleDate = p.LastSeleDate,
                              Product_TotalAmount = isDontShowBuyPrice ? 0 : (p.Product_AvgFeeBuy ?? 0) * (p.SumProduct_Count ?? 0),
                              Product_PrimeryFiSaleShow = p.Product_PrimeryFiSale == null ? null : p.Product_PrimeryFiSale,

                              ProductImage = imagelist?.FirstOrDefault()?.Product_Picture != null ? (LoadImage(imagelist.OrderByDescending(w => w.ProductPicture_ID).FirstOrDefault().Product_Picture)) : null,
                              AverageFeeBuyUntilDate = (isDontShowBuyPrice) ? 0 : p.avgFee_until_ToDate ?? 0,
                              AllRemain_To_Date = (isDontShowBuyPrice) ? 0 : p.MojodiKol_toDate ?? 0,

                              SumProduct_Count2 = p.SumProduct_Count2,


                          }).ToList();

            }
            else
            {
                // The attribute procedure takes the parent code as a string, so it is converted
                // here; a null code stays null.
                string parentcode = null;
                if (_ParentCode != null)
                {
                    parentcode = _ParentCode.ToString();
                }

                // Every other report type calls sp_AmarProductWithAttribute, which receives no
                // product ID or store group. No zero-count filter is applied, so RowCountAll
                // counts every returned row.
                var prl = SharedClassStatic.asan_dbAsan7_Shared.sp_AmarProductWithAttribute(SharedClassStatic.USID, _storeID, _ToDate, _GroupID, parentcode, IsShowJustMojodi).ToList();
                RowCountAll = prl.Count;
                inlist = (from p in prl
                          join image in imglist on p.Product_ID equals image.ProductPicture_Product_ID into imagelist

                          select new ClassAmarProduct
                          {
                              // Units, buy-price masking and pictures follow the same rules as in
                              // type 1. Visit maps Product_Visit 0, 1 and 2 to "⚫", "✅" and "🔁️",
                              // and any other value to an empty string; type 1 uses the same
                              // mapping. This branch adds Product_Attribute from AllAttributeTitle
                              // and leaves LastSaleDate, AverageFeeBuyUntilDate, AllRemain_To_Date
                              // and SumProduct_Count2 unset.
                              Count_Unit1 = p.Product_UnitThirdName != null ? ((double)(p.SumProduct_Count ?? 0) / p.Product_RatioThirdToSecond ?? 1) / (p.Product_RatioSecondTofirst ?? 1) : p.Product_UnitSecondName != null ? (double)(p.SumProduct_Count ?? 0) / p.Product_RatioSecondTofirst ?? 1 : (double)(p.SumProduct_Count ?? 0),
                              Count_Unit2 = p.Product_UnitThirdName != null ? (double)(p.SumProduct_Count ?? 0) / p.Product_RatioThirdToSecond ?? 1 : p.Product_UnitSecondName != null ? (double)(p.SumProduct_Count ?? 0) : 0,
                              Count_Unit3 = p.Product_UnitThirdName != null ? (double)(p.SumProduct_Count ?? 0) : 0,
                              ProductGroupName = p.ProductGroup_Group,
                              ProductGroupID = p.Product_GroupID,
                              LastBuyDate = (isDontShowBuyPrice) ? null : p.LastBuyDate,
                              ParentGroupCode = p.Product_ParentCode,
                              ParentHeaderGroup1 = p.GroupHeaderName,
                              ShortName = p.Product_ShortName,
                              Product_PrimeryFiSale = p.Product_PrimeryFiSale == null ? null : p.Product_PrimeryFiSale,
                              Product_UnitOneName = p.Product_UnitFirstNme,
                              Product_UnitTwoName = p.Product_UnitSecondName,
                              Product_UnitThreeName = p.Product_UnitThirdName,
                              Visit = p.Product_Visit != 0 ? p.Product_Visit != 1 ? p.Product_Visit != 2 ? "" : "🔁️" : "✅" : "⚫",
                              ProductCode = p.Product_Code ?? 0,
                              ProductID = p.Product_ID,
                              ProductName = p.Product_Name,
                              Serial = p.Product_PrimerySerial,
                              Count = p.SumProduct_Count ?? 0,
                              LastFeeBuy = (isDontShowBuyPrice) ? 0 : p.Product_LastFeeBuy ?? 0,
                              AverageFeeBuy = (isDontShowBuyPrice) ? 0 : p.Product_AvgFeeBuy ?? 0,
                              Unit = p.Product_UnitThirdName != null ? p.Product_UnitThirdName : p.Product_UnitSecondName != null ? p.Product_UnitSecondName : p.Product_UnitFirstNme,
                              Product_ParentCode = p.Product_ParentCode ?? 0,
                              Product_ParentName = p.GroupHeaderName,
                              Product_TotalAmount = isDontShowBuyPrice ? 0 : (p.Product_AvgFeeBuy ?? 0) * (p.SumProduct_Count ?? 0),

                              Product_MinOrderPoint = p.Product_MinOrderPoint,
                              Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                              Product_LatinName = p.Product_LatinName,
                              Product_PrimeryFiSaleShow = p.Product_PrimeryFiSale == null ? null : p.Product_PrimeryFiSale,
                              Product_Attribute = p.AllAttributeTitle,
                              ProductImage = imagelist?.FirstOrDefault()?.Product_Picture != null ? (LoadImage(imagelist.OrderByDescending(w => w.ProductPicture_ID).FirstOrDefault().Product_Picture)) : null,

                          }).ToList();
            }

            // The stocktaking pass builds new rows rather than updating the existing ones. It
            // copies the fields from the rows built above, so prices masked earlier stay masked.
            if (isShowAmarAnbardari)
            {
                // Remains come from usp_Amarkala_Anbardari for the same store, parent code, store
                // group and date, and are matched to products in memory by product ID.
                var anbardari = SharedClassStatic.asan_dbAsan7_Shared.usp_Amarkala_Anbardari(_storeID, _ParentCode, StoreGroupID, _ToDate).ToList();
                // GroupJoin followed by DefaultIfEmpty acts as a left join. A product with no
                // stocktaking row is kept with subgj null, while a product with several matching
                // rows appears once per match. Pictures are joined again because the projection
                // creates new objects, and ProductImage is loaded by the same rule as above.
                inlist = (from ah in inlist
                          join aa in anbardari on ah.ProductID equals aa.Product_ID into gj
                          from subgj in gj.DefaultIfEmpty()
                          join image in imglist on ah.ProductID equals image.ProductPicture_Product_ID into imagelist
                          select new ClassAmarProduct
                          {
                              // Count_anbardari takes the matched row's remain, and 0 when there
                              // is no match or remain is null. Unit is recomputed from the copied
                              // unit names with the third, second, first order.
                              // AverageFeeBuyWithDate is not set in this projection.
                              Count_Unit1 = ah.Count_Unit1,
                              Count_Unit2 = ah.Count_Unit2,
                              Count_Unit3 = ah.Count_Unit3,
                              ProductGroupName = ah.ProductGroupName,
                              ProductGroupID = ah.ProductGroupID,
                              LastBuyDate = ah.LastBuyDate,
                              LastSaleDate = ah.LastSaleDate,
                              ParentGroupCode = ah.ParentGroupCode,
                              ParentHeaderGroup1 = ah.ParentHeaderGroup1,
                              ShortName = ah.ShortName,
                              Product_PrimeryFiSale = ah.Product_PrimeryFiSale,
                              Product_UnitOneName = ah.Product_UnitOneName,
                              Product_UnitTwoName = ah.Product_UnitTwoName,
                              Product_UnitThreeName = ah.Product_UnitThreeName,
                              Visit = ah.Visit,
                              ProductCode = ah.ProductCode,
                              ProductID = ah.ProductID,
                              ProductName = ah.ProductName,
                              Serial = ah.Serial,
                              Count = ah.Count,
                              LastFeeBuy = ah.LastFeeBuy,
                              AverageFeeBuy = ah.AverageFeeBuy,
                              Unit = ah.Product_UnitThreeName != null ? ah.Product_UnitThreeName : ah.Product_UnitTwoName != null ? ah.Product_UnitTwoName : ah.Product_UnitOneName,
                              Product_ParentCode = ah.Product_ParentCode,
                              Product_ParentName = ah.Product_ParentName,
                              Product_TotalAmount = ah.Product_TotalAmount,

                              Product_MinOrderPoint = ah.Product_MinOrderPoint,
                              Product_MaxOrderPoint = ah.Product_MaxOrderPoint,
                              Product_LatinName = ah.Product_LatinName,
                              Product_PrimeryFiSaleShow = ah.Product_PrimeryFiSaleShow,
                              Product_Attribute = ah.Product_Attribute,
                              Count_anbardari = (subgj != null ? subgj.remain : 0) ?? 0,
                              ProductImage = imagelist?.FirstOrDefault()?.Product_Picture != null ? (LoadImage(imagelist.OrderByDescending(w => w.ProductPicture_ID).FirstOrDefault().Product_Picture)) : null,
                              AverageFeeBuyUntilDate = ah.AverageFeeBuyUntilDate,
                              AllRemain_To_Date = ah.AllRemain_To_Date,
                              SumProduct_Count2 = ah.SumProduct_Count2
                          }).ToList();
            }
            // When isShowAmarAnbardari is false, this is the list built by the chosen report-type
            // branch.
            return inlist;
        }
    }
}
