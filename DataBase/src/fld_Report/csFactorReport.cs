/*
 * Gathers the figures printed on an invoice: visitor contact details, dues, tax, discount, net
 * total, settlement date and day count, and the customer's balance before and after the invoice.
 * One constructor copies values the caller has already computed and looks up only the visitor. The
 * other loads an invoice by id and derives every figure from its detail lines and from the
 * customer's ledger through CreateCardex. Errors in either constructor are passed to
 * ClassExceptions.exeption and not rethrown.
 */
using SharedDLL;
using System;
using System.Linq;

namespace DataBase.fld_Report
{
    public class csFactorReport
    {
        public string NameVisitor { get; set; }
        public string AddressVisitor { get; set; }
        public string TelefoneVisitor { get; set; }
        public decimal Avarez { get; set; }
        public decimal Maliat { get; set; }
        public decimal Takhfif { get; set; }
        public decimal Mande { get; set; }
        public int RoozeTasviye { get; set; }
        public DateTime TarikhTasviye { get; set; }
        public decimal MandeAzGhabl { get; set; }
        public decimal MandeKol { get; set; }
        public long MablagheKhales { get; set; }
        public decimal MablagheKhalesArzi { get; set; }
        public decimal MablagheFactor { get; set; }
        public decimal TakhfifKol { get; set; }
        public decimal AvarezKol { get; set; }
        public decimal MaliyatKol { get; set; }
        public decimal MablagheDaryafti { get; set; }
        public decimal MablagheNaghdi { get; set; }
        public decimal MablagheHavaleBanki { get; set; }
        public decimal TakhfifeDaryaft { get; set; }
        public decimal MablagheChek { get; set; }

        public csFactorReport(int? VisitorID, decimal _deuse, decimal _Tax, decimal _Discount, decimal _NetTotalAmount, int ClearingDay, DateTime ClearingDate, decimal BeforRemain, decimal TotalRemain, decimal TotalFactorAmount)
        {
            try
            {
                // The visitor is queried only for a non-null, non-zero id; Avarez, Maliat and
                // Takhfif stay 0 in this constructor.
                if (VisitorID != 0 && VisitorID != null)
                {
                    var visitor = ClassDataBaseAsan7.asan_dbAsan7.Visitors.Where(w => w.Visitor_Id == VisitorID).FirstOrDefault();
                    if (visitor != null)
                    {
                        this.NameVisitor = visitor.Visitor_Name + " " + visitor.Visitor_Family;
                        this.TelefoneVisitor = visitor.Visitor_Tell;
                        this.AddressVisitor = visitor.Visitor_Address;
                    }
                }
                this.AvarezKol = _deuse;
                this.MaliyatKol = _Tax;
                this.TakhfifKol = _Discount;
                this.MablagheKhalesArzi = _NetTotalAmount;
                // The net total is kept twice: exact in MablagheKhalesArzi and cut toward zero in
                // MablagheKhales, e.g. 1234.75 becomes 1234 and -5.6 becomes -5.
                this.MablagheKhales = (long)Math.Truncate(_NetTotalAmount);
                this.RoozeTasviye = ClearingDay;
                this.TarikhTasviye = ClearingDate;
                this.MandeAzGhabl = BeforRemain;
                this.MandeKol = TotalRemain;
                this.MablagheFactor = TotalFactorAmount;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        public csFactorReport(int FactorID)
        {
            try
            {
                var Factor = ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_ID == FactorID).FirstOrDefault();
                if (Factor != null)
                {
                    if (Factor.Visitor != null)
                    {
                        this.NameVisitor = Factor.Visitor.Visitor_Name + " " + Factor.Visitor.Visitor_Family;
                        this.TelefoneVisitor = Factor.Visitor.Visitor_Tell;
                        this.AddressVisitor = Factor.Visitor.Visitor_Address;
                    }
                    // Lines whose product type is 43 are dues items, and AvarezKol adds every
                    // line's dues amount on top of them. Types 44 and 42 are handled the same way
                    // for tax and discount.
                    this.Avarez = Factor.FactorDetails.Where(w => w.Product.Product_Type == 43).Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                    this.AvarezKol = this.Avarez + (Factor.FactorDetails.Sum(s => s.FactorDetail_DuesAmount) ?? 0);
                    this.Maliat = Factor.FactorDetails.Where(w => w.Product.Product_Type == 44).Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                    this.MaliyatKol = this.Maliat + (Factor.FactorDetails.Sum(s => s.FactorDetail_TaxAmount) ?? 0);
                    // Discounts are taken as absolute values, so lines stored as negative amounts
                    // still sum to a positive discount, e.g. lines of -300 and -200 give 500.
                    this.Takhfif = Math.Abs(Factor.FactorDetails.Where(w => w.Product.Product_Type == 42).Sum(s => s.FactorDetail_TotalAmount) ?? 0);
                    this.TakhfifKol = this.Takhfif + Math.Abs(Factor.FactorDetails.Sum(s => (s.FactorDetail_DiscountAmount1 ?? 0) + (s.FactorDetail_DiscountAmount12 ?? 0)));
                    this.MablagheKhalesArzi = Factor.Factor_TotalAmount ?? 0;
                    this.MablagheKhales = (long)Math.Truncate(Factor.Factor_TotalAmount ?? 0);
                    // The invoice amount sums fee times count over type 41 lines only, e.g. fee
                    // 1500 with count 3 gives 4500; a null fee or count counts as 0.
                    this.MablagheFactor = Factor.FactorDetails.Where(w => w.Product.Product_Type == 41).Sum(s => (s.FactorDetail_FeeAmount ?? 0) * (s.FactorDetail_Count ?? 0));
                    // Without a clearing date, the invoice date is used and RoozeTasviye stays 0.
                    this.TarikhTasviye = (Factor.Factor_ClearingDate ?? Factor.Factor_FactorDate.Value);
                    if (Factor.Factor_ClearingDate != null)
                    {
                        // Days counts whole days only, e.g. a clearing date 10 days and 5 hours
                        // after the invoice gives 10.
                        var Days = (Factor.Factor_ClearingDate.Value.Subtract(Factor.Factor_FactorDate.Value));
                        this.RoozeTasviye = Days.Days;
                    }
                    var clsCardex = new CreateCardex();
                    // The balance before the invoice comes from CreateCardex for the invoice date
                    // and the customer's coding, which is 0 when the coding is null.
                    this.MandeAzGhabl = clsCardex.CalcuteRemainToDate(Factor.Factor_FactorDate.Value, (Factor.Customer.Customer_Coding ?? 0));
                    // Referral codes 2, 31, 40 and 33 add the invoice total to the earlier
                    // balance, and codes 1, 32 and 46 subtract it, e.g. 500 and 200 give 700 or
                    // 300; any other code leaves MandeKol at 0.
                    if (Factor.Factor_ReferID == 2 || Factor.Factor_ReferID == 31 || Factor.Factor_ReferID == 40 || Factor.Factor_ReferID == 33)
                    {
                        this.MandeKol = this.MandeAzGhabl + (Factor.Factor_TotalAmount ?? 0);
                    }
                    else if (Factor.Factor_ReferID == 1 || Factor.Factor_ReferID == 32 || Factor.Factor_ReferID == 46)
                    {
                        this.MandeKol = this.MandeAzGhabl - (Factor.Factor_TotalAmount ?? 0);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
