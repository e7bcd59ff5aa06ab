/*
 * Reads factor history and product serial data from the accounting data context to support pricing
 * and serial checks while loading factors. Each method opens its own context through GetContaxt
 * with argument 1 and disposes it at the end. Each catches any exception, passes it to
 * ClassExceptions.exeption and returns a fallback value instead of throwing. Rows whose recycle
 * flag is true are skipped, and a null flag counts as not recycled. CheckDuplicateFactorNum is the
 * only method here that writes to the database.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using System.Windows;
using System.Windows.Controls;
using DataBase.GetFromDatabase;
using System.Linq;
using System.Data.Linq;

using Telerik.Windows.Controls;

using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;



using AccountingDataContext;

using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using System.Resources;
using fld_JournalClass = SharedDLL.fld_ControlClass.fld_JournalClass;


namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {

        #region BussinessLogic


        /// <summary>
        /// Copies the second discount percent from the customer's most recent earlier factor line
        /// for the same product into _Factor, and also returns it. A _ReferID of 31 searches refer
        /// type 1, and any other value searches type 2.
        /// </summary>
        public double GetReturnFactorDiscount2(SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail _Factor, DateTime dtpdate, int _ReferID, int customerid)
        {
            AccountingDocument accountingDocument = new AccountingDocument();

            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // The date test is strict, so factors on exactly dtpdate are left out. Sorting
                    // by date descending makes the first row the latest one, and a null discount
                    // becomes 0.
                    var item = from f in db.Factors.Where(w => w.Factor_Recycle == false || w.Factor_Recycle == null)
                               join d in db.FactorDetails
                               on f.Factor_ID equals d.FactorDetail_FactorID
                               where d.FactorDetail_ProductID == _Factor.FactorDetail_ProductID && f.Factor_FactorDate < dtpdate && f.Factor_ReferID == (_ReferID == 31 ? 1 : 2) && f.Factor_CustomerID == customerid
                               orderby f.Factor_FactorDate descending
                               select new { DiscountPercent2 = d.FactorDetail_DiscountPercent12 ?? 0 };

                    // When no earlier line exists, _Factor keeps the discount it already had.
                    _Factor.FactorDetail_DiscountPercent2 = item.FirstOrDefault() != null ? item.FirstOrDefault().DiscountPercent2 : _Factor.FactorDetail_DiscountPercent2;

                }
            }
            catch (Exception ex)
            {
                // After a failure, the method returns whatever discount _Factor held at that
                // point.
                ClassExceptions.exeption(ex, "");
            }

            return _Factor.FactorDetail_DiscountPercent2;

        }
        /// <summary>
        /// Returns the fee, discounts, tax and dues from the customer's latest factor line for the
        /// product, or null when there is none or a failure occurs. Here _ReferID 1 or 31 maps to
        /// refer type 1 and anything else maps to 2, so 1 is treated differently than in
        /// GetReturnFactorDiscount2.
        /// </summary>
        public fld_JournalClass.csChangePriceFactor GetLastFeeFromCustomer
            (int ProductID,int CustomerID, int _ReferID)
        {

            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    int ReferID= (_ReferID== 1 || _ReferID== 31)? 1:2;
                    fld_JournalClass.csChangePriceFactor approveFee=new fld_JournalClass.csChangePriceFactor();
                    var item = from f in db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_CustomerID == CustomerID &&
                               w.Factor_ReferID == ReferID)
                               join fd in db.FactorDetails.Where(w => w.FactorDetail_ProductID == ProductID)
                               on f.Factor_ID equals fd.FactorDetail_FactorID
                               orderby f.Factor_FactorDate descending
                               select   new fld_JournalClass.csChangePriceFactor()
                               {

                                // Only the fee is defaulted to 0 when null, and the other fields
                                // keep their nullability. totalamount is the whole factor's total,
                                // not this line's.
                                feeAmount = fd.FactorDetail_FeeAmount ?? 0,
                                dispercent1 = fd.FactorDetail_DiscountPercent1,
                                disamount1 = fd.FactorDetail_DiscountAmount1,
                                dispercent2 = fd.FactorDetail_DiscountPercent12,
                                disamount2 = fd.FactorDetail_DiscountAmount12,
                                taxpercent = fd.FactorDetail_TaxPercent,
                                taxamount = fd.FactorDetail_TaxAmount,
                                douespercent = fd.FactorDetail_DuesPercent,
                                duesamount = fd.FactorDetail_DuesAmount,
                                totalamount = f.Factor_TotalAmount
       
                               };

                    return item.FirstOrDefault();   
                    
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return null;
        }
        /// <summary>
        /// Returns true when the last six characters of the serial, read as a number, match a
        /// Numerator row for the product. For example, "AB000123" gives 123. A serial shorter than
        /// six characters or with non-digits in that part throws, which ends in false.
        /// </summary>
        public bool CheckSerialNumerator(string _SerialKala,int _productID)
        {

            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                   long xx=long.Parse( _SerialKala.Substring(_SerialKala.Length-6,6));
                   Numerator _Numerator = db.Numerators.Where(w => w.Numerator_Numerator == xx && w.Numerator_ProductID == _productID).FirstOrDefault();

                    if (_Numerator != null)
                        return true;
                    
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return false;
        }        
        /// <summary>
        /// Looks up the non-recycled product whose primary serial equals the text exactly. It
        /// returns that product's ID, or 0 when there is no match or an error occurs.
        /// </summary>
        public int CheckSerialCorrect(string _SerialKala)
        {

            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {


                   Product c = db.Products.Where(w => w.Product_PrimerySerial == _SerialKala && (w.Product_Recycle==false|| w.Product_Recycle == null)).FirstOrDefault();
                    if (c != null)
                        return c.Product_ID;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return 0;

        }
        /// <summary>
        /// If an older factor (lower ID) with the same number and refer type _ReferFactor exists,
        /// gives this factor a fresh number, saves it and returns it. Otherwise it returns 0.
        /// </summary>
        public decimal? CheckDuplicateFactorNum(int _FactorID,int _ReferFactor)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    // When _FactorID is not found, ddd is null, the next query throws, and the
                    // method returns 0.
                    var ddd = db.Factors.Where(w => w.Factor_ID == _FactorID).FirstOrDefault();
                    Factor efff = db.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null)
                                             && w.Factor_FactorNum == ddd.Factor_FactorNum && w.Factor_ReferID == _ReferFactor
                                             && w.Factor_ID < _FactorID
                                             ).FirstOrDefault();

                    if (efff != null)
                    {
                        // Numbering uses the factor's own refer ID rather than _ReferFactor, and
                        // runs on the same context so SubmitChanges saves it.
                        ddd.Factor_FactorNum = new InsertEditFactor().GetFactorNumber(ddd.Factor_ReferID.Value, 0, db);
                        db.SubmitChanges();
                        return ddd.Factor_FactorNum;
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return 0;

        }


        #endregion
    }
}
