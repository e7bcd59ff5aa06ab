/*
 * Loads one factor row with its customer, visitor, user and detail rows from the accounting data
 * context and copies it into a ClassFactor object with nested ClassFactorDetail items. Each detail
 * gets its unit choices, per-storage stock, serials and attribute values, mostly with nulls
 * replaced by zero or empty text. The totals for discount, dues, tax, gross and net amount are
 * then worked out in memory from the built detail list. Any exception is passed to
 * ClassExceptions.exeption, and the caller still gets the factor object.
 */
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Data.Linq.SqlClient;
using System.Linq;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetContentToFillCommon
    {
        /// <summary>
        /// Returns a new ClassFactor for FactorID; when no row matches, the object keeps its
        /// default field values rather than being null.
        /// </summary>
        public ClassFactor FillFactor(int? FactorID)
        {
            // Created outside the try so the same instance is returned even when loading throws
            // part way through.
            ClassFactor factor = new ClassFactor();
            try
            {
                // The result of GetContaxta is cast with "as", so a context of another type gives
                // null here and the first query throws into the catch below.
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var factorLoad = dbCon.Factors.Where(w => w.Factor_ID == FactorID).FirstOrDefault();
                    // All units are read once into memory so SetUnitList can reuse this list for
                    // every detail row instead of querying per row.
                    var lstUnit = dbCon.Units.ToList();
                    if (factorLoad != null)
                    {
                        // When the linked accounting document is missing, the code is left at
                        // its default value.
                        factor.AccountingDocument_IDCode = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == factorLoad.Factor_AccountDocID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                        // CurrencyName is always left empty by this method.
                        factor.CurrencyName = "";
                        // The customer is read with no null check, so a factor without a customer
                        // throws here and the caller receives the partly filled factor from the
                        // catch path.
                        factor.CustomerName = factorLoad.Customer.Customer_Name + " " + factorLoad.Customer.Customer_family + "   " + factorLoad.Customer.Customer_CustomerCode;
                        factor.Factor_AccountDocID = factorLoad.Factor_AccountDocID;
                        factor.Factor_ClearingDate = factorLoad.Factor_ClearingDate;
                        // Nullable values are cast so that null stays null and only a present
                        // value is converted to decimal.
                        factor.Factor_ClearStatus = factorLoad.Factor_ClearStatus == null ? (decimal?)null : (decimal)factorLoad.Factor_ClearStatus;
                        factor.Factor_CompanyID = factorLoad.Factor_CompanyID == null ? (decimal?)null : (decimal)factorLoad.Factor_CompanyID;
                        factor.Factor_CustomerID = factorLoad.Factor_CustomerID;
                        factor.Factor_DateSet = factorLoad.Factor_DateSet;
                        factor.Factor_Description = factorLoad.Factor_Description;
                        factor.Factor_EditID = factorLoad.Factor_EditID == null ? (decimal?)null : (decimal)factorLoad.Factor_EditID;
                        factor.Factor_FactorDate = factorLoad.Factor_FactorDate;
                        factor.Factor_FactorNum = factorLoad.Factor_FactorNum;
                        factor.Factor_HavaleID = factorLoad.Factor_HavaleID;
                        factor.Factor_ID = factorLoad.Factor_ID;
                        factor.Factor_RequestID = factorLoad.Factor_RequestID;
                        // Only a stored true gives 1, so both false and null become 0.
                        factor.Factor_Recycle = (factorLoad.Factor_Recycle == true) ? 1 : 0;
                        factor.Factor_USID = factorLoad.Factor_USID;
                        factor.Factor_VisitorAmount = factorLoad.Factor_VisitorAmount;
                        factor.Factor_VisitorID = factorLoad.Factor_VisitorID;
                        factor.Factor_VisitorPercent = factorLoad.Factor_VisitorPercent;
                        // The visitor is optional, so a missing one yields an empty name instead
                        // of an exception.
                        factor.VisitorName = factorLoad.Visitor != null ? factorLoad.Visitor.Visitor_Name + " " + factorLoad.Visitor.Visitor_Family : "";
                        factor.Factor_ReferID = factorLoad.Factor_ReferID;
                        // Each detail row is mapped one by one. Null numbers become 0 and null
                        // unit ratios become 1. The unit falls back to the product's default unit
                        // show value. selectUnit indexes SetUnitList with that default, where null
                        // or negative gives 0, or looks up the stored unit id, where a negative id
                        // is searched as 0. GrossAmount is count times fee, with a null fee giving
                        // 0, so count 3 and fee 1500 give 4500. Each row also runs its own queries
                        // for the unit lookup and the storage stock join.
                        factor.FactorDetailList = factorLoad.FactorDetails.Select(d => new ClassFactorDetail
                        {
                            FactorDetail_FactorID = factorLoad.Factor_ID,
                            FactorDetail_ID = d.FactorDetail_ID,
                            FactorDetail_ProductCode = d.Product.Product_Code,
                            FactorDetail_ProductID = d.Product.Product_ID,
                            FactorDetail_ProductName = d.Product.Product_Name,
                            FactorDetail_ReferFactoDetailID = d.FactorDetail_ReferFactoDetailID,
                            FactorDetail_Fee = d.FactorDetail_FeeAmount ?? 0,
                            RatioSecondTofirst = d.Product.Product_RatioSecondTofirst == null ? 1d : Convert.ToDouble(d.Product.Product_RatioSecondTofirst),
                            RatioThirdToSecond = d.Product.Product_RatioThirdToSecond == null ? 1d : Convert.ToDouble(d.Product.Product_RatioThirdToSecond),
                            FactorDetail_StoreID = d.Storage == null ? 0 : d.Storage.Storage_ID,
                            FactorDetail_StoreName = d.Storage == null ? "" : d.Storage.Storage_Name,
                            FactorDetail_VisitorAmount = d.Factor_VisitorAmount == null ? 0 : Convert.ToDecimal(d.Factor_VisitorAmount),
                            FactorDetail_VisitorPercent = d.Factor_VisitorPercent == null ? 0 : Convert.ToDouble((double)d.Factor_VisitorPercent),
                            FactorDetail_Count = d.FactorDetail_Count == null ? 0 : Convert.ToDecimal(d.FactorDetail_Count),
                            FactorDetail_TotalCurrencyAmount = d.FactorDetail_TotalCurrencyAmount == null ? 0 : Convert.ToDecimal(d.FactorDetail_TotalCurrencyAmount),
                            FactorDetail_DiscountPercent = d.FactorDetail_DiscountPercent1 == null ? 0 : Convert.ToDouble(d.FactorDetail_DiscountPercent1),
                            FactorDetail_DiscountAmount = d.FactorDetail_DiscountAmount1 == null ? 0 : Convert.ToDecimal(d.FactorDetail_DiscountAmount1),
                            FactorDetail_DiscountAmount2 = d.FactorDetail_DiscountAmount12 == null ? 0 : Convert.ToDecimal(d.FactorDetail_DiscountAmount12),
                            FactorDetail_DiscountPercent2 = d.FactorDetail_DiscountPercent12 == null ? 0 : Convert.ToDouble(d.FactorDetail_DiscountPercent12),
                            FactorDetail_ClearingDuration = d.FactorDetail_ClearingDuration == null ? 0 : Convert.ToDouble(d.FactorDetail_ClearingDuration),
                            FactorDetail_TotalAmount = d.FactorDetail_TotalAmount == null ? 0 : Convert.ToDecimal(d.FactorDetail_TotalAmount),
                            FactorDetail_Description = d.FactorDetail_Description,
                            FactorDetail_TaxAmount = d.FactorDetail_TaxAmount == null ? 0 : Convert.ToDecimal(d.FactorDetail_TaxAmount),
                            FactorDetail_TaxPercent = d.FactorDetail_TaxPercent == null ? 0 : Convert.ToDouble(d.FactorDetail_TaxPercent),
                            FactorDetail_DuesPercent = d.FactorDetail_DuesPercent==null?0: (double)d.FactorDetail_DuesPercent,
                            FactorDetail_ProductUnit = d.FactorDetail_ProductUnit == null ? d.Product.Product_DefaultUnitShow == null ? 0 : (int)d.Product.Product_DefaultUnitShow : (int)d.FactorDetail_ProductUnit,
                            FactorDetail_DuesAmount = d.FactorDetail_DuesAmount == null ? 0 : (decimal)d.FactorDetail_DuesAmount,
                            unit1 = d.Product.Product_UnitFirst_ID == null ? 0 : Convert.ToInt32(d.Product.Product_UnitFirst_ID),
                            unit2 = d.Product.Product_UnitSecond == null ? 0 : Convert.ToInt32(d.Product.Product_UnitSecond),
                            unit3 = d.Product.Product_UnitThird == null ? 0 : Convert.ToInt32(d.Product.Product_UnitThird),
                            lstUnit = SetUnitList(d.Product, lstUnit),
                            selectUnit = d.FactorDetail_ProductUnit == null ?
                            SetUnitList(d.Product, lstUnit)[(d.Product.Product_DefaultUnitShow == null || d.Product.Product_DefaultUnitShow < 0) ? 0 : (int)d.Product.Product_DefaultUnitShow]
                            :
                            dbCon.Units.Where(p => p.Unit_ID == (d.FactorDetail_ProductUnit < 0 ? 0 : d.FactorDetail_ProductUnit)).Select(s => new ClassFactorDetail.csSelectUnit { idUnit = s.Unit_ID, unitTitle = s.Unit_Unit }).FirstOrDefault(),
                            ExpireDate = d.FactorDetail_ExpireDate,
                            visible = System.Windows.Visibility.Collapsed,
                            GrossAmount = d.FactorDetail_Count == null ? 0 : Convert.ToDecimal(d.FactorDetail_Count) * d.FactorDetail_FeeAmount ?? 0,
                            StroePr = (from s in dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                       join kala in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == d.FactorDetail_ProductID) on s.Storage_ID equals kala.StoreProduct_StorageID into dd
                                       from z in dd.DefaultIfEmpty()
                                       select new ClassFactorDetail.StoreProduct
                                       {
                                           // The left join keeps every non-recycled storage, so a
                                           // storage with no stock row for this product, or a null
                                           // count, shows a count of 0.
                                           Count = z != null ? (z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count)) : 0,
                                           StoreID = s.Storage_ID,
                                           StoreName = s.Storage_Name
                                       }).ToList(),
                            HavaleDetailID = d.FactorDetail_HavaleDetailID == null ? 0 : (int)d.FactorDetail_HavaleDetailID,
                            lstSerial = d.ProductSerials != null ? d.ProductSerials.Select(s => new csProductSerial
                            {
                                SerialID = s.ProductSerial_ID,
                                FactorDetailID = d.FactorDetail_ID,
                                ProductID = d.FactorDetail_ProductID == null ? 0 : (int)d.FactorDetail_ProductID,
                                Serial = s.ProductSerial_Serial
                            }).ToList() : null,
                              lstAttributeDynamic = d.FactorDetailAttributes!=null? d.FactorDetailAttributes.Select(s=> new csDynamicAttributeProduct { AttributeVauleID= s.FactorDetailAttribute_AttributeValueID, FactorDetailID= d.FactorDetail_ID}).ToList():null

                        }).ToList();
                        // Values of non-recycled attributes with Attribute_Type 0 are loaded once,
                        // so the loop below can match ids in memory.
                        var queryAttributeValues = dbCon.AttributeValues.Where(w=>w.Attribute.Attribute_Type==0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                        foreach(var G in factor.FactorDetailList)
                        {
                            // Builds AttributesTitle by appending each matched value followed by a
                            // comma, so two matches give "Red,Large,". Ids with no loaded value
                            // add nothing.
                            foreach(var attrib in G.lstAttributeDynamic)
                            {
                                // Only attribute values kept by the filter above can match, so
                                // values of recycled attributes or other attribute types are
                                // skipped.
                                var itemAttrribute = queryAttributeValues.Where(w=>w.AttributeVlue_ID== attrib.AttributeVauleID).FirstOrDefault();
                                G.AttributesTitle += itemAttrribute != null ? itemAttrribute.AttributeVlue_StringValue + "," : "";
                            }
                        }
                        // The user is optional like the visitor, so a missing user gives an empty
                        // name.
                        factor.Factor_UserName = factorLoad.User != null ? factorLoad.User.Users_Name + " " + factorLoad.User.Users_Family : "";
                        // The discount total adds both discount amounts of every row, plus the fee
                        // of rows whose ReferFactoDetailID is 42.
                        factor.Factor_TotalDiscount = factor.FactorDetailList.Sum(w => w.FactorDetail_DiscountAmount) + factor.FactorDetailList.Sum(w => w.FactorDetail_DiscountAmount2) + 
                            factor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID == 42).Sum(s => s.FactorDetail_Fee);
                        // The dues total adds each row's dues amount, plus the total amount of
                        // rows whose ReferFactoDetailID is 43.
                        factor.Factor_TotalDues = factor.FactorDetailList.Sum(w => w.FactorDetail_DuesAmount) + factor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID == 43).Sum(s => s.FactorDetail_TotalAmount);
                        // The tax total adds each row's tax amount, plus the total amount of rows
                        // whose ReferFactoDetailID is 44.
                        factor.Factor_TotalTax = factor.FactorDetailList.Sum(w => w.FactorDetail_TaxAmount) + factor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID == 44).Sum(s => s.FactorDetail_TotalAmount);
                        // Rows referring to 42, 43 or 44 are left out, and a null
                        // ReferFactoDetailID still counts. Rows with fee 100 and count 2 and fee
                        // 50 and count 4 give 400.
                        factor.Factor_TotalAmount = factor.FactorDetailList.Where(w => w.FactorDetail_ReferFactoDetailID != 42 && w.FactorDetail_ReferFactoDetailID != 43 && w.FactorDetail_ReferFactoDetailID != 44).Sum(s => s.FactorDetail_Fee * s.FactorDetail_Count);
                        // Net equals total plus tax plus dues minus discount, so 400 + 36 + 10 -
                        // 20 gives 426. It depends on the four totals set just above.
                        factor.Factor_NetTotalAmount = factor.Factor_TotalAmount + factor.Factor_TotalTax + factor.Factor_TotalDues - factor.Factor_TotalDiscount;
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is handed to ClassExceptions.exeption and not rethrown, so the
                // caller sees no failure apart from whatever fields were left unset.
                ClassExceptions.exeption(ex, "");
            }

            // A missing factor and a failed load both reach this return, so callers that need to
            // tell them apart have to inspect the returned fields, such as Factor_ID.
            return factor;

        }
    }
}
