/*
 * Loads the detail rows of one factor from the accounting database and turns them into
 * ClassFactorDetail rows carrying product, store stock, unit, serial and attribute data.
 * Load_ListFactor runs one projected query over FactorDetails. It then fills in attribute titles,
 * row visibility and unit choices in memory, using attribute values and units read from the same
 * context. The list is built with ToList inside the context's using block, and any exception is
 * passed to ClassExceptions with null returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Windows;
using SharedDLL.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        /// <summary>
        /// Returns one entry per FactorDetail whose FactorDetail_FactorID equals factor.Factor_ID,
        /// or an empty list when there are none. A null factor, or any other failure, ends in the
        /// catch and gives a null result.
        /// </summary>
        public List<ClassFactorDetail> Load_ListFactor(csProduct csproductsearch, Factor factor, int ReferID)
        {
            try
            {
                // The context from GetContaxta(1, "") is cast with as, so if it is not an
                // AccountingDataContextDataContext, dbCon is null and the first query throws into
                // the catch below.
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only values whose attribute has type 0 and is not flagged recycled are read,
                    // with null counting as not recycled. They are matched by ID in memory later,
                    // so values outside this filter add nothing to a row's title.
                    var AttributeValue = dbCon.AttributeValues.Where(w => w.Attribute.Attribute_Type == 0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                    List<ClassFactorDetail> lstFactor = new List<ClassFactorDetail>();
                    var storeProduct = new List<csStoreProduct>();
                    string isDefaultStore = "";

                    // Null counts and product IDs become 0, and missing unit ratios become 1.
                    // FactorDetail_Unit takes the third unit's name if its ID is set and nonzero,
                    // otherwise the second's, otherwise the first's, otherwise the localized
                    // "Message.Not" text; units 4, 0, 0 give the name of unit 4. StroePr
                    // left-joins every non-recycled storage with this product's stock rows, so a
                    // storage without a row still appears, with Count 0.
                    lstFactor = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == factor.Factor_ID).Select(fd => new ClassFactorDetail
                    {
                        FactorDetail_ProductCode = fd.Product.Product_Code,
                        FactorDetail_ProductName = fd.Product.Product_Name,
                        FactorDetail_ProductID = fd.FactorDetail_ProductID ?? 0,
                        FactorDetail_Count = fd.FactorDetail_Count ?? 0,
                        FactorDetail_StoreID = fd.FactorDetail_StoreID,
                        FactorDetail_StoreName = fd.Storage.Storage_Name,
                        visible = System.Windows.Visibility.Collapsed,
                        FactorDetail_Description = fd.FactorDetail_Description,
                        unit1 = fd.Product.Product_UnitFirst_ID ?? 0,
                        unit2 = fd.Product.Product_UnitSecond ?? 0,
                        unit3 = fd.Product.Product_UnitThird ?? 0,
                        DisplayCount = fd.FactorDetail_Count ?? 0,
                        RatioSecondTofirst = fd.Product.Product_RatioSecondTofirst ?? 1,
                        RatioThirdToSecond = fd.Product.Product_RatioThirdToSecond ?? 1,
                        FactorDetail_Unit = (fd.Product.Product_UnitThird != null && fd.Product.Product_UnitThird != 0) ? (dbCon.Units.Where(w => w.Unit_ID == fd.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()) : ((fd.Product.Product_UnitSecond != null && fd.Product.Product_UnitSecond != 0) ? (dbCon.Units.Where(w => w.Unit_ID == fd.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()) : ((fd.Product.Product_UnitFirst_ID != null && fd.Product.Product_UnitFirst_ID != 0) ? (dbCon.Units.Where(w => w.Unit_ID == fd.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()) : Lang.ChangLanguage("Message.Not", "ندارد"))),
                        SelectedStore = new ClassFactorDetail.StoreProduct
                        {
                            StoreID = fd.FactorDetail_StoreID ?? 0,
                            StoreName = fd.Storage.Storage_Name,
                        },
                        StroePr = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).GroupJoin(dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == fd.FactorDetail_ProductID),
                                s => s.Storage_ID,
                                p => p.StoreProduct_StorageID,
                           (s, dd) => new { s, dd }).SelectMany(h => h.dd.DefaultIfEmpty(), ((h, z) => new ClassFactorDetail.StoreProduct
                           {
                               Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                               StoreID = h.s.Storage_ID,
                               StoreName = h.s.Storage_Name,
                           })).ToList(),
                        lstSerial = fd.ProductSerials != null ? fd.ProductSerials.Select(s => new csProductSerial
                        {
                            SerialID = s.ProductSerial_ID,
                            FactorDetailID = fd.FactorDetail_ID,
                            ProductID = fd.FactorDetail_ProductID ?? 0,
                            Serial = s.ProductSerial_Serial,
                        }).ToList() : null,
                        lstAttributeDynamic = fd.FactorDetailAttributes != null ? fd.FactorDetailAttributes.Select(s => new csDynamicAttributeProduct
                        {
                            AttributeVauleID = s.FactorDetailAttribute_AttributeValueID,
                            FactorDetailID = fd.FactorDetail_ID,
                        }).ToList() : null,
                    }).ToList();

                    // Each matched value's string is appended to AttributesTitle followed by a
                    // comma, so values "A" then "B" add "A,B,". The loop expects
                    // lstAttributeDynamic to be non-null on every row.
                    foreach (var fac in lstFactor)
                        foreach (var attrib in fac.lstAttributeDynamic)
                        {
                            var fad = AttributeValue.Where(w => w.AttributeVlue_ID == attrib.AttributeVauleID).FirstOrDefault();
                            fac.AttributesTitle += fad != null ? (fad.AttributeVlue_StringValue + ",") : "";
                        }

                    // Every row was projected as Collapsed, so after this step only the last row
                    // is Visible; an empty list is left as it is.
                    if (lstFactor.Count > 0)
                        lstFactor[lstFactor.Count - 1].visible = Visibility.Visible;

                    // All units are read once, so the loop below resolves unit titles in memory
                    // instead of querying per unit.
                    var unit = new List<Unit>();
                    unit = dbCon.Units.ToList();
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        // lstUnit is rebuilt in the order first, second, third, skipping zero IDs.
                        // Its index therefore does not match the unit level when a lower unit is
                        // missing.
                        lstFactor[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                        if (lstFactor[i].unit1 != 0)
                        {
                            lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = lstFactor[i].unit1,
                                unitTitle = unit.Where(w => w.Unit_ID == lstFactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault(),
                            });
                        }
                        if (lstFactor[i].unit2 != 0)
                        {
                            lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = lstFactor[i].unit2,
                                unitTitle = unit.Where(w => w.Unit_ID == lstFactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault(),
                            });
                        }
                        // For unit1 5, unit2 0 and unit3 7 the list is [5, 7], and the selection
                        // below takes 7. With all three IDs zero, lstUnit stays empty and
                        // selectUnit is not assigned.
                        if (lstFactor[i].unit3 != 0)
                        {
                            lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = lstFactor[i].unit3,
                                unitTitle = unit.Where(w => w.Unit_ID == lstFactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault(),
                            });
                        }
                        // Picks the largest defined unit, which is the last entry of lstUnit.
                        if (lstFactor[i].unit3 != 0)
                            lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                        else if (lstFactor[i].unit2 != 0)
                            lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                        else if (lstFactor[i].unit1 != 0)
                            lstFactor[i].selectUnit = lstFactor[i].lstUnit[0];
                    }

                    // The row list and its nested lists were built with ToList before the context
                    // is disposed at the end of the using block.
                    return lstFactor;
                }
            }
            catch (Exception ex)
            {
                // The exception is handed to ClassExceptions.exeption with an empty second
                // argument and is not rethrown, so control falls through to the null return.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
}
