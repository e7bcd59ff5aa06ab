/*
 * Holds the small helper objects that ClassFillMyForm's report queries use to carry state into
 * their lambdas and to turn data rows into report models. Price-list rows become csProduct rows
 * that get a running row number and a default unit, chosen by third, then second, then first unit
 * id. Bongah detail records become csBongahDetail objects, and every lookup goes through a new
 * GetHavaleBongah instance. One variant of that mapping adds fixed fee and total offsets.
 * Pish-produce attribute rows and visitor-percent rows are mapped the same way with their own
 * counters. Each counter lives on its builder instance, so numbering follows the order the rows
 * are enumerated, and enumerating a second time keeps counting up.
 */
namespace Report.SQLReport.Classess
{
    using AccountingDataContext;
    using SharedDLL;
    using SharedDLL.fld_ControlClass;
    using SharedDLL.fld_ControlClass.fld_Attribute;
    using SharedDLL.GetFromSharedDLL;
    using SharedDLL.Model.Bongah;
    using SharedDLL.Model.Bongah.ReportBongah;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class ClassFillMyForm
    {
        private sealed partial class ProductFilterScope
        {
            /// <summary>
            /// Returns false at once for a recycled item. Otherwise it returns true only when
            /// dbCon.Products has no non-recycled row (flag false or null) whose Product_ParentCode
            /// equals this item's Product_Code. A null recycle flag on the item itself is treated
            /// as not recycled. Each call runs its own Any query against the database.
            /// </summary>
            internal bool IsActiveLeaf(av<sp_SetPriceListResult, Product> a)
            {
                // The pair is read through the holder so that the query lambda below reads it from
                // the holder object.
                ProductPairHolder holder = new ProductPairHolder();
                holder.Pair = a;
                if (holder.Pair.q.Product_Recycle == true)
                {
                    return false;
                }
                // Example: the item has code 100 and one child has Product_ParentCode 100 with a
                // null recycle flag. Any is true, so the method returns false. Children whose flag
                // is true are ignored, so a parent whose children are all recycled counts as a
                // leaf.
                return !dbCon.Products.Where(p => (p.Product_Recycle == false || p.Product_Recycle == null) && p.Product_ParentCode == holder.Pair.q.Product_Code).Any();
            }
        }

        /// <summary>
        /// Reference box for a single pair, so that query lambdas can read it.
        /// </summary>
        private sealed class ProductPairHolder
        {
            public av<sp_SetPriceListResult, Product> Pair;
        }

        /// <summary>
        /// Builds csProduct rows for the price list. row is the next row number and is shared by
        /// every call on this instance. Scope supplies edl.lstunit, the unit list searched for each
        /// row's default unit.
        /// </summary>
        private sealed class PriceListRowBuilder
        {
            public int row;
            public ProductFilterScope Scope;

            /// <summary>
            /// Maps the pair's p member into a csProduct and bumps row. Unlike FromPriceList, a
            /// null Product_LastFeeSale becomes 0 here. The unit lookup goes through UnitMatcher
            /// predicates that read the same pair.
            /// </summary>
            internal csProduct FromPair(av<sp_SetPriceListResult, Product> a)
            {
                UnitMatcher matcher = new UnitMatcher();
                matcher.Pair = a;
                csProduct product = new csProduct();
                // Post-increment: with row at 1 this product gets Row 1 and row becomes 2 for the
                // next call.
                product.Row = row++;
                product.Product_Code = matcher.Pair.p.product_code ?? 0L;
                product.Product_ParentCode = matcher.Pair.p.Product_Parentcode;
                product.Product_Name = matcher.Pair.p.PRoduct_Name;
                // A null sumtedad gives a StoreCount of 0. Any other value is turned into text and
                // parsed back as a decimal, so 12.5 becomes 12.5m.
                product.StoreCount = matcher.Pair.p.sumtedad.HasValue ? decimal.Parse(matcher.Pair.p.sumtedad.ToString()) : 0M;
                product.Product_PrimeryFiSale = matcher.Pair.p.Product_PrimeryFiSale;
                product.Product_ShortName = matcher.Pair.p.product_shortName;
                product.Product_LastFeeSale = matcher.Pair.p.Product_LastFeeSale ?? 0M;
                product.Product_ID = matcher.Pair.p.Product_id ?? 0;
                product.FeeSale1 = matcher.Pair.p._1;
                product.FeeSale2 = matcher.Pair.p._2;
                product.FeeSale3 = matcher.Pair.p._3;
                product.FeeSale4 = matcher.Pair.p._4;
                product.FeeSale5 = matcher.Pair.p._5;
                product.FeeSale6 = matcher.Pair.p._6;
                product.FeeSale7 = matcher.Pair.p._7;
                product.FeeSale8 = matcher.Pair.p._8;
                product.FeeSale9 = matcher.Pair.p._9;
                product.FeeSale10 = matcher.Pair.p._10;
                // New rows start unmodified.
                product.modify = false;
                // Unit precedence: third unit when its id is above zero, otherwise second when
                // above zero, otherwise first. Example: third 0, second 7 gives the Unit_Unit of
                // the unit with Unit_ID 7. If no unit matches, FirstOrDefault gives the default
                // value.
                if (matcher.Pair.p.Product_UnitThird > 0)
                {
                    product.UnitDefault = Scope.edl.lstunit.Where(matcher.MatchesThirdUnit).Select(w => w.Unit_Unit).FirstOrDefault();
                }
                else if (matcher.Pair.p.Product_UnitSecond > 0)
                {
                    product.UnitDefault = Scope.edl.lstunit.Where(matcher.MatchesSecondUnit).Select(w => w.Unit_Unit).FirstOrDefault();
                }
                else
                {
                    product.UnitDefault = Scope.edl.lstunit.Where(matcher.MatchesFirstUnit).Select(w => w.Unit_Unit).FirstOrDefault();
                }
                product.Product_PrimerySerial = matcher.Pair.p.Product_PrimerySerial;
                product.Product_LastFeeBuy = matcher.Pair.p.product_lastFeeBuy;
                return product;
            }

            /// <summary>
            /// Same mapping as FromPair but straight from the result row, with the lambdas
            /// comparing against p directly. Product_LastFeeSale is assigned last and copied
            /// without the null-to-zero default that FromPair applies.
            /// </summary>
            internal csProduct FromPriceList(sp_SetPriceListResult p)
            {
                csProduct product = new csProduct();
                product.Row = row++;
                product.Product_Code = p.product_code ?? 0L;
                product.Product_ParentCode = p.Product_Parentcode;
                product.Product_Name = p.PRoduct_Name;
                product.StoreCount = p.sumtedad.HasValue ? decimal.Parse(p.sumtedad.ToString()) : 0M;
                product.Product_PrimeryFiSale = p.Product_PrimeryFiSale;
                product.Product_ShortName = p.product_shortName;
                product.Product_ID = p.Product_id ?? 0;
                product.FeeSale1 = p._1;
                product.FeeSale2 = p._2;
                product.FeeSale3 = p._3;
                product.FeeSale4 = p._4;
                product.FeeSale5 = p._5;
                product.FeeSale6 = p._6;
                product.FeeSale7 = p._7;
                product.FeeSale8 = p._8;
                product.FeeSale9 = p._9;
                product.FeeSale10 = p._10;
                product.modify = false;
                // Same third, second, first precedence as in FromPair.
                if (p.Product_UnitThird > 0)
                {
                    product.UnitDefault = Scope.edl.lstunit.Where((Unit w) => w.Unit_ID == p.Product_UnitThird).Select(w => w.Unit_Unit).FirstOrDefault();
                }
                else if (p.Product_UnitSecond > 0)
                {
                    product.UnitDefault = Scope.edl.lstunit.Where((Unit w) => w.Unit_ID == p.Product_UnitSecond).Select(w => w.Unit_Unit).FirstOrDefault();
                }
                else
                {
                    product.UnitDefault = Scope.edl.lstunit.Where((Unit w) => w.Unit_ID == p.product_UnitFirst_ID).Select(w => w.Unit_Unit).FirstOrDefault();
                }
                product.Product_PrimerySerial = p.Product_PrimerySerial;
                product.Product_LastFeeBuy = p.product_lastFeeBuy;
                product.Product_LastFeeSale = p.Product_LastFeeSale;
                return product;
            }
        }

        /// <summary>
        /// Holds one pair and exposes three Where predicates. Each predicate compares a unit's
        /// Unit_ID with one of the pair's unit ids, third, second or first.
        /// </summary>
        private sealed class UnitMatcher
        {
            public av<sp_SetPriceListResult, Product> Pair;

            internal bool MatchesThirdUnit(Unit w)
            {
                return w.Unit_ID == Pair.p.Product_UnitThird;
            }

            internal bool MatchesSecondUnit(Unit w)
            {
                return w.Unit_ID == Pair.p.Product_UnitSecond;
            }

            internal bool MatchesFirstUnit(Unit w)
            {
                return w.Unit_ID == Pair.p.product_UnitFirst_ID;
            }
        }

        /// <summary>
        /// Criteria for havale queries: customer, driver, a from/to number range, the customer
        /// havale number as text, and a date range. Every field except the string is nullable.
        /// </summary>
        private sealed class HavaleFilter
        {
            public int? CustomerID;
            public int? carDriverID;
            public decimal? _FromNumber;
            public decimal? _ToNumber;
            public string _HavaleNumCustomer;
            public DateTime? DateFrom;
            public DateTime? DateTo;
        }

        /// <summary>
        /// Pairs a numeric customer havale number with the shared filter criteria.
        /// </summary>
        private sealed class HavaleNumberScope
        {
            public decimal HavaleNumCustomer;
            public HavaleFilter Filter;
        }

        /// <summary>
        /// Mutable row counter held by reference, so each lambda that shares the instance
        /// increments the same number.
        /// </summary>
        private sealed class RowCounter
        {
            public int row;
        }

        /// <summary>
        /// Maps a detail record of bongahlist into a csBongahDetail with no adjustment. bongahlist
        /// must be set before ToDetail runs, because every row reads its Bonghah_ID.
        /// </summary>
        private sealed class BongahDetailBuilder
        {
            public Bongah bongahlist;

            /// <summary>
            /// Null amounts and percents become 0. Count fills both Count and DisplayCount. When
            /// StoreID is not above zero, StoreName is "" and SelectedStore is null, and no store
            /// lookup runs. A new GetHavaleBongah is created for each lookup, so one detail costs
            /// over a dozen instances and calls.
            /// </summary>
            internal csBongahDetail ToDetail(BonghahDetail d)
            {
                // ProductCode and ProductType fall back to 0 through GetValueOrDefault and are
                // then wrapped again, so they are never null.
                return new csBongahDetail
                {
                    BonghahID = new int?(this.bongahlist.Bonghah_ID),
                    Count = d.BonghahDetail_Count,
                    DisplayCount = d.BonghahDetail_Count,
                    DetailDescription = d.BonghahDetail_Description,
                    DetailID = new int?(d.BonghahDetail_ID),
                    FeeAmount = ((d.BonghahDetail_FeeAmount == null) ? 0M : d.BonghahDetail_FeeAmount.Value),
                    DetailProduceDate = d.BonghahDetail_ProduceDate,
                    DetailExpireDate = d.BonghahDetail_ExpireDate,
                    ProductID = d.BonghahDetail_ProductID,
                    TotalAmount = ((d.BonghahDetail_TotalAmount == null) ? 0M : d.BonghahDetail_TotalAmount.Value),
                    StoreID = d.BonghahDetail_StoreID,
                    ProductName = new GetHavaleBongah().GetProductName(d.BonghahDetail_ProductID),
                    ProductShortName = new GetHavaleBongah().GetShortProductName(d.BonghahDetail_ProductID),
                    ProductCode = new long?(new GetHavaleBongah().GetProductCode(d.BonghahDetail_ProductID).GetValueOrDefault()),
                    ProductType = new int?(new GetHavaleBongah().GetProductType(d.BonghahDetail_ProductID).GetValueOrDefault()),
                    StoreName = ((d.BonghahDetail_StoreID > 0) ? new GetHavaleBongah().GetStoreName(d.BonghahDetail_StoreID) : ""),
                    StroePr = new GetHavaleBongah().GetStorePr(),
                    DetailReferID = d.BonghahDetail_ReferBonghahDetailID,
                    lstUnitBongah = new GetHavaleBongah().GetListUnit(d.BonghahDetail_ProductID),
                    selectUnitBongah = new GetHavaleBongah().GetSelectUnit(d.BonghahDetail_ProductID),
                    SelectedStore = ((d.BonghahDetail_StoreID > 0) ? new GetHavaleBongah().GetSelectStore(d.BonghahDetail_StoreID) : null),
                    selectDateBongah = new GetHavaleBongah().GetSelectDate(d.BonghahDetail_GregorianDate),
                    lstDateBongah = new GetHavaleBongah().LoadGregorianDate(),
                    BongahDetail_DiscountPercent = Convert.ToDouble((d.BonghahDetail_DiscountPercent1 == null) ? 0 : d.BonghahDetail_DiscountPercent1.Value),
                    BongahDetail_DiscountAmount = ((d.BonghahDetail_DiscountAmount1 == null) ? 0M : d.BonghahDetail_DiscountAmount1.Value),
                    BongahDetail_DuesPercent = Convert.ToDouble((d.BonghahDetail_DuesPercent == null) ? 0 : d.BonghahDetail_DuesPercent.Value),
                    BongahDetail_DuesAmount = ((d.BonghahDetail_DuesAmount == null) ? 0M : d.BonghahDetail_DuesAmount.Value),
                    BongahDetail_TaxPercent = Convert.ToDouble((d.BonghahDetail_TaxPercent == null) ? 0 : d.BonghahDetail_TaxPercent.Value),
                    BongahDetail_TaxAmount = ((d.BonghahDetail_TaxAmount == null) ? 0M : d.BonghahDetail_TaxAmount.Value)
                };
            }
        }

        /// <summary>
        /// Reference box for the Bongah whose details are being mapped.
        /// </summary>
        private sealed class BongahHolder
        {
            public Bongah bongahlist;
        }

        /// <summary>
        /// Same mapping as BongahDetailBuilder, but fee and totalamount are added to every row's
        /// FeeAmount and TotalAmount. Example: fee 500 and a null detail fee give a FeeAmount of
        /// 500. Holder.bongahlist must be set before any call.
        /// </summary>
        private sealed class BongahDetailAdjuster
        {
            public decimal fee;
            public decimal totalamount;
            public BongahHolder Holder;

            /// <summary>
            /// Unlike BongahDetailBuilder, DisplayCount is not set, and the store name and selected
            /// store are looked up whatever StoreID is.
            /// </summary>
            internal csBongahDetail ToDetail(BonghahDetail d)
            {
                return new csBongahDetail
                {
                    BonghahID = new int?(this.Holder.bongahlist.Bonghah_ID),
                    Count = d.BonghahDetail_Count,
                    DetailDescription = d.BonghahDetail_Description,
                    DetailID = new int?(d.BonghahDetail_ID),
                    FeeAmount = ((d.BonghahDetail_FeeAmount == null) ? 0M : d.BonghahDetail_FeeAmount.Value) + fee,
                    DetailProduceDate = d.BonghahDetail_ProduceDate,
                    DetailExpireDate = d.BonghahDetail_ExpireDate,
                    ProductID = d.BonghahDetail_ProductID,
                    TotalAmount = ((d.BonghahDetail_TotalAmount == null) ? 0M : d.BonghahDetail_TotalAmount.Value) + totalamount,
                    StoreID = d.BonghahDetail_StoreID,
                    ProductName = new GetHavaleBongah().GetProductName(d.BonghahDetail_ProductID),
                    ProductShortName = new GetHavaleBongah().GetShortProductName(d.BonghahDetail_ProductID),
                    ProductCode = new long?(new GetHavaleBongah().GetProductCode(d.BonghahDetail_ProductID).GetValueOrDefault()),
                    ProductType = new int?(new GetHavaleBongah().GetProductType(d.BonghahDetail_ProductID).GetValueOrDefault()),
                    StoreName = new GetHavaleBongah().GetStoreName(d.BonghahDetail_StoreID),
                    StroePr = new GetHavaleBongah().GetStorePr(),
                    DetailReferID = d.BonghahDetail_ReferBonghahDetailID,
                    lstUnitBongah = new GetHavaleBongah().GetListUnit(d.BonghahDetail_ProductID),
                    selectUnitBongah = new GetHavaleBongah().GetSelectUnit(d.BonghahDetail_ProductID),
                    SelectedStore = new GetHavaleBongah().GetSelectStore(d.BonghahDetail_StoreID),
                    selectDateBongah = new GetHavaleBongah().GetSelectDate(d.BonghahDetail_GregorianDate),
                    lstDateBongah = new GetHavaleBongah().LoadGregorianDate(),
                    BongahDetail_DiscountPercent = Convert.ToDouble((d.BonghahDetail_DiscountPercent1 == null) ? 0 : d.BonghahDetail_DiscountPercent1.Value),
                    BongahDetail_DiscountAmount = ((d.BonghahDetail_DiscountAmount1 == null) ? 0M : d.BonghahDetail_DiscountAmount1.Value),
                    BongahDetail_DuesPercent = Convert.ToDouble((d.BonghahDetail_DuesPercent == null) ? 0 : d.BonghahDetail_DuesPercent.Value),
                    BongahDetail_DuesAmount = ((d.BonghahDetail_DuesAmount == null) ? 0M : d.BonghahDetail_DuesAmount.Value),
                    BongahDetail_TaxPercent = Convert.ToDouble((d.BonghahDetail_TaxPercent == null) ? 0 : d.BonghahDetail_TaxPercent.Value),
                    BongahDetail_TaxAmount = ((d.BonghahDetail_TaxAmount == null) ? 0M : d.BonghahDetail_TaxAmount.Value)
                };
            }
        }

        /// <summary>
        /// Builds pivoted attribute rows. cnt numbers the rows across calls. pishproduceDetail
        /// supplies count and code for each product, matched by pid. Context supplies the data
        /// context and the customer name.
        /// </summary>
        private sealed class PishProduceAttributeBuilder
        {
            public int cnt;
            public List<az<int?, decimal?, long?>> pishproduceDetail;
            public PishProduceContext Context;

            /// <summary>
            /// ProductName and ProductLatinName each run their own Products query, so one row costs
            /// two queries, and a missing product gives null through ?. . Count and ProductCode
            /// come from the first pishproduceDetail entry whose pid matches, or 0 when none does.
            /// A null Product_id gives a ProductID of 0.
            /// </summary>
            internal csAttributePivoted ToPivoted(usp_FixedAttribute_PishProduceResult a)
            {
                return new csAttributePivoted
                {
                    RowNum = this.cnt++,
                    CustomerName = this.Context.NameHolder.MyCustomerName,
                    ProductID = ((a.Product_id == null) ? 0 : a.Product_id.Value),
                    ProductName = (from p in this.Context.dbCon.Products
                                   where p.Product_ID == a.Product_id
                                   select p).FirstOrDefault<Product>()?.Product_Name,
                    ProductLatinName = (from p in this.Context.dbCon.Products
                                        where p.Product_ID == a.Product_id
                                        select p).FirstOrDefault<Product>()?.Product_LatinName,
                    Count = ((from p in this.pishproduceDetail
                              where p.pid == a.Product_id
                              select p).FirstOrDefault()?.count).GetValueOrDefault(),
                    ProductCode = ((from p in this.pishproduceDetail
                                    where p.pid == a.Product_id
                                    select p).FirstOrDefault()?.Code).GetValueOrDefault(),
                    Col1 = a.c1,
                    Col2 = a.c2,
                    Col3 = a.c3,
                    Col4 = a.c4,
                    Col5 = a.c5,
                    Col6 = a.c6,
                    Col7 = a.c7,
                    Col8 = a.c8,
                    Col9 = a.c9,
                    Col10 = a.c10,
                    Col11 = a.c11,
                    Col12 = a.c12,
                    Col13 = a.c13,
                    Col14 = a.c14,
                    Col15 = a.c15,
                    Col16 = a.c16,
                    Col17 = a.c17,
                    Col18 = a.c18,
                    Col19 = a.c19,
                    Col20 = a.c20
                };
            }
        }

        /// <summary>
        /// Holds one customer name that is written onto every pivoted row.
        /// </summary>
        private sealed class CustomerNameHolder
        {
            public string MyCustomerName;
        }

        /// <summary>
        /// Bundles the data context with the name holder, so the attribute builder needs one
        /// reference for both.
        /// </summary>
        private sealed class PishProduceContext
        {
            public AccountingDataContextDataContext dbCon;
            public CustomerNameHolder NameHolder;
        }

        /// <summary>
        /// Numbers visitor-percent product rows through cnt, which carries over between calls.
        /// </summary>
        private sealed class VisitorPercentRowBuilder
        {
            public int cnt;

            /// <summary>
            /// Product fields come from l.p. When l.subgj is null the percent is 0.0 rather than
            /// null, so such products still show a number. Otherwise VisitorProductPercent_Percent
            /// is copied as is.
            /// </summary>
            internal csProduct ToProduct(bj<Product, VisitorProductPercent> l)
            {
                return new csProduct
                {
                    Row = this.cnt++,
                    Product_Name = l.p.Product_Name,
                    Product_Code = l.p.Product_Code,
                    Product_LatinName = l.p.Product_LatinName,
                    Product_ShortName = l.p.Product_ShortName,
                    Product_VisitorPercent = ((l.subgj == null) ? new double?(0.0) : l.subgj.VisitorProductPercent_Percent),
                    Product_PrimerySerial = l.p.Product_PrimerySerial,
                    Product_ID = l.p.Product_ID
                };
            }
        }
    }
}
