/*
 * Builds one flat set of report values for a single document, loading it by ID from one of three
 * tables chosen by the refer code passed in. The constructor does all the work: it opens a data
 * context, reads a PishFactors row (refer 33 or 46), a CurrencyOrders row (refer 51) or a Factors
 * row (any other code), and copies or sums its fields and detail lines into the public properties.
 * Detail-line totals are grouped by Product_Type, and MandeKol takes the document total with a
 * sign that depends on the row's own refer ID. If no row matches, every property keeps its
 * default, and any exception goes to SharedDLL.ClassExceptions.exeption without being rethrown by
 * the catch.
 */
using AsanControls;
using System;
using SharedDLL.Classes;
using System.Linq;

using System.Data.Linq;

using System.Data.Linq.SqlClient;
using System.Data.Linq.Mapping;
using AccountingDataContext;
namespace Report.fld_Report
{
    /// <summary>
    /// Properties are plain settable values; the constructor fills only those its chosen branch
    /// assigns, so which ones carry data depends on the refer code.
    /// </summary>
    public class csFactorReport
    {

        

          /// <summary>
          /// Filled only when the loaded PishFactors or Factors row has a Visitor; the
          /// CurrencyOrders branch never sets them, so they stay null there.
          /// </summary>
          public String NameVisitor { get; set; }
        public String AddressVisitor { get; set; }
        public String TelefoneVisitor { get; set; }

        public decimal Avarez { get; set; }
        public decimal Maliat { get; set; }
        public decimal Takhfif { get; set; }
        public decimal Mande { get; set; }
        public int RoozeTasviye { get; set; }
        public DateTime TarikhTasviye { get; set; }
        public Decimal MandeAzGhabl { get; set; }
        public Decimal MandeKol { get; set; }
        /// <summary>
        /// Integer part of the document total, cut toward zero by Math.Truncate: 1234.75 becomes
        /// 1234 and -5.6 becomes -5, while MablagheKhalesArzi keeps the full decimal.
        /// </summary>
        public Int64 MablagheKhales { get; set; }
        public Decimal MablagheKhalesArzi { get; set; }
        public Decimal MablagheFactor { get; set; }
        public Decimal TakhfifKol { get; set; }
        public Decimal AvarezKol { get; set; }
        public Decimal MaliyatKol { get; set; }
        public decimal MablagheDaryafti { get; set; }
        public decimal MablagheNaghdi { get; set; }
        public decimal MablagheHavaleBanki { get; set; }
        public Decimal TakhfifeDaryaft { get; set; }
        public decimal MablagheChek { get; set; }
        /// <summary>
        /// These nullable values stay null when no row is found or when the branch taken does not
        /// assign them; ShomareDarkhast is set only for Factors rows and ShomareSanad never for
        /// PishFactors rows.
        /// </summary>
        public decimal? ShomareFactor { get; set; }
        public decimal? ShomareSanad { get; set; }
        public int? IDCustomer { get; set; }
        public string SharhFactor { get; set; }
        public DateTime? TarikhFactor { get; set; }
        public decimal? ShomareDarkhast { get; set; }
        public decimal NaghlAzGhabl { get; set; }
        /// <summary>
        /// For Factors and CurrencyOrders rows this copies the row's refer ID; for PishFactors rows
        /// it is recomputed from refer ID and status.
        /// </summary>
        public int? ReferFactor { get; set; }
        public csFactorReport(int FactorID, int _Refer)
        {
            #region Try
            try
            {
                // The context comes from GetContaxta(1) through an as cast; if the result is
                // another type, db is null, the first query throws and control goes to the catch.
                // The using block disposes the context on every path out of the try.
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                   // Codes 33 and 46 read PishFactors, 51 reads CurrencyOrders, and every other
                   // value, including zero and negatives, falls through to Factors.
                   if (_Refer == 33 || _Refer == 46)
                    {
                        // FirstOrDefault yields null when no row has this ID, and the whole branch
                        // is skipped.
                        var _PishFactor = db.PishFactors.Where(w=>w.PishFactor_ID == FactorID).FirstOrDefault();
                        if (_PishFactor != null)
                        {
                            if (_PishFactor.Visitor != null)
                            {
                                // String concatenation turns a null part into empty text, so name
                                // "A" with no family gives "A " with a trailing space.
                                NameVisitor = _PishFactor.Visitor.Visitor_Name + " " + _PishFactor.Visitor.Visitor_Family;
                                TelefoneVisitor = _PishFactor.Visitor.Visitor_Tell;
                                AddressVisitor = _PishFactor.Visitor.Visitor_Address;
                            }
                            // ReferFactor is derived from the row, not from _Refer: refer 33 with
                            // status 0 or 1 gives 33, refer 33 with status 2 gives 2, refer 46
                            // with status 0 or 1 gives 46, and anything else, such as refer 46
                            // with status 2, gives 1.
                            if (_PishFactor.PishFactor_ReferID == 33
                                && (_PishFactor.PishFactor_Status == 0 ||
                                    _PishFactor.PishFactor_Status == 1))
                            {
                                ReferFactor = 33;
                            }
                            else if (_PishFactor.PishFactor_ReferID == 33 
                                && _PishFactor.PishFactor_Status == 2)
                            {
                                ReferFactor = 2;
                            }
                            else if (_PishFactor.PishFactor_ReferID == 46
                                && (_PishFactor.PishFactor_Status == 0
                                 || _PishFactor.PishFactor_Status == 1))
                            {
                                ReferFactor = 46;

                            }
                            else
                            {
                                ReferFactor = 1;
                            }

                            // Detail lines are split by Product_Type: type 43 feeds Avarez, 44
                            // Maliat, 42 Takhfif and 41 MablagheFactor. Sum skips null amounts and
                            // returns 0 for an empty set. The filter reads Product.Product_Type
                            // directly, so a line without a Product throws into the catch.
                            Avarez = _PishFactor.PishFactorDeatails.Where(w => w.Product.Product_Type == 43).Sum(s => s.PishFactorDetail_TotalAmount) ?? 0;
                            // The Kol figures add a per-line column summed over every line of any
                            // type to the typed total; a type-43 line of 500 plus DuesAmount of 20
                            // and 30 on two lines gives AvarezKol 550.
                            AvarezKol = Avarez + (_PishFactor.PishFactorDeatails.Sum(s => s.PishFactorDetail_DuesAmount) ?? 0);
                            Maliat = _PishFactor.PishFactorDeatails.Where(w => w.Product.Product_Type == 44).Sum(s => s.PishFactorDetail_TotalAmount) ?? 0;
                            MaliyatKol = Maliat + (_PishFactor.PishFactorDeatails.Sum(s => s.PishFactorDetail_TaxAmount) ?? 0);
                            // Math.Abs makes Takhfif positive whatever the stored sign, so lines
                            // summing to -150 give 150; TakhfifKol likewise takes the absolute
                            // value of the summed DiscountAmount1 and DiscountAmount12 columns,
                            // each null read as 0.
                            Takhfif = Math.Abs(_PishFactor.PishFactorDeatails.Where(w => w.Product.Product_Type == 42).Sum(s => s.PishFactorDetail_TotalAmount) ?? 0);
                            TakhfifKol = Takhfif + Math.Abs(_PishFactor.PishFactorDeatails.Sum(s => (s.PishFactorDetail_DiscountAmount1 ?? 0) + (s.PishFactorDetail_DiscountAmount12 ?? 0)));
                            MablagheKhalesArzi = _PishFactor.PishFactor_TotalAmount ?? 0;
                            // The explicit decimal-to-long conversion throws OverflowException for
                            // totals outside the long range, which lands in the catch with the
                            // later properties unset.
                            MablagheKhales = (long)Math.Truncate(_PishFactor.PishFactor_TotalAmount ?? 0);

                            
                            // Only type-41 lines count, each as fee times count with null read as
                            // 0: fee 2500 and count 3 adds 7500, while a line with no count adds
                            // nothing.
                            MablagheFactor = _PishFactor.PishFactorDeatails.Where(w => w.Product.Product_Type == 41).Sum(s => (s.PishFactorDetail_FeeAmount ?? 0) * (s.PishFactorDetail_Count ?? 0));

                            // Without a clearing date TarikhTasviye takes the factor date; that
                            // cast needs PishFactor_FactorDate to have a value, otherwise
                            // InvalidOperationException goes to the catch.
                            TarikhTasviye = _PishFactor.PishFactor_ClearingDate ?? (DateTime)_PishFactor.PishFactor_FactorDate;
                            IDCustomer = _PishFactor.PishFactor_CustomerID;
                            TarikhFactor = _PishFactor.PishFactor_FactorDate;

                            SharhFactor = _PishFactor.PishFactor_Description;
                            ShomareFactor = _PishFactor.PishFactor_FactorNum;
                            if (_PishFactor.PishFactor_ClearingDate != null)
                            {
                                // Days is the whole-day part of the difference: clearing 10 days
                                // and 6 hours after the factor date gives 10, and an earlier
                                // clearing date gives a negative count. Without a clearing date
                                // RoozeTasviye stays 0.
                                RoozeTasviye = ((DateTime)(_PishFactor.PishFactor_ClearingDate)).Subtract((DateTime)_PishFactor.PishFactor_FactorDate).Days;
                            }
                            // MandeKol's sign follows the row's refer ID: 33 adds the total and 46
                            // subtracts it. Nothing in the constructor assigns MandeAzGhabl, so it
                            // is zero here and a total of 1200 gives 1200 or -1200.
                            if (_PishFactor.PishFactor_ReferID == 33)
                            {
                                MandeKol = MandeAzGhabl + (_PishFactor.PishFactor_TotalAmount ?? 0);
                            }
                            else if (_PishFactor.PishFactor_ReferID == 46)
                            {
                                MandeKol = MandeAzGhabl - (_PishFactor.PishFactor_TotalAmount ?? 0);
                            }
                            
                        }
                    }
                    else if (_Refer == 51)
                    {
                        // This branch copies no Visitor, Avarez, Maliat, Takhfif or clearing-date
                        // fields; only totals, identifiers and the accounting document code are
                        // set, and ReferFactor is taken straight from CurrencyOrder_ReferID.
                        var _CurrencyOrder = db.CurrencyOrders.Where(w=>w.CurrencyOrder_ID == FactorID).FirstOrDefault();
                        if (_CurrencyOrder != null)
                        {
                            ReferFactor = _CurrencyOrder.CurrencyOrder_ReferID;
                            MablagheKhalesArzi = _CurrencyOrder.CurrencyOrder_TotalAmount ?? 0;
                            MablagheKhales = (long)Math.Truncate(_CurrencyOrder.CurrencyOrder_TotalAmount ?? 0);
                            MablagheFactor = _CurrencyOrder.CurrencyOrderDetails.Where(w => w.Product.Product_Type == 41).Sum(s => (s.CurrencyOrderDetail_FeeAmount ?? 0) * (s.CurrencyOrderDetail_Count ?? 0));
                            IDCustomer = _CurrencyOrder.CurrencyOrder_CustomerID;
                            TarikhFactor = _CurrencyOrder.CurrencyOrder_Date;
                            ShomareFactor = _CurrencyOrder.CurrencyOrder_FishID;
                            SharhFactor = _CurrencyOrder.CurrencyOrder_Description;
                            // When no accounting document matches, ShomareSanad stays null.
                            ShomareSanad = db.AccountingDocuments.Where(w => w.AccountingDocument_ID == _CurrencyOrder.CurrencyOrder_AccountDocID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                            
                            // A currency order adds its total to MandeKol whatever its refer ID.
                            MandeKol = MandeAzGhabl + (_CurrencyOrder.CurrencyOrder_TotalAmount ?? 0);
                            
                          

                        }
                    }
                    else
                    {
                        // Taken for every other refer code; the Factors row yields the same sums
                        // as the PishFactors branch plus the request number and accounting
                        // document code.
                        var _factor = db.Factors.Where(w=>w.Factor_ID == FactorID).FirstOrDefault();
                        if (_factor != null)
                        {
                            if (_factor.Visitor != null)
                            {
                                NameVisitor = _factor.Visitor.Visitor_Name + " " + _factor.Visitor.Visitor_Family;
                                TelefoneVisitor = _factor.Visitor.Visitor_Tell;
                                AddressVisitor = _factor.Visitor.Visitor_Address;
                            }
                            ReferFactor = _factor.Factor_ReferID;
                            Avarez = _factor.FactorDetails.Where(w => w.Product.Product_Type == 43).Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                            AvarezKol = Avarez + (_factor.FactorDetails.Sum(s => s.FactorDetail_DuesAmount) ?? 0);
                            Maliat = _factor.FactorDetails.Where(w => w.Product.Product_Type == 44).Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                            MaliyatKol = Maliat + (_factor.FactorDetails.Sum(s => s.FactorDetail_TaxAmount) ?? 0);
                            Takhfif = Math.Abs(_factor.FactorDetails.Where(w => w.Product.Product_Type == 42).Sum(s => s.FactorDetail_TotalAmount) ?? 0);
                            TakhfifKol = Takhfif + Math.Abs(_factor.FactorDetails.Sum(s => (s.FactorDetail_DiscountAmount1 ?? 0) + (s.FactorDetail_DiscountAmount12 ?? 0)));
                            MablagheKhalesArzi = _factor.Factor_TotalAmount ?? 0;
                            MablagheKhales = (long)Math.Truncate(_factor.Factor_TotalAmount ?? 0);
                            MablagheFactor = _factor.FactorDetails.Where(w => w.Product.Product_Type == 41).Sum(s => (s.FactorDetail_FeeAmount ?? 0) * (s.FactorDetail_Count ?? 0));
                            // When there is no clearing date the cast requires Factor_FactorDate
                            // to have a value; otherwise the exception goes to the catch and the
                            // later properties keep their defaults.
                            TarikhTasviye = _factor.Factor_ClearingDate ?? (DateTime)_factor.Factor_FactorDate;
                            IDCustomer = _factor.Factor_CustomerID;
                            TarikhFactor = _factor.Factor_FactorDate;
                            ShomareFactor = _factor.Factor_FactorNum;
                            ShomareDarkhast = _factor.Factor_RequestNumber;
                            SharhFactor = _factor.Factor_Description;
                            // A missing accounting document leaves ShomareSanad null, as in the
                            // currency-order branch.
                            ShomareSanad = db.AccountingDocuments.Where(w => w.AccountingDocument_ID == _factor.Factor_AccountDocID).Select(s => s.AccountingDocument_IDCode).FirstOrDefault();
                            if (_factor.Factor_ClearingDate != null)
                            {
                                RoozeTasviye = ((DateTime)(_factor.Factor_ClearingDate)).Subtract((DateTime)_factor.Factor_FactorDate).Days;
                            }
                            // Refer IDs 2, 31, 40 and 33 add the total to MandeKol and 1, 32 and
                            // 46 subtract it; any other ID leaves MandeKol at 0. For example refer
                            // 32 with total 800 gives -800.
                            if (_factor.Factor_ReferID == 2
                                || _factor.Factor_ReferID == 31
                                || _factor.Factor_ReferID == 40
                                || _factor.Factor_ReferID == 33)
                            {
                                MandeKol = MandeAzGhabl + (_factor.Factor_TotalAmount ?? 0);
                            }
                            else if (_factor.Factor_ReferID == 1
                                || _factor.Factor_ReferID == 32 
                                || _factor.Factor_ReferID == 46)
                            {
                                MandeKol = MandeAzGhabl - (_factor.Factor_TotalAmount ?? 0);
                            }
                          

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the queries, casts or conversions are passed to the shared
                // handler, so the object is still constructed with whatever properties were set
                // before the failure.
                SharedDLL.ClassExceptions.exeption(ex);

            }
            #endregion
        }

    }
}
