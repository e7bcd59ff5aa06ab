/*
 * Checks that a storage holds enough stock for each selected product line of a production list,
 * reading counts from the accounting database through LINQ to SQL. GetProductFactorCountList walks
 * the filtered lines in order. For a type 41 product with attributes, it looks up the exact
 * combination of up to three attribute values in StoreProductAttributes; without attributes, it
 * sums the StoreProducts counts for that product and storage. Attribute values arrive in list
 * order, but stock rows keep them in slots set by each attribute's
 * Attribute_StoreProductAttributeOrder, so the values are moved into the matching slots before the
 * lookup. The first shortage stops the scan with a message, and exceptions are logged and also
 * give false.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// Returns true when every checked line can be covered by current stock. It returns false
        /// at the first line that cannot, with strMessage naming the product and storage. It also
        /// returns false, with an empty message, when any exception occurs.
        /// </summary>
        public bool GetProductFactorCountList(List<csProduceDetail> detial, out string strMessage)
        {
            // Only reached through the catch path, so that path reports false.
            bool Error = false;
            strMessage = "";
            try
            {
                // One context serves every query in the loop and is disposed when the check ends,
                // whether it returns early or not.
                using (AccountingDataContextDataContext dc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Lines with type 1, a positive ProduceDetail_TotalAmountBes and a zero
                    // ProduceDetail_TotalAmountBed are checked; all other lines pass unchecked.
                    // ToList materializes the filtered lines before any database query runs inside
                    // the loop.
                    foreach (csProduceDetail item in detial.Where(w => w.ProduceDetail_ProductAndCustomerType == 1 && w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_TotalAmountBed == 0).ToList())
                    {
                        // Only product type 41 is stock-checked; other types in the filtered list
                        // are skipped.
                        if (item.ProduceDetail_ProductType == 41)
                        {
                            if (item.lstAttributeDynamic != null && item.lstAttributeDynamic.Count > 0)
                            {
                                // This is 0 when the product has no StoreProducts row in that
                                // storage, so the attribute lookup below then finds no count for
                                // it.
                                int _storeproductID = dc.StoreProducts.Where(w => w.StoreProduct_ProductID == item.ProduceDetail_ProductAndCustomerID && w.StoreProduct_StorageID == item.ProduceDetail_StoreID).Select(w => w.StoreProduct_ID).FirstOrDefault();
                                // Missing positions become 0, so a single-attribute line yields
                                // (id, 0, 0). The three branches below test positive values
                                // against 0 to tell how many attributes are present.
                                int? AV1 = item.lstAttributeDynamic.Count >= 1 ? item.lstAttributeDynamic[0].AttributeVauleID : 0;
                                int? AV2 = item.lstAttributeDynamic.Count >= 2 ? item.lstAttributeDynamic[1].AttributeVauleID : 0;
                                int? AV3 = item.lstAttributeDynamic.Count >= 3 ? item.lstAttributeDynamic[2].AttributeVauleID : 0;
                                // With one value, only its attribute's order decides the slot. For
                                // example, a value whose attribute has order 3 turns (57, 0, 0)
                                // into (0, 0, 57); order 1 leaves it in slot 1.
                                if (AV1 > 0 && AV2 == 0 && AV3 == 0)
                                {
                                    var vtrAV1 = (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV1
                                                  select new { att, atv }).Select(h => new { h.att.Attribute_StoreProductAttributeOrder }).FirstOrDefault();
                                    if (vtrAV1.Attribute_StoreProductAttributeOrder == 2)
                                    {
                                        AV2 = AV1; AV1 = 0;
                                    }
                                    else
                                        if (vtrAV1.Attribute_StoreProductAttributeOrder == 3)
                                    {
                                        AV3 = AV1; AV1 = 0;
                                    }
                                }
                                else
                                    if (AV1 > 0 && AV2 > 0 && AV3 == 0)
                                {
                                    var vtrAV1 = (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV1
                                                  select new { att, atv }).Select(h => new { h.att.Attribute_StoreProductAttributeOrder }).FirstOrDefault();
                                    var vtrAV2 = (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV2
                                                  select new { att, atv }).Select(h => new { h.att.Attribute_StoreProductAttributeOrder }).FirstOrDefault();
                                    // Both orders are read before any move, so the later tests
                                    // below still use the original positions even after this swap.
                                    // Example: orders (2, 1) swap the two values, and none of the
                                    // following branches match.
                                    if (vtrAV1.Attribute_StoreProductAttributeOrder == 2 && vtrAV2.Attribute_StoreProductAttributeOrder == 1)
                                    {
                                        int? _AV2 = AV2;
                                        AV2 = AV1;
                                        AV1 = _AV2;
                                    }
                                    // Orders (2, 3) shift both values right, leaving slot 1 at 0.
                                    // For example, (a, b, 0) becomes (0, a, b).
                                    if (vtrAV1.Attribute_StoreProductAttributeOrder == 2 && vtrAV2.Attribute_StoreProductAttributeOrder == 3)
                                    {
                                        int? _AV2 = AV2;
                                        AV2 = AV1; AV3 = _AV2; AV1 = 0;
                                    }
                                    else
                                        if (vtrAV1.Attribute_StoreProductAttributeOrder == 3)
                                    {
                                        AV3 = AV1;
                                        AV1 = 0;
                                    }
                                    else
                                        if (vtrAV2.Attribute_StoreProductAttributeOrder == 3)
                                    {
                                        AV3 = AV2;
                                        AV2 = 0;
                                    }
                                }
                                else
                                    if (AV1 > 0 && AV2 > 0 && AV3 > 0)
                                {
                                    var vtrAV1 = (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV1
                                                  select new { att, atv }).Select(h => new { h.att.Attribute_StoreProductAttributeOrder }).FirstOrDefault();
                                    var vtrAV2 = (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV2
                                                  select new { att, atv }).Select(h => new { h.att.Attribute_StoreProductAttributeOrder }).FirstOrDefault();
                                    var vtrAV3 = (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV3
                                                  select new { att, atv }).Select(h => new { h.att.Attribute_StoreProductAttributeOrder }).FirstOrDefault();
                                    // With three values, each branch below swaps or rotates them
                                    // for the order patterns it tests. All comparisons use the
                                    // orders fetched before any move.
                                    if (vtrAV1.Attribute_StoreProductAttributeOrder == 2 && vtrAV2.Attribute_StoreProductAttributeOrder == 1)
                                    {
                                        int? _AV2 = AV2;
                                        AV2 = AV1;
                                        AV1 = _AV2;
                                    }
                                    // Orders (2, 3, 1) rotate the values: (a, b, c) becomes (c, a,
                                    // b), so each value lands in the slot its order names.
                                    if (vtrAV1.Attribute_StoreProductAttributeOrder == 2 && vtrAV2.Attribute_StoreProductAttributeOrder == 3)
                                    {
                                        int? _AV2 = AV2;
                                        int? _AV3 = AV3;
                                        AV2 = AV1; AV3 = _AV2; AV1 = _AV3;
                                    }
                                    else
                                        if (vtrAV1.Attribute_StoreProductAttributeOrder == 3 && vtrAV3.Attribute_StoreProductAttributeOrder == 1)
                                    {
                                        int? _AV3 = AV3;
                                        AV3 = AV1;
                                        AV1 = _AV3;
                                    }
                                    else
                                        if (vtrAV2.Attribute_StoreProductAttributeOrder == 3 && vtrAV3.Attribute_StoreProductAttributeOrder == 2)
                                    {
                                        int? _AV2 = AV2;
                                        AV2 = AV3;
                                        AV3 = _AV2;
                                    }
                                }
                                int? Att1Order = AV1 == 0 ? 0 : (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV1
                                                  select att.Attribute_StoreProductAttributeOrder).FirstOrDefault();
                                int? Att2Order = AV2 == 0 ? 0 : (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV2
                                                  select att.Attribute_StoreProductAttributeOrder).FirstOrDefault();
                                int? Att3Order = AV3 == 0 ? 0 : (from att in dc.Attributes
                                                  join atv in dc.AttributeValues on att.Attribute_ID equals atv.AttributeVlue_Attribute_ID
                                                  where atv.AttributeVlue_ID == AV3
                                                  select att.Attribute_StoreProductAttributeOrder).FirstOrDefault();
                                // A stock row must match the store product and all three slots
                                // exactly, with 0 standing for an empty slot.
                                var res = from s in dc.StoreProductAttributes
                                          where s.StoreProductAttribute_StoreProductID == _storeproductID && s.StoreProductAttribute_AV1 == AV1 && s.StoreProductAttribute_AV2 == AV2 && s.StoreProductAttribute_AV3 == AV3
                                          select s.StoreProductAttribute_Count;
                                // No matching row counts as 0 stock. For example, a stored count
                                // of 5 against a requested 8 gives -3 and fails, while an exact
                                // match giving 0 passes.
                                decimal _decRes = (res.FirstOrDefault() ?? 0) - item.ProduceDetail_Count;
                                if (_decRes < 0)
                                {
                                    string _ProductName = dc.Products.Where(w => w.Product_ID == item.ProduceDetail_ProductAndCustomerID).Select(w => w.Product_Name).FirstOrDefault();
                                    string _StoreName = dc.Storages.Where(w => w.Storage_ID == item.ProduceDetail_StoreID).Select(w => w.Storage_Name).FirstOrDefault();
                                    // The attribute text in the message comes from whatever value
                                    // sits in slot 1 after the rearrangement.
                                    string _AtrrName = dc.AttributeValues.Where(w => w.AttributeVlue_ID == AV1).Select(w => w.AttributeVlue_StringValue).FirstOrDefault();
                                    // The user-facing shortage message is built from the product
                                    // name, the storage name and the attribute value text.
                                    strMessage = "کالای " + _ProductName + " در انبار " + _StoreName + " به صفت " + _AtrrName + " دارای موجودی کافی نمی باشد";
                                    return false;
                                }
                            }
                            else
                            {
                                // Sum over nullable counts gives null when no row matches, which
                                // is treated as 0 stock below.
                                decimal? res = (from s in dc.StoreProducts
                                                where s.StoreProduct_ProductID == item.ProduceDetail_ProductAndCustomerID && s.StoreProduct_StorageID == item.ProduceDetail_StoreID
                                                select s.StoreProduct_Count).Sum();
                                // This fetches the same product-and-storage row as above and
                                // totals the attribute-level counts stored under it.
                                int _StoreproductID = dc.StoreProducts.Where(w => w.StoreProduct_ProductID == item.ProduceDetail_ProductAndCustomerID && w.StoreProduct_StorageID == item.ProduceDetail_StoreID).Select(w => w.StoreProduct_ID).FirstOrDefault();
                                var _att = dc.StoreProductAttributes.Where(w => w.StoreProductAttribute_StoreProductID == _StoreproductID).Select(s => s.StoreProductAttribute_Count).Sum();
                                if (_att != null && res == _att && _att > res)
                                {
                                    string _ProductName = dc.Products.Where(w => w.Product_ID == item.ProduceDetail_ProductAndCustomerID).Select(w => w.Product_Name).FirstOrDefault();
                                    string _StoreName = dc.Storages.Where(w => w.Storage_ID == item.ProduceDetail_StoreID).Select(w => w.Storage_Name).FirstOrDefault();

                                    strMessage = "کالای " + _ProductName + " در انبار " + _StoreName + " دارای موجودی کافی نمی باشد";
                                    return false;
                                }
                                // A line without attributes is compared against the summed storage
                                // count. For example, a storage count of 10 with a requested 12
                                // gives -2 and fails.
                                decimal? _Reault = (res ?? 0) - item.ProduceDetail_Count;
                                if (_Reault < 0)
                                {
                                    string _ProductName = dc.Products.Where(w => w.Product_ID == item.ProduceDetail_ProductAndCustomerID).Select(w => w.Product_Name).FirstOrDefault();
                                    string _StoreName = dc.Storages.Where(w => w.Storage_ID == item.ProduceDetail_StoreID).Select(w => w.Storage_Name).FirstOrDefault();

                                    strMessage = "کالای " + _ProductName + " در انبار " + _StoreName + " دارای موجودی کافی نمی باشد";
                                    return false;
                                }
                            }
                        }
                    }
                }
                // Reached only after every checked line has enough stock.
                return true;
            }
            catch (Exception ex)
            {
                // The exception is passed to the shared handler with an empty context string. The
                // exception is not rethrown, so the caller sees only a false result and an empty
                // strMessage.
                ClassExceptions.exeption(ex, "");
            }
            return Error;
        }
    }
}
