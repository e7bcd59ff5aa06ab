/*
 * Loads one factor and its detail lines for an edit form, returning the header fields through out
 * parameters and the lines as a list. The factor is looked up by id, or by a parsed number when
 * the id is zero. Each detail row is projected into ClassFactorDetail with its units, stores,
 * per-store stock, serials and attribute value ids. Attribute titles are then built in memory from
 * a preloaded attribute list, and only the last row is made visible. Exceptions go to
 * ClassExceptions.exeption and the method returns null.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using AccountingDataContext;
using System.Data.Linq.SqlClient;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetContentToFillCommon
    {
        /// <summary>
        /// Returns an empty list when no factor matches and null when an exception is caught, so
        /// callers can tell "not found" from "failed".
        /// </summary>
        public List<ClassFactorDetail> RelocationEdit_Load(int _idfactor, string _Number, out DateTime? _Date, out string _Description,  out String _txtNumber, out decimal? _Fish, out Factor _factorPrev)
        {
            // The defaults are set before the try block so every out parameter is assigned even
            // when the lookup finds nothing or throws: the current time, empty strings, zero and a
            // new Factor.
            _Date = DateTime.Now;
            _Description = "";
            _txtNumber = "";
            decimal _d21 = new decimal();
            _Fish = _d21;
            _factorPrev = new Factor();
            try
            {
                // The context is obtained with an "as" cast; if the returned object is not this
                // type, dbCon is null and the first query below throws, which the catch block
                // handles.
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Attribute values are loaded once, limited to attributes of type 0 that are
                    // not recycled, and used by the loop after the query to build titles without
                    // further queries.
                    List<AttributeValue> lstAttr = dbCon.AttributeValues.Where(w => w.Attribute.Attribute_Type == 0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                    List<ClassFactorDetail> lstFactorDetail = new List<ClassFactorDetail>();
                    Factor factor = null;
                    // All units are loaded once and passed to SetUnitList for every row, instead
                    // of being queried per row.
                    List<Unit> lstUnitq = dbCon.Units.ToList();
                    decimal Num;
                    // A non-zero id wins and is matched without a recycle filter. Only when the id
                    // is 0 is the number used: for example "105" parses to 105 and matches a
                    // non-recycled factor with that number and refer id 38. A non-numeric or empty
                    // number leaves factor null.
                    if (_idfactor != 0) factor = dbCon.Factors.Where(w => w.Factor_ID == _idfactor).FirstOrDefault();
                    else if (_Number != "" && decimal.TryParse(_Number, out Num)) factor = dbCon.Factors.Where(w => w.Factor_FactorNum == Num && w.Factor_ReferID == 38 && (w.Factor_Recycle == false || w.Factor_Recycle == null)).FirstOrDefault();
                    if (factor != null)
                    {
                        _Date = factor.Factor_FactorDate;
                        _Description = factor.Factor_Description;
                        // Factor_FactorNum.Value throws if the number is null, which ends in the
                        // catch block. The "0.##" format drops trailing zeros: 105.50 becomes
                        // "105.5" and 105 becomes "105".
                        _txtNumber = factor.Factor_FactorNum.Value.ToString("0.##");
                        _Fish = factor.Factor_FactorNum.Value;
                        _factorPrev = factor;
                        // The query is deferred and runs when ToList is called after it. Null
                        // counts become 0, and the display count falls back to the count and then
                        // to 0.
                        var res = from fd in dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == factor.Factor_ID)
                                  select new ClassFactorDetail
                                  {
                                      // selectUnit uses the detail's own unit id, with negatives
                                      // clamped to 0. With no unit id, it takes the SetUnitList
                                      // entry at the product's default-unit index, so -1 becomes
                                      // index 0. FactorDetail_Unit takes the third unit if it is
                                      // set and non-zero, else the second, else the first, else
                                      // the literal text. StroePr left-joins non-recycled storages
                                      // with this product's stock rows, so a storage with no stock
                                      // row shows count 0.
                                      FactorDetail_ProductCode = fd.Product.Product_Code,
                                      FactorDetail_ProductID = fd.FactorDetail_ProductID ?? 0,
                                      FactorDetail_ProductName = fd.Product.Product_Name,
                                      FactorDetail_Count = fd.FactorDetail_Count != null ? Convert.ToDecimal(fd.FactorDetail_Count) : 0,
                                      FactorDetail_DisplayCount = fd.FactorDetail_DisplayCount != null ? Convert.ToDecimal(fd.FactorDetail_DisplayCount) : fd.FactorDetail_Count != null ? Convert.ToDecimal(fd.FactorDetail_Count) : 0,
                                      DisplayCount = fd.FactorDetail_DisplayCount != null ? Convert.ToDecimal(fd.FactorDetail_DisplayCount) : fd.FactorDetail_Count != null ? Convert.ToDecimal(fd.FactorDetail_Count) : 0,
                                      FactorDetail_StoreID = fd.FactorDetail_StoreID,
                                      FactorDetail_StoreName = fd.Storage.Storage_Name,
                                      FactorDetail_ProductUnit = fd.FactorDetail_ProductUnit ?? 0,
                                      FinalStoreID = fd.Factor_FinalStoreID,
                                      visible = Visibility.Collapsed,
                                      FactorDetail_Description = fd.FactorDetail_Description,
                                      lstUnit = SetUnitList(fd.Product, lstUnitq),
                                      selectUnit = (fd.FactorDetail_ProductUnit != null) ? dbCon.Units.Where(p => p.Unit_ID == ((fd.FactorDetail_ProductUnit < 0) ? 0 : (fd.FactorDetail_ProductUnit ?? 0))).Select(s => new ClassFactorDetail.csSelectUnit() { idUnit = s.Unit_ID, unitTitle = s.Unit_Unit }).FirstOrDefault() : this.SetUnitList(fd.Product, lstUnitq)[(fd.Product.Product_DefaultUnitShow < 0) ? 0 : (fd.Product.Product_DefaultUnitShow ?? 0)],
                                      unit1 = fd.Product.Product_UnitFirst_ID != null ? Convert.ToInt32(fd.Product.Product_UnitFirst_ID) : 0,
                                      unit2 = fd.Product.Product_UnitSecond != null ? Convert.ToInt32(fd.Product.Product_UnitSecond) : 0,
                                      unit3 = fd.Product.Product_UnitThird != null ? Convert.ToInt32(fd.Product.Product_UnitThird) : 0,
                                      RatioSecondTofirst = fd.Product.Product_RatioSecondTofirst ?? 1,
                                      RatioThirdToSecond = fd.Product.Product_RatioThirdToSecond ?? 1,
                                      FactorDetail_Unit = (fd.Product.Product_UnitThird != null && fd.Product.Product_UnitThird != 0)
                                      ? dbCon.Units.Where(s => s.Unit_ID == fd.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                                      : (fd.Product.Product_UnitSecond != null && fd.Product.Product_UnitSecond != 0)
                                      ? dbCon.Units.Where(s => s.Unit_ID == fd.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                                      : (fd.Product.Product_UnitFirst_ID != null && fd.Product.Product_UnitFirst_ID != 0)
                                      ? dbCon.Units.Where(s => s.Unit_ID == fd.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                                      : "ندارد",
                                      SelectedStore = new ClassFactorDetail.StoreProduct() { StoreID = fd.FactorDetail_StoreID ?? 0, StoreName = fd.Storage.Storage_Name },
                                      SelectedFinalStore = new ClassFactorDetail.StoreProduct() { StoreID = fd.Factor_FinalStoreID ?? 0, StoreName = dbCon.Storages.Where(s => s.Storage_ID == fd.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() },
                                      StroePr = dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).GroupJoin(dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == fd.FactorDetail_ProductID),
                                          s => s.Storage_ID, p => p.StoreProduct_StorageID, (s, dd) => new { s, dd }).SelectMany(h => h.dd.DefaultIfEmpty(), (z, c) => new ClassFactorDetail.StoreProduct
                                          {
                                              Count = (c.StoreProduct_Count == null) ? 0 : Convert.ToDecimal(c.StoreProduct_Count),
                                              StoreID = z.s.Storage_ID,
                                              StoreName = z.s.Storage_Name
                                          }).ToList(),
                                      lstSerial = fd.ProductSerials != null ? fd.ProductSerials.Select(s => new csProductSerial() { SerialID = s.ProductSerial_ID, FactorDetailID = fd.FactorDetail_ID, ProductID = fd.FactorDetail_ProductID ?? 0, Serial = s.ProductSerial_Serial }).ToList() : null,
                                      lstAttributeDynamic = fd.FactorDetailAttributes != null ?
                                      fd.FactorDetailAttributes.Select(s => new csDynamicAttributeProduct()
                                      {
                                          AttributeVauleID = s.FactorDetailAttribute_AttributeValueID,
                                          FactorDetailID = fd.FactorDetail_ID
                                      }).ToList() : null,

                                  };
                        // Runs the projection against the database.
                        lstFactorDetail = res.ToList();
                        foreach (var j in lstFactorDetail)
                        {
                            // Titles are joined with a trailing comma, so "Red" and "Large" give
                            // "Red,Large,". Values missing from lstAttr, such as those of other
                            // attribute types or recycled attributes, add nothing.
                            foreach (var attrib in j.lstAttributeDynamic)
                            {
                                var dfgdf = lstAttr.Where(w => w.AttributeVlue_ID == attrib.AttributeVauleID).FirstOrDefault();
                                j.AttributesTitle += dfgdf != null ? dfgdf.AttributeVlue_StringValue + "," : "";

                            }
                        }
                        // The projection collapses every row, so this leaves only the last row
                        // visible.
                        if (lstFactorDetail.Count > 0) lstFactorDetail[lstFactorDetail.Count-1].visible = Visibility.Visible;
                    }
                    // Returns an empty list when no factor was found.
                    return lstFactorDetail;
                }

            }
            catch (Exception ex)
            {
                // After logging, execution falls through to return null.
                ClassExceptions.exeption(ex, "");
            }
            return null;

        }

    }
}
