/*
 * Builds the rows of a printed invoice detail table. Each record constructor turns one detail
 * record (currency order, pre-invoice, sales invoice or Havale) into a flat object of product,
 * unit, quantity, price, discount, tax, storage and product-group fields that a report can bind.
 * The list methods open an accounting data context and load units, visitors and storages once
 * through the repository service. They choose the record type from the reference code, merge rows
 * that share product, fee and store when user option 441 is on, and call the matching constructor
 * for each record. FactorDeatailPrint also pads the result with blank rows so the count reaches
 * MinRow or a multiple of it. Exceptions in the constructors and list methods are caught and
 * handed to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Drawing;
using System.Data.Linq;
using System.IO;
using SharedDLL;


namespace Report.fld_Report
{
    /// <summary>
    /// One printable detail row. The record constructors fill it and the parameterless constructor
    /// gives an empty row. The list methods are instance methods, so a caller needs an instance to
    /// reach them, and an empty row is enough for that.
    /// </summary>
    public class csFactorDeatailPrint
    {
        public int row { get; set; }
        /// <summary>
        /// Unit price taken from the detail record's fee amount. It is 0 when the record has none
        /// and stays 0 in blank padding rows.
        /// </summary>
        public decimal Fee { get; set; }
        public string VahedeKala { get; set; }
        public string Vahede1 { get; set; }
        public string Vahede2 { get; set; }
        public string Vahede3 { get; set; }
        /// <summary>
        /// How many second units make one first unit, read from the product. It is 1 when the
        /// product stores no ratio, so the unit split divides by 1. A stored ratio of 0 makes the
        /// decimal division in the split throw, the constructor's catch absorbs it, and every field
        /// after that point keeps its default.
        /// </summary>
        public double TedadVahede2dar1 { get; set; }
        /// <summary>
        /// How many third units make one second unit, with the same default of 1. In the three-unit
        /// split it is multiplied by TedadVahede2dar1 to give the number of third units in one
        /// first unit.
        /// </summary>
        public double TedadVahede3dar2 { get; set; }
        /// <summary>
        /// Product code, 0 when the product has none.
        /// </summary>
        public Int64 CodeKala { get; set; }
        public string NameKala { get; set; }
        public string NameMokhtasarKala { get; set; }
        /// <summary>
        /// Visitor full name, built as name, a space, then family name. Only the pre-invoice and
        /// sales-invoice constructors fill it, and it stays null when no visitor in the list
        /// matches the row's visitor ID.
        /// </summary>
        public string NameVisitor { get; set; }
        public double DarsadeVisitor { get; set; }
        public decimal MablagheVisitor { get; set; }
        /// <summary>
        /// Raw quantity of the detail record. The unit split divides it by the ratios, so it is
        /// read as a count of the smallest configured unit: third units when the product has three
        /// units, second units when it has two, first units otherwise.
        /// </summary>
        public decimal TedadKala { get; set; }
        public decimal TedadKalaNamayesh { get; set; }
        /// <summary>
        /// Whole first units from the split. TedadVahede2 and TedadVahede3 hold what is left over
        /// in the smaller units. Only the first two steps truncate, so any fraction in the raw
        /// count ends up in the last unit the product has.
        /// </summary>
        public decimal TedadVahede1 { get; set; }
        public decimal TedadVahede2 { get; set; }
        public decimal TedadVahede3 { get; set; }
        /// <summary>
        /// Quantity expressed in the display unit VahedeKala. Only the sales-invoice and Havale
        /// constructors fill it. Unlike the split it is a plain division and is not truncated.
        /// </summary>
        public decimal TedadVahedeKala { get; set; }
        /// <summary>
        /// First-level discount percent and amount, each taken as stored, with null becoming 0. The
        /// second level in DarsadTakhfif2 and MablagheTakhfif2 comes from the record's fields
        /// ending in 12.
        /// </summary>
        public double DarsadTakhfif1 { get; set; }
        public decimal MablagheTakhfif1 { get; set; }
        public double DarsadTakhfif2 { get; set; }
        public decimal MablagheTakhfif2 { get; set; }
        /// <summary>
        /// Clearing period in days as stored, fraction included. TarikheTasviye uses the same value
        /// with the fraction dropped.
        /// </summary>
        public double RoozeTasviye { get; set; }
        /// <summary>
        /// Document date plus the whole clearing days, e.g. a date with 30.7 clearing days gives
        /// that date plus 30 days.
        /// </summary>
        public DateTime TarikheTasviye { get; set; }
        /// <summary>
        /// Gross line amount: raw count times fee, taken from the record's own nullable fields with
        /// null read as 0. The sales-invoice constructor has one case where it is the fee alone.
        /// Discount, tax and dues are not subtracted; the record's total amount is kept separately
        /// in MablagheKhales.
        /// </summary>
        public decimal MablagheKol { get; set; }
        /// <summary>
        /// Name of the smallest unit the row carries: Vahede3 first, then Vahede2, then Vahede1. A
        /// name is skipped only when it equals the empty string.
        /// </summary>
        public string Kochektarin_VahedKala
        {
            get {
                if (Vahede3 != "") return Vahede3;
                else if (Vahede2 != "") return Vahede2;
                else return Vahede1;
            }
        }
        public string Tozihat { get; set; }
        public decimal MablagheMaliyat { get; set; }
        public double DarsadeMaliyat { get; set; }
        public double DarsadeAvarez { get; set; }
        public decimal MablagheAvarez { get; set; }
        /// <summary>
        /// Expiry date of the row. A null expiry is replaced by the fixed early date the
        /// constructors build, so the field never holds DateTime's default value.
        /// </summary>
        public DateTime TarikheEngheza { get; set; }
        /// <summary>
        /// Storage of the row: name, phone, address and fax. The currency and pre-invoice
        /// constructors look it up in the storage list and leave these fields null when nothing
        /// matches. The sales-invoice and Havale constructors use the record's Storage and write
        /// empty strings when it is missing.
        /// </summary>
        public string NameAnbar { get; set; }
        public string TelefoneAnbar { get; set; }
        public string AddresAnbar { get; set; }
        public string FaxAnbar { get; set; }
        /// <summary>
        /// Second storage, filled only when the parent document's reference code is
        /// FactoreForooshKhadamat, from the record's final store ID. In all other cases these four
        /// fields stay null.
        /// </summary>
        public string NameAnbar2 { get; set; }
        public string TelefoneAnbar2 { get; set; }
        public string AddresAnbar2 { get; set; }
        public string FaxAnbar2 { get; set; }
        /// <summary>
        /// Product picture. It is loaded only when general setting 429 is true and the picture
        /// service reports a picture for the product; otherwise it stays null.
        /// </summary>
        public Image AkseKala { get; set; }
        /// <summary>
        /// Product type, with NormalProduct used when the product has none.
        /// </summary>
        public int AtfeKala { get; set; }
        public string SerialKala { get; set; }
        public string MarkKala { get; set; }
        public string NameLatinKala { get; set; }
        /// <summary>
        /// Names of the product's parent, grandparent and so on, up to four levels. A level is left
        /// null when the walk stops before reaching it.
        /// </summary>
        public string SarGrouheKala1 { get; set; }
        public string SarGrouheKala2 { get; set; }
        public string SarGrouheKala3 { get; set; }
        public string SarGrouheKala4 { get; set; }
        /// <summary>
        /// Total amount stored on the detail record. In rows merged under option 441 it is the sum
        /// over the merged records.
        /// </summary>
        public decimal MablagheKhales { get; set; }
        /// <summary>
        /// Attribute values of the row, each followed by a comma, e.g. "Red,Large,". It stays null
        /// when the record has no attribute links and becomes an empty string when links exist but
        /// none of them match the attribute list.
        /// </summary>
        public string vizhegiKala { get; set; }
        /// <summary>
        /// Unit ID chosen for display: the record's own unit when set, otherwise the product's
        /// default-show position. It is 0 when the chosen ID is missing.
        /// </summary>
        public int DisplayUnit_ID { get; set; }
        public string DisplayUnit_Title { get ; set; }
        /// <summary>
        /// Count the sales-invoice record stores for display, 0 when null. It is filled only
        /// together with DisplayUnit_Title, that is, when the product has a default-show setting.
        /// </summary>
        public decimal DisplayCount { get; set; }
        public bool FactorDetail_ProductPacking { get; set; }
        /// <summary>
        /// Packing entries of a sales-invoice row, fetched by the record's ID. The two Displaycount
        /// totals below are summed from this list.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Packing.csPacking> FactorDetail_PackingList { get; set; }
        public bool FactorDetail_ProductPacking3Unit { get; set; }
        public string FactorDetail_ProductPacking_unit1_str { get; set; }
        public string FactorDetail_ProductPacking_unit2_str { get; set; }
        public decimal FactorDetail_Fee_unit2_packingDetail { get; set; }
        /// <summary>
        /// Second count of the sales-invoice record, copied as is, so null stays null.
        /// </summary>
        public decimal? FactorDetail_Count2 { get; set; }
        /// <summary>
        /// Sum of Count over the packing entries. Because of the private setter, only the
        /// sales-invoice constructor can set it, and it stays 0 when that list is null or empty.
        /// </summary>
        public int Displaycount_unit1_PackingDetail { get; private set; }
        /// <summary>
        /// Sum of MetrazhKol over the packing entries, cast to decimal, with the same rule as the
        /// unit-one total.
        /// </summary>
        public decimal Displaycount_unit2_PackingDetail { get; private set; }
        /// Product_Packing:bit اگر ۳ برداشته باشد
        /// Product_PackingThreeUnits:bit اگر ۳ برداشته باشد 
        /// Product_PackingUnitOne:nvarchar(20) نام وزن اول
        /// Product_PackingUnitTwo:nvarchar(20) نام وزن دوم 
        /// FactorDetail_Fee_Unit2_PackingDetail:decimal قیمت واحد دوم کالا 

        public csFactorDeatailPrint()//برای پرینت کردن ردیف خالی برای زمانی که حداقل ردیف موجود است
        {

        }
        /// <summary>
        /// Fills a row from a currency order detail. Units come from lstUnit by ID and the storage
        /// from lstStorage, while dbcon is used only for the product and parent lookups. No
        /// visitor, attribute, picture or packing data is read, so those fields keep their
        /// defaults.
        /// </summary>
        public csFactorDeatailPrint(CurrencyOrderDetail CurrDetail, List<Unit> lstUnit, List<Storage> lstStorage, AccountingDataContextDataContext dbcon)
        {
            // Every step runs inside this try block, so a failure at any line leaves the fields
            // assigned before it set and all later ones at their defaults.
            try
            {
                Fee = CurrDetail.CurrencyOrderDetail_FeeAmount ?? 0;
                TedadVahede2dar1 = CurrDetail.Product.Product_RatioSecondTofirst ?? 1;
                TedadVahede3dar2 = CurrDetail.Product.Product_RatioThirdToSecond ?? 1;
                // Raw count, 0 when null. The unit split below reads it, so it has to be set
                // before the branch on unit count.
                TedadKala = CurrDetail.CurrencyOrderDetail_Count ?? 0;
                AtfeKala = CurrDetail.Product.Product_Type ?? (int)enuProductType.NormalProduct;
                // Here the product's default-show value is matched directly against Unit_ID in the
                // unit list. VahedeKala stays null when the value is null or matches no unit.
                if (CurrDetail.Product.Product_DefaultUnitShow != null)
                {
                    VahedeKala = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_DefaultUnitShow).Select(s => s.Unit_Unit).FirstOrDefault();
                }
                // First unit name, read through the product's Unit navigation rather than from
                // lstUnit. A product without a Unit throws here into the catch.
                Vahede1 = CurrDetail.Product.Unit.Unit_Unit;
                // Three-unit split, taken when a third unit ID is set. Example with ratios 12 and
                // 10 and a count of 257: one first unit holds 120, so TedadVahede1 = 2, the
                // remainder is 17, TedadVahede2 = 1 and TedadVahede3 = 7.
                if (CurrDetail.Product.Product_UnitThird != 0 && CurrDetail.Product.Product_UnitThird != null)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    Vahede3 = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault();
                    // The double ratios are multiplied first and then cast to decimal, so the
                    // truncating division runs in decimal.
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    // What is left after taking out the whole first units. It is always smaller
                    // than one first unit and is split further below.
                    decimal tVahede2_3 = TedadKala - (TedadVahede1 * (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    TedadVahede2 = Math.Truncate(tVahede2_3 / (decimal)TedadVahede3dar2);
                    // The last remainder is not truncated, so a fractional raw count keeps its
                    // fraction here.
                    TedadVahede3 = tVahede2_3 - (TedadVahede2 * (decimal)TedadVahede3dar2);
                }
                else if (CurrDetail.Product.Product_UnitSecond != 0 && CurrDetail.Product.Product_UnitSecond != null)
                {
                    // Two-unit split, taken when a second unit but no third unit is set. Example
                    // with ratio 12 and a count of 30: TedadVahede1 = 2 and TedadVahede2 = 6.
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)TedadVahede2dar1);
                    TedadVahede2 = TedadKala - (TedadVahede1 * (decimal)TedadVahede2dar1);
                }
                else
                {
                    // With a single unit the whole count, fraction included, is shown as first
                    // units.
                    TedadVahede1 = TedadKala;
                }
                CodeKala = CurrDetail.Product.Product_Code ?? 0;
                NameKala = CurrDetail.Product.Product_Name;
                NameMokhtasarKala = CurrDetail.Product.Product_ShortName;
                DarsadTakhfif1 = CurrDetail.CurrencyOrderDetail_DiscountPercent ?? 0;
                MablagheTakhfif1 = CurrDetail.CurrencyOrderDetail_DiscountAmount ?? 0;
                DarsadTakhfif2 = CurrDetail.CurrencyOrderDetail_DiscountPercent12 ?? 0;
                MablagheTakhfif2 = CurrDetail.CurrencyOrderDetail_DiscountAmount12 ?? 0;
                RoozeTasviye = CurrDetail.CurrencyOrderDetail_ClearingDuration ?? 0;
                // The order date is cast from a nullable value, so a null date throws into the
                // catch. Math.Truncate drops the fraction of the clearing days before they are
                // added.
                TarikheTasviye = ((DateTime)CurrDetail.CurrencyOrder.CurrencyOrder_Date).AddDays(Math.Truncate(CurrDetail.CurrencyOrderDetail_ClearingDuration ?? 0));
                // Recomputed from the record's own nullable count and fee rather than from the
                // properties set above, but with the same null-as-zero rule.
                MablagheKol = (CurrDetail.CurrencyOrderDetail_Count ?? 0) * (CurrDetail.CurrencyOrderDetail_FeeAmount ?? 0);
                Tozihat = CurrDetail.CurrencyOrderDetail_Description;
                MablagheMaliyat = CurrDetail.CurrencyOrderDetail_TaxAmount ?? 0;
                DarsadeMaliyat = CurrDetail.CurrencyOrderDetail_TaxPercent ?? 0;
                DarsadeAvarez = CurrDetail.CurrencyOrderDetail_DuesPercent ?? 0;
                MablagheAvarez = CurrDetail.CurrencyOrderDetail_DuesAmount ?? 0;
                MarkKala = CurrDetail.Product.Product_MarkTitle;
                SerialKala = CurrDetail.Product.Product_PrimerySerial;
                NameLatinKala = CurrDetail.Product.Product_LatinName;
                // Null expiry dates become the fixed early date, as in every record constructor.
                TarikheEngheza = CurrDetail.CurrencyOrderDetail_ExpireDate ?? new DateTime(1800, 1, 1);
                MablagheKhales = CurrDetail.CurrencyOrderDetail_TotalAmount ?? 0;
                // The storage is looked up only for a non-zero, non-null store ID. An ID that
                // matches nothing in lstStorage leaves the four storage fields null.
                if (CurrDetail.CurrencyOrderDetail_StoreID != 0 && CurrDetail.CurrencyOrderDetail_StoreID != null)
                {
                    Storage st = lstStorage.Where(w => w.Storage_ID == CurrDetail.CurrencyOrderDetail_StoreID).FirstOrDefault();
                    if (st != null)
                    {
                        NameAnbar = st.Storage_Name;
                        TelefoneAnbar = st.Storage_Tell;
                        AddresAnbar = st.Storage_Address;
                        FaxAnbar = st.Storage_Fax;
                    }

                }

                // Reloads the product by ID through dbcon and tests its parent code. If no product
                // is found, p is null, the access below throws, and the catch leaves the group
                // names unset.
                Product p = dbcon.Products.Where(w => w.Product_ID == CurrDetail.CurrencyOrderDetail_ProductID).FirstOrDefault();
                if (p.Product_ParentCode != 0 && p.Product_ParentCode != null)
                {
                    // The first parent is matched by code against the navigation product's parent
                    // code. Only products whose Product_Recycle is false or null qualify, and
                    // FirstOrDefault takes one of them if several share the code.
                    Product par1 = dbcon.Products.Where(w => w.Product_Code == CurrDetail.Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    if (par1 != null)
                    {
                        SarGrouheKala1 = par1.Product_Name;

                        // Each level repeats the same test, so the walk stops at the first
                        // ancestor that has no parent code or no matching non-recycled product.
                        // Every level is a separate database query.
                        if (par1.Product_ParentCode != 0 && par1.Product_ParentCode != null)
                        {
                            Product par2 = dbcon.Products.Where(w => w.Product_Code == par1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                            if (par2 != null)
                            {
                                SarGrouheKala2 = par2.Product_Name;

                                if (par2.Product_ParentCode != 0 && par2.Product_ParentCode != null)
                                {
                                    Product par3 = dbcon.Products.Where(w => w.Product_Code == par2.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                    if (par3 != null)
                                    {
                                        SarGrouheKala3 = par3.Product_Name;

                                        if (par3.Product_ParentCode != 0 && par3.Product_ParentCode != null)
                                        {
                                            Product par4 = dbcon.Products.Where(w => w.Product_Code == par3.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                            if (par4 != null)
                                            {
                                                SarGrouheKala4 = par4.Product_Name;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Reports the exception with an empty second argument. The object is still
                // constructed and returned to the caller with whatever fields were set before the
                // failure.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills a row from a pre-invoice detail. It follows the currency-order constructor and
        /// adds the visitor name and share, the choice of display unit, and the attribute text. It
        /// reads no picture or packing data.
        /// </summary>
        public csFactorDeatailPrint(PishFactorDeatail PishFacDetail, List<Unit> lstUnit,List<Storage> lstStorage,List<Visitor> lstVisitor, AccountingDataContextDataContext dbcon,List<AttributeValue> _AttributeDynamiclist)
        {
            try
            {
                Fee = PishFacDetail.PishFactorDetail_FeeAmount ?? 0;
                TedadVahede2dar1 = PishFacDetail.Product.Product_RatioSecondTofirst ?? 1;
                TedadVahede3dar2 = PishFacDetail.Product.Product_RatioThirdToSecond ?? 1;
                TedadKala = PishFacDetail.PishFactorDetail_Count ?? 0;
                AtfeKala = PishFacDetail.Product.Product_Type ?? (int)enuProductType.NormalProduct;
                if (PishFacDetail.Product.Product_DefaultUnitShow != null)
                {
                    // A unit set on the record wins. Otherwise the product's default-show value
                    // picks a position: 0 or less gives the first unit, 1 the second, and anything
                    // else the third. A missing ID becomes 0, which normally matches no unit, so
                    // VahedeKala stays null.
                    if (PishFacDetail.PishFactorDetail_ProductUnit == null)
                    {
                        
                        if (PishFacDetail.Product.Product_DefaultUnitShow <= 0)
                            DisplayUnit_ID = PishFacDetail.Product.Product_UnitFirst_ID ?? 0;
                        else if (PishFacDetail.Product.Product_DefaultUnitShow == 1)
                            DisplayUnit_ID = PishFacDetail.Product.Product_UnitSecond ?? 0;
                        else DisplayUnit_ID = PishFacDetail.Product.Product_UnitThird ?? 0;
                            
                    }
                    else
                        DisplayUnit_ID = (int)PishFacDetail.PishFactorDetail_ProductUnit;
                        
                    // Looks up the display unit's name by ID. Unlike the sales-invoice
                    // constructor, DisplayUnit_Title and DisplayCount are not set here.
                    VahedeKala = lstUnit.Where(w => w.Unit_ID == DisplayUnit_ID).Select(s => s.Unit_Unit).FirstOrDefault();
                }
                Vahede1 = PishFacDetail.Product.Unit.Unit_Unit;
                // Same three-unit and two-unit split as in the currency constructor; see the
                // worked numbers there. TedadVahedeKala is not filled in this constructor.
                if (PishFacDetail.Product.Product_UnitThird != 0 && PishFacDetail.Product.Product_UnitThird != null)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == PishFacDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    Vahede3 = lstUnit.Where(w => w.Unit_ID == PishFacDetail.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault();
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    decimal tVahede2_3 = TedadKala - (TedadVahede1 * (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    TedadVahede2 = Math.Truncate(tVahede2_3 / (decimal)TedadVahede3dar2);
                    TedadVahede3 = tVahede2_3 - (TedadVahede2 * (decimal)TedadVahede3dar2);
                }
                else if (PishFacDetail.Product.Product_UnitSecond != 0 && PishFacDetail.Product.Product_UnitSecond != null)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == PishFacDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)TedadVahede2dar1);
                    TedadVahede2 = TedadKala - (TedadVahede1 * (decimal)TedadVahede2dar1);
                }
                else
                {
                    TedadVahede1 = TedadKala;
                }
                CodeKala = PishFacDetail.Product.Product_Code ?? 0;
                NameKala = PishFacDetail.Product.Product_Name;
                NameMokhtasarKala = PishFacDetail.Product.Product_ShortName;
                // FirstOrDefault returns null when no visitor in lstVisitor has the row's visitor
                // ID, so NameVisitor is then null.
                NameVisitor = lstVisitor.Where(w => w.Visitor_Id == PishFacDetail.PishFactorDetail_VisitorID).Select(s => s.Visitor_Name + " " + s.Visitor_Family).FirstOrDefault();
                DarsadeVisitor =  PishFacDetail.PishFactorDetail_VisitorPercent ?? 0;
                MablagheVisitor = PishFacDetail.PishFactorDetail_VisitorAmount ?? 0;
                DarsadTakhfif1 = PishFacDetail.PishFactorDetail_DiscountPercent1 ?? 0;
                MablagheTakhfif1 = PishFacDetail.PishFactorDetail_DiscountAmount1 ?? 0;
                DarsadTakhfif2 = PishFacDetail.PishFactorDetail_DiscountPercent12 ?? 0;
                MablagheTakhfif2 = PishFacDetail.PishFactorDetail_DiscountAmount12 ?? 0;
                RoozeTasviye = PishFacDetail.PishFactorDetail_ClearingDuration ?? 0;
                // Uses the pre-invoice date; a null date throws through the cast into the catch.
                TarikheTasviye = ((DateTime)PishFacDetail.PishFactor.PishFactor_FactorDate).AddDays(Math.Truncate(PishFacDetail.PishFactorDetail_ClearingDuration ?? 0));
                MablagheKol = (PishFacDetail.PishFactorDetail_Count ?? 0) * (PishFacDetail.PishFactorDetail_FeeAmount ?? 0);
                Tozihat = PishFacDetail.PishFactorDetail_Description;
                MablagheMaliyat = PishFacDetail.PishFactorDetail_TaxAmount ?? 0;
                DarsadeMaliyat = PishFacDetail.PishFactorDetail_TaxPercent ?? 0;
                DarsadeAvarez = PishFacDetail.PishFactorDetail_DuesPercent ?? 0;
                MablagheAvarez = PishFacDetail.PishFactorDetail_DuesAmount ?? 0;

                MarkKala = PishFacDetail.Product.Product_MarkTitle;
                SerialKala = PishFacDetail.Product.Product_PrimerySerial;
                NameLatinKala = PishFacDetail.Product.Product_LatinName;
                TarikheEngheza = PishFacDetail.PishFactorDetail_ExpireDate ?? new DateTime(1800, 1, 1);
                MablagheKhales =PishFacDetail.PishFactorDetail_TotalAmount ?? 0;
                // Storage is taken from lstStorage only when the store ID is non-zero and matches;
                // otherwise the fields stay null.
                if (PishFacDetail.PishFactorDetail_StoreID != 0 && PishFacDetail.PishFactorDetail_StoreID != null)
                {
                    Storage st = lstStorage.Where(w => w.Storage_ID == PishFacDetail.PishFactorDetail_StoreID).FirstOrDefault();
                    if(st!=null)
                    {
                        NameAnbar = st.Storage_Name;
                        TelefoneAnbar = st.Storage_Tell;
                        AddresAnbar = st.Storage_Address;
                        FaxAnbar = st.Storage_Fax;
                    }

                }

                // Same parent walk as in the currency constructor, up to four levels of
                // non-recycled parents.
                Product p = dbcon.Products.Where(w => w.Product_ID == PishFacDetail.PishFactorDetail_ProductID).FirstOrDefault();
                if (p.Product_ParentCode != 0 && p.Product_ParentCode != null)
                {
                    Product par1 = dbcon.Products.Where(w => w.Product_Code == PishFacDetail.Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    if (par1 != null)
                    {
                        SarGrouheKala1 = par1.Product_Name;

                        if (par1.Product_ParentCode != 0 && par1.Product_ParentCode != null)
                        {
                            Product par2 = dbcon.Products.Where(w => w.Product_Code == par1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                            if (par2 != null)
                            {
                                SarGrouheKala2 = par2.Product_Name;

                                if (par2.Product_ParentCode != 0 && par2.Product_ParentCode != null)
                                {
                                    Product par3 = dbcon.Products.Where(w => w.Product_Code == par2.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                    if (par3 != null)
                                    {
                                        SarGrouheKala3 = par3.Product_Name;

                                        if (par3.Product_ParentCode != 0 && par3.Product_ParentCode != null)
                                        {
                                            Product par4 = dbcon.Products.Where(w => w.Product_Code == par3.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                            if (par4 != null)
                                            {
                                                SarGrouheKala4 = par4.Product_Name;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }

                }

                // Runs after the parent walk, so an exception there skips the attribute text as
                // well.
                foreach (PishFactorDetailAttribute attrib in PishFacDetail.PishFactorDetailAttributes)
                {
                    // Each attribute link is resolved against the preloaded value list instead of
                    // querying per link. That list is empty when the caller found no attribute
                    // links at all.
                    var attribval =_AttributeDynamiclist.Where(w => w.AttributeVlue_ID ==attrib.PishFactorDetailAttribute_AttributeValueID).FirstOrDefault();
                    // Appending to a null string starts from empty. Two matched values "A" and "B"
                    // give "A,B,", while an unmatched link adds nothing.
                    vizhegiKala += (attribval != null ? attribval.AttributeVlue_StringValue + "," : "");
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills a row from a sales-invoice detail. On top of the pre-invoice fields it sets the
        /// display title and count, the quantity in the display unit, the second storage, the
        /// product picture and the packing data.
        /// </summary>
        public csFactorDeatailPrint(FactorDetail facDetail, List<Unit> lstUnit, List<Visitor> lstVisitor, List<Storage> lstStorage, AccountingDataContextDataContext dbcon, List<AttributeValue> _AttributeDynamiclist)
        {
            try
            {
                // The local variable shadows the property of the same name, so the property has to
                // be written through this.
                decimal Fee = facDetail.FactorDetail_FeeAmount ?? 0;

                this.Fee = Fee;

                TedadVahede2dar1 = facDetail.Product.Product_RatioSecondTofirst ?? 1;
                TedadVahede3dar2 = facDetail.Product.Product_RatioThirdToSecond ?? 1;
                TedadKala = facDetail.FactorDetail_Count ?? 0;
                AtfeKala = facDetail.Product.Product_Type ?? (int)enuProductType.NormalProduct;
                // Display unit rules are the same as in the pre-invoice constructor. The title and
                // the stored display count are set only inside this block.
                if (facDetail.Product.Product_DefaultUnitShow != null)
                {
                    if (facDetail.FactorDetail_ProductUnit == null)
                    {
                        if (facDetail.Product.Product_DefaultUnitShow <= 0)
                            DisplayUnit_ID = facDetail.Product.Product_UnitFirst_ID ?? 0;
                        else if (facDetail.Product.Product_DefaultUnitShow == 1)
                            DisplayUnit_ID = facDetail.Product.Product_UnitSecond ?? 0;
                        else
                        DisplayUnit_ID = facDetail.Product.Product_UnitThird ?? 0;
                    }
                    else
                        DisplayUnit_ID = (int)facDetail.FactorDetail_ProductUnit;

                    VahedeKala = lstUnit.Where(w => w.Unit_ID == DisplayUnit_ID).Select(s => s.Unit_Unit).FirstOrDefault();
                    DisplayUnit_Title = VahedeKala;
                    DisplayCount = facDetail.FactorDetail_DisplayCount ?? 0;
                }
                Vahede1 = facDetail.Product.Unit.Unit_Unit;
                if (facDetail.Product.Product_UnitThird != 0 && facDetail.Product.Product_UnitThird != null)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    Vahede3 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault();
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    decimal tVahede2_3 = TedadKala - (TedadVahede1 * (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    TedadVahede2 = Math.Truncate(tVahede2_3 / (decimal)TedadVahede3dar2);
                    TedadVahede3 = tVahede2_3 - (TedadVahede2 * (decimal)TedadVahede3dar2);
                    // Names are compared, not IDs, so when two units share a name the first
                    // comparison wins. Example with ratios 12 and 10 and a count of 257 shown in
                    // Vahede1: 257 / 120 = 2.1416…, with no truncation.
                    if (VahedeKala == Vahede1)
                    {
                        TedadVahedeKala = TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1);
                    }
                    else if (VahedeKala == Vahede2)
                    {
                        TedadVahedeKala = TedadKala / (decimal)TedadVahede2dar1;
                    }
                    else
                    {
                        // Any other display unit, including a null one, shows the raw count.
                        TedadVahedeKala = TedadKala;
                    }
                }
                else if (facDetail.Product.Product_UnitSecond != 0 && facDetail.Product.Product_UnitSecond != null)
                {
                    // Two-unit split, as in the currency constructor.
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)TedadVahede2dar1);
                    TedadVahede2 = TedadKala - (TedadVahede1 * (decimal)TedadVahede2dar1);
                    // Both outcomes divide the count by the second-to-first ratio. When the
                    // display unit is not Vahede1, its name is replaced by Vahede1, while
                    // DisplayUnit_Title keeps the name set earlier.
                    if (VahedeKala == Vahede1)
                    {
                        TedadVahedeKala = TedadKala / (decimal)TedadVahede2dar1;
                    }
                    else
                    {
                        TedadVahedeKala = TedadKala / (decimal)TedadVahede2dar1;
                        VahedeKala = Vahede1;
                    }
                }
                else
                {
                    // Single-unit products show the raw count in both the first unit and the
                    // display unit.
                    TedadVahede1 = TedadKala;
                    TedadVahedeKala = TedadKala;
                }
                CodeKala = facDetail.Product.Product_Code ?? 0;
                NameKala = facDetail.Product.Product_Name;
                NameMokhtasarKala = facDetail.Product.Product_ShortName;
                NameVisitor = lstVisitor.Where(w => w.Visitor_Id == facDetail.FactorDetail_VisitorID).Select(s => s.Visitor_Name + " " + s.Visitor_Family).FirstOrDefault();
                DarsadeVisitor = facDetail.Factor_VisitorPercent ?? 0;
                MablagheVisitor = facDetail.Factor_VisitorAmount ?? 0;
                DarsadTakhfif1 = facDetail.FactorDetail_DiscountPercent1 ?? 0;
                MablagheTakhfif1 = facDetail.FactorDetail_DiscountAmount1 ?? 0;
                DarsadTakhfif2 = facDetail.FactorDetail_DiscountPercent12 ?? 0;
                MablagheTakhfif2 = facDetail.FactorDetail_DiscountAmount12 ?? 0;
                RoozeTasviye = facDetail.FactorDetail_ClearingDuration ?? 0;
                // A record with no Factor, such as the copies that FactorDeatailPrint builds for
                // Arz products, gets the current time instead of a computed clearing date.
                TarikheTasviye = facDetail.Factor == null ? DateTime.Now : ((DateTime)facDetail.Factor.Factor_FactorDate).AddDays(Math.Truncate(facDetail.FactorDetail_ClearingDuration ?? 0));
                // Records whose ReferFactoDetailID equals 42 take the fee alone as the gross
                // amount; all others use count times fee.
                if (facDetail.FactorDetail_ReferFactoDetailID == 42)
                    MablagheKol = facDetail.FactorDetail_FeeAmount ?? 0;
                else
                    MablagheKol = (facDetail.FactorDetail_Count ?? 0) * (facDetail.FactorDetail_FeeAmount ?? 0);
                Tozihat = facDetail.FactorDetail_Description;
                MablagheMaliyat = facDetail.FactorDetail_TaxAmount ?? 0;
                DarsadeMaliyat = facDetail.FactorDetail_TaxPercent ?? 0;
                DarsadeAvarez = facDetail.FactorDetail_DuesPercent ?? 0;
                MablagheAvarez = facDetail.FactorDetail_DuesAmount ?? 0;

                MarkKala = facDetail.Product.Product_MarkTitle;
                SerialKala = facDetail.Product.Product_PrimerySerial;
                NameLatinKala = facDetail.Product.Product_LatinName;
                TarikheEngheza = facDetail.FactorDetail_ExpireDate ?? new DateTime(1800, 1, 1);
                // Storage comes from the record's Storage navigation, and empty strings replace
                // the fields when it is missing.
                NameAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Name;
                TelefoneAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Tell;
                AddresAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Address;
                FaxAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Fax;
                MablagheKhales = facDetail.FactorDetail_TotalAmount ?? 0;
                // The second storage is read only for FactoreForooshKhadamat invoices, matched by
                // the record's final store ID in lstStorage. A missing Factor skips this step.
                if (facDetail.Factor != null && facDetail.Factor.Factor_ReferID == (int)enuReferenceCode.FactoreForooshKhadamat)
                {
                    Storage st = lstStorage.Where(w => w.Storage_ID == facDetail.Factor_FinalStoreID).FirstOrDefault();
                    if(st!=null)
                    {
                        NameAnbar2 = st.Storage_Name;
                        TelefoneAnbar2 = st.Storage_Tell;
                        AddresAnbar2 = st.Storage_Address;
                        FaxAnbar2 = st.Storage_Fax;
                    }
                }

                // General setting 429 is queried once per row. Pictures load only when its bool
                // value is true, and a null value counts as false.
                SettingsGeneral settings = dbcon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 429).FirstOrDefault();
                if (settings != null && settings.SettingsGeneral_boolValue == true)
                {
                    // Two picture-service instances are created: one checks that a picture exists,
                    // the other fetches it. LoadImage returns null for a null picture.
                    if (new SharedDLL.GetFromSharedDLL.GetPicture().ExistProductPicture(facDetail.Product.Product_ID))
                    {
                        AkseKala = LoadImage(new SharedDLL.GetFromSharedDLL.GetPicture().GetProductPicture(facDetail.Product.Product_ID).Product_Picture);
                    }
                }

                // Packing entries are fetched by FactorDetail_ID through the same context.
                FactorDetail_PackingList = new SharedDLL.fld_ControlClass.fld_Packing.csPacking().GetPackinList(facDetail.FactorDetail_ID, dbcon);
                // Null packing flags on the product become false.
                FactorDetail_ProductPacking = facDetail.Product.Product_Packing == null ? false : (bool)facDetail.Product.Product_Packing;
                FactorDetail_ProductPacking3Unit = facDetail.Product.Product_PackingThreeUnits == null ? false : (bool)facDetail.Product.Product_PackingThreeUnits;
                FactorDetail_ProductPacking_unit1_str = facDetail.Product.Product_PackingUnitOne;
                FactorDetail_ProductPacking_unit2_str = facDetail.Product.Product_PackingUnitTwo;
                // Null second-unit fee becomes 0.
                FactorDetail_Fee_unit2_packingDetail = facDetail.FactorDetail_Fee_Unit2_PackingDetail == null ? 0 : (decimal)facDetail.FactorDetail_Fee_Unit2_PackingDetail;
                FactorDetail_Count2 = facDetail.FactorDetail_Count2;
                
                // Both totals are summed over the same packing entries. Without entries they keep
                // their default of 0.
                if (FactorDetail_PackingList != null && FactorDetail_PackingList.Any())
                {
                    this.Displaycount_unit1_PackingDetail = FactorDetail_PackingList.Sum(pk => pk.Count);
                    this.Displaycount_unit2_PackingDetail = (decimal)FactorDetail_PackingList.Sum(pk => pk.MetrazhKol);
                }

                // Same parent walk as in the other record constructors.
                Product p = dbcon.Products.Where(w => w.Product_ID == facDetail.FactorDetail_ProductID).FirstOrDefault();
                if (p.Product_ParentCode != 0 && p.Product_ParentCode != null)
                {
                    Product par1 = dbcon.Products.Where(w => w.Product_Code == facDetail.Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    if (par1 != null)
                    {
                        SarGrouheKala1 = par1.Product_Name;

                        if (par1.Product_ParentCode != 0 && par1.Product_ParentCode != null)
                        {
                            Product par2 = dbcon.Products.Where(w => w.Product_Code == par1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                            if (par2 != null)
                            {
                                SarGrouheKala2 = par2.Product_Name;

                                if (par2.Product_ParentCode != 0 && par2.Product_ParentCode != null)
                                {
                                    Product par3 = dbcon.Products.Where(w => w.Product_Code == par2.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                    if (par3 != null)
                                    {
                                        SarGrouheKala3 = par3.Product_Name;

                                        if (par3.Product_ParentCode != 0 && par3.Product_ParentCode != null)
                                        {
                                            Product par4 = dbcon.Products.Where(w => w.Product_Code == par3.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                            if (par4 != null)
                                            {
                                                SarGrouheKala4 = par4.Product_Name;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }

                }

                // Same attribute text building as in the pre-invoice constructor, using the
                // sales-invoice attribute links.
                foreach (FactorDetailAttribute attrib in facDetail.FactorDetailAttributes)
                {
                    var attribval = _AttributeDynamiclist.Where(w => w.AttributeVlue_ID==attrib.FactorDetailAttribute_AttributeValueID).FirstOrDefault();
                    vizhegiKala += (attribval != null ? attribval.AttributeVlue_StringValue + "," : "");
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the rows of one document. The reference code chooses the source table: sales
        /// invoice, pre-invoice or currency order. The result is then padded with blank rows. A
        /// code outside these groups yields only blank rows, MinRow of them when MinRow is
        /// positive.
        /// </summary>
        public List<csFactorDeatailPrint> FactorDeatailPrint(int FactorID,int Referid,int MinRow)//تابع برای پرینت فاکتور فروش و تابع دیگر برای پرینت فاکتور خرید
        {
            List<csFactorDeatailPrint> rptFacDetail = new List<csFactorDeatailPrint>();
            try
            {
                // Units, visitors and storages are loaded once here and shared by every row the
                // constructors build.
                List<Unit> units = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUnit();
                List<Visitor> visitors = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetVisitor();
                List<Storage> storages = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetStorage();
                // Sales-invoice reference codes, all read from FactorDetails.
                if (Referid == (int)enuReferenceCode.FactoreForooshMahsolat || Referid == (int)enuReferenceCode.FactoreForooshMostaghim
                    || Referid == (int)enuReferenceCode.FactoreForooshVizitori
                    || Referid == (int)enuReferenceCode.FactoreForooshMostaghimAnbar || Referid == (int)enuReferenceCode.FactoreForooshMostaghim2
                    || Referid == (int)enuReferenceCode.FactoreForooshVizitoriAnbar || Referid == (int)enuReferenceCode.FactoreForooshAhdeForooshKala
                    || Referid == (int)enuReferenceCode.FactoreForooshAhdeForooshKalaAnbar || Referid == (int)enuReferenceCode.FactoreForooshAhdeForooshKalaAmani
                    || Referid == (int)enuReferenceCode.FactoreForooshKhadamat)
                {
                    List<FactorDetail> facs = new List<FactorDetail>();
                    // Rows are built inside the using block because the constructors read
                    // navigation properties and run queries through this context. The context is
                    // disposed when the block ends.
                    using (AccountingDataContextDataContext factors = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.GetDataFromTable.enuResposityType.AccountnigDB,"") as AccountingDataContextDataContext)
                    {
                        // Rows of every product type except Arz, ordered by ID.
                        facs = factors.FactorDetails.Where(w => w.FactorDetail_FactorID == FactorID && w.Product.Product_Type != (int)enuProductType.Arz ).OrderBy(w=>w.FactorDetail_ID).ToList();
                        // Arz rows are appended after all the others as new FactorDetail objects
                        // that carry only the listed fields. Their total amount is set to the fee,
                        // and every other field, Factor and Storage included, keeps its default.
                        var facs2 = factors.FactorDetails.Where(w => w.FactorDetail_FactorID == FactorID && w.Product.Product_Type == (int)enuProductType.Arz).OrderBy(w => w.FactorDetail_ID).ToList();
                        foreach (var item in facs2)
                        {
                            facs.Add(new FactorDetail()
                            {
                                FactorDetail_Count = item.FactorDetail_Count,
                                FactorDetail_ProductID = item.FactorDetail_ProductID,
                                FactorDetail_FeeAmount = item.FactorDetail_FeeAmount,
                                FactorDetail_DisplayFee = item.FactorDetail_DisplayFee,
                                FactorDetail_Description = item.FactorDetail_Description,
                                FactorDetail_ProductUnit = item.FactorDetail_ProductUnit,
                                FactorDetail_TotalAmount = item.FactorDetail_FeeAmount,
                                Product = item.Product,
                                FactorDetail_ReferFactoDetailID = item.FactorDetail_ReferFactoDetailID
                            });
                        }

                        // When user option 441 is true, rows with the same product, fee and store
                        // are merged into one.
                        if(new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(441, null))
                        {
                            // Example: A with count 2, then B, then A again with count 3, same fee
                            // and store, gives two groups: A with count 5 and B. GroupBy keeps the
                            // order in which keys first appear.
                            var facsGroup = facs.GroupBy(x => new { x.FactorDetail_ProductID, x.FactorDetail_FeeAmount,  x.FactorDetail_StoreID }, (key, group) => new
                            {
                                key.FactorDetail_ProductID,
                                key.FactorDetail_FeeAmount,
                                DayCount = group.Sum(t => t.FactorDetail_Count),
                                AmountBilled = group.Sum(t => t.FactorDetail_TotalAmount),
                                Result = group.FirstOrDefault()
                            }
                            );
                            // The list is rebuilt only when at least one group merged rows;
                            // otherwise the original objects and order stay.
                            if (facsGroup.Count() != facs.Count)
                            {
                                facs = new List<FactorDetail>();
                                foreach (var grp in facsGroup)
                                {
                                    List<FactorDetail> ll = new List<FactorDetail>();
                                    ll.Add(grp.Result);
                                    // The first record of each group is changed in place and gets
                                    // the summed count and total. It then stands for the whole
                                    // group.
                                    ll.FirstOrDefault().FactorDetail_Count = grp.DayCount;
                                    ll.FirstOrDefault().FactorDetail_TotalAmount = grp.AmountBilled;

                                    facs.AddRange(ll);
                                }
                            }
                        }

                        // The attribute value list is loaded only when the attribute link table
                        // has any rows. It holds product-type attributes that are not recycled.
                        List<AttributeValue> _AttributeDynamiclist = new List<AttributeValue>();
                        if (factors.FactorDetailAttributes.Any())
                        {
                            _AttributeDynamiclist = factors.AttributeValues.Where(w => w.Attribute.Attribute_Type == (byte)AttributeType.Product
                                && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                        }
                        foreach (FactorDetail item in facs)
                        {
                            // Arguments follow the sales-invoice constructor's order: units,
                            // visitors, storages.
                            rptFacDetail.Add(new csFactorDeatailPrint(item, units, visitors,storages,factors,_AttributeDynamiclist));
                        }
                    }


                }
                else if (Referid == (int)enuReferenceCode.PishFactoreForooshMostaghim || Referid == (int)enuReferenceCode.PishFactoreForooshMostaghimAnbar)
                {
                    // Pre-invoice branch. It skips Arz, Service and Khadamat products and orders
                    // by ID.
                    List<PishFactorDeatail> pishfacs = new List<PishFactorDeatail>();
                    using (AccountingDataContextDataContext _pishfactors = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.GetDataFromTable.enuResposityType.AccountnigDB,"") as AccountingDataContextDataContext)
                    {
                        pishfacs = _pishfactors.PishFactorDeatails.Where(w => w.PishFactorDetail_FactorID == FactorID && 
                            w.Product.Product_Type != (int)enuProductType.Arz
                            && w.Product.Product_Type != (int)enuProductType.Service
                            && w.Product.Product_Type != (int)enuProductType.Khadamat
                            ).OrderBy(w=>w.PishFactorDetail_ID).ToList();

                        // Same merge rule as for sales invoices, keyed on product, fee and store.
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(441, null))
                        {
                            var pishfacsGroup = pishfacs.GroupBy(x => new { x.PishFactorDetail_ProductID, x.PishFactorDetail_FeeAmount, x.PishFactorDetail_StoreID }, (key, group) => new
                            {
                                key.PishFactorDetail_ProductID,
                                key.PishFactorDetail_FeeAmount,
                                DayCount = group.Sum(t => t.PishFactorDetail_Count),
                                AmountBilled = group.Sum(t => t.PishFactorDetail_TotalAmount),
                                Result = group.FirstOrDefault()
                            }
                            );
                            if (pishfacsGroup.Count() != pishfacs.Count)
                            {
                                pishfacs = new List<PishFactorDeatail>();
                                foreach (var grp in pishfacsGroup)
                                {
                                    List<PishFactorDeatail> ll = new List<PishFactorDeatail>();
                                    ll.Add(grp.Result);
                                    ll.FirstOrDefault().PishFactorDetail_Count = grp.DayCount;
                                    ll.FirstOrDefault().PishFactorDetail_TotalAmount = grp.AmountBilled;

                                    pishfacs.AddRange(ll);
                                }
                            }
                        }

                        List<AttributeValue> _AttributeDynamiclist = new List<AttributeValue>();
                        // Loaded only when pre-invoice attribute links exist, with the same filter
                        // as above.
                        if (_pishfactors.PishFactorDetailAttributes.Any())
                        {
                            _AttributeDynamiclist = _pishfactors.AttributeValues.Where(w => w.Attribute.Attribute_Type == (byte)AttributeType.Product
                                && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                        }
                        foreach (PishFactorDeatail item in pishfacs)
                        {
                            // Arguments follow the pre-invoice constructor's order: units,
                            // storages, visitors.
                            rptFacDetail.Add(new csFactorDeatailPrint(item, units, storages, visitors, _pishfactors,_AttributeDynamiclist));
                        }
                    }
                }
                else if (Referid == (int)enuReferenceCode.CurrencyOrderFactorAmani || Referid==(int)enuReferenceCode.CurrencyOrderFactorArz)
                {
                    List<CurrencyOrderDetail> Currfacs = new List<CurrencyOrderDetail>();
                    using (AccountingDataContextDataContext factors = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.GetDataFromTable.enuResposityType.AccountnigDB, "") as AccountingDataContextDataContext)
                    {
                        // Currency order branch. It takes only NormalProduct rows, without
                        // ordering or merging.
                        Currfacs = factors.CurrencyOrderDetails.Where(w => w.CurrencyOrderDetail_OrderID == FactorID && w.Product.Product_Type == (int)enuProductType.NormalProduct).ToList();
                        foreach (CurrencyOrderDetail item in Currfacs)
                        {
                            rptFacDetail.Add(new csFactorDeatailPrint(item, units, storages, factors));
                        }
                    }
                }
                // Short lists are padded with empty rows up to MinRow, e.g. 3 rows with MinRow 10
                // get 7 blanks.
                if (rptFacDetail.Count() < MinRow)
                {
                    int count = MinRow - rptFacDetail.Count();
                    for (int i = 0; i < count; i++)
                    {
                        rptFacDetail.Add(new csFactorDeatailPrint());
                    }
                }
                // Longer lists are padded up to the next multiple of MinRow. For 23 rows and
                // MinRow 10, (10 − 23 % 10) % 10 = 7, giving 30 rows. The outer modulo makes a
                // count that is already a multiple, such as 20, get none. A MinRow of 0 or less
                // skips both padding steps.
                if (rptFacDetail.Count() > MinRow && MinRow > 0)
                {
                    int count = (MinRow - (rptFacDetail.Count() % MinRow)) % MinRow;
                    for (int i = 0; i < count; i++)
                    {
                        rptFacDetail.Add(new csFactorDeatailPrint());
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the list built so far is returned, without padding if the
                // failure came before that step.
                ClassExceptions.exeption(ex, "");
            }
            return rptFacDetail;
        }
        /// <summary>
        /// Returns the rows of one Havale by its ID. Referid does not pick a branch here. There is
        /// no type filter and no padding.
        /// </summary>
        public List<csFactorDeatailPrint> FactorDeatailPrintHavale(int FactorID, int Referid)
        {
            List<csFactorDeatailPrint> rptFacDetail = new List<csFactorDeatailPrint>();
            try
            {
                List<Unit> units = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUnit();
                List<Storage> storages = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetStorage();
                    List<HavaleDetail> facs = new List<HavaleDetail>();
                    using (AccountingDataContextDataContext factors = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.GetDataFromTable.enuResposityType.AccountnigDB,"") as AccountingDataContextDataContext)
                    {
                        // Havale rows in ID order.
                        facs = factors.HavaleDetails.Where(w => w.HavaleDetail_HavaleID == FactorID).OrderBy(w => w.HavaleDetail_ID).ToList();
                        // Under option 441, rows merge on product and store only, so rows with
                        // different fees are combined. Only the count is summed, in place on the
                        // first record of each group.
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(441, null))
                        {
                            var facsGroup = facs.GroupBy(x => new { x.HavaleDetail_ProductID, x.HavaleDetail_StoreID }, (key, group) => new
                            {
                                key.HavaleDetail_ProductID,
                                DayCount = group.Sum(t => t.HavaleDetail_Count),
                                Result = group.FirstOrDefault()
                            }
                            );
                            if (facsGroup.Count() != facs.Count)
                            {
                                facs = new List<HavaleDetail>();
                                foreach (var grp in facsGroup)
                                {
                                    List<HavaleDetail> ll = new List<HavaleDetail>();
                                    ll.Add(grp.Result);
                                    ll.FirstOrDefault().HavaleDetail_Count = grp.DayCount;
                                    facs.AddRange(ll);
                                }
                            }
                        }

                        foreach (HavaleDetail item in facs)
                        {
                            // The visitor list is passed as null; the Havale constructor does not
                            // read it.
                            rptFacDetail.Add(new csFactorDeatailPrint(item, units, null, storages, factors));
                        }
                    }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return rptFacDetail;
        }
        /// <summary>
        /// Fills a row from a Havale detail. It sets units, quantities, product data, storages,
        /// picture and parent groups. Fee, discount, tax, dues, visitor, expiry, attribute and
        /// packing fields keep their defaults.
        /// </summary>
        public csFactorDeatailPrint(HavaleDetail facDetail, List<Unit> lstUnit, List<Visitor> lstVisitor, List<Storage> lstStorage, AccountingDataContextDataContext dbcon)
        {
            try
            {
                TedadVahede2dar1 = facDetail.Product.Product_RatioSecondTofirst ?? 1;
                TedadVahede3dar2 = facDetail.Product.Product_RatioThirdToSecond ?? 1;
                TedadKala = facDetail.HavaleDetail_Count ?? 0;
                AtfeKala = facDetail.Product.Product_Type ?? (int)enuProductType.NormalProduct;
                if (facDetail.Product.Product_DefaultUnitShow != null)
                {
                    // The display unit is the smallest one the product has: the third if its ID is
                    // above 0, else the second, else the first. A null ID compares as not above 0,
                    // and a null first unit gives 0.
                    int unitid = facDetail.Product.Product_UnitThird > 0 ? (facDetail.Product.Product_UnitThird ?? 0)
                        : (facDetail.Product.Product_UnitSecond > 0 ? (facDetail.Product.Product_UnitSecond ?? 0) : (facDetail.Product.Product_UnitFirst_ID ?? 0));
                        VahedeKala = lstUnit.Where(w => w.Unit_ID == unitid).Select(s => s.Unit_Unit).FirstOrDefault();
                }


                Vahede1 = facDetail.Product.Unit.Unit_Unit;
                if (facDetail.Product.Product_UnitThird != 0 && facDetail.Product.Product_UnitThird != null)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    Vahede3 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault();
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    decimal tVahede2_3 = TedadKala - (TedadVahede1 * (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    TedadVahede2 = Math.Truncate(tVahede2_3 / (decimal)TedadVahede3dar2);
                    TedadVahede3 = tVahede2_3 - (TedadVahede2 * (decimal)TedadVahede3dar2);
                    // Same display-unit quantity rules as in the sales-invoice constructor,
                    // compared by unit name.
                    if (VahedeKala == Vahede1)
                    {
                        TedadVahedeKala = TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1);
                    }
                    else if (VahedeKala == Vahede2)
                    {
                        TedadVahedeKala = TedadKala / (decimal)TedadVahede2dar1;
                    }
                    else
                    {
                        TedadVahedeKala = TedadKala;
                    }
                }
                else if (facDetail.Product.Product_UnitSecond != 0 && facDetail.Product.Product_UnitSecond != null)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)TedadVahede2dar1);
                    TedadVahede2 = TedadKala - (TedadVahede1 * (decimal)TedadVahede2dar1);
                    // Here too both outcomes divide by the ratio, and a display unit other than
                    // Vahede1 is renamed to Vahede1.
                    if (VahedeKala == Vahede1)
                    {
                        TedadVahedeKala = TedadKala / (decimal)TedadVahede2dar1;
                    }
                    else
                    {
                        TedadVahedeKala = TedadKala / (decimal)TedadVahede2dar1;
                        VahedeKala = Vahede1;
                    }
                }
                else
                {
                    TedadVahede1 = TedadKala;
                    TedadVahedeKala = TedadKala;
                }
                CodeKala = facDetail.Product.Product_Code ?? 0;
                NameKala = facDetail.Product.Product_Name;
                NameMokhtasarKala = facDetail.Product.Product_ShortName;
                Tozihat = facDetail.HavaleDetail_Description;
                MarkKala = facDetail.Product.Product_MarkTitle;
                SerialKala = facDetail.Product.Product_PrimerySerial;
                NameLatinKala = facDetail.Product.Product_LatinName;
                // Storage fields come from the record's Storage and become empty strings when it
                // is missing.
                NameAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Name;
                TelefoneAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Tell;
                AddresAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Address;
                FaxAnbar = facDetail.Storage == null ? "" : facDetail.Storage.Storage_Fax;
                // Reads the reference code through the Havale navigation. A null Havale throws
                // into the catch after the storage fields are already set.
                if (facDetail.Havale.Havale_ReferID == (int)enuReferenceCode.FactoreForooshKhadamat)
                {
                    Storage st = lstStorage.Where(w => w.Storage_ID == facDetail.HavaleDetail_FinalStoreID).FirstOrDefault();
                    if (st != null)
                    {
                        NameAnbar2 = st.Storage_Name;
                        TelefoneAnbar2 = st.Storage_Tell;
                        AddresAnbar2 = st.Storage_Address;
                        FaxAnbar2 = st.Storage_Fax;
                    }
                }

                // Same picture rule as the sales-invoice constructor: setting 429, then the
                // existence check, then the fetch.
                SettingsGeneral settings = dbcon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 429).FirstOrDefault();
                if (settings != null && settings.SettingsGeneral_boolValue == true)
                {
                    if (new SharedDLL.GetFromSharedDLL.GetPicture().ExistProductPicture(facDetail.Product.Product_ID))
                    {
                        AkseKala = LoadImage(new SharedDLL.GetFromSharedDLL.GetPicture().GetProductPicture(facDetail.Product.Product_ID).Product_Picture);
                    }
                }

                // Same four-level parent walk, started from the product loaded by
                // HavaleDetail_ProductID.
                Product p = dbcon.Products.Where(w => w.Product_ID == facDetail.HavaleDetail_ProductID).FirstOrDefault();
                if (p.Product_ParentCode != 0 && p.Product_ParentCode != null)
                {
                    Product par1 = dbcon.Products.Where(w => w.Product_Code == facDetail.Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    if (par1 != null)
                    {
                        SarGrouheKala1 = par1.Product_Name;

                        if (par1.Product_ParentCode != 0 && par1.Product_ParentCode != null)
                        {
                            Product par2 = dbcon.Products.Where(w => w.Product_Code == par1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                            if (par2 != null)
                            {
                                SarGrouheKala2 = par2.Product_Name;

                                if (par2.Product_ParentCode != 0 && par2.Product_ParentCode != null)
                                {
                                    Product par3 = dbcon.Products.Where(w => w.Product_Code == par2.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                    if (par3 != null)
                                    {
                                        SarGrouheKala3 = par3.Product_Name;

                                        if (par3.Product_ParentCode != 0 && par3.Product_ParentCode != null)
                                        {
                                            Product par4 = dbcon.Products.Where(w => w.Product_Code == par3.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();

                                            if (par4 != null)
                                            {
                                                SarGrouheKala4 = par4.Product_Name;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns detail rows for the same reference-code groups as FactorDeatailPrint but with
        /// other product filters. It adds no Arz copies and no padding.
        /// </summary>
        public List<csFactorDeatailPrint> FactorDeatailPrintDiscount(int FactorID, int Referid)//تابع برای پرینت فاکتور فروش و تابع دیگر برای پرینت فاکتور خرید
        {
            List<csFactorDeatailPrint> rptFacDetail = new List<csFactorDeatailPrint>();
            try
            {
                List<Unit> units = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUnit();
                List<Visitor> visitors = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetVisitor();
                List<Storage> storages = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetStorage();
                if (Referid == (int)enuReferenceCode.FactoreForooshMahsolat || Referid == (int)enuReferenceCode.FactoreForooshMostaghim
                    || Referid == (int)enuReferenceCode.FactoreForooshVizitori
                    || Referid == (int)enuReferenceCode.FactoreForooshMostaghimAnbar || Referid == (int)enuReferenceCode.FactoreForooshMostaghim2
                    || Referid == (int)enuReferenceCode.FactoreForooshVizitoriAnbar || Referid == (int)enuReferenceCode.FactoreForooshAhdeForooshKala
                    || Referid == (int)enuReferenceCode.FactoreForooshAhdeForooshKalaAnbar || Referid == (int)enuReferenceCode.FactoreForooshAhdeForooshKalaAmani 
                    || Referid == (int)enuReferenceCode.FactoreForooshKhadamat)
                {
                    List<FactorDetail> facs = new List<FactorDetail>();
                    using (AccountingDataContextDataContext factors = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.GetDataFromTable.enuResposityType.AccountnigDB,"") as AccountingDataContextDataContext)
                    {
                        // Sales-invoice rows whose product type is anything other than
                        // NormalProduct, ordered by ID, then merged under option 441 as in
                        // FactorDeatailPrint.
                        facs = factors.FactorDetails.Where(w => w.FactorDetail_FactorID == FactorID && w.Product.Product_Type != (int)enuProductType.NormalProduct ).OrderBy(w=>w.FactorDetail_ID).ToList();

                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(441, null))
                        {
                            var facsGroup = facs.GroupBy(x => new { x.FactorDetail_ProductID, x.FactorDetail_FeeAmount,  x.FactorDetail_StoreID }, (key, group) => new
                            {
                                key.FactorDetail_ProductID,
                                key.FactorDetail_FeeAmount,
                                DayCount = group.Sum(t => t.FactorDetail_Count),
                                AmountBilled = group.Sum(t => t.FactorDetail_TotalAmount),
                                Result = group.FirstOrDefault()
                            }
                            );
                            if (facsGroup.Count() != facs.Count)
                            {
                                facs = new List<FactorDetail>();
                                foreach (var grp in facsGroup)
                                {
                                    List<FactorDetail> ll = new List<FactorDetail>();
                                    ll.Add(grp.Result);
                                    ll.FirstOrDefault().FactorDetail_Count = grp.DayCount;
                                    ll.FirstOrDefault().FactorDetail_TotalAmount = grp.AmountBilled;

                                    facs.AddRange(ll);
                                }
                            }
                        }

                        List<AttributeValue> _AttributeDynamiclist = new List<AttributeValue>();
                        if (factors.FactorDetailAttributes.Any())
                        {
                            _AttributeDynamiclist = factors.AttributeValues.Where(w => w.Attribute.Attribute_Type == (byte)AttributeType.Product
                                && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                        }
                        foreach (FactorDetail item in facs)
                        {
                            rptFacDetail.Add(new csFactorDeatailPrint(item, units, visitors, storages, factors,_AttributeDynamiclist));
                        }
                    }


                }
                else if (Referid == (int)enuReferenceCode.PishFactoreForooshMostaghim || Referid == (int)enuReferenceCode.PishFactoreForooshMostaghimAnbar)
                {
                    List<PishFactorDeatail> pishfacs = new List<PishFactorDeatail>();
                    using (AccountingDataContextDataContext _pishfactors = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.GetDataFromTable.enuResposityType.AccountnigDB,"") as AccountingDataContextDataContext)
                    {
                        // Pre-invoice rows with NormalProduct type only, ordered by ID and never
                        // merged.
                        pishfacs = _pishfactors.PishFactorDeatails.Where(w => w.PishFactorDetail_FactorID == FactorID && w.Product.Product_Type == (int)enuProductType.NormalProduct).OrderBy(w=>w.PishFactorDetail_ID).ToList();

                        List<AttributeValue> _AttributeDynamiclist = new List<AttributeValue>();
                        if (_pishfactors.FactorDetailAttributes.Any())
                        {
                            _AttributeDynamiclist = _pishfactors.AttributeValues.Where(w => w.Attribute.Attribute_Type == (byte)AttributeType.Product
                                && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                        }
                        foreach (PishFactorDeatail item in pishfacs)
                        {
                            rptFacDetail.Add(new csFactorDeatailPrint(item, units,storages,visitors,_pishfactors,_AttributeDynamiclist));
                        }
                    }
                }
                else if(Referid==(int)enuReferenceCode.CurrencyOrderFactorAmani || Referid == (int)enuReferenceCode.CurrencyOrderFactorArz)
                {
                    List<CurrencyOrderDetail> Currfacs = new List<CurrencyOrderDetail>();
                    using (AccountingDataContextDataContext factors = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta((int)SharedDLL.GetDataFromTable.enuResposityType.AccountnigDB,"") as AccountingDataContextDataContext)
                    {
                        // Currency order rows with NormalProduct type only, unordered.
                        Currfacs = factors.CurrencyOrderDetails.Where(w => w.CurrencyOrderDetail_OrderID == FactorID && w.Product.Product_Type == (int)enuProductType.NormalProduct).ToList();
                        foreach (CurrencyOrderDetail item in Currfacs)
                        {
                            rptFacDetail.Add(new csFactorDeatailPrint(item, units, storages, factors));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the rows built before it are returned.
                ClassExceptions.exeption(ex, "");
            }
            return rptFacDetail;
        }

        /// <summary>
        /// Turns a stored binary picture into an Image, or returns null when there is none.
        /// </summary>
        private System.Drawing.Image LoadImage(Binary image)
        {
            if (image != null)
            {
                byte[] blob = image.ToArray();
                System.Drawing.Image img;
                // The stream is not disposed: Image.FromStream needs its stream to stay open for
                // as long as the image is used.
                MemoryStream memoryStream = new MemoryStream();
                memoryStream.Write(blob, 0, blob.Length);
                // Rewinds after the write so that FromStream reads from the first byte; without it
                // the read would start at the end of the data.
                memoryStream.Position = 0;
                img = System.Drawing.Image.FromStream(memoryStream);
                return img;
            }
            else
            {
                return null;
            }
        }

        public decimal? SumTakhfifRadifi { get; set; }



    }

}
