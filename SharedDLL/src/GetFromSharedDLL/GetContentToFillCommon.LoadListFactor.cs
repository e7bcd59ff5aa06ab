/*
 * Loads the detail lines of one factor, identified by its id, into ClassFactorDetail objects. A
 * single query projects each line with its product, storage, unit, serial and attribute data.
 * In-memory passes then build an attribute title for each line, make the last line visible, and
 * fill each line's unit choices and default unit. Any exception goes to the shared exception
 * handler, and the method returns null instead of a list.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetContentToFillCommon
    {
        /// <summary>
        /// Lines come back in the order the query yields them, and a factor id with no detail lines
        /// gives an empty list.
        /// </summary>
        public List<ClassFactorDetail> Load_ListFactor(int _idfactor, Int32 ReferID)
        {
            try
            {
                // Every query below, including the nested unit and storage subqueries inside the
                // projection, runs against this one context. ToList fully materialises the list
                // before the using block disposes the context.
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1)
             as AccountingDataContextDataContext)
                {
                    // The counter is passed into SetCount and written back through its out
                    // parameter while rows are projected; the value each row receives depends on
                    // SetCount.
                    long rrow = 0;

                    // Attribute values are loaded once, limited to attributes of type 0 that are
                    // not recycled, with null counting as not recycled. The title loop then
                    // matches ids in memory, and values of any other attribute never appear in a
                    // title.
                    var list1 = dbCon.AttributeValues.Where(w => w.Attribute.Attribute_Type == 0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();

                    List<ClassFactorDetail> lstFactor = new List<ClassFactorDetail>();

                    string unitt = "";
                    // FactorDetail_Unit names the highest unit the product defines: the third if
                    // it is non-null and non-zero, else the second, else the first, else a fixed
                    // fallback text. For example, first=3, second=0, third=7 gives unit 7's name.
                    // StroePr lists every non-recycled storage left-joined to this product's stock
                    // rows, so a storage without stock appears with Count 0. The serial and
                    // attribute lists become null when their navigation is null.
                    lstFactor = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == _idfactor)
                                         .Select(fd => new ClassFactorDetail
                                         {
                                             row = SetCount(rrow, out rrow),
                                             Document_ID = fd.Factor.Factor_AccountDocID,
                                             FactorDetail_ProductCode = fd.Product.Product_Code,
                                             FactorDetail_ProductName = fd.Product.Product_Name,
                                             FactorDetail_ProductID = fd.FactorDetail_ProductID ?? 0,
                                             FactorDetail_Count = fd.FactorDetail_Count ?? 0,
                                             FactorDetail_StoreID = fd.FactorDetail_StoreID,
                                             FactorDetail_StoreName = fd.Storage.Storage_Name,
                                             visible = Visibility.Collapsed,
                                             FactorDetail_Description = fd.FactorDetail_Description,
                                             unit1 = fd.Product.Product_UnitFirst_ID ?? 0,
                                             unit2 = fd.Product.Product_UnitSecond ?? 0,
                                             unit3 = fd.Product.Product_UnitThird ?? 0,

                                             DisplayCount = fd.FactorDetail_Count ?? 0,

                                             RatioSecondTofirst = fd.Product.Product_RatioSecondTofirst ?? 1,
                                             RatioThirdToSecond = fd.Product.Product_RatioThirdToSecond ?? 1,

                                             FactorDetail_Unit = (fd.Product.Product_UnitThird != null && fd.Product.Product_UnitThird != 0) ? dbCon.Units.Where(w => w.Unit_ID == fd.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault():
                                                                 (fd.Product.Product_UnitSecond != null && fd.Product.Product_UnitSecond != 0) ? dbCon.Units.Where(w => w.Unit_ID == fd.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() :
                                                                 (fd.Product.Product_UnitFirst_ID != null && fd.Product.Product_UnitFirst_ID != 0) ? dbCon.Units.Where(w => w.Unit_ID == fd.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() : "ندارد",

                                             SelectedStore= new ClassFactorDetail.StoreProduct {StoreID=fd.FactorDetail_StoreID??0,StoreName= fd.Storage.Storage_Name},
                                            StroePr= ( from ss in dbCon.Storages
                                                               join vs in dbCon.StoreProducts on ss.Storage_ID equals vs.StoreProduct_StorageID into lst
                                                               where ss.Storage_Receyle == false || ss.Storage_Receyle == null
                                                               from dd in lst.Where(w=>w.StoreProduct_ProductID==fd.FactorDetail_ProductID).DefaultIfEmpty()
                                                               select new ClassFactorDetail.StoreProduct { Count = (dd.StoreProduct_Count == null)?0:Convert.ToDecimal( dd.StoreProduct_Count), StoreID= ss.Storage_ID, StoreName=ss.Storage_Name}
                             ).ToList(),
                                             lstSerial = (fd.ProductSerials==null)?null: fd.ProductSerials.Select(s=>new csProductSerial { SerialID=s.ProductSerial_ID,FactorDetailID=fd.FactorDetail_ID,ProductID= fd.FactorDetail_ProductID??0 ,Serial= s.ProductSerial_Serial}).ToList(),
                                             lstAttributeDynamic=(fd.FactorDetailAttributes==null)?null: fd.FactorDetailAttributes.Select(s => new csDynamicAttributeProduct { AttributeVauleID =s.FactorDetailAttribute_AttributeValueID,FactorDetailID=fd.FactorDetail_ID}).ToList()
                                         }).ToList();


                    // AttributesTitle is built by appending each matched value followed by a
                    // comma, and value ids not found in list1 add nothing. For example, the values
                    // Red and Large give "Red,Large," with the trailing comma kept.
                    foreach (var q in lstFactor)
                    {
                        foreach (var attrib in q.lstAttributeDynamic)
                        {
                            var valVrblAtrbt = list1.FirstOrDefault(w => w.AttributeVlue_ID == attrib.AttributeVauleID);
                            q.AttributesTitle += (valVrblAtrbt != null) ? valVrblAtrbt.AttributeVlue_StringValue + "," : "";
                        }
                    }

                    // Only the final line is made visible, since every line was projected as
                    // Collapsed; an empty list is left untouched.
                    if (lstFactor.Count > 0)
                        lstFactor[lstFactor.Count - 1].visible = Visibility.Visible;

                    var allUnit = new List<Unit>();
                    // All units are fetched once, so the per-line unit titles below are resolved
                    // in memory rather than by one query per unit.
                    allUnit = dbCon.Units.ToList();
                    // lstUnit holds the product's non-zero units in first, second, third order, so
                    // a position does not match a unit level when a level is skipped. For example,
                    // first=4, second=0, third=9 gives [4, 9], and the default chosen below is 9.
                    // When all three are zero, the list stays empty and selectUnit is not
                    // assigned.
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        lstFactor[i].lstUnit = new List<ClassFactorDetail.csSelectUnit>();
                        if (lstFactor[i].unit1 != 0)
                        {
                            lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = lstFactor[i].unit1,
                                unitTitle = allUnit.Where(w => w.Unit_ID == lstFactor[i].unit1).Select(s => s.Unit_Unit).FirstOrDefault()
                            });
                        }

                        if (lstFactor[i].unit2 != 0)
                        {
                            lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = lstFactor[i].unit2,
                                unitTitle = allUnit.Where(w => w.Unit_ID == lstFactor[i].unit2).Select(s => s.Unit_Unit).FirstOrDefault()
                            });
                        }

                        if (lstFactor[i].unit3 != 0)
                        {
                            lstFactor[i].lstUnit.Add(new ClassFactorDetail.csSelectUnit()
                            {
                                idUnit = lstFactor[i].unit3,
                                unitTitle = allUnit.Where(w => w.Unit_ID == lstFactor[i].unit3).Select(s => s.Unit_Unit).FirstOrDefault()
                            });
                        }

                        // The default unit is the highest one set, matching FactorDetail_Unit;
                        // it is the last entry of lstUnit.
                        if (lstFactor[i].unit3 != 0)
                            lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                        else if (lstFactor[i].unit2 != 0)
                            lstFactor[i].selectUnit = lstFactor[i].lstUnit[lstFactor[i].lstUnit.Count - 1];
                        else if (lstFactor[i].unit1 != 0)
                            lstFactor[i].selectUnit = lstFactor[i].lstUnit[0];
                    }
                    return lstFactor;
                }
            }
            catch (Exception ex)
            {
                // The error is reported through the shared handler with an empty message and null
                // is returned, so callers must check for null as well as for an empty list.
                SharedDLL.Classes.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
    }
}
