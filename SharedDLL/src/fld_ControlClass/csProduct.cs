/*
 * Holds one product's data for display and editing: names, units, prices, stock totals, serials,
 * price tiers and order points, mostly as nullable values. The parameterless constructor leaves
 * every property at its default for the caller to fill. The int constructor opens a database
 * context and reads the product, its group, its default unit and its stock rows. It builds a
 * temporary instance holding the subset of fields it maps, then copies every writable property
 * onto this instance by reflection. Properties it does not map, such as price tiers, order points,
 * serials and attribute ids, end up at their defaults. modify and modifyValue carry an edit flag
 * for grids.
 */
using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.Product;

namespace SharedDLL.fld_ControlClass
{
    /// <summary>
    /// Product row with stock counts, price tiers and order points; the int constructor reads one
    /// product from the database.
    /// </summary>
    public class csProduct
    {
        private csProduct cuParent;

        /// <summary>
        /// Neither constructor sets this, so a freshly loaded product always starts as unchanged
        /// (false) until a caller marks it.
        /// </summary>
        public bool modify { get; set; }

        /// <summary>
        /// Shown in grids as "changed" when modify is true, and as an empty string otherwise.
        /// </summary>
        public string modifyValue
        {
            // Computed on every read with no backing field, so flipping modify updates the grid
            // text at once. Having no setter, it is skipped by the reflection copy in the int
            // constructor.
            get { return modify ? "تغییر یافته" : ""; }
        }

        /// <summary>
        /// Row and Select are not filled by either constructor and stay 0 and false until the
        /// caller sets them.
        /// </summary>
        public int Row { get; set; }

        public bool Select { get; set; }

        /// <summary>
        /// The int constructor calls Replace on the stored name and short name, so a null in either
        /// column throws there rather than yielding a null property.
        /// </summary>
        public string Product_Name { get; set; }

        public bool IsStorePrice { get; set; }

        public bool? Product_IsShareology { get; set; }

        /// <summary>
        /// Non-nullable, so a product built with the parameterless constructor reads 0 here until
        /// assigned.
        /// </summary>
        public int Product_ID { get; set; }

        public string Product_LatinName { get; set; }

        public string Product_ShortName { get; set; }

        public string Product_MarkTitle { get; set; }

        public string ProductGroup_Group { get; set; }

        public string Product_UnitOne { get; set; }

        public string Product_UnitSecondStr { get; set; }

        public string Product_UnitThirdStr { get; set; }

        public long? Product_Code { get; set; }

        public double? Product_DuesPercent { get; set; }

        public double? Product_TaxPercent { get; set; }

        public double? Product_DiscountPercent { get; set; }
        /// <summary>
        /// FeeBuyInContract and Description_In_Contract are not mapped by the int constructor and
        /// stay null after loading.
        /// </summary>
        public double? FeeBuyInContract { get; set; }
        public string Description_In_Contract { get; set; }


        public string Product_PrimerySerial { get; set; }

        /// <summary>
        /// The int constructor fills Product_PrimeryFiSale from the database but does not map
        /// Product_PrimeryFiBuy, which stays null.
        /// </summary>
        public decimal? Product_PrimeryFiSale { get; set; }

        public decimal? Product_PrimeryFiBuy { get; set; }

        public double? Product_VisitorPercent { get; set; }

        public int? Product_GuaranteeDuration { get; set; }

        public string UnitDefault { get; set; }

        public string Product_Description { get; set; }

        public string Serial2 { get; set; }

        public double? Product_MinOrderPoint { get; set; }

        public double? Product_MaxOrderPoint { get; set; }

        public double? Product_MinDegree { get; set; }

        public double? Product_MaxDegree { get; set; }

        /// <summary>
        /// Same long? type as Product_Code. The int constructor copies this code but never fills
        /// Product_ParentName, which stays null.
        /// </summary>
        public long? Product_ParentCode { get; set; }

        public int? Product_Company_ID { get; set; }

        public DateTime? Product_DateSet { get; set; }

        public int? Product_DefaultUnitShow { get; set; }

        public int? Product_EditID { get; set; }

        public int? Product_GroupID { get; set; }

        public string Product_KeepDescription { get; set; }

        /// <summary>
        /// Both ratios are copied unchanged and may be null. Nothing in this class combines them or
        /// converts between units.
        /// </summary>
        public double? Product_RatioSecondTofirst { get; set; }

        public double? Product_RatioThirdToSecond { get; set; }

        public bool? Product_Recycle { get; set; }

        public double? Product_Remained { get; set; }

        public int? Product_SizeFirstID { get; set; }

        public int? Product_SizeSecondID { get; set; }

        public int? Product_SizeThirdID { get; set; }

        public decimal? Product_StockPrice { get; set; }

        public int? Product_Type { get; set; }

        public int? Product_UnitFirst_ID { get; set; }

        public int? Product_UnitSecond { get; set; }

        public int? Product_UnitThird { get; set; }

        public int? Product_USID { get; set; }

        public int? Product_Visit { get; set; }

        public string ProductGroup_Description { get; set; }

        /// <summary>
        /// Filled from the same group column as ProductGroup_Group, but a missing group gives null
        /// here and "" there.
        /// </summary>
        public string ProductGroup_Group1 { get; set; }

        /// <summary>
        /// When the group row is missing, this becomes 0 rather than null, while Product_GroupID
        /// keeps the product's own stored value. For example, group id 7 with no group row gives
        /// Product_GroupID 7 and ProductGroup_ID 0.
        /// </summary>
        public int? ProductGroup_ID { get; set; }

        /// <summary>
        /// Neither image property is loaded by the int constructor; both stay null after loading.
        /// </summary>
        public System.Data.Linq.Binary Image { get; set; }

        public System.Drawing.Image SourcImage { get; set; }

        public string Product_ParentName { get; set; }

        public string Product_StoreName { get; set; }

        public string Product_Attribute { get; set; }

        public string Product_AttributeValue { get; set; }

        /// <summary>
        /// The attribute and store ids have internal setters, so only code in this assembly can
        /// fill them.
        /// </summary>
        public int Product_AttributeValueID { get; internal set; }

        public int? Product_AttributeID { get; internal set; }
        /// <summary>
        /// The value ids are plain int and read 0 when unset, while the attribute ids are int? and
        /// read null. A caller testing for "no attribute" must check each kind its own way.
        /// </summary>
        public int Product_AttributeValueID2 { get; internal set; }

        public int? Product_AttributeID2 { get; internal set; }
        public int Product_AttributeValueID3 { get; internal set; }

        public int? Product_AttributeID3 { get; internal set; }

        /// <summary>
        /// The int constructor leaves this at 0, because StoreCount there totals the product over
        /// all store rows rather than one store.
        /// </summary>
        public int Product_StoreID { get; internal set; }

        public bool? Product_UseSerialAll { get; set; }

        /// <summary>
        /// Kept as decimal? so that "no store rows" (null) stays distinct from a real total of 0.
        /// Rows counting 5 and 3 give 8.
        /// </summary>
        public decimal? StoreCount { get; set; }

        public decimal? StoreCountAnbardari { get; set; }

        /// <summary>
        /// Serials 1 to 5 and Sale1 to Sale5 are not mapped by the int constructor and stay null
        /// after loading.
        /// </summary>
        public string Product_Serial1 { get; set; }

        public string Product_Serial2 { get; set; }

        public string Product_Serial3 { get; set; }

        public string Product_Serial4 { get; set; }

        public string Product_Serial5 { get; set; }

        public decimal? Product_Sale1 { get; set; }

        public decimal? Product_Sale2 { get; set; }

        public decimal? Product_Sale3 { get; set; }

        public decimal? Product_Sale4 { get; set; }

        public decimal? Product_Sale5 { get; set; }

        /// <summary>
        /// Both buy fees are copied straight from the product row, with no recalculation from stock
        /// rows.
        /// </summary>
        public decimal? Product_AvgFeeBuy { get; set; }

        public decimal? Product_LastFeeBuy { get; set; }

        public string ParentHeaderGroup1 { get; set; }

        /// <summary>
        /// FeeSale1 to FeeSale10 line up by number with IDFeeSale1 to IDFeeSale10.
        /// </summary>
        public decimal? FeeSale1 { get; set; }

        public decimal? FeeSale2 { get; set; }

        public decimal? FeeSale3 { get; set; }

        public decimal? FeeSale4 { get; set; }

        public decimal? FeeSale5 { get; set; }

        public decimal? FeeSale6 { get; set; }

        public decimal? FeeSale7 { get; set; }

        public decimal? FeeSale8 { get; set; }

        public decimal? FeeSale9 { get; set; }

        public decimal? FeeSale10 { get; set; }

        public string TitleFeeSale { get; set; }

        /// <summary>
        /// IDFeeSalePrimary, the ten FeeSale prices and their ids are all left null by the int
        /// constructor, so a loaded product has no price tiers until a caller fills them.
        /// </summary>
        public int? IDFeeSalePrimary { get; set; }

        public int? IDFeeSale1 { get; set; }

        public int? IDFeeSale2 { get; set; }

        public int? IDFeeSale3 { get; set; }

        public int? IDFeeSale4 { get; set; }

        public int? IDFeeSale5 { get; set; }

        public int? IDFeeSale6 { get; set; }

        public int? IDFeeSale7 { get; set; }

        public int? IDFeeSale8 { get; set; }

        public int? IDFeeSale9 { get; set; }

        public int? IDFeeSale10 { get; set; }

        /// <summary>
        /// Not set by either constructor.
        /// </summary>
        public string SearchTerm { get; set; }
        /// <summary>
        /// OrderPoint1 to OrderPoint20 line up by number with IDOrderPoint1 to IDOrderPoint20.
        /// </summary>
        public decimal? OrderPoint1 { get; set; }
        public decimal? OrderPoint2 { get; set; }
        public decimal? OrderPoint3 { get; set; }
        public decimal? OrderPoint4 { get; set; }
        public decimal? OrderPoint5 { get; set; }
        public decimal? OrderPoint6 { get; set; }
        public decimal? OrderPoint7 { get; set; }
        public decimal? OrderPoint8 { get; set; }
        public decimal? OrderPoint9 { get; set; }
        public decimal? OrderPoint10 { get; set; }
        public decimal? OrderPoint11 { get; set; }
        public decimal? OrderPoint12 { get; set; }
        public decimal? OrderPoint13 { get; set; }
        public decimal? OrderPoint14 { get; set; }
        public decimal? OrderPoint15 { get; set; }
        public decimal? OrderPoint16 { get; set; }
        public decimal? OrderPoint17 { get; set; }
        public decimal? OrderPoint18 { get; set; }
        public decimal? OrderPoint19 { get; set; }
        public decimal? OrderPoint20 { get; set; }

        /// <summary>
        /// IDOrderPointPrimary stands outside the numbered pairs. None of the order point values or
        /// ids are filled by the int constructor.
        /// </summary>
        public int? IDOrderPointPrimary { get; set; }
        public int? IDOrderPoint1 { get; set; }
        public int? IDOrderPoint2 { get; set; }
        public int? IDOrderPoint3 { get; set; }
        public int? IDOrderPoint4 { get; set; }
        public int? IDOrderPoint5 { get; set; }
        public int? IDOrderPoint6 { get; set; }
        public int? IDOrderPoint7 { get; set; }
        public int? IDOrderPoint8 { get; set; }
        public int? IDOrderPoint9 { get; set; }
        public int? IDOrderPoint10 { get; set; }
        public int? IDOrderPoint11 { get; set; }
        public int? IDOrderPoint12 { get; set; }
        public int? IDOrderPoint13 { get; set; }
        public int? IDOrderPoint14 { get; set; }
        public int? IDOrderPoint15 { get; set; }
        public int? IDOrderPoint16 { get; set; }
        public int? IDOrderPoint17 { get; set; }
        public int? IDOrderPoint18 { get; set; }
        public int? IDOrderPoint19 { get; set; }
        public int? IDOrderPoint20 { get; set; }

        /// <summary>
        /// The group values are int? while OrderPoint1 to OrderPoint20 are decimal?, so group
        /// values hold whole numbers only.
        /// </summary>
        public int? IDOrderPointGroup1 { get; set; }
        public int? IDOrderPointGroup2 { get; set; }
        public int? IDOrderPointGroup3 { get; set; }
        public int? OrderPointGroup1 { get; set; }
        public int? OrderPointGroup2 { get; set; }
        public int? OrderPointGroup3 { get; set; }

        /// <summary>
        /// The int constructor maps a null column to 0, so after loading this is never null. The
        /// parameterless constructor leaves it null.
        /// </summary>
        public decimal? minimumValue { get; set; }

        public decimal? Product_LastFeeSale { get; set; }

        public decimal? Product_FeeBuyRial { get; set; }

        public decimal? Product_FeeBuyCurrency { get; set; }

        public decimal? Product_FeeNowCurrency { get; set; }

        /// <summary>
        /// Non-nullable flags: the int constructor turns a null database value into false for both
        /// this and Product_Packing3Unit.
        /// </summary>
        public bool product_Packing { get; set; }


        public bool Product_Packing3Unit { get; set; }

        /// <summary>
        /// Both packing unit strings are copied as stored, without the letter replacement applied
        /// to Product_Name and Product_ShortName.
        /// </summary>
        public string Product_Packing_unit1_str
        {
            get; set;
        }
        public string Product_Packing_unit2_str
        {
            get; set;
        }
        /// <summary>
        /// Not filled by the int constructor.
        /// </summary>
        public decimal? ProductProfit { get; set; }

        /// <summary>
        /// The int constructor builds its temporary copy through this constructor, so anything
        /// added here also runs for that temporary object before the copy.
        /// </summary>
        public csProduct()
        {
            
        }
        /// <summary>
        /// Builds a csProduct from the database row with this id. The result is built in a local
        /// variable and its values are copied onto this instance's properties.
        /// </summary>
        public csProduct(int idProduct)
        {
            // The context is disposed at the end of the using block, so every query must finish
            // inside it.
            using (var cnn = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // If no product has this id, _Product is null and the lines after it throw.
                var _Product = cnn.Products.FirstOrDefault(q => q.Product_ID == idProduct);
                // The group may be missing, so its fields below fall back to "" or 0.
                var _pGroup = cnn.ProductGroups.FirstOrDefault(q => q.ProductGroup_ID == _Product.Product_GroupID);
                // Sum over nullable counts gives null when the product has no store rows, not
                // zero.
                var _StoreCount = cnn.StoreProducts.Where(q => q.StoreProduct_ProductID == idProduct).Sum(q => q.StoreProduct_Count);
                // Uses the same query as _StoreCount, so StoreCountAnbardari always equals
                // StoreCount.
                var _StoreCountAnbari = cnn.StoreProducts.Where(q => q.StoreProduct_ProductID == idProduct).Sum(q => q.StoreProduct_Count);
               

                // Arabic yeh and kaf in the names are replaced with the Persian letters, so
                // searches and comparisons match. UnitDefault is null if no unit matches the
                // default unit id.
                var CC = (new csProduct
                {
                    Product_Code = _Product.Product_Code,
                    Product_Name = _Product.Product_Name.Replace('ي', 'ی').Replace('ك', 'ک'),
                    Product_ShortName = _Product.Product_ShortName.Replace('ي', 'ی').Replace('ك', 'ک'),
                    Product_LatinName = _Product.Product_LatinName,
                    Product_MarkTitle = _Product.Product_MarkTitle,
                    Product_ID = _Product.Product_ID,
                    Product_Description = _Product.Product_Description,
                    Product_DuesPercent = _Product.Product_DuesPercent,
                    Product_TaxPercent = _Product.Product_TaxPercent,
                    Product_VisitorPercent = _Product.Product_VisitorPercent,
                    Product_PrimeryFiSale = _Product.Product_PrimeryFiSale,
                   
                    ProductGroup_Group = _pGroup != null ? _pGroup.ProductGroup_Group : "",
                    Product_GuaranteeDuration = _Product.Product_GuaranteeDuration,
                    Product_MaxDegree = _Product.Product_MaxDegree,
                    Product_MinDegree = _Product.Product_MinDegree,
                    Product_MaxOrderPoint = _Product.Product_MaxOrderPoint,
                    Product_MinOrderPoint = _Product.Product_MinOrderPoint,
                    Product_PrimerySerial = _Product.Product_PrimerySerial,
                    UnitDefault = cnn.Units.FirstOrDefault(q => q.Unit_ID == _Product.Product_DefaultUnitShow)?.Unit_Unit,
                    Product_ParentCode = _Product.Product_ParentCode,
                    Product_Company_ID = _Product.Product_Company_ID,
                    Product_DateSet = _Product.Product_DateSet,
                    Product_DefaultUnitShow = _Product.Product_DefaultUnitShow,
                    Product_EditID = _Product.Product_EditID,
                    Product_GroupID = _Product.Product_GroupID,
                    Product_KeepDescription = _Product.Product_KeepDescription,
                    Product_RatioSecondTofirst = _Product.Product_RatioSecondTofirst,
                    Product_RatioThirdToSecond = _Product.Product_RatioThirdToSecond,
                    Product_Recycle = _Product.Product_Recycle,
                    Product_Remained = _Product.Product_Remained,
                    Product_SizeFirstID = _Product.Product_SizeFirstID,
                    Product_SizeSecondID = _Product.Product_SizeSecondID,
                    Product_SizeThirdID = _Product.Product_SizeThirdID,
                    Product_StockPrice = _Product.Product_StockPrice,
                    Product_Type = _Product.Product_Type,
                    Product_UnitFirst_ID = _Product.Product_UnitFirst_ID,
                    Product_UnitSecond = _Product.Product_UnitSecond,
                    Product_UnitThird = _Product.Product_UnitThird,
                    Product_USID = _Product.Product_USID,
                    Product_Visit = _Product.Product_Visit,

                    ProductGroup_Description = _pGroup?.ProductGroup_Description ?? "",
                    ProductGroup_Group1 = _pGroup?.ProductGroup_Group,
                    ProductGroup_ID = _pGroup?.ProductGroup_ID ?? 0,
                    Product_AvgFeeBuy = _Product.Product_AvgFeeBuy,
                    Product_LastFeeBuy = _Product.Product_LastFeeBuy,
                    StoreCount = _StoreCount,
                    StoreCountAnbardari = _StoreCountAnbari,
                    Product_UseSerialAll = _Product.Product_UseSerialAll,
                    minimumValue = _Product.Product_MinimumValue ?? 0,
                    product_Packing= _Product.Product_Packing??false,
                    Product_Packing3Unit = _Product.Product_PackingThreeUnits ?? false,
                    Product_Packing_unit1_str = _Product.Product_PackingUnitOne,
                    Product_Packing_unit2_str = _Product.Product_PackingUnitTwo,
                });
                // A constructor cannot replace this, so the values are copied across property by
                // property. Every public property with a setter is taken from CC, including ones
                // the initializer never set. Those arrive as CC's defaults: for example, FeeSale1
                // becomes null, modify false and NewFeeSale 0. Reference values such as Image are
                // copied as references, not cloned.
                foreach (var p in typeof(csProduct).GetProperties())
                    if (p.CanWrite) p.SetValue(this, p.GetValue(CC, null), null);
            }
        }
        /// <summary>
        /// Declared after the constructor but still a public settable property, so the reflection
        /// copy sets it too, always to 0 from the temporary instance.
        /// </summary>
        public int NewFeeSale { get; set; }
    }
}
