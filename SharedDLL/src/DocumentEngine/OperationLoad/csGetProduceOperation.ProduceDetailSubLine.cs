/*
 * Builds the editable detail rows for one produce document by reading its ProduceDetails rows and
 * enriching each one with customer or product data. A row of type 2 is matched against
 * non-recycled customers, and any other type is matched against non-recycled products, so each
 * stored row yields at most one csProduceDetail. A row whose customer or product is missing or
 * recycled yields nothing. Product rows also get a unit name, unit ids and ratios, per-warehouse
 * stock and the saved warehouse choice. Any exception goes to ClassExceptions.exeption, and the
 * rows built up to that point are still returned.
 */
using AccountingDataContext;
using Intek.PcPosLibrary;
using Kiccc.Ing.PcPos;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// Returns one entry per detail row under the header whose ProduceDetail_HeaderID equals
        /// _IdHeader. The result is an empty list if there are no such rows.
        /// </summary>
        public List<csProduceDetail> GetlistProduceDetailSubLine(int _IdHeader)
        {
            List<csProduceDetail> list = new List<csProduceDetail>();
            try
            {
                // The context comes from GetContaxt().GetContaxta(1, "") cast to the accounting
                // context, and it is disposed when the using block ends.
                using (AccountingDataContext.AccountingDataContextDataContext dbContext = (new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext))
                {
                    // The header's detail rows are loaded into memory once, and the loop below
                    // indexes into this list.
                    var temp = new
                    {
                        ListDt = (from w in dbContext.ProduceDetails where w.ProduceDetail_HeaderID == _IdHeader select w).ToList()
                    };

                    // All units are loaded up front, so the unit-name lookups inside the loop run
                    // in memory rather than as separate queries.
                    var list_unit = dbContext.Units.ToList();
                    // This stays an unexecuted query over active warehouses and is composed into
                    // the stock join for each product row.
                    var listStore = dbContext.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null);

                    // The coding value of CodeConfig row 28 is read once and shared by every
                    // product row.
                    var code = dbContext.CodeConfigs.Where(w => w.CodeConfig_ID == 28).FirstOrDefault().CodeConfig_Coding;
                    for (int i = 0; i < temp.ListDt.Count; i++)
                    {
                        // For any type other than 2 the compared id becomes 0, so this lookup
                        // matches a customer only for type 2 rows, or one whose ID is 0.
                        var cust = dbContext.Customers.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && w.Customer_ID == ((temp.ListDt[i].ProduceDetail_Type == 2) ? temp.ListDt[i].ProduceDetail_ProductOrCustomerID : 0)).FirstOrDefault();
                        if (cust != null)
                        {
                            var x = new csProduceDetail();
                            ///ProductOrCustomer
                            ///type = 1 کالاء
                            ///type = 2 مشتری
                            x.ProduceDetail_ProductAndCustomerType = 2;
                            // A null customer code becomes 0.
                            x.ProduceDetail_ProductAndCustomerCode = cust.Customer_CustomerCode ?? 0;
                            x.ProduceDetail_ProductAndCustomerID = (int)temp.ListDt[i].ProduceDetail_ProductOrCustomerID;
                            x.ProduceDetail_Desc = temp.ListDt[i].ProduceDetail_Description;

                            x.ProduceDetail_Coding = cust.Customer_Coding;
                            // The display name joins the customer's name and family with one
                            // space.
                            x.ProduceDetail_ProductAndCustomerName = cust.Customer_Name + " " + cust.Customer_family;
                            // A positive debtor makes this a debit line, for example Debtor 1500
                            // and QTY 3 give Fee 500 and TotalAmountBed 1500. Otherwise the
                            // creditor amount is used and TotalAmountBes is set instead. The
                            // quantity is converted through its string form into a decimal.
                            if (temp.ListDt[i].ProduceDetail_Debtor != null && temp.ListDt[i].ProduceDetail_Debtor > 0)
                            {
                                x.ProduceDetail_Fee = (decimal)temp.ListDt[i].ProduceDetail_Debtor / decimal.Parse(temp.ListDt[i].ProduceDetail_QTY.ToString());
                                x.ProduceDetail_TotalAmountBed = (decimal)temp.ListDt[i].ProduceDetail_Debtor;
                            }
                            else
                            {
                                x.ProduceDetail_Fee = (decimal)temp.ListDt[i].ProduceDetail_Creditor / decimal.Parse(temp.ListDt[i].ProduceDetail_QTY.ToString());
                                x.ProduceDetail_TotalAmountBes = (decimal)temp.ListDt[i].ProduceDetail_Creditor;
                            }
                            // Count and CountOld both start from the stored quantity.
                            x.ProduceDetail_Count = decimal.Parse(temp.ListDt[i].ProduceDetail_QTY.Value.ToString());
                            x.ProduceDetail_CountOld = decimal.Parse(temp.ListDt[i].ProduceDetail_QTY.Value.ToString());
                            list.Add(x);
                        }
                        // This mirrors the customer lookup: for type 2 rows the compared id is 0,
                        // so products are matched only for the other types.
                        var prod = dbContext.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && w.Product_ID == ((temp.ListDt[i].ProduceDetail_Type != 2) ? temp.ListDt[i].ProduceDetail_ProductOrCustomerID : 0)).FirstOrDefault();
                        if (prod != null)
                        {

                            var x = new csProduceDetail();
                            //ProductOrCustomer
                            //type = 1 کالاء
                            //type = 2 مشتری
                            x.ProduceDetail_ProductAndCustomerType = temp.ListDt[i].ProduceDetail_Type.Value;
                            x.ProduceDetail_ProductAndCustomerCode = prod.Product_Code ?? 0;
                            x.ProduceDetail_ProductAndCustomerID = (int)temp.ListDt[i].ProduceDetail_ProductOrCustomerID;
                            x.ProduceDetail_ProductAndCustomerName = prod.Product_Name;
                            x.ProduceDetail_Count = decimal.Parse(temp.ListDt[i].ProduceDetail_QTY.Value.ToString());
                            // The highest unit level that is set wins, where null or 0 means
                            // unset. For example, UnitThird 0 and UnitSecond 5 give the name of
                            // unit 5. If no level is set, ProduceDetail_Unit keeps its default.
                            if (prod.Product_UnitThird != null && prod.Product_UnitThird != 0)
                                x.ProduceDetail_Unit = list_unit.Where(w => w.Unit_ID == (int)prod.Product_UnitThird).FirstOrDefault().Unit_Unit;
                            else if (prod.Product_UnitSecond != null && prod.Product_UnitSecond != 0)
                                x.ProduceDetail_Unit = list_unit.Where(w => w.Unit_ID == (int)prod.Product_UnitSecond).FirstOrDefault().Unit_Unit;
                            else if (prod.Product_UnitFirst_ID != null && prod.Product_UnitFirst_ID != 0)
                                x.ProduceDetail_Unit = list_unit.Where(w => w.Unit_ID == (int)prod.Product_UnitFirst_ID).FirstOrDefault().Unit_Unit;

                            // This is a left join of active warehouses with this product's stock
                            // rows. Each warehouse appears once per matching stock row, or once
                            // with count 0 if it has none. With warehouses A and B and stock 7
                            // only in A, the result is A:7 and B:0.
                            x.StroePr = (from s in listStore
                                         join p in dbContext.StoreProducts.Where(w => w.StoreProduct_ProductID == temp.ListDt[i].ProduceDetail_ProductOrCustomerID)
                                              on s.Storage_ID equals p.StoreProduct_StorageID into dd
                                         select new
                                         {
                                             s,
                                             dd
                                         }).SelectMany((h) => h.dd.DefaultIfEmpty(), (h, z) => new csProduceDetail.StoreProduct()
                                         {
                                             Count = (z != null) ? (z.StoreProduct_Count == null) ? 0 : Convert.ToDecimal(z.StoreProduct_Count) : 0,
                                             StoreID = h.s.Storage_ID,
                                             StoreName = h.s.Storage_Name
                                         }).ToList();

                            x.Product_IsSerial = prod.Product_UseSerialAll;
                            // Null unit ids become 0, the same value the unit-name choice above
                            // treats as unset.
                            x.unit1 = (int)((prod.Product_UnitFirst_ID != null) ? prod.Product_UnitFirst_ID : 0);
                            x.unit2 = (int)((prod.Product_UnitSecond != null) ? prod.Product_UnitSecond : 0);
                            x.unit3 = (int)((prod.Product_UnitThird != null) ? prod.Product_UnitThird : 0);
                            ///coding           
                            x.ProduceDetail_Coding = code;
                            x.ProduceDetail_Desc = temp.ListDt[i].ProduceDetail_Description;
                            // Null conversion ratios become 0.
                            x.RatioSecondTofirst = prod.Product_RatioSecondTofirst ?? 0;
                            x.RatioThirdToSecond = prod.Product_RatioThirdToSecond ?? 0;
                            // This is the same debit or credit split and fee division as in the
                            // customer branch.
                            if (temp.ListDt[i].ProduceDetail_Debtor != null && temp.ListDt[i].ProduceDetail_Debtor > 0)
                            {
                                x.ProduceDetail_Fee = (decimal)temp.ListDt[i].ProduceDetail_Debtor / decimal.Parse(temp.ListDt[i].ProduceDetail_QTY.ToString());
                                x.ProduceDetail_TotalAmountBed = (decimal)temp.ListDt[i].ProduceDetail_Debtor;
                            }
                            else
                            {
                                x.ProduceDetail_Fee = (decimal)temp.ListDt[i].ProduceDetail_Creditor / decimal.Parse(temp.ListDt[i].ProduceDetail_QTY.ToString());
                                x.ProduceDetail_TotalAmountBes = (decimal)temp.ListDt[i].ProduceDetail_Creditor;
                            }
                            // A null saved warehouse becomes id 0, and SelectedStore is then left
                            // unset.
                            x.ProduceDetail_StoreID = (int)((temp.ListDt[i].ProduceDetail_StoreID == null) ? 0 : temp.ListDt[i].ProduceDetail_StoreID);
                            if (temp.ListDt[i].ProduceDetail_StoreID != null)
                            {
                                // SelectedStore keeps the saved id even when the name lookup below
                                // finds nothing.
                                x.SelectedStore = new csProduceDetail.StoreProduct();
                                // The name comes from the active-warehouse list. A stored id that
                                // points to a recycled or missing warehouse finds no match and
                                // leaves the name null.
                                x.SelectedStore.StoreName = x.StroePr.Where(w => w.StoreID == (int)temp.ListDt[i].ProduceDetail_StoreID).Select(w => w.StoreName).FirstOrDefault();
                                x.SelectedStore.StoreID = (int)temp.ListDt[i].ProduceDetail_StoreID;
                            }
                            // A product row is added only after all its fields and its stock list
                            // are filled.
                            list.Add(x);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is passed on here instead of being rethrown, so the caller still
                // receives a list.
                ClassExceptions.exeption(ex, "");
            }
            // This holds every row completed before any failure, in the order of the loaded detail
            // rows.
            return list;
        }
    }
}
