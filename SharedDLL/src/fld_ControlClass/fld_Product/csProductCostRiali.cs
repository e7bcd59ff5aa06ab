/*
 * Records a product cost as a header with detail lines and posts a matching two-row accounting
 * document, all through one LINQ to SQL context. Save runs in its own TransactionScope: it numbers
 * the entry, inserts the header and then the details, calls SaveDocument, and commits only after
 * the document ID is written back to the header. Edit shares one context and scope between
 * DeleteProudctCost, which recycles the old entry and removes its document, and BaseEdit, which
 * repeats Save's steps and links the old header to the new one. GetProductCostRiali_byNumber reads
 * an entry back into csProductCostRialiHeader.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Transactions;
using System.Data.Linq;
namespace SharedDLL.fld_ControlClass.fld_Product
{
    public class csProductCostRiali
    {
        /// <summary>
        /// ثبت هزینه کالا
        /// </summary>
        /// <param name="_customerID"></param>
        /// <param name="Coding"></param>
        /// <param name="_date"></param>
        /// <param name="_number"></param>
        /// <param name="CostDetails"></param>
        /// <returns></returns>
        public decimal Save(int _customerID,long Coding, DateTime _date, long _number, List<csProductCostRialiDetail> CostDetails)
        {
            try
            {

                // Returns the engine's IDCode on success. Returns -100 when code config 45 yields
                // no coding, and -1 when no document ID comes back or an exception is logged.
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // The header, the details and the document are all written inside this scope.
                    // Returning or throwing before Complete leaves the transaction uncommitted, so
                    // rows enlisted here are not kept when the document step fails.
                    using (var escope = new TransactionScope())
                    {



                        // The caller's _number is overwritten with max+1 from the table. This new
                        // value goes on the header and into the document description.
                        _number = GetNewNumber(dbCon);

                        var codingCostRiali = new RepositoryService().GetCodeConfig(45, dbCon)?.CodeConfig_Coding; //مهزینه کالا

                        long _codingCostRiali = codingCostRiali ?? 0;
                        // Without a configured cost coding there is no account for the debit row,
                        // so the method stops before inserting anything. The -100 result lets
                        // callers tell this case apart from the generic -1.
                        if (_codingCostRiali == 0) return -100;



                        ProductCostHeader CostHeader = new ProductCostHeader
                        {
                            ProductCostHeader_CustomerID = _customerID,
                            ProductCostHeader_Date = _date,
                            ProductCostHeader_Number = _number,
                            ProductCostHeader_Recycle = false,
                            ProductCostHeader_DateSet = DateTime.Now,
                            ProductCostHeader_USID = SharedClassStatic.USID

                        };
                        dbCon.ProductCostHeaders.InsertOnSubmit(CostHeader);

                        // Submitting here makes the database assign ProductCostHeader_ID, which
                        // every detail row and the document header below depend on.
                        dbCon.SubmitChanges();


                        int _idAccDoc = 0;
                        List<ProductCostDetail> lstProductCostD = new List<ProductCostDetail>();
                        // An empty CostDetails list still saves a header, and the posted total is
                        // then 0.
                        foreach (var cost in CostDetails)
                        {


                            lstProductCostD.Add(new ProductCostDetail
                            {
                                ProductCostDetail_CostPrice = cost.CostPrice,
                                ProductCostDetail_HeaderID = CostHeader.ProductCostHeader_ID,
                                ProductCostDetail_ProductID = cost.ProductID,
                                ProductCostDetail_description = cost.Description

                            });

                        }
                        dbCon.ProductCostDetails.InsertAllOnSubmit(lstProductCostD);

                        dbCon.SubmitChanges();


                        // The posted amount is the sum of the detail prices. For example, lines of
                        // 1500 and 2500 give 4000 on both the debit row and the credit row.
                        SaveDocument(_customerID, Coding, _date, _number, dbCon, _codingCostRiali, CostHeader, lstProductCostD.Sum(p => p.ProductCostDetail_CostPrice), out _idAccDoc, out decimal _idcode);
                        // _idAccDoc stays 0 unless the engine returns a positive document ID. Only
                        // then is the header linked and the scope completed; otherwise control
                        // falls through to return -1 and nothing is committed.
                        if (_idAccDoc > 0)
                        {

                            CostHeader.ProductCostHeader_AccountingDocID = _idAccDoc;

                            dbCon.SubmitChanges();
                            escope.Complete();
                            return _idcode;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return -1;

        }

        /// <summary>
        /// Builds a balanced document: one credit row on the caller's Coding against the customer,
        /// and one debit row on the cost coding. Both rows carry totalPrice in currency 1. The
        /// header and rows are then handed to DocumentEngin1.Insert on the caller's dbCon.
        /// </summary>
        private void SaveDocument( int _customerID, long Coding, DateTime _date, long _number, AccountingDataContextDataContext dbCon, long codingCostRiali,
                                  ProductCostHeader CostHeader, decimal totalPrice, out int idDocument, out decimal IDCode)
        {


            var _HeadDoc = new AccountingDocument
            {
                AccountingDocument_Number = CostHeader.ProductCostHeader_ID,
                AccountingDocument_Recycle = false,
                AccountingDocument_ReferID = 66,
                AccountingDocument_USID = SharedClassStatic.USID,
                AccountingDocument_DateSet = DateTime.Now,
                AccountingDocument_DateDoc = _date,
                AccountingDocument_Description = string.Format("بابت هزینه کالای شماره {0}", _number)
            };
            DocumentEngin1 documentEngin = new DocumentEngin1();
            List<RowDoc> rowDocsCost = new List<RowDoc>()
                    {
                        new RowDoc()
                        {
                            CodingID=Coding,
                            CreditorAmount=totalPrice,
                            CreditorAmountShow=totalPrice,
                            Customer_ID=_customerID,
                            Currencyfee = totalPrice,
                           CurrencyID=1
                        }
                    };
            List<RowDoc> rowDocsDeptor = new List<RowDoc>()
                    {
                        new RowDoc()
                        {

                            CodingID=codingCostRiali,
                           DebtorAmount=totalPrice,
                           DebtorAmountShow=totalPrice,
                              Currencyfee = totalPrice,
                           CurrencyID=1
                        }
                    };
            // Debit rows are passed before credit rows, together with 66 and the cost header ID.
            // Insert's return value becomes IDCode, and idDocument is filled through Insert's out
            // parameter.
            IDCode = documentEngin.Insert(_HeadDoc, rowDocsDeptor, rowDocsCost, 66, CostHeader.ProductCostHeader_ID, null,
                _date, DateTime.Now, _HeadDoc.AccountingDocument_Description, out idDocument, null, 1, dbCon);


        }


        /// <summary>
        /// Takes the highest number across all headers, including recycled ones, and adds one. For
        /// example, a highest number of 41 gives 42, and a null maximum counts as 0 and gives 1.
        /// </summary>
        public long GetNewNumber(AccountingDataContextDataContext dbCon)
        {
            long? MaxNumbe1 = (from p in dbCon.ProductCostHeaders
                               select p.ProductCostHeader_Number).Max();
            return ((MaxNumbe1 ?? 0) + 1);
        }


        /// <summary>
        /// گرفتن هزینه کالاها بر حسب شماره هزینه کالا
        /// </summary>
        /// <param name="_number"></param>
        /// <returns></returns>
        public csProductCostRialiHeader GetProductCostRiali_byNumber(decimal _number)
        {
            // Callers get this object back instead of null when nothing is found or an exception
            // is logged. Check ID or Number to tell whether an entry was loaded.
            csProductCostRialiHeader productCostRialiHeader = new csProductCostRialiHeader();
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // Recycled headers are skipped, so a number whose entry has been edited or
                    // recycled returns the empty header.
                    var costHeader = (from p in dbCon.ProductCostHeaders
                                      where !p.ProductCostHeader_Recycle && p.ProductCostHeader_Number == _number
                                      select p).FirstOrDefault();
                    if (costHeader == null) return productCostRialiHeader;


                    productCostRialiHeader.AccountingDocID = costHeader.ProductCostHeader_AccountingDocID;
                    productCostRialiHeader.CustomerID = costHeader.ProductCostHeader_CustomerID;
                    productCostRialiHeader.Date = costHeader.ProductCostHeader_Date;
                    productCostRialiHeader.DateSet = costHeader.ProductCostHeader_DateSet;
                    productCostRialiHeader.ID = costHeader.ProductCostHeader_ID;
                    productCostRialiHeader.Number = costHeader.ProductCostHeader_Number;
                    productCostRialiHeader.Recycle = costHeader.ProductCostHeader_Recycle;
                    productCostRialiHeader.USID = costHeader.ProductCostHeader_USID;
                    var customerFind = (from p in dbCon.Customers
                                        where p.Customer_ID == costHeader.ProductCostHeader_CustomerID
                                        select p).FirstOrDefault();
                    // The customer's display name is the first name and the family name joined by
                    // one space.
                    productCostRialiHeader.CustomerName = customerFind.Customer_Name + " " + customerFind.Customer_family;


                    // This is an inner join with Products, so a detail line whose product row no
                    // longer exists is left out of details.
                    var ProductCosts = dbCon.ProductCostDetails.Where(p => p.ProductCostDetail_HeaderID == costHeader.ProductCostHeader_ID)
                        .Join(dbCon.Products, pcd => pcd.ProductCostDetail_ProductID, p => p.Product_ID, (pcd, p) => new csProductCostRialiDetail
                        {
                            CostPrice = pcd.ProductCostDetail_CostPrice,
                            ProductID = pcd.ProductCostDetail_ProductID,
                            ProductName = p.Product_Name,
                            ProductCode = p.Product_Code,
                        }).ToList();

                    productCostRialiHeader.details = ProductCosts.ToList();
                    return productCostRialiHeader;



                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return productCostRialiHeader;
        }



        /// <summary>
        /// ویرایش هزینه کالا
        /// </summary>
        /// <param name="_Previous_productCost">هزینه قبلی</param>
        /// <param name="_customer_ID"></param>
        /// <param name="_Coding"></param>
        /// <param name="_date"></param>
        /// <param name="_CostDetails"></param>
        /// <returns></returns>
        public decimal Edit(csProductCostRialiHeader _Previous_productCost, int _customer_ID,
             long _Coding, DateTime _date, List<csProductCostRialiDetail> _CostDetails)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // Recycling the old entry and saving the new one share this scope. If BaseEdit
                    // returns 0 or less, for example -100 for a missing cost coding or -1 after
                    // its own caught exception, Complete is skipped and the recycle is not
                    // committed either.
                    using (var escope = new TransactionScope())
                    {

                        this.DeleteProudctCost(_Previous_productCost.ID, dbCon);
                        // The previous Number is passed in, but BaseEdit overwrites it with a
                        // fresh number, so the edited entry is saved under a new number.
                        var count = BaseEdit(_customer_ID,_Coding, _date, _Previous_productCost.Number ?? 0, _CostDetails, _Previous_productCost, dbCon);
                        if (count>decimal.Zero)
                        {
                            escope.Complete();
                            return (count);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return -1;
        }


        /// <summary>
        /// ثبت هزینه کالا
        /// </summary>
        /// <param name="_customerID"></param>
        /// <param name="Coding"></param>
        /// <param name="_date"></param>
        /// <param name="_number"></param>
        /// <param name="CostDetails"></param>
        /// <returns></returns>
        public decimal BaseEdit(int _customerID, long Coding, DateTime _date, long _number,
            List<csProductCostRialiDetail> CostDetails, csProductCostRialiHeader PreviousCost, AccountingDataContextDataContext dbCon)
        {
            // Runs Save's steps without opening its own context or scope, so it relies on the
            // caller's dbCon and transaction. Exceptions are logged here and turned into -1, which
            // Edit treats as failure.
            try
            {





                _number = GetNewNumber(dbCon);

                var codingCostRiali = new RepositoryService().GetCodeConfig(45, dbCon)?.CodeConfig_Coding; //مهزینه کالا

                long _codingCostRiali = codingCostRiali ?? 0;
                if (_codingCostRiali == 0) return -100;



                ProductCostHeader CostHeader = new ProductCostHeader
                {
                    ProductCostHeader_CustomerID = _customerID,
                    ProductCostHeader_Date = _date,
                    ProductCostHeader_Number = _number,
                    ProductCostHeader_Recycle = false,
                    ProductCostHeader_DateSet = DateTime.Now,
                    ProductCostHeader_USID = SharedClassStatic.USID

                };
                dbCon.ProductCostHeaders.InsertOnSubmit(CostHeader);

                dbCon.SubmitChanges();


                int _idAccDoc = 0;
                List<ProductCostDetail> lstProductCostD = new List<ProductCostDetail>();
                foreach (var cost in CostDetails)
                {


                    lstProductCostD.Add(new ProductCostDetail
                    {
                        ProductCostDetail_CostPrice = cost.CostPrice,
                        ProductCostDetail_HeaderID = CostHeader.ProductCostHeader_ID,
                        ProductCostDetail_ProductID = cost.ProductID,
                        ProductCostDetail_description=cost.Description
                    });

                }
                dbCon.ProductCostDetails.InsertAllOnSubmit(lstProductCostD);

                dbCon.SubmitChanges();
                SaveDocument(_customerID, Coding, _date, _number, dbCon, _codingCostRiali, CostHeader, lstProductCostD.Sum(p => p.ProductCostDetail_CostPrice), out _idAccDoc, out decimal _idcode);


                if (_idAccDoc > 0)
                {

                    CostHeader.ProductCostHeader_AccountingDocID = _idAccDoc;
                    

                    // Once the document exists, the old header's EditID is pointed at the new
                    // header's ID, linking the recycled entry to its replacement. The document ID
                    // and this link are saved in the same SubmitChanges call.
                    var previousCost = dbCon.ProductCostHeaders.FirstOrDefault(p => p.ProductCostHeader_ID == PreviousCost.ID);
                    previousCost.ProductCostHeader_EditID = CostHeader.ProductCostHeader_ID;
                    dbCon.SubmitChanges();
                    
                    return _idcode;
                }


            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return -1;

        }



        /// <summary>
        /// Soft-deletes an entry: the header row stays but is flagged as recycled with the time and
        /// the user. Its accounting document is removed through DeleteDocument, which receives 0
        /// when no document was linked. Changes are submitted on the caller's dbCon, so inside Edit
        /// they commit only if Edit completes its scope.
        /// </summary>
        public void DeleteProudctCost(int ID, AccountingDataContextDataContext dbCon)
        {

            var costHeader = dbCon.ProductCostHeaders.FirstOrDefault(p => p.ProductCostHeader_ID == ID);
            costHeader.ProductCostHeader_Recycle = true;
            costHeader.ProductCostHeader_RecycleDate = DateTime.Now;
            costHeader.ProductCostHeader_RecycleUSID = SharedClassStatic.USID;

            DocumentEngin1 documentEngin = new DocumentEngin1();
            documentEngin.DeleteDocument(costHeader.ProductCostHeader_AccountingDocID ?? 0, dbCon);
            dbCon.SubmitChanges();

         }
    }
}
