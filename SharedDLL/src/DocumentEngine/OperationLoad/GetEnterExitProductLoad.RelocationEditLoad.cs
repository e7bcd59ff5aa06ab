/*
 * Loads a stored Factor document for editing and turns its detail rows into ClassFactorDetail
 * items. The document is found by its ID or, failing that, by its parsed number among non-recycled
 * factors with refer id 38. Its date, description, number and entity come back through out
 * parameters. One query projects each detail row with its units, storages, stock, serials, packing
 * list and attribute links, then a second pass sums packing amounts and builds attribute titles. A
 * null result means access was refused or an error was logged; an empty list means no document
 * matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Packing;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        /// <summary>
        /// A nonzero _idfactor wins over _Number: the lookup is then by ID alone, with no refer-id
        /// or recycle filter. Otherwise _Number must parse as a decimal. A null
        /// _lstNoAccessCustomerID turns the access check off.
        /// </summary>
        public List<ClassFactorDetail> RelocationEdit_Load(
            int _idfactor,
            string _Number,
            List<int> _lstNoAccessCustomerID,
            out DateTime? _Date,
            out string _Description,
            out string _txtNumber,
            out decimal? _Fish,
            out Factor _factorPrev)
        {
            // These defaults are what the caller receives when no factor matches. For example,
            // _Number "abc" fails TryParse, factor stays null, and an empty list comes back with
            // these values.
            _Date = DateTime.Now;
            _Description = "";
            _txtNumber = "";
            _Fish = 0;
            _factorPrev = new Factor();
            try
            {
                // The context is disposed when the using block ends, so every query, including the
                // projection and the packing lookups, is materialized with ToList inside it.
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Attribute values of type 0 whose attribute is not recycled are read into
                    // memory once. The title loop at the end searches this list instead of
                    // querying each attribute, and values outside it add nothing to a title.
                    var listatr = dbCon.AttributeValues.Where(w => w.Attribute.Attribute_Type == 0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                    List<ClassFactorDetail> lst = new List<ClassFactorDetail>();

                    Factor factor = null;
                    // All units are read once and passed to SetUnitList and GetDefaultUnit for
                    // every detail row.
                    var lstUnitq = dbCon.Units.ToList();
                    // Example lookup: _idfactor 0 and _Number "125" parse to 125, which selects
                    // the first non-recycled factor numbered 125 with refer id 38. An empty or
                    // non-numeric _Number leaves factor null.
                    decimal Num;
                
                        ///ویرایش محتویات حواله
                        if (_idfactor != 0)
                            factor =
                                dbCon.Factors.Where(w => w.Factor_ID == _idfactor)
                                    .FirstOrDefault();
                        else if (_Number != "" && Decimal.TryParse(_Number, out Num))
                            factor =
                                dbCon.Factors.Where(
                                    w =>
                                        w.Factor_FactorNum == Num
                                        && w.Factor_ReferID == 38
                                        && (w.Factor_Recycle == false ||
                                            w.Factor_Recycle == null))
                                    .FirstOrDefault();
                    
                    if (factor != null)
                    {
                        // A factor without a customer counts as customer 0, so a 0 in the
                        // no-access list also blocks such factors.
                        if(_lstNoAccessCustomerID !=null && _lstNoAccessCustomerID.Contains(factor.Factor_CustomerID??0))
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            // Null here, unlike the empty list for no match, tells the caller that
                            // access was refused after the message was shown. The out parameters
                            // keep their defaults.
                            return null;
                        }
                        // One packing helper instance serves every row of the projection, and each
                        // call reads the packing list for its detail ID through the same context.
                        var packing = new csPacking();
                        _Date = factor.Factor_FactorDate;
                        _Description = factor.Factor_Description;
                        // The format "0.##" drops trailing zeros and keeps at most two decimals,
                        // so 125.50 becomes "125.5" and 125 becomes "125".
                        _txtNumber = factor.Factor_FactorNum.Value.ToString("0.##");
                        // _Fish receives the same factor number as a decimal.
                        _Fish = factor.Factor_FactorNum.Value;
                        // In the projection below, DisplayCount falls back to the count and then
                        // to 0. selectUnit uses the stored unit when it is positive and
                        // GetDefaultUnit otherwise. FactorDetail_Unit shows the third unit's title
                        // if it is set and nonzero, else the second, else the first, else the
                        // localized "Message.Not" text. Missing ratios become 1. StroePr
                        // left-joins non-recycled storages with this product's stock rows, so a
                        // storage with no stock row still appears with count 0.
                        _factorPrev = factor;

                        // گرفتن جزییات حواله
                        lst = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == factor.Factor_ID).
                            Select(fd => new ClassFactorDetail
                            {
                                FactorDetail_ProductCode = fd.Product.Product_Code,
                                FactorDetail_ProductID = (fd.FactorDetail_ProductID ?? 0),
                                FactorDetail_ProductName = fd.Product.Product_Name,

                                FactorDetail_Count = fd.FactorDetail_Count != null
                                    ? Convert.ToDecimal(fd.FactorDetail_Count)
                                    : 0,
                                DisplayCount = fd.FactorDetail_DisplayCount != null
                                    ? Convert.ToDecimal(fd.FactorDetail_DisplayCount)
                                    : fd.FactorDetail_Count != null
                                        ? Convert.ToDecimal(fd.FactorDetail_Count)
                                        : 0,
                                FactorDetail_StoreID = fd.FactorDetail_StoreID,
                                FactorDetail_StoreName = fd.Storage.Storage_Name,
                                FactorDetail_ProductUnit = (fd.FactorDetail_ProductUnit ?? 0), 
                                FinalStoreID = fd.Factor_FinalStoreID,
                                visible = System.Windows.Visibility.Collapsed,
                                FactorDetail_Description = fd.FactorDetail_Description,
                                FactorDetail_PackingList = packing.GetPackinList(fd.FactorDetail_ID, dbCon),
                                FactorDetail_ProductPacking = fd.Product.Product_Packing ?? false,
                                FactorDetail_ProductPacking3Unit = fd.Product.Product_PackingThreeUnits ?? false,
                                lstUnit =
                                    SetUnitList(
                                        fd.Product,
                                        lstUnitq),
                                selectUnit = fd.FactorDetail_ProductUnit != null && fd.FactorDetail_ProductUnit > 0
                                    ? dbCon.Units.Where(p => p.Unit_ID == (fd.FactorDetail_ProductUnit < 0 ? 0 : fd.FactorDetail_ProductUnit ?? 0))
                                        .Select(
                                            s => new ClassFactorDetail.csSelectUnit()
                                            {
                                                idUnit = s.Unit_ID,unitTitle = s.Unit_Unit
                                            })
                                        .FirstOrDefault()
                                    : GetDefaultUnit(
                                        fd.Product,
                                        lstUnitq),
                                unit1 = fd.Product.Product_UnitFirst_ID != null
                                        ? Convert.ToInt32(fd.Product.Product_UnitFirst_ID):0,
                                unit2 = fd.Product.Product_UnitSecond != null
                                    ? Convert.ToInt32(fd.Product.Product_UnitSecond):0,
                                unit3 = fd.Product.Product_UnitThird != null
                                    ? Convert.ToInt32(fd.Product.Product_UnitThird):0,
                                RatioSecondTofirst = fd.Product.Product_RatioSecondTofirst ?? 1,
                                RatioThirdToSecond = fd.Product.Product_RatioThirdToSecond ?? 1,
                                FactorDetail_Unit = fd.Product.Product_UnitThird != null &&  fd.Product.Product_UnitThird != 0
                                ? dbCon.Units.Where(
                                        w =>
                                            w.Unit_ID ==
                                            fd.Product.Product_UnitThird)
                                        .Select(s => s.Unit_Unit)
                                        .FirstOrDefault()

                                    : fd.Product.Product_UnitSecond != null && fd.Product.Product_UnitSecond != 0
                                        ? dbCon.Units.Where(
                                            w =>
                                                w.Unit_ID ==
                                                fd.Product.Product_UnitSecond)
                                            .Select(s => s.Unit_Unit)
                                            .FirstOrDefault()
                                        : fd.Product.Product_UnitFirst_ID != null && fd.Product.Product_UnitFirst_ID != 0
                                            ? dbCon.Units.Where(
                                                w =>
                                                    w.Unit_ID ==
                                                    fd.Product.Product_UnitFirst_ID)
                                                .Select(s => s.Unit_Unit)
                                                .FirstOrDefault()
                                            : Lang.ChangLanguage(
                                                "Message.Not", "ندارد"),
                                SelectedStore = new ClassFactorDetail.StoreProduct()
                                {
                                    StoreID = fd.FactorDetail_StoreID ?? 0,
                                    StoreName = fd.Storage.Storage_Name
                                },
                                SelectedFinalStore = new ClassFactorDetail.StoreProduct()
                                {
                                    StoreID = fd.Factor_FinalStoreID ?? 0,
                                    StoreName =
                                        dbCon.Storages.Where(
                                            s =>
                                                s.Storage_ID ==
                                                fd.Factor_FinalStoreID).
                                            Select(s => s.Storage_Name).FirstOrDefault()
                                },
                                StroePr =
                                    dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle==null).GroupJoin(
                                        dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == fd.FactorDetail_ProductID),
                                        s => s.Storage_ID, p => p.StoreProduct_StorageID, (s, dd) => new {s, dd}).
                                        SelectMany(h => h.dd.DefaultIfEmpty(), (h, z) => new ClassFactorDetail.StoreProduct()
                                        {
                                            Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                            StoreID = h.s.Storage_ID,
                                            StoreName = h.s.Storage_Name
                                        }).ToList(),


                                lstSerial = fd.ProductSerials != null ?
                                fd.ProductSerials.Select(s => new csProductSerial
                                {
                                    SerialID = s.ProductSerial_ID,
                                    FactorDetailID = fd.FactorDetail_ID,
                                    ProductID = (fd.FactorDetail_ProductID ?? 0),
                                    Serial = s.ProductSerial_Serial,
                                }).ToList() : null,
                                lstAttributeDynamic = fd.FactorDetailAttributes != null ?
                                fd.FactorDetailAttributes.Select(s => new csDynamicAttributeProduct
                                {
                                    AttributeVauleID = s.FactorDetailAttribute_AttributeValueID,
                                    FactorDetailID = fd.FactorDetail_ID,
                                }).ToList() : null,
                                FactorDetail_RowStore = fd.FactorDetail_RowStore,
                                FactorDetail_HavaleStore = fd.FactorDetail_HavaleStore,
                                FactorDetail_Count2 = fd.FactorDetail_Count2 ?? 0,
                            }).ToList();
                        // This pass runs in memory after the query, because it needs listatr and
                        // the packing lists that were already loaded.
                        foreach (var item in lst )
                        {
                            if(item.FactorDetail_PackingList !=null && item.FactorDetail_PackingList.Any())
                            {
                                // Example: packing rows with counts 3 and 2 and MetrazhKol values
                                // 1.5 and 2 give 5 for unit1 and 3.5 for unit2.
                                item.Displaycount_unit1_PackingDetail = item.FactorDetail_PackingList.Sum(p => p.Count);
                                item.Displaycount_unit2_PackingDetail = (decimal)item.FactorDetail_PackingList.Sum(p => p.MetrazhKol);
                            }
                            // Titles accumulate each matched value followed by a comma, e.g.
                            // "Red,Large,". Attribute value IDs with no match in listatr add
                            // nothing.
                            foreach (var attrib in item.lstAttributeDynamic)
                            {
                                var _attribv = listatr.Where(w => w.AttributeVlue_ID == attrib.AttributeVauleID).FirstOrDefault();
                                item.AttributesTitle = item.AttributesTitle + ((_attribv != null) ? _attribv.AttributeVlue_StringValue + "," : "");
                            }
                        }
                        // Every row is projected as Collapsed, and only the last one becomes
                        // Visible. An empty list is left unchanged.
                        if(lst.Count>0)
                            lst[lst.Count-1].visible = System.Windows.Visibility.Visible;
                    }
                    // This is an empty list when no factor matched.
                    return lst;

                }
            }
            catch (Exception ex)
            {
                // Errors are logged and control falls through to return null. Out values assigned
                // before the failure keep what they were given.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
        
    }
