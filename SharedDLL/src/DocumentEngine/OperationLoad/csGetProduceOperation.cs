/*
 * Loads the detail lines of one production document, picked by header id, from the accounting data
 * context. GetProduceDocDetail returns the stored rows unchanged. GetlistProduceDetail turns each
 * stored line into a csProduceDetail display row for a customer or a product, adding fee, unit,
 * per-warehouse stock, serials and attribute titles. Each method opens and disposes its own
 * context. On an exception, each passes it to ClassExceptions.exeption and returns whatever list
 * it had built so far.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SharedDLL.DocumentEngine.OperationLoad
{
   public partial class csGetProduceOperation
    {
        /// <summary>
        /// Returns the stored rows whose DocHeaderId equals the argument. The list is empty if none
        /// match or if the query throws.
        /// </summary>
        public List<ProduceDocDetail> GetProduceDocDetail(int _IdDocHeader)
        {
            var lst =new List<AccountingDataContext.ProduceDocDetail>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                     // ToList runs the query inside the using block, before the context is
                     // disposed.
                     lst =db.ProduceDocDetails.Where(w => w.ProduceDocDetail_DocHeaderId == _IdDocHeader).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return lst;
        }
       /// <summary>
       /// Builds one display row per stored line that resolves to a live customer or product, then
       /// fills attribute titles and sorts the rows by id.
       /// </summary>
       public List<csProduceDetail> GetlistProduceDetail(int _IdDocHeader)
       {
          
            var lstProduceDetail = new List<csProduceDetail>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // Lookup data read once per call and reused for every line: all units, this
                    // document's lines, attribute values of type 0 that are not recycled, and the
                    // coding string configured for the production document form.
                    var garant = new
                    {
                        Units = db.Units.ToList(),
                        ListDt= db.ProduceDocDetails.Where(w => w.ProduceDocDetail_DocHeaderId == _IdDocHeader).ToList(),
                        AttributeValue=db.AttributeValues.Where(w => w.Attribute.Attribute_Type==0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList(),
                        CoderCode = db.CodeConfigs.Where(w => w.CodeConfig_ID == (int)FormsName.Form_ProduceDoc).FirstOrDefault().CodeConfig_Coding
                    };
                    // Each line is matched twice, against customers and against products.
                    // Whichever lookup does not apply to the line's content type compares against
                    // id 0 instead of the stored id.
                    for (int i = 0; i < garant.ListDt.Count; i++)
                    {
                        #region Product
                        // The product must not be recycled; a recycled or missing product yields
                        // no product row.
                        var prod = db.Products.Where(w =>
                       (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ID ==( garant.ListDt[i].ProduceDocDetail_TypeContent != (int)ProductAndCustomerType.customer? garant.ListDt[i].ProduceDocDetail_ProductOrCustomerID:0)).FirstOrDefault();

                        // Customer rows are produced only when TypeContent equals the customer
                        // value.
                        var cus = db.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_ID == (garant.ListDt[i].ProduceDocDetail_TypeContent == (int)ProductAndCustomerType.customer ? garant.ListDt[i].ProduceDocDetail_ProductOrCustomerID : 0)).FirstOrDefault();
                        if (cus != null)
                        {
                            csProduceDetail cus_dt = new csProduceDetail();
                            // The customer row's type is set to the constant, while product rows
                            // copy the stored TypeContent.
                            cus_dt.ProduceDetail_ProductAndCustomerType = (int)ProductAndCustomerType.customer;
                            cus_dt.ProduceDetail_ProductAndCustomerCode = cus.Customer_CustomerCode ?? 0;
                            cus_dt.ProduceDetail_ProductAndCustomerID = (int)garant.ListDt[i].ProduceDocDetail_ProductOrCustomerID;
                            cus_dt.ProduceDetail_Desc = garant.ListDt[i].ProduceDocDetail_Description;
                            cus_dt.ProduceDetail_Coding = cus.Customer_Coding;
                            cus_dt.ProduceDetail_ProductAndCustomerName = cus.Customer_Name + " " + cus.Customer_family ;
                            // Bed or bes decides only which total receives the amount; the fee
                            // formula is the same on both branches.
                            if (garant.ListDt[i].ProduceDocDetail_TypeBedBes == (int)BedOrBs.bed)
                            {
                                // Fee is amount divided by quantity, with a quantity of 0 replaced
                                // by 1. For example, amount 1200 and quantity 4 give a fee of 300,
                                // while amount 1200 and quantity 0 give 1200.
                                cus_dt.ProduceDetail_Fee = garant.ListDt[i].ProduceDocDetail_Amount.Value / (decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) != 0 ? decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) : 1);
                                cus_dt.ProduceDetail_TotalAmountBed = garant.ListDt[i].ProduceDocDetail_Amount.Value;

                            }
                            else

                            {
                                cus_dt.ProduceDetail_Fee = garant.ListDt[i].ProduceDocDetail_Amount.Value / (decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) != 0 ? decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) : 1);
                                cus_dt.ProduceDetail_TotalAmountBes = garant.ListDt[i].ProduceDocDetail_Amount.Value;
                            }
                            // Count and CountOld both start at the stored quantity.
                            cus_dt.ProduceDetail_Count=decimal.Parse( garant.ListDt[i].ProduceDocDetail_QTY.Value.ToString());
                            cus_dt.ProduceDetail_CountOld=decimal.Parse( garant.ListDt[i].ProduceDocDetail_QTY.Value.ToString());

                            lstProduceDetail.Add(cus_dt);
                        }
                        // Product rows also carry units, ratios, stock, serials, store and
                        // attributes, none of which customer rows get.
                        if (prod != null)
                        {

                            csProduceDetail Prod_dt = new csProduceDetail();
                            Prod_dt.ProduceDetail_ProductAndCustomerType = (int)garant.ListDt[i].ProduceDocDetail_TypeContent;
                            Prod_dt.ProduceDetail_ProductAndCustomerCode = prod.Product_Code ?? 0;
                            Prod_dt.ProduceDetail_ProductAndCustomerID = (int)garant.ListDt[i].ProduceDocDetail_ProductOrCustomerID;
                            Prod_dt.ProduceDetail_ProductAndCustomerName = prod.Product_Name;
                            // CountOld is taken from the stored quantity, as on the customer row.
                            Prod_dt.ProduceDetail_CountOld = decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.Value.ToString());
                            Prod_dt.ProduceDetail_Count = decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.Value.ToString());
                            // The unit name comes from the third unit if it is set and nonzero,
                            // else the second, else the first. If none is set, the unit is left
                            // unassigned.
                            if (prod.Product_UnitThird != null && prod.Product_UnitThird != 0)

                                Prod_dt.ProduceDetail_Unit = garant.Units.Where(w => w.Unit_ID == prod.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else
                                if (prod.Product_UnitSecond != null && prod.Product_UnitSecond != 0)
                                Prod_dt.ProduceDetail_Unit = garant.Units.Where(w => w.Unit_ID == prod.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else
                                    if (prod.Product_UnitFirst_ID != null && prod.Product_UnitFirst_ID != 0)
                                Prod_dt.ProduceDetail_Unit = garant.Units.Where(w => w.Unit_ID == prod.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;
                            // Left join of non-recycled warehouses with this product's stock rows.
                            // Every warehouse appears, with count 0 where there is no stock row.
                            // For example, warehouses A and B with 5 units stocked in A give A:5
                            // and B:0. ToList runs the query now, so the current line index is the
                            // one used.
                            Prod_dt.StroePr = db.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).
                                GroupJoin(db.StoreProducts.Where(w=>w.StoreProduct_ProductID == garant.ListDt[i].ProduceDocDetail_ProductOrCustomerID), s => s.Storage_ID, p => p.StoreProduct_StorageID,
                                (s, dd) =>
                                    new { s, dd }).SelectMany(w => w.dd.DefaultIfEmpty(), (store, product) => new csProduceDetail.StoreProduct
                                    {
                                        StoreID = store.s.Storage_ID,
                                        StoreName = store.s.Storage_Name,
                                        Count = product != null ? Convert.ToDecimal(product.StoreProduct_Count != null ? product.StoreProduct_Count : 0) : 0,

                                    }).ToList();
                            // Unit ids and ratios default to 0 when the product leaves them null.
                            Prod_dt.Product_IsSerial = prod.Product_UseSerialAll;
                            Prod_dt.unit1 = prod.Product_UnitFirst_ID ?? 0;
                            Prod_dt.unit2 = prod.Product_UnitSecond ?? 0;
                            Prod_dt.unit3 = prod.Product_UnitThird ?? 0;
                            // Product rows take their coding from the form's code configuration,
                            // while customer rows take their coding from the customer.
                            Prod_dt.ProduceDetail_Coding = garant.CoderCode;
                            Prod_dt.visible =Visibility.Collapsed;
                            Prod_dt.RatioSecondTofirst = (double)(prod.Product_RatioSecondTofirst != null ? prod.Product_RatioSecondTofirst : 0);
                            Prod_dt.RatioThirdToSecond = (double)(prod.Product_RatioThirdToSecond != null ? prod.Product_RatioThirdToSecond : 0);
                            Prod_dt.ProduceDetail_Desc = garant.ListDt[i].ProduceDocDetail_Description;

                            if (garant.ListDt[i].ProduceDocDetail_TypeBedBes == (int)BedOrBs.bed)
                            {
                                Prod_dt.ProduceDetail_Fee = garant.ListDt[i].ProduceDocDetail_Amount.Value / (decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) != 0 ? decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) : 1);
                                Prod_dt.ProduceDetail_TotalAmountBed = garant.ListDt[i].ProduceDocDetail_Amount.Value;
                            }
                            else

                            {
                                Prod_dt.ProduceDetail_Fee = garant.ListDt[i].ProduceDocDetail_Amount.Value / (decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) != 0 ? decimal.Parse(garant.ListDt[i].ProduceDocDetail_QTY.ToString()) : 1);
                                Prod_dt.ProduceDetail_TotalAmountBes = garant.ListDt[i].ProduceDocDetail_Amount.Value;
                            }
                            // Serial numbers are copied from the line's related serial rows; a
                            // null collection leaves lstSerial null.
                            Prod_dt.lstSerial = garant.ListDt[i].ProductSerials != null ? (from w in garant.ListDt[i].ProductSerials
                                                                                                         select new csProductSerial { SerialNumber = w.ProductSerial_SerialNumber }).ToList() : null;
                            // A null store id is stored as 0 on the row, but SelectedStore is set
                            // only when the stored id is present.
                            Prod_dt.ProduceDetail_StoreID =(int?) (garant.ListDt[i].ProduceDocDetail_StoreId !=null?   garant.ListDt[i].ProduceDocDetail_StoreId:0);
                            if (garant.ListDt[i].ProduceDocDetail_StoreId != null)
                            {
                                // The warehouse name comes from StroePr, which leaves out recycled
                                // warehouses. A line that points to a recycled warehouse gets no
                                // name.
                                Prod_dt.SelectedStore = new csProduceDetail.StoreProduct
                                {
                                    StoreName = Prod_dt.StroePr.Where(q => q.StoreID == garant.ListDt[i].ProduceDocDetail_StoreId).Select(q => q.StoreName).FirstOrDefault(),
                                    StoreID=(int)garant.ListDt[i].ProduceDocDetail_StoreId

                                };
                                // Copies the resolved name so the row has its own store-name
                                // field.
                                Prod_dt.ProduceDetail_StoreName = Prod_dt.SelectedStore.StoreName;
                            }
                            // Only attribute value ids are kept here; their text is filled in by
                            // the pass below.
                            Prod_dt.lstAttributeDynamic = garant.ListDt[i].ProduceDocDetailAttributes!=null?( from w in garant.ListDt[i].ProduceDocDetailAttributes
                                                                                                              select new csDynamicAttributeProduct{AttributeVauleID=w.ProduceDocDetailAttribute_AttributeValueId}).ToList():null;
                            lstProduceDetail.Add(Prod_dt);
                        }
                            #endregion

                    }
                    // The second pass runs after all rows exist, so each row is matched against
                    // the preloaded attribute values rather than a new query per value.
                    foreach (var item in lstProduceDetail)
                    {
                        if (item.lstAttributeDynamic != null)
                        {
                            foreach (var attrib in item.lstAttributeDynamic)
                            {
                                // Values that are not of type 0, are recycled, or no longer exist
                                // are not found and add nothing.
                                var att = garant.AttributeValue.Where(w => w.AttributeValue_ID == attrib.AttributeVauleID).FirstOrDefault();

                                // Each found string value is appended with a trailing comma. For
                                // example, values Red and Large give "Red,Large,". A null title
                                // concatenates as an empty string.
                                item.AttributesTitle += att != null ? att.AttributeVlue_StringValue + "," : "";
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Rows built before the failure are still returned, sorted.
                ClassExceptions.exeption(ex);
            }
            // OrderBy is stable, so rows with the same product or customer id keep the order in
            // which they were loaded.
            var lst = lstProduceDetail.OrderBy(w => w.ProduceDetail_ProductAndCustomerID).ToList();
            return lst;

        }
    }
}
