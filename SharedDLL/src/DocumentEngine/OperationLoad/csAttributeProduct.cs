/*
 * Checks and reports product stock, looks up invoice history and prices, loads attribute
 * definitions for the UI, and issues automatic production documents from a stored formula. Stock
 * has two levels. A StoreProduct row per product and storage holds the total.
 * StoreProductAttribute rows under it hold counts per combination, keyed by three value slots AV1
 * to AV3; an attribute's store order (1, 2 or 3) names its slot, and 0 marks an empty slot. Most
 * methods open and dispose their own context through GetContaxt, while GetProductStoreList and
 * Load_Attributes can work on a caller's context. Caught exceptions go to
 * ClassExceptions.exeption, and the method returns a fallback such as false, null, zero or a
 * partial list instead of rethrowing.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;


namespace SharedDLL.DocumentEngine.OperationLoad
    {
    /// <summary>
    /// Besides the language manager field the class keeps no state between calls; each method gets
    /// the data it needs from the context it opens or is given.
    /// </summary>
    public class csAttributeProduct
        {
        /// <summary>
        /// Checks the stock of each line whose FactorDetail_ReferFactoDetailID equals 41 through
        /// GetProductFactorCountStore, passing the line itself so its attributes and count are
        /// used. Returns true when every such line is covered, and also when none match or the list
        /// is empty. The first line that is not covered stops the loop and returns false with a
        /// message naming its product and storage. After an exception the message stays empty and
        /// the result is false.
        /// </summary>
        public bool GetProductFactorCountList(List<ClassFactorDetail> detial, out string strMessage)
            {
            bool _flag = false;
            strMessage = "";
            try
                {
                // This context only serves the name lookups for the failure message; the stock
                // check opens its own context for each line.
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                    // Lines with any other refer value are skipped entirely, so they never block
                    // the result.
                    foreach (var item in detial.Where(w => w.FactorDetail_ReferFactoDetailID == 41))
                        {
                        decimal _Count = 0;
                        // A line without a store is checked against store ID 0. The out count is
                        // not read here; only the covered or not covered result matters.
                        bool _status = this.GetProductFactorCountStore(item.FactorDetail_ProductID, item.FactorDetail_StoreID ?? 0, out _Count, item);
                        if (!_status)
                            {
                            // Names are fetched only when a line fails. A missing product or
                            // storage leaves that part of the message empty, because string
                            // concatenation treats null as empty.
                            string productName = dbCon.Products.Where(w => w.Product_ID == item.FactorDetail_ProductID).Select(w => w.Product_Name).FirstOrDefault();
                            string StoreName = dbCon.Storages.Where(w => w.Storage_ID == item.FactorDetail_StoreID).Select(w => w.Storage_Name).FirstOrDefault();
                            strMessage = "کالای " + productName + " در انبار " + StoreName + " دارای موجودی کافی نمی باشد";
                            return false;
                            }
                        }
                    return true;
                    }
                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }
            // Reached only after an exception, where _flag is still false.
            return _flag;
            }
        /// <summary>
        /// موجودی کالا در انبار
        /// The stock of a product in a store: the store row's count, or, when the line carries
        /// dynamic attributes, the count of that attribute combination (each attribute value goes
        /// into slot 1, 2 or 3 by its attribute's store order, as the invoice engine files them).
        /// Returns true when the stock covers the line's quantity (an invoice line's count or a
        /// production line's count; 0 when no line is given), false when it does not, when the
        /// product has no stock row in that store, or on error.
        /// </summary>
        public bool GetProductFactorCountStore(int? _ProductID, int _StoreID, out decimal _Count, ClassFactorDetail _FactorDetail = null, csProduceDetail _ProduceDetail = null)
            {
            // Set first so callers see 0 when the product has no stock row in the store.
            _Count = 0;
            try
                {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                    // This row holds the product's total for the store and is also the parent key
                    // of the combination rows read below.
                    StoreProduct store = dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == _ProductID && w.StoreProduct_StorageID == _StoreID).FirstOrDefault();
                    if (store == null)
                        return false;
                    // A null total counts as 0, so such a row never covers a positive quantity.
                    _Count = store.StoreProduct_Count ?? 0;

                    // Only invoice lines bring attributes here; a production line is always
                    // checked against the store total.
                    var attributes = _FactorDetail != null ? _FactorDetail.lstAttributeDynamic : null;
                    if (attributes != null && attributes.Count > 0)
                        {
                        // 0 marks an unused slot, the same way combination rows record an absent
                        // attribute.
                        int Av1 = 0, Av2 = 0, Av3 = 0;
                        foreach (var itematt in attributes)
                            {
                            // One query per attribute; its store order decides which slot the
                            // chosen value fills. An attribute with another order, or none, is
                            // ignored, and a null value ID leaves 0 in its slot.
                            var order = dbCon.Attributes.Where(w => w.Attribute_ID == itematt.AttributeID).Select(w => w.Attribute_StoreProductAttributeOrder).FirstOrDefault();
                            if (order == (int)DocumentDynamicAttribute.StoreProductAttributeOrder.AttributeValue1)
                                Av1 = itematt.AttributeVauleID ?? 0;
                            else if (order == (int)DocumentDynamicAttribute.StoreProductAttributeOrder.AttributeValue2)
                                Av2 = itematt.AttributeVauleID ?? 0;
                            else if (order == (int)DocumentDynamicAttribute.StoreProductAttributeOrder.AttributeValue3)
                                Av3 = itematt.AttributeVauleID ?? 0;
                            }
                        // If no slot received a value, the store total stands. Otherwise the count
                        // comes only from the row that matches all three slots exactly, zeros
                        // included. Example: value 5 in slot 1 and nothing else matches only the
                        // row (5,0,0); if that row is missing the count becomes 0, even when the
                        // store total is positive.
                        if (Av1 != 0 || Av2 != 0 || Av3 != 0)
                            _Count = dbCon.StoreProductAttributes.Where(w => w.StoreProductAttribute_StoreProductID == store.StoreProduct_ID
                                && w.StoreProductAttribute_AV1 == Av1 && w.StoreProductAttribute_AV2 == Av2 && w.StoreProductAttribute_AV3 == Av3)
                                .Select(w => w.StoreProductAttribute_Count).FirstOrDefault() ?? 0;
                        }

                    // The invoice line wins when both lines are passed. With neither, requested
                    // stays 0, so any found count of 0 or more passes. Example: a found count of
                    // 10 against a line count of 12 returns false with _Count 10, and a line count
                    // of 10 returns true.
                    decimal requested = 0;
                    if (_FactorDetail != null)
                        requested = (decimal?)_FactorDetail.FactorDetail_Count ?? 0;
                    else if (_ProduceDetail != null)
                        requested = _ProduceDetail.ProduceDetail_Count;
                    return _Count >= requested;
                    }
                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }
            // After an exception the result is false and _Count keeps whatever had been read
            // before it.
            return false;
            }

        /// <summary>
        /// Builds stock entries for the product in each non-recycled storage that has a stock row
        /// for it, using the caller's context without disposing it. A storage without combination
        /// rows gives one entry with its total and an empty attribute label. Otherwise each
        /// combination row with a nonzero slot gives an entry labelled by its values joined with "
        /// - ". One more entry follows for stock outside any combination when the combination
        /// counts do not add up to the total. An exception returns the entries gathered up to that
        /// point.
        /// </summary>
        public List<csProduct> GetProductStoreList(int _Product_ID, AccountingDataContextDataContext dbCon)
            {

            List<csProduct> list = new List<csProduct>();

            try
                {
                // A null recycle flag counts as not recycled.
                List<Storage> StoreList = dbCon.Storages.Where(w => w.Storage_Receyle == null || w.Storage_Receyle == false).ToList();
                foreach (var item in StoreList)
                    {
                    // This object is added at most once per storage, either as the only entry or
                    // as the residual entry.
                    csProduct pr = new csProduct();
                    // A storage with no stock row for the product adds no entry at all.
                    StoreProduct tstore = dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == _Product_ID && w.StoreProduct_StorageID == item.Storage_ID).FirstOrDefault();
                    if (tstore != null)
                        {
                        List<StoreProductAttribute> storeatt = dbCon.StoreProductAttributes.Where(w => w.StoreProductAttribute_StoreProductID == tstore.StoreProduct_ID).ToList();
                        if (storeatt == null || storeatt.Count == 0)
                            {
                            pr.Product_StoreID = item.Storage_ID;
                            pr.Product_StoreName = item.Storage_Name;
                            pr.StoreCount = tstore.StoreProduct_Count;
                            pr.Product_Attribute = "";
                            list.Add(pr);
                            }
                        else
                            {

                            // Sum of the listed combination counts, used for the residual. Rows
                            // with all three slots at 0 match no branch below, so they are neither
                            // listed nor summed and their stock ends up in the residual.
                            decimal cntAttribute = 0;
                            foreach (var itematt in storeatt)
                                {
                                csProduct pris = new csProduct();
                                // Branches are tried in this order and the first match wins.
                                // Because of that, a row with slots 1 and 3 set but slot 2 empty
                                // falls into the slot 1 only branch, and its label and IDs show
                                // just the first value.
                                if (itematt.StoreProductAttribute_AV1 != 0 && itematt.StoreProductAttribute_AV2 != 0 && itematt.StoreProductAttribute_AV3 != 0)
                                    {
                                    // Each slot value is looked up by ID. The label and the three
                                    // value and attribute ID pairs follow the slot order, so the
                                    // first pair always comes from slot 1 here.
                                    AttributeValue at1 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV1).FirstOrDefault();
                                    AttributeValue at2 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV2).FirstOrDefault();
                                    AttributeValue at3 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV3).FirstOrDefault();

                                    // Example: values with strings "A", "B" and "C" give the label
                                    // "A - B - C".
                                    pris.Product_Attribute = at1.AttributeVlue_StringValue + " - " + at2.AttributeVlue_StringValue + " - " + at3.AttributeVlue_StringValue;
                                    pris.Product_AttributeValueID = at1.AttributeVlue_ID;
                                    pris.Product_AttributeID = at1.AttributeVlue_Attribute_ID;

                                    pris.Product_AttributeValueID2 = at2.AttributeVlue_ID;
                                    pris.Product_AttributeID2 = at2.AttributeVlue_Attribute_ID;

                                    pris.Product_AttributeValueID3 = at3.AttributeVlue_ID;
                                    pris.Product_AttributeID3 = at3.AttributeVlue_Attribute_ID;


                                    pris.Product_StoreID = item.Storage_ID;
                                    pris.Product_StoreName = item.Storage_Name;
                                    pris.StoreCount = itematt.StoreProductAttribute_Count;
                                    // A null count adds 0 to the sum, but the entry's StoreCount
                                    // stays null.
                                    cntAttribute = cntAttribute + (itematt.StoreProductAttribute_Count ?? 0);
                                    list.Add(pris);

                                    }
                                else if (itematt.StoreProductAttribute_AV1 != 0 && itematt.StoreProductAttribute_AV2 != 0)
                                    {

                                    // Slots 1 and 2 only; the third value and attribute ID pair
                                    // stays unset.
                                    AttributeValue at1 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV1).FirstOrDefault();
                                    AttributeValue at2 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV2).FirstOrDefault();

                                    pris.Product_Attribute = at1.AttributeVlue_StringValue + " - " + at2.AttributeVlue_StringValue;
                                    pris.Product_AttributeValueID = at1.AttributeVlue_ID;
                                    pris.Product_AttributeID = at1.AttributeVlue_Attribute_ID;

                                    pris.Product_AttributeValueID2 = at2.AttributeVlue_ID;
                                    pris.Product_AttributeID2 = at2.AttributeVlue_Attribute_ID;


                                    pris.Product_StoreID = item.Storage_ID;
                                    pris.Product_StoreName = item.Storage_Name;
                                    pris.StoreCount = itematt.StoreProductAttribute_Count;
                                    cntAttribute = cntAttribute + (itematt.StoreProductAttribute_Count ?? 0);
                                    list.Add(pris);

                                    }
                                else if (itematt.StoreProductAttribute_AV1 != 0)
                                    {
                                    // Slot 1 alone. This branch is also reached when slot 3 is set
                                    // but slot 2 is empty.
                                    AttributeValue at1 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV1).FirstOrDefault();
                                    pris.Product_Attribute = at1.AttributeVlue_StringValue;
                                    pris.Product_AttributeValueID = at1.AttributeVlue_ID;
                                    pris.Product_AttributeID = at1.AttributeVlue_Attribute_ID;


                                    pris.Product_StoreID = item.Storage_ID;
                                    pris.Product_StoreName = item.Storage_Name;
                                    pris.StoreCount = itematt.StoreProductAttribute_Count;
                                    cntAttribute = cntAttribute + (itematt.StoreProductAttribute_Count ?? 0);
                                    list.Add(pris);
                                    }
                                else if (itematt.StoreProductAttribute_AV2 != 0 && itematt.StoreProductAttribute_AV3 != 0)
                                    {
                                    // Slot 1 is empty, so the two values keep their slot 2 and
                                    // slot 3 ID fields, and the first pair stays unset.
                                    AttributeValue at2 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV2).FirstOrDefault();
                                    AttributeValue at3 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV3).FirstOrDefault();

                                    pris.Product_Attribute = at2.AttributeVlue_StringValue + " - " + at3.AttributeVlue_StringValue;

                                    pris.Product_AttributeValueID2 = at2.AttributeVlue_ID;
                                    pris.Product_AttributeID2 = at2.AttributeVlue_Attribute_ID;

                                    pris.Product_AttributeValueID3 = at3.AttributeVlue_ID;
                                    pris.Product_AttributeID3 = at3.AttributeVlue_Attribute_ID;


                                    pris.Product_StoreID = item.Storage_ID;
                                    pris.Product_StoreName = item.Storage_Name;
                                    pris.StoreCount = itematt.StoreProductAttribute_Count;
                                    cntAttribute = cntAttribute + (itematt.StoreProductAttribute_Count ?? 0);
                                    list.Add(pris);
                                    }
                                else if (itematt.StoreProductAttribute_AV2 != 0)
                                    {
                                    // A lone slot 2 value is written to the first value and
                                    // attribute ID fields, not the second.
                                    AttributeValue at2 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV2).FirstOrDefault();

                                    pris.Product_Attribute = at2.AttributeVlue_StringValue;

                                    pris.Product_AttributeValueID = at2.AttributeVlue_ID;
                                    pris.Product_AttributeID = at2.AttributeVlue_Attribute_ID;


                                    pris.Product_StoreID = item.Storage_ID;
                                    pris.Product_StoreName = item.Storage_Name;
                                    pris.StoreCount = itematt.StoreProductAttribute_Count;
                                    cntAttribute = cntAttribute + (itematt.StoreProductAttribute_Count ?? 0);
                                    list.Add(pris);
                                    }
                                else if (itematt.StoreProductAttribute_AV3 != 0)
                                    {
                                    // A lone slot 3 value is likewise written to the first value
                                    // and attribute ID fields.
                                    AttributeValue at3 = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.StoreProductAttribute_AV3).FirstOrDefault();

                                    pris.Product_Attribute = at3.AttributeVlue_StringValue;

                                    pris.Product_AttributeValueID = at3.AttributeVlue_ID;
                                    pris.Product_AttributeID = at3.AttributeVlue_Attribute_ID;


                                    pris.Product_StoreID = item.Storage_ID;
                                    pris.Product_StoreName = item.Storage_Name;
                                    pris.StoreCount = itematt.StoreProductAttribute_Count;
                                    cntAttribute = cntAttribute + (itematt.StoreProductAttribute_Count ?? 0);
                                    list.Add(pris);
                                    }

                                }
                            //ذخیره برداری کالای بدون مشخصه
                            if (cntAttribute != tstore.StoreProduct_Count)
                                {
                                // The residual is the total minus the summed combination counts.
                                // Example: a total of 10 with combination rows of 3 and 4 gives a
                                // residual entry of 3. Rows that sum to exactly 10 give no
                                // residual entry.
                                pr.Product_StoreID = item.Storage_ID;
                                pr.Product_StoreName = item.Storage_Name;
                                pr.StoreCount = tstore.StoreProduct_Count - cntAttribute;
                                pr.Product_Attribute = "";
                                list.Add(pr);
                                }
                            }
                        }



                    }

                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }

            // Also returned after an exception, holding whatever was added before it.
            return list;
            }

        /// <summary>
        /// Issues a production document for the product from the formula whose product line carries
        /// attribute value av1, with that formula's lines scaled by _Count (1 when null). The
        /// message reports the produce number and document number when the save returns positive
        /// values for both.
        /// </summary>
        public bool CreateProductFormulProduceAtt(int _Product_ID, int? _Store_ID, int? av1, int? av2, int? av3, decimal? _Count, out string _message)
            {
            bool _flag = false;
            _message = "";
            try
                {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {

                    // Read only for the name and code in the success message.
                    Product pr = dbCon.Products.Where(w => w.Product_ID == _Product_ID).FirstOrDefault();
                    List<csProduceDetail> listDetial = new List<csProduceDetail>();

                    // Pairs each production header whose recycle flag is false with its detail
                    // lines for this product that have ProduceDetail_Type 3. A header with a null
                    // recycle flag fails the false test and is left out.
                    var tHeaderID = from ph in dbCon.ProduceHeaders.Where(w => w.ProduceHeader_Recycle == false)
                                    join pd in dbCon.ProduceDetails.Where(w => w.ProduceDetail_ProductOrCustomerID == _Product_ID && w.ProduceDetail_Type == 3)
                                    on ph.ID equals pd.ProduceDetail_HeaderID

                                    select new { ph, pd };

                    // Keeps only the detail lines that have an attribute row with value av1, and
                    // carries just the header ID. When nothing matches, reading the ID of the null
                    // first result throws; the exception is logged and the message stays empty.
                    var tDetail = from tHeader in tHeaderID
                                  join pda in dbCon.ProduceDetailAttributes.Where(w => w.ProduceDetailAttribute_AttributeValueID == av1)
                                  on tHeader.pd.ProduceDetail_ID equals pda.ProduceDetailAttribute_FacrorDetailID
                                  select new
                                  {
                                      ss = tHeader.ph.ID
                                  };

                    // ProduceDetail_CountOld on the loaded lines holds the formula quantity that
                    // the loop below scales.
                    listDetial.AddRange(new csGetProduceOperation().GetlistProduceDetailFromFormul(tDetail.FirstOrDefault().ss));

                    for (int i = 0; i < listDetial.Count; i++)
                        {
                        // Each line's count becomes its formula count times _Count (1 when null).
                        // Example: CountOld 2 with _Count 5 gives 10, and a fee of 3 then gives an
                        // amount of 30. Lines whose debit amount is positive get the new amount
                        // there; all others get it in the credit amount.
                        listDetial[i].ProduceDetail_Count = (listDetial[i].ProduceDetail_CountOld) * (_Count ?? 1);
                        if (listDetial[i].ProduceDetail_TotalAmountBed > 0)
                            {
                            listDetial[i].ProduceDetail_TotalAmountBed = listDetial[i].ProduceDetail_Count * listDetial[i].ProduceDetail_Fee;
                            }
                        else
                            {
                            listDetial[i].ProduceDetail_TotalAmountBes = listDetial[i].ProduceDetail_Count * listDetial[i].ProduceDetail_Fee;
                            }
                        }
                    // Passed empty to the save call.
                    List<csConsumeProduceCount> listConsume = new List<csConsumeProduceCount>();
                    //صدور تولید
                    ProduceDocHeader pd_docHeader = new ProduceDocHeader();
                    // The document date and the set date both take the current time.
                    pd_docHeader.ProduceDocHeader_Date = DateTime.Now;
                    pd_docHeader.ProduceDocHeader_DateSet = DateTime.Now;
                    pd_docHeader.ProduceDocHeader_Recycle = false;
                    // The header is saved with no linked havale or accounting document ID.
                    pd_docHeader.ProduceDocHeader_HavaleID = 0;
                    pd_docHeader.ProduceDocHeader_AccountingDocId = 0;
                    // The header total sums only the debit amounts, each rounded to 2 decimals
                    // before adding. Example: 10.005 and 2.004 give 10.00 + 2.00 = 12.00, since
                    // Math.Round with no mode rounds halves to even.
                    pd_docHeader.ProduceDocHeader_TotalAmount = listDetial.Where(w => w.ProduceDetail_TotalAmountBed > 0).Sum(w => Math.Round(w.ProduceDetail_TotalAmountBed, 2));
                    pd_docHeader.ProduceDocHeader_Description = "ثبت تولید اتوماتیک";
                    pd_docHeader.ProduceDocHeader_USID = SharedClassStatic.USID;
                    // The next produce number is read before saving and handed to the save
                    // together with the header and the lines.
                    decimal docPro = new csGetProduceOperation().GetProduceNumber();
                    Tuple<decimal, decimal> tuple = new InsertEditDeleteProduce().SaveProduceDocument(pd_docHeader, listDetial, docPro, listConsume, 1,0);
                    // The message is appended only when both returned values are positive.
                    if (tuple.Item1 > 0 && tuple.Item2 > 0)
                        {
                        _message = _message + "کالای " + pr.Product_Name + " با کد" + pr.Product_Code + "  به شماره برگه تولید " + tuple.Item1 + " و سند ( " + tuple.Item2 + " )تولید شد\n";
                        }
                    }


                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }

            return _flag;
            }



        /// <summary>
        /// Issues an automatic production document when exactly one active, non-recycled formula
        /// has a type 3 line for the product, and the product's Product_Remained is negative or
        /// null. Lines are scaled by _Count the same way as in CreateProductFormulProduceAtt.
        /// Returns true once the save call returns, and false when the conditions fail or an
        /// exception occurs. A missing product throws at the Product_Remained test and gives false.
        /// </summary>
        public bool CreateProductFormulProduce(int _Product_ID, int? _Store_ID, decimal? _Count, out string _message)
            {
            bool _flag = false;
            _message = "";
            try
                {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {

                    Product pr = dbCon.Products.Where(w => w.Product_ID == _Product_ID).FirstOrDefault();
                    List<csProduceDetail> listDetial = new List<csProduceDetail>();

                    // Null recycle and active flags count as live. The DefaultIfEmpty followed by
                    // the header ID test still acts as an inner join: only headers with a matching
                    // detail row remain, with one result per matching row.
                    var bestProduce = from ph in dbCon.ProduceHeaders.Where(w => (w.ProduceHeader_Recycle == false || w.ProduceHeader_Recycle == null) && (w.ProduceHeader_isActive == true || w.ProduceHeader_isActive == null))
                                      from dd in dbCon.ProduceDetails.Where(w => w.ProduceDetail_ProductOrCustomerID == _Product_ID && w.ProduceDetail_Type == 3).DefaultIfEmpty()
                                      where ph.ID == dd.ProduceDetail_HeaderID
                                      select ph.ID;
                    // This counts result rows, not distinct headers, so a formula with two type 3
                    // lines for the product gives 2 and blocks production. Example:
                    // Product_Remained of -3 or null passes, while 0 or 5 does not.
                    if (bestProduce.ToList().Count == 1 && (pr.Product_Remained <0 || pr.Product_Remained == null))
                        {
                        // The query runs again here to take its single header ID.
                        listDetial.AddRange(new csGetProduceOperation().GetlistProduceDetailFromFormul(bestProduce.ToList().FirstOrDefault()));

                        for (int i = 0; i < listDetial.Count; i++)
                            {
                            // Same scaling as in CreateProductFormulProduceAtt. Example: CountOld
                            // 4 with a null _Count stays 4.
                            listDetial[i].ProduceDetail_Count = (listDetial[i].ProduceDetail_CountOld) * (_Count ?? 1);
                            if (listDetial[i].ProduceDetail_TotalAmountBed > 0)
                                {
                                listDetial[i].ProduceDetail_TotalAmountBed = listDetial[i].ProduceDetail_Count * listDetial[i].ProduceDetail_Fee;
                                }
                            else
                                {
                                listDetial[i].ProduceDetail_TotalAmountBes = listDetial[i].ProduceDetail_Count * listDetial[i].ProduceDetail_Fee;
                                }
                            }
                        List<csConsumeProduceCount> listConsume = new List<csConsumeProduceCount>();
                        //صدور تولید
                        ProduceDocHeader pd_docHeader = new ProduceDocHeader();
                        pd_docHeader.ProduceDocHeader_Date = DateTime.Now;
                        pd_docHeader.ProduceDocHeader_DateSet = DateTime.Now;
                        pd_docHeader.ProduceDocHeader_Recycle = false;
                        pd_docHeader.ProduceDocHeader_HavaleID = 0;
                        pd_docHeader.ProduceDocHeader_AccountingDocId = 0;
                        // Only debit amounts count toward the total, each rounded to 2 decimals
                        // before summing.
                        pd_docHeader.ProduceDocHeader_TotalAmount = listDetial.Where(w => w.ProduceDetail_TotalAmountBed > 0).Sum(w => Math.Round(w.ProduceDetail_TotalAmountBed, 2));
                        pd_docHeader.ProduceDocHeader_Description = "ثبت تولید اتوماتیک";
                        pd_docHeader.ProduceDocHeader_USID = SharedClassStatic.USID;
                        // The produce number is taken right before the save that uses it.
                        decimal docPro = new csGetProduceOperation().GetProduceNumber();
                        Tuple<decimal, decimal> tuple = new InsertEditDeleteProduce().SaveProduceDocument(pd_docHeader, listDetial, docPro, listConsume, 1,0);
                        if (tuple.Item1 > 0 && tuple.Item2 > 0)
                            {
                            // The document number is formatted with "#.##", which drops trailing
                            // zeros, so 15.00 prints as 15.
                            _message = _message + "کالای " + pr.Product_Name + " با کد" + pr.Product_Code + "  به شماره برگه تولید " + tuple.Item1 + " و سند ( " + tuple.Item2.ToString("#.##") + " )تولید شد\n";
                            }
                        // Set whether or not the message was filled, as long as the save returned
                        // without throwing.
                        _flag = true;
                        }
                    else
                        {
                        _flag = false;
                        }
                    };
                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }

            return _flag;
            }

        /// <summary>
        /// Reads the count of one attribute combination of the product in a store. The given values
        /// may arrive in any order. Before the lookup they are moved into the slots that their
        /// attributes' store orders name, so the query matches how combination rows are stored. The
        /// count comes back through _Count, and is null when no row matches.
        /// </summary>
        public bool GetProductFactorCount1(int _Product_ID, int? _Store_ID, int? av1, int? av2, int? av3, out decimal? _Count)
            {
            bool _flag = false;
            _Count = Convert.ToDecimal(0);

            try
                {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                    // The stock row ID is 0 when the product has no row in that store; the final
                    // query then searches for combination rows under ID 0.
                    int StoreProduct = (from s in dbCon.StoreProducts
                                        where s.StoreProduct_ProductID == _Product_ID &&
                                           s.StoreProduct_StorageID == _Store_ID
                                        select s.StoreProduct_ID).FirstOrDefault();

                    // Only three shapes are reordered: a value in slot 1 only, values in slots 1
                    // and 2, or values in all three slots. A null value fails the > 0 test, and
                    // any other shape reaches the lookup unchanged.
                    if (av1 > 0 && av2 == 0 && av3 == 0)
                        {
                        // Finds the store order of av1's attribute through its value row. A value
                        // ID with no row makes the order read below throw; that is logged, and
                        // _Count stays 0.
                        var AttT1 = (from t1 in dbCon.Attributes
                                     join t2 in dbCon.AttributeValues on t1.Attribute_ID equals t2.AttributeVlue_Attribute_ID
                                     where t1.Attribute_ID == t2.AttributeVlue_Attribute_ID && t2.AttributeVlue_ID == av1
                                     select new
                                         {
                                         Attribute_StoreProductAttributeOrder = t1.Attribute_StoreProductAttributeOrder
                                         }
                                    ).FirstOrDefault();
                        // Example: a value whose attribute has order 2 moves from (v,0,0) to
                        // (0,v,0), and order 3 gives (0,0,v). Order 1 stays in place.
                        if (AttT1.Attribute_StoreProductAttributeOrder == 2)
                            {
                            av2 = av1;
                            av1 = 0;
                            }
                        else if (AttT1.Attribute_StoreProductAttributeOrder == 3)
                            {
                            av3 = av1;
                            av1 = 0;
                            }
                        }
                    else if (av1 > 0 && av2 > 0 && av3 == 0)
                        {
                        var AttT1 = (from t1 in dbCon.Attributes
                                     join t2 in dbCon.AttributeValues on t1.Attribute_ID equals t2.AttributeVlue_Attribute_ID
                                     where t1.Attribute_ID == t2.AttributeVlue_Attribute_ID && t2.AttributeVlue_ID == av1
                                     select new
                                     {
                                         Attribute_StoreProductAttributeOrder = t1.Attribute_StoreProductAttributeOrder
                                     }
                                     ).FirstOrDefault();
                        var AttT2 = (from t1 in dbCon.Attributes
                                     join t2 in dbCon.AttributeValues on t1.Attribute_ID equals t2.AttributeVlue_Attribute_ID
                                     where t1.Attribute_ID == t2.AttributeVlue_Attribute_ID && t2.AttributeVlue_ID == av2
                                     select new
                                     {
                                         Attribute_StoreProductAttributeOrder = t1.Attribute_StoreProductAttributeOrder
                                     }
                                     ).FirstOrDefault();
                        // Two values a and b: orders (2,1) swap to (b,a,0), orders (2,3) shift to
                        // (0,a,b), and orders (3,2) give (0,b,a). Orders (1,2) are already in
                        // place.
                        if (AttT1.Attribute_StoreProductAttributeOrder == 2 && AttT2.Attribute_StoreProductAttributeOrder == 1)
                            {

                            // The temporary holds av2 so the swap does not lose it.
                            int T = Convert.ToInt32(av2);
                            av2 = av1;
                            av1 = T;
                            }
                        if (AttT1.Attribute_StoreProductAttributeOrder == 2 && AttT2.Attribute_StoreProductAttributeOrder == 3)
                            {
                            av3 = av2;
                            av2 = av1;
                            av1 = 0;
                            }
                        else if (AttT1.Attribute_StoreProductAttributeOrder == 3 && AttT2.Attribute_StoreProductAttributeOrder == 2)
                            {
                            av3 = av1;
                            av1 = 0;
                            }
                        }
                    else if (av1 > 0 && av2 > 0 && av3 > 0)
                        {
                        var AttT1 = (from t1 in dbCon.Attributes
                                     join t2 in dbCon.AttributeValues on t1.Attribute_ID equals t2.AttributeVlue_Attribute_ID
                                     where t1.Attribute_ID == t2.AttributeVlue_Attribute_ID && t2.AttributeVlue_ID == av1
                                     select new
                                     {
                                         Attribute_StoreProductAttributeOrder = t1.Attribute_StoreProductAttributeOrder
                                     }
                                     ).FirstOrDefault();
                        var AttT2 = (from t1 in dbCon.Attributes
                                     join t2 in dbCon.AttributeValues on t1.Attribute_ID equals t2.AttributeVlue_Attribute_ID
                                     where t1.Attribute_ID == t2.AttributeVlue_Attribute_ID && t2.AttributeVlue_ID == av2
                                     select new
                                     {
                                         Attribute_StoreProductAttributeOrder = t1.Attribute_StoreProductAttributeOrder
                                     }
                                        ).FirstOrDefault();
                        var AttT3 = (from t1 in dbCon.Attributes
                                     join t2 in dbCon.AttributeValues on t1.Attribute_ID equals t2.AttributeVlue_Attribute_ID
                                     where t1.Attribute_ID == t2.AttributeVlue_Attribute_ID && t2.AttributeVlue_ID == av3
                                     select new
                                     {
                                         Attribute_StoreProductAttributeOrder = t1.Attribute_StoreProductAttributeOrder
                                     }
                                    ).FirstOrDefault();
                        // بترتیب
                        if (AttT1.Attribute_StoreProductAttributeOrder == 2 && AttT2.Attribute_StoreProductAttributeOrder == 1)
                            {
                            // Three values a, b and c, decided by the orders of the first two:
                            // (2,1) gives (b,a,c), (2,3) gives (c,a,b), (3,2) gives (c,b,a) and
                            // (3,1) gives (b,c,a). In each case every value lands in the slot its
                            // attribute's order names. Example: orders 3, 1 and 2 rotate (a,b,c)
                            // to (b,c,a).
                            int T = Convert.ToInt32(av2);
                            av2 = av1;
                            av1 = T;
                            }
                        if (AttT1.Attribute_StoreProductAttributeOrder == 2 && AttT2.Attribute_StoreProductAttributeOrder == 3)
                            {
                            int T = Convert.ToInt32(av3);
                            av3 = av2;
                            av2 = av1;
                            av1 = T;

                            }
                        else if (AttT1.Attribute_StoreProductAttributeOrder == 3 && AttT2.Attribute_StoreProductAttributeOrder == 2)
                            {
                            int T = Convert.ToInt32(av3);

                            av3 = av1;
                            av1 = T;
                            }
                        else if (AttT1.Attribute_StoreProductAttributeOrder == 3 && AttT2.Attribute_StoreProductAttributeOrder == 1)
                            {
                            int T = Convert.ToInt32(av1);
                            av1 = av2;
                            av2 = av3;
                            av3 = T;
                            }
                        }


                    // Matches all three slots exactly, zeros included. FirstOrDefault over the
                    // nullable count gives null when no row matches, which replaces the initial 0.
                    _Count = (from s in dbCon.StoreProductAttributes
                              where s.StoreProductAttribute_StoreProductID == StoreProduct &&
                              s.StoreProductAttribute_AV1 == av1 &&
                              s.StoreProductAttribute_AV2 == av2 &&
                              s.StoreProductAttribute_AV3 == av3
                              select s.StoreProductAttribute_Count).FirstOrDefault();
                    }


                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }

            return _flag;
            }

        /// <summary>
        /// Lists every non-recycled storage with the product's stock in it. The left join keeps
        /// storages that have no stock row, and both a missing row and a null count give 0. Returns
        /// null after an exception.
        /// </summary>
        public List<ClassFactorDetail.StoreProduct> SetUserOptionStor(int _productId)
            {
            try
                {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {


                    var liststr = (from s in dbCon.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null)
                                   join sr in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == _productId) on
                                   s.Storage_ID equals sr.StoreProduct_StorageID into StoreProduct
                                   from z in StoreProduct.DefaultIfEmpty()
                                   select new ClassFactorDetail.StoreProduct
                                   {
                                       // The null test covers both a storage with no joined row
                                       // and a row whose count is null.
                                       Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                       StoreID = s.Storage_ID,
                                       StoreName = s.Storage_Name
                                   }
                                ).ToList();
                    return liststr;
                    }
                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }
            return null;
            }
        /// <summary>
        /// Lists this customer's lines for the product on non-recycled invoices of any refer type,
        /// newest invoice first, numbered from 1 in that order. With IsPriceOption set, the fee and
        /// total amount are left at their defaults. CustomerName receives the operation label from
        /// GetAmalkard rather than a name, and FactorDetail_ReferFactoDetailID receives the
        /// invoice's refer ID. Returns null after an exception.
        /// </summary>
        public List<ClassFactorDetail> GetInfoAllFactorOfProductByOneCustomer(int _Product_ID, int CustomerID, bool IsPriceOption)
            {
            try
                {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                    List<ClassFactorDetail> _list = new List<ClassFactorDetail>();
                    var listFactor = from f in dbCon.Factors.Where(q => q.Factor_CustomerID == CustomerID && (q.Factor_Recycle == null || q.Factor_Recycle == false))
                                     join fd in dbCon.FactorDetails.Where(p => p.FactorDetail_ProductID == _Product_ID)
                                     on f.Factor_ID equals fd.FactorDetail_FactorID
                                     orderby f.Factor_FactorDate descending
                                     select new { f, fd };
                    int Row = 1;
                    if (!IsPriceOption)
                        {
                        // The projection runs in memory after ToList, so Row++ numbers the rows in
                        // their sorted order.
                        _list = listFactor.ToList().Select(f =>
                        new ClassFactorDetail()
                        {
                            row = Row++,
                            FactorDetail_ProductID = f.fd.FactorDetail_ProductID ?? 0,
                            FactorDetail_Fee = f.fd.FactorDetail_FeeAmount ?? 0,
                            FactorDate = f.f.Factor_FactorDate,
                            FactorDetail_ReferFactoDetailID = f.f.Factor_ReferID,
                            CustomerName = this.GetAmalkard(f.f.Factor_ReferID ?? 0),
                            FactorDetail_Count = f.fd.FactorDetail_Count ?? 0,
                            FactorDetail_TotalAmount = f.fd.FactorDetail_TotalAmount ?? 0,
                            FactorNumber = f.f.Factor_FactorNum ?? 0,
                        }).ToList();
                        }
                    else
                        {
                        _list = listFactor.ToList().Select(f =>
                     new ClassFactorDetail()
                     {
                         row = Row++,
                         FactorDetail_ProductID = f.fd.FactorDetail_ProductID ?? 0,
                         FactorDate = f.f.Factor_FactorDate,
                         FactorDetail_ReferFactoDetailID = f.f.Factor_ReferID,
                         CustomerName = this.GetAmalkard(f.f.Factor_ReferID ?? 0),
                         FactorDetail_Count = f.fd.FactorDetail_Count ?? 0,
                         FactorNumber = f.f.Factor_FactorNum ?? 0,
                     }).ToList();
                        }

                    return _list;
                    }
                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }
            return null;
            }

        /// <summary>
        /// Maps an invoice refer ID to a fixed display label. IDs 1, 2, 31, 32, 40 and 51 have
        /// their own labels. Any other ID, including the 0 that callers pass for a null refer, gets
        /// the default label.
        /// </summary>
        private string GetAmalkard(int factor_ReferID)
            {
            switch (factor_ReferID)
                {
                case 1:
                    return "خرید";
                case 2:
                    return "فروش";
                case 31:
                    return "برگشت از خرید";
                case 32:
                    return "برگشت از فروش";
                case 40:
                    return "فروش اقساط";
                case 51:
                    return "خرید ارزی ";
                default:
                    return "نا مشخص";
                }

            }
        /// <summary>
        /// Lists the product's invoice lines of one refer type from the stored procedure
        /// sp_FactorsMonitoring, called with the current user ID. Rows are numbered from 1 by
        /// invoice date, newest first. A user other than ID 1 who has the HiddenBasketPrice option
        /// gets a warning balloon and an empty list instead when asking for refer IDs 1, 31 or 51.
        /// With IsPriceOption set, fees, totals, discounts, dues and tax are left unset. Returns
        /// null after an exception.
        /// </summary>
        public List<ClassFactorDetail> GetInfoBuySale(int _Product_ID, int ReferID, bool IsPriceOption)
            {
            try
                {


                bool boolHiddenBasketPrice = false;
                // User ID 1 skips the option check, so that user always sees these invoices.
                if (SharedClassStatic.USID != 1)
                    boolHiddenBasketPrice = new ClassUserOptions().CheckOption_BooleanValue((int)ClassUserOptions.csUserOptions.HiddenBasketPrice);
                if (boolHiddenBasketPrice && (ReferID == 1 || ReferID == 31 || ReferID == 51))
                    {
                    csGartevelMessageBox.ShowBaloon("به دلیل محدودیت قیمت خرید امکان مشاهده  فاکتورها را ندارید", "هشدار");
                    return new List<ClassFactorDetail>();
                    }
                else
                    {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                        List<ClassFactorDetail> _list = new List<ClassFactorDetail>();

                        // The procedure runs on the shared static context, and the rows are sorted
                        // and numbered in memory.
                        var listFactor = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FactorsMonitoring(SharedClassStatic.USID, ReferID, _Product_ID);
                        int Row = 1;
                        if (!IsPriceOption)
                            {
                            // CustomerName joins the first and last names with a space, and a null
                            // part adds nothing. Null numeric columns become 0.
                            _list = listFactor.OrderByDescending(w => w.Factor_FactorDate).Select(f =>
                              new ClassFactorDetail()
                              {
                                  row = Row++,
                                  FactorDetail_ProductID = f.FactorDetail_ProductID ?? 0,
                                  FactorDetail_Fee = f.FactorDetail_FeeAmount ?? 0,
                                  FactorDate = f.Factor_FactorDate,
                                  FactorDetail_ReferFactoDetailID = f.Factor_ReferID,
                                  CustomerName = f.Customer_Name + ' ' + f.Customer_family,
                                  FactorDetail_Count = f.FactorDetail_Count ?? 0,
                                  FactorDetail_TotalAmount = f.FactorDetail_TotalAmount ?? 0,
                                  FactorNumber = f.Factor_FactorNum ?? 0,
                                  CountEditFactor = f.fg ?? 0,
                                  FactorDetail_DiscountPercent = f.FactorDetail_DiscountPercent1 ?? 0,
                                  FactorDetail_DiscountPercent2 = f.FactorDetail_DiscountPercent12 ?? 0,
                                  FactorDetail_DiscountAmount = f.FactorDetail_DiscountAmount1 ?? 0,
                                  FactorDetail_DiscountAmount2 = f.FactorDetail_DiscountAmount12 ?? 0,
                                  FactorDetail_DuesAmount = f.FactorDetail_DuesAmount ?? 0,
                                  FactorDetail_DuesPercent = f.FactorDetail_DuesPercent ?? 0,
                                  FactorDetail_TaxAmount = f.FactorDetail_TaxAmount ?? 0,
                                  FactorDetail_TaxPercent = f.FactorDetail_TaxPercent ?? 0
                              }).ToList();
                            }
                        else
                            {
                            _list = listFactor.OrderByDescending(w => w.Factor_FactorDate).Select(f =>
                              new ClassFactorDetail()
                              {
                                  row = Row++,
                                  FactorDetail_ProductID = f.FactorDetail_ProductID ?? 0,
                                  FactorDate = f.Factor_FactorDate,
                                  FactorDetail_ReferFactoDetailID = f.Factor_ReferID,
                                  CustomerName = f.Customer_Name + ' ' + f.Customer_family,
                                  FactorDetail_Count = f.FactorDetail_Count ?? 0,
                                  FactorNumber = f.Factor_FactorNum ?? 0,
                                  CountEditFactor = f.fg ?? 0,
                              }).ToList();
                            }

                        return _list;
                        }
                    }
                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }
            return null;
            }
        TranslateLanguage.Classes.csLanguageManage Lang = new TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Loads active attributes with the given dynamic flag, ordered by Attribute_Number, as
        /// csProductAttribute items for binding. Each item carries its values as combo box items
        /// (text as content, value ID in Tag), a row number from 1, its store order and two
        /// visibility flags. Uses the caller's context when one is given, without disposing it;
        /// otherwise it opens its own. Returns null after an exception.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Attribute.csProductAttribute> Load_Attributes(bool _isDynamic,AccountingDataContextDataContext db=null)
            {
            List<AccountingDataContext.Attribute> _list = new List<AccountingDataContext.Attribute>();
            try
                {
                //load attribute From Database
                if (db == null)
                    {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {

                        int Row = 0;

                        // A null recycle flag counts as active.
                        _list = dbCon.Attributes.Where(w => w.Attribute_isDynamic == _isDynamic && (w.Attribute_Recycle == false || w.Attribute_Recycle == null)).OrderBy(o => o.Attribute_Number).ToList();

                        if (_list == null)
                            return null;
                        // load attribute to control
                        return _list.Select(a =>
                        {
                            // The final ToList forces this projection, including each attribute's
                            // value query, to run before the using block disposes the context. A
                            // lazy result would query a disposed context.
                            csProductAttribute t = new csProductAttribute();
                            t.boolvalue = false;
                            t.idAtt = a.Attribute_ID;
                            t.Attribute_OrderID = a.Attribute_StoreProductAttributeOrder;
                            //load list of values
                            t.lstValue = dbCon.AttributeValues.Where(w => w.AttributeVlue_Attribute_ID == a.Attribute_ID).ToList().Select(v => new System.Windows.Controls.ComboBoxItem()
                            {
                                Content = v.AttributeVlue_StringValue,
                                Tag = v.AttributeVlue_ID

                            }).ToList();
                            // Row counts from 1 in Attribute_Number order.
                            t.row = ++Row;
                            t.Title = a.Attribute_Title;
                            // Type 1 shows the check box and type 0 the combo box. Any other type,
                            // or null, collapses both, and AttType then holds 0 for null.
                            t.visibleCheck = (a.Attribute_Type == 1) ? Visibility.Visible : Visibility.Collapsed;
                            t.visibleCombo = (a.Attribute_Type == 0) ? Visibility.Visible : Visibility.Collapsed;
                            t.AttType = a.Attribute_Type ?? 0;
                            return t;
                        }).ToList();
                        }
                    }
                else
                    {
                    // The caller's context is used as is and stays open; the same mapping as in
                    // the branch above follows.
                    AccountingDataContextDataContext dbCon = db;

                    int Row = 0;

                    _list = dbCon.Attributes.Where(w => w.Attribute_isDynamic == _isDynamic && (w.Attribute_Recycle == false || w.Attribute_Recycle == null)).OrderBy(o => o.Attribute_Number).ToList();

                    if (_list == null)
                        return null;
                    // load attribute to control
                    return _list.Select(a =>
                    {
                        csProductAttribute t = new csProductAttribute();
                        t.boolvalue = false;
                        t.idAtt = a.Attribute_ID;
                        t.Attribute_OrderID = a.Attribute_StoreProductAttributeOrder;
                        //load list of values
                        t.lstValue = dbCon.AttributeValues.Where(w => w.AttributeVlue_Attribute_ID == a.Attribute_ID).ToList().Select(v => new System.Windows.Controls.ComboBoxItem()
                        {
                            Content = v.AttributeVlue_StringValue,
                            Tag = v.AttributeVlue_ID

                        }).ToList();
                        t.row = ++Row;
                        t.Title = a.Attribute_Title;
                        t.visibleCheck = (a.Attribute_Type == 1) ? Visibility.Visible : Visibility.Collapsed;
                        t.visibleCombo = (a.Attribute_Type == 0) ? Visibility.Visible : Visibility.Collapsed;
                        t.AttType = a.Attribute_Type ?? 0;
                        return t;
                    }).ToList();

                    }

                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }



            return null;
            }
        /// <summary>
        /// Reads the product's pictures from the separate attachment database. An exception leaves
        /// the list empty.
        /// </summary>
        public List<ProductPicture> GetGulleryProduct(int _Product_ID)
            {
            List<ProductPicture> list = new List<ProductPicture>();
            try
                {
                using (SharedAttachmentDataBaseDataContext dbAttachmentCon = new GetContaxt().GetContaxta((int)CallContaxt.Attachment) as SharedAttachmentDataBaseDataContext)
                    {
                    list = dbAttachmentCon.ProductPictures.Where(w => w.ProductPicture_Product_ID == _Product_ID).ToList();
                    }
                }
            catch (Exception ex)
                {
                ClassExceptions.exeption(ex);
                }

            return list;
            }

        /// <summary>
        /// Highest and lowest unit fee of the product on live purchase invoices (refer 1) and
        /// sale invoices (refer 2), and the fee of its latest sale. A product never bought or sold
        /// gives zeros.
        /// </summary>
        public csPriceInfo GetInfoPrice(int productId)
        {
            // Fields for a side with no rows stay at their defaults.
            csPriceInfo info = new csPriceInfo();
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Lines without a fee are dropped before min and max are taken. The join keeps
                    // only live purchase (1) and sale (2) invoices, with a null recycle flag
                    // counting as live. All matching rows are loaded and then split in memory.
                    var rows = (from d in dbCon.FactorDetails
                                where d.FactorDetail_ProductID == productId && d.FactorDetail_FeeAmount != null
                                join f in dbCon.Factors on d.FactorDetail_FactorID equals f.Factor_ID
                                where (f.Factor_ReferID == 1 || f.Factor_ReferID == 2) && (f.Factor_Recycle == false || f.Factor_Recycle == null)
                                select new { f.Factor_ReferID, f.Factor_FactorDate, f.Factor_ID, Fee = d.FactorDetail_FeeAmount.Value }).ToList();
                    var buy = rows.Where(w => w.Factor_ReferID == 1).ToList();
                    var sale = rows.Where(w => w.Factor_ReferID == 2).ToList();
                    if (buy.Count > 0)
                    {
                        info.MaxFeeBuy = buy.Max(m => m.Fee);
                        info.MinFeeBuy = buy.Min(m => m.Fee);
                    }
                    if (sale.Count > 0)
                    {
                        info.MaxFeeSale = sale.Max(m => m.Fee);
                        info.MinFeeSale = sale.Min(m => m.Fee);
                        // The latest sale is chosen by invoice date, with ties broken by the
                        // higher invoice ID. Example: a sale fee of 100 on one day, then fees of
                        // 120 (invoice 7) and 90 (invoice 9) on a later day, give a max of 120, a
                        // min of 90 and a last fee of 90.
                        info.FeeLastUnit = sale.OrderByDescending(o => o.Factor_FactorDate).ThenByDescending(o => o.Factor_ID).First().Fee;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors leave the fields as set so far. Because the rows load before any field is
                // set, a failed query returns all defaults.
                ClassExceptions.exeption(ex, "");
            }
            return info;
        }
    }
    }
