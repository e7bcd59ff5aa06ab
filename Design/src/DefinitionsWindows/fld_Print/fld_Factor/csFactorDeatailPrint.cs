/*
 * Builds print-ready rows for the line items of a FactorDetail, PishFactorDeatail or
 * CurrencyOrderDetail document, choosing the source table by a reference number.
 * FactorDeatailPrint loads the unit, visitor and storage lists once, queries the matching detail
 * rows and hands each one to the constructor written for that table. Each constructor copies
 * amounts, percentages and product text with null defaults, splits the stored count across up to
 * three units and looks up unit, storage and visitor names. It can also attach the product picture
 * and walk up to four parent products for group names. Exceptions go to ClassExceptions.exeption
 * instead of propagating, so callers get whatever was built before a failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Transactions;
using DataBase;
using System.Drawing;
using AccountingDataContext;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using Product_PictureBox = AccountingDataContext.ProductPicture;

namespace Design.DefinitionsWindows.fld_Print.fld_Factor
{
    /// <summary>
    /// Every property is a plain auto-property filled only by the constructors; a property the
    /// chosen source does not supply keeps its type default, for example the visitor fields stay
    /// null or zero for currency-order rows.
    /// </summary>
    public class csFactorDeatailPrint
    {
        //--------------------------Propertys---------------------------//
        #region Propertys
        public int row { get; set; }
        public decimal Fee { get; set; }
        public string VahedeKala { get; set; }
        public string Vahede1 { get; set; }
        public string Vahede2 { get; set; }
        public string Vahede3 { get; set; }
        /// <summary>
        /// Defaults to 1 when the product has no ratio, so the unit split can divide by it; a
        /// stored 0 still reaches the decimal division, which throws DivideByZeroException and is
        /// absorbed by the constructor's catch.
        /// </summary>
        public double TedadVahede2dar1 { get; set; }
        public double TedadVahede3dar2 { get; set; }
        public long CodeKala { get; set; }
        public string NameKala { get; set; }
        public string NameMokhtasarKala { get; set; }
        public string NameVisitor { get; set; }
        public double DarsadeVisitor { get; set; }
        public decimal MablagheVisitor { get; set; }
        /// <summary>
        /// The stored line count; TedadVahede1 to TedadVahede3 are this same quantity split across
        /// the product's units, so it is measured in the last unit the product defines.
        /// </summary>
        public decimal TedadKala { get; set; }
        public decimal TedadVahede1 { get; set; }
        public decimal TedadVahede2 { get; set; }
        public decimal TedadVahede3 { get; set; }
        public double DarsadTakhfif1 { get; set; }
        public decimal MablagheTakhfif1 { get; set; }
        public double DarsadTakhfif2 { get; set; }
        public decimal MablagheTakhfif2 { get; set; }
        public double RoozeTasviye { get; set; }
        /// <summary>
        /// Document date plus RoozeTasviye days, with the fractional part of the days dropped
        /// before adding.
        /// </summary>
        public DateTime TarikheTasviye { get; set; }
        /// <summary>
        /// Computed as count times fee with no discount, tax or dues applied, unlike
        /// MablagheKhales, which is copied from the stored line total.
        /// </summary>
        public decimal MablagheKol { get; set; }
        public string Tozihat { get; set; }
        public decimal MablagheMaliyat { get; set; }
        public double DarsadeMaliyat { get; set; }
        public double DarsadeAvarez { get; set; }
        public decimal MablagheAvarez { get; set; }
        /// <summary>
        /// Holds the fixed fallback date from the constructors when the line has no expiry date, so
        /// it is never left as DateTime.MinValue.
        /// </summary>
        public DateTime TarikheEngheza { get; set; }
        public string NameAnbar { get; set; }
        public string TelefoneAnbar { get; set; }
        public string AddresAnbar { get; set; }
        public string FaxAnbar { get; set; }
        /// <summary>
        /// Filled only for FactorDetail rows whose factor has Factor_ReferID 38, from the storage
        /// named by Factor_FinalStoreID; null otherwise.
        /// </summary>
        public string NameAnbar2 { get; set; }
        public string TelefoneAnbar2 { get; set; }
        public string AddresAnbar2 { get; set; }
        public string FaxAnbar2 { get; set; }
        /// <summary>
        /// Null unless user option 429 is on and the product has a stored picture that LoadImage
        /// can decode.
        /// </summary>
        public Image AkseKala { get; set; }
        public int AtfeKala { get; set; }
        public string SerialKala { get; set; }
        public string MarkKala { get; set; }
        public string NameLatinKala { get; set; }
        /// <summary>
        /// SarGrouheKala1 holds the direct parent's name and each next property one level higher,
        /// up to four levels; levels above the point where the chain ends stay null.
        /// </summary>
        public string SarGrouheKala1 { get; set; }
        public string SarGrouheKala2 { get; set; }
        public string SarGrouheKala3 { get; set; }
        public string SarGrouheKala4 { get; set; }
        public decimal MablagheKhales { get; set; }
        #endregion Propertys
        //--------------------------Constructor-------------------------//
        #region Constructor
        public csFactorDeatailPrint()
        {

        }
        /// <summary>
        /// Fills a row from a currency-order line. CurrDetail must have Product, Product.Unit and
        /// CurrencyOrder reachable, since they are dereferenced without null checks; lstUnit and
        /// lstStorage act as in-memory lookup tables, and no visitor data is set for this source.
        /// </summary>
        public csFactorDeatailPrint(CurrencyOrderDetail CurrDetail, List<Unit> lstUnit, List<Storage> lstStorage)
        {
            try
            {
                // Each nullable amount falls back to 0 and each ratio to 1, so later arithmetic
                // never sees null.
                Fee = CurrDetail.CurrencyOrderDetail_FeeAmount ?? 0;
                TedadVahede2dar1 = CurrDetail.Product.Product_RatioSecondTofirst ?? 1;
                TedadVahede3dar2 = CurrDetail.Product.Product_RatioThirdToSecond ?? 1;
                TedadKala = CurrDetail.CurrencyOrderDetail_Count ?? 0;
                // Product_Type falls back to 41 when null.
                AtfeKala = CurrDetail.Product.Product_Type ?? 41;
                // Product_DefaultUnitShow is matched directly against Unit_ID here; VahedeKala
                // stays null when the product has no default or when no unit in lstUnit matches.
                if (CurrDetail.Product.Product_DefaultUnitShow != null)
                    VahedeKala = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_DefaultUnitShow).Select(s => s.Unit_Unit).FirstOrDefault();
                // Read through the Unit navigation property, so a product without a first unit
                // throws here and every property below is skipped.
                Vahede1 = CurrDetail.Product.Unit.Unit_Unit;
                // A third unit takes precedence: when Product_UnitThird is set and non-zero the
                // count is split three ways, whatever Product_UnitSecond holds.
                if (CurrDetail.Product.Product_UnitThird != null && CurrDetail.Product.Product_UnitThird != 0)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    Vahede3 = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault();
                    // Example with TedadVahede2dar1 = 10, TedadVahede3dar2 = 6 and TedadKala =
                    // 200: one first unit holds 60, so TedadVahede1 = Truncate(200 / 60) = 3,
                    // mandeh = 200 - 180 = 20, TedadVahede2 = Truncate(20 / 6) = 3 and
                    // TedadVahede3 = 20 - 18 = 2.
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    // mandeh is what remains after whole first units; Math.Truncate rounds toward
                    // zero, so a negative count gives parts that are zero or negative.
                    decimal mandeh = TedadKala - (TedadVahede1 * (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    TedadVahede2 = Math.Truncate(mandeh / (decimal)TedadVahede3dar2);
                    // Only the two larger units are truncated, so any fraction in the count ends
                    // up in TedadVahede3.
                    TedadVahede3 = mandeh - (TedadVahede2 * (decimal)TedadVahede3dar2);
                }
                else if (CurrDetail.Product.Product_UnitSecond != null && CurrDetail.Product.Product_UnitSecond != 0)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == CurrDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    // Two-unit split: TedadKala = 25 with TedadVahede2dar1 = 12 gives TedadVahede1
                    // = 2 and TedadVahede2 = 1, and TedadVahede3 stays 0.
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)TedadVahede2dar1);
                    TedadVahede2 = TedadKala - (TedadVahede1 * (decimal)TedadVahede2dar1);
                }
                else
                {
                    // With no second or third unit the whole count, fraction included, goes to the
                    // first unit.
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
                // CurrencyOrder_Date.Value throws when the order has no date, ending the
                // constructor through the catch. A duration of 7.9 days adds 7 days.
                TarikheTasviye = CurrDetail.CurrencyOrder.CurrencyOrder_Date.Value.AddDays(Math.Truncate(CurrDetail.CurrencyOrderDetail_ClearingDuration ?? 0));
                decimal pc = CurrDetail.CurrencyOrderDetail_Count ?? 0;
                // pc is the same value as TedadKala; the product with the fee gives the gross line
                // amount.
                MablagheKol = (pc * (CurrDetail.CurrencyOrderDetail_FeeAmount ?? 0));
                Tozihat = CurrDetail.CurrencyOrderDetail_Description;
                MablagheMaliyat = CurrDetail.CurrencyOrderDetail_TaxAmount ?? 0;
                DarsadeMaliyat = CurrDetail.CurrencyOrderDetail_TaxPercent ?? 0;
                DarsadeAvarez = CurrDetail.CurrencyOrderDetail_DuesPercent ?? 0;
                MablagheAvarez = CurrDetail.CurrencyOrderDetail_DuesAmount ?? 0;


                MarkKala = CurrDetail.Product.Product_MarkTitle;
                SerialKala = CurrDetail.Product.Product_PrimerySerial;
                NameLatinKala = CurrDetail.Product.Product_LatinName;
                // A missing expiry date is replaced by a fixed early date rather than left at the
                // DateTime default.
                TarikheEngheza = CurrDetail.CurrencyOrderDetail_ExpireDate ?? new DateTime(1800, 01, 01);
                MablagheKhales = CurrDetail.CurrencyOrderDetail_TotalAmount ?? 0;

                //------------اطلاعات انبار--------------//

                if (CurrDetail.CurrencyOrderDetail_StoreID != null && CurrDetail.CurrencyOrderDetail_StoreID != 0)
                {
                    // Searched in the preloaded lstStorage, which FactorDeatailPrint builds from
                    // non-recycled storages only, so a recycled or unknown storage leaves all four
                    // storage fields null.
                    Storage anbar = lstStorage.Where(w => w.Storage_ID == CurrDetail.CurrencyOrderDetail_StoreID).FirstOrDefault();
                    if (anbar != null)
                    {
                        NameAnbar = anbar.Storage_Name;
                        TelefoneAnbar = anbar.Storage_Tell;
                        AddresAnbar = anbar.Storage_Address;
                        FaxAnbar = anbar.Storage_Fax;
                    }
                }

                //------------اطلاعات عکس--------------//
                if (new ClassUserOptions().CheckOption_BooleanValue(429, null) && new GetPicture().ExistProductPicture(CurrDetail.Product.Product_ID))
                {
                    // Reached only when option 429 is true and ExistProductPicture reports a
                    // picture; the picture is then fetched by a second call, and both helpers are
                    // created anew for every row.
                    Product_PictureBox akse = new GetPicture().GetProductPicture(CurrDetail.Product.Product_ID);
                    // LoadImage returns null when the stored Binary is null, leaving AkseKala
                    // null.
                    AkseKala = LoadImage(akse.Product_Picture);
                }

                //در صورتی که کالا زیر شاخه است اطلاعات والد را دریافت کن
                if (CurrDetail.Product.Product_ParentCode != null && CurrDetail.Product.Product_ParentCode != 0)
                {
                    // Each ancestor costs one database query by product code. Products with
                    // Product_Recycle true are excluded, so a recycled ancestor ends the walk at
                    // that level; if codes repeat, FirstOrDefault takes a single match.
                    Product par1 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == CurrDetail.Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    if (par1 != null)
                    {
                        SarGrouheKala1 = par1.Product_Name;
                        if (par1.Product_ParentCode != null && par1.Product_ParentCode != 0)
                        {
                            Product par2 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                            if (par2 != null)
                            {
                                SarGrouheKala2 = par2.Product_Name;
                                if (par2.Product_ParentCode != null && par2.Product_ParentCode != 0)
                                {
                                    Product par3 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par2.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                    if (par3 != null)
                                    {
                                        SarGrouheKala3 = par3.Product_Name;
                                        if (par3.Product_ParentCode != null && par3.Product_ParentCode != 0)
                                        {
                                            // The fourth query is the last one; ancestors above
                                            // par4 are never read.
                                            Product par4 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par3.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                            if (par4 != null)
                                            {
                                                SarGrouheKala4 = par4.Product_Name;
                                            }//4
                                        }//4
                                    }//3
                                }//3
                            }//2
                        }//2
                    }
                }
            }
            catch (Exception ex)
            {

                // The exception is reported and swallowed, so the caller still receives this
                // object with only the properties set before the failure.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills a row from a PishFactorDeatail line with the same steps as the currency-order
        /// constructor, plus visitor name, percent and amount. PishFacDetail must have Product,
        /// Product.Unit and PishFactor reachable.
        /// </summary>
        public csFactorDeatailPrint(PishFactorDeatail PishFacDetail, List<Unit> lstUnit, List<Storage> lstStorage, List<Visitor> lstVisitor)
        {
            try
            {
                Fee = PishFacDetail.PishFactorDetail_FeeAmount ?? 0;
                TedadVahede2dar1 = PishFacDetail.Product.Product_RatioSecondTofirst ?? 1;
                TedadVahede3dar2 = PishFacDetail.Product.Product_RatioThirdToSecond ?? 1;
                TedadKala = PishFacDetail.PishFactorDetail_Count ?? 0;
                AtfeKala = PishFacDetail.Product.Product_Type ?? 41;
                // As for currency-order rows, the default unit value is used directly as a
                // Unit_ID.
                if (PishFacDetail.Product.Product_DefaultUnitShow != null)
                    VahedeKala = lstUnit.Where(w => w.Unit_ID == PishFacDetail.Product.Product_DefaultUnitShow).Select(s => s.Unit_Unit).FirstOrDefault();
                Vahede1 = PishFacDetail.Product.Unit.Unit_Unit;
                if (PishFacDetail.Product.Product_UnitThird != null && PishFacDetail.Product.Product_UnitThird != 0)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == PishFacDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    Vahede3 = lstUnit.Where(w => w.Unit_ID == PishFacDetail.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault();
                    // Same three-unit split as above; TedadKala = 125 with ratios 10 and 6 gives
                    // 2, 0 and 5.
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    decimal mandeh = TedadKala - (TedadVahede1 * (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    TedadVahede2 = Math.Truncate(mandeh / (decimal)TedadVahede3dar2);
                    TedadVahede3 = mandeh - (TedadVahede2 * (decimal)TedadVahede3dar2);
                }
                else if (PishFacDetail.Product.Product_UnitSecond != null && PishFacDetail.Product.Product_UnitSecond != 0)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == PishFacDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    // Whole groups of TedadVahede2dar1 go to TedadVahede1 and the rest, fraction
                    // included, to TedadVahede2.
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
                // Joins first name and family with one space; a visitor ID that matches no entry
                // in lstVisitor leaves NameVisitor null, and when the list comes from
                // FactorDeatailPrint recycled visitors are not in it.
                NameVisitor = lstVisitor.Where(w => w.Visitor_Id == PishFacDetail.PishFactorDetail_VisitorID).Select(s => s.Visitor_Name + " " + s.Visitor_Family).FirstOrDefault();
                DarsadeVisitor = PishFacDetail.PishFactorDetail_VisitorPercent ?? 0;
                MablagheVisitor = PishFacDetail.PishFactorDetail_VisitorAmount ?? 0;
                DarsadTakhfif1 = PishFacDetail.PishFactorDetail_DiscountPercent1 ?? 0;
                MablagheTakhfif1 = PishFacDetail.PishFactorDetail_DiscountAmount1 ?? 0;
                DarsadTakhfif2 = PishFacDetail.PishFactorDetail_DiscountPercent12 ?? 0;
                MablagheTakhfif2 = PishFacDetail.PishFactorDetail_DiscountAmount12 ?? 0;
                RoozeTasviye = PishFacDetail.PishFactorDetail_ClearingDuration ?? 0;
                // The due date starts from PishFactor_FactorDate; a null date throws here and the
                // catch ends the constructor.
                TarikheTasviye = PishFacDetail.PishFactor.PishFactor_FactorDate.Value.AddDays(Math.Truncate(PishFacDetail.PishFactorDetail_ClearingDuration ?? 0));
                decimal sd = PishFacDetail.PishFactorDetail_Count ?? 0;
                // Gross amount is count times fee, the same rule as the other constructors.
                MablagheKol = (sd * (PishFacDetail.PishFactorDetail_FeeAmount ?? 0));
                Tozihat = PishFacDetail.PishFactorDetail_Description;
                MablagheMaliyat = PishFacDetail.PishFactorDetail_TaxAmount ?? 0;
                DarsadeMaliyat = PishFacDetail.PishFactorDetail_TaxPercent ?? 0;
                DarsadeAvarez = PishFacDetail.PishFactorDetail_DuesPercent ?? 0;
                MablagheAvarez = PishFacDetail.PishFactorDetail_DuesAmount ?? 0;


                MarkKala = PishFacDetail.Product.Product_MarkTitle;
                SerialKala = PishFacDetail.Product.Product_PrimerySerial;
                NameLatinKala = PishFacDetail.Product.Product_LatinName;
                // Same fixed fallback as the other sources when the expiry date is null.
                TarikheEngheza = PishFacDetail.PishFactorDetail_ExpireDate ?? new DateTime(1800, 01, 01);
                MablagheKhales = PishFacDetail.PishFactorDetail_TotalAmount ?? 0;

                //------------اطلاعات انبار--------------//

                if (PishFacDetail.PishFactorDetail_StoreID != null && PishFacDetail.PishFactorDetail_StoreID != 0)
                {
                    // Storage details come from lstStorage; a storage that is not found leaves
                    // these fields null rather than empty.
                    Storage anbar = lstStorage.Where(w => w.Storage_ID == PishFacDetail.PishFactorDetail_StoreID).FirstOrDefault();
                    if (anbar != null)
                    {
                        NameAnbar = anbar.Storage_Name;
                        TelefoneAnbar = anbar.Storage_Tell;
                        AddresAnbar = anbar.Storage_Address;
                        FaxAnbar = anbar.Storage_Fax;
                    }
                }
                //------------اطلاعات عکس--------------//
                if (new ClassUserOptions().CheckOption_BooleanValue(429, null) && new GetPicture().ExistProductPicture(PishFacDetail.Product.Product_ID))
                {
                    // Same option 429 check and two-call picture fetch as the other sources.
                    Product_PictureBox akse = new GetPicture().GetProductPicture(PishFacDetail.Product.Product_ID);
                    AkseKala = LoadImage(akse.Product_Picture);
                }

                //در صورتی که کالا زیر شاخه است اطلاعات والد را دریافت کن
                if (PishFacDetail.Product.Product_ParentCode != null && PishFacDetail.Product.Product_ParentCode != 0)
                {
                    // Same four-level parent walk against the database as in the currency-order
                    // constructor.
                    Product par1 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == PishFacDetail.Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    if (par1 != null)
                    {
                        SarGrouheKala1 = par1.Product_Name;
                        if (par1.Product_ParentCode != null && par1.Product_ParentCode != 0)
                        {
                            Product par2 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                            if (par2 != null)
                            {
                                SarGrouheKala2 = par2.Product_Name;
                                if (par2.Product_ParentCode != null && par2.Product_ParentCode != 0)
                                {
                                    Product par3 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par2.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                    if (par3 != null)
                                    {
                                        SarGrouheKala3 = par3.Product_Name;
                                        if (par3.Product_ParentCode != null && par3.Product_ParentCode != 0)
                                        {
                                            Product par4 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par3.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                            if (par4 != null)
                                            {
                                                SarGrouheKala4 = par4.Product_Name;
                                            }//4
                                        }//4
                                    }//3
                                }//3
                            }//2
                        }//2
                    }
                }
            }
            catch (Exception ex)
            {

                // Same reporting and swallowing as the other constructors, leaving a partly filled
                // row.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills a row from a FactorDetail line. It takes no storage list: storage text comes from
        /// the line's own Storage navigation, and a second storage is queried when Factor_ReferID
        /// is 38. Visitor percent and amount come from the line's Factor_ visitor fields.
        /// </summary>
        public csFactorDeatailPrint(FactorDetail facDetail, List<Unit> lstUnit, List<Visitor> lstVisitor)
        {
            try
            {
                Fee = facDetail.FactorDetail_FeeAmount ?? 0;
                TedadVahede2dar1 = facDetail.Product.Product_RatioSecondTofirst ?? 1;
                TedadVahede3dar2 = facDetail.Product.Product_RatioThirdToSecond ?? 1;
                TedadKala = facDetail.FactorDetail_Count ?? 0;
                AtfeKala = facDetail.Product.Product_Type ?? 41;
                if (facDetail.Product.Product_DefaultUnitShow != null)
                {
                    // Here Product_DefaultUnitShow is an index, not an ID: 0 or below picks
                    // Product_UnitFirst_ID, 1 picks Product_UnitSecond, any other value picks
                    // Product_UnitThird, each defaulting to 0 when null. A value of 2 looks up the
                    // third unit's ID; an ID of 0 leaves VahedeKala null unless lstUnit has a unit
                    // with that ID.
                    int unitid =
                       facDetail.Product.Product_DefaultUnitShow <= 0 ? facDetail.Product.Product_UnitFirst_ID ?? 0 :
                       facDetail.Product.Product_DefaultUnitShow == 1 ? facDetail.Product.Product_UnitSecond ?? 0 :
                       facDetail.Product.Product_UnitThird ?? 0;

                    VahedeKala = lstUnit.Where(w => w.Unit_ID == unitid).Select(s => s.Unit_Unit).FirstOrDefault();
                }
                Vahede1 = facDetail.Product.Unit.Unit_Unit;
                if (facDetail.Product.Product_UnitThird != null && facDetail.Product.Product_UnitThird != 0)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    Vahede3 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault();
                    // Same three-unit split as the other constructors, with the count taken from
                    // FactorDetail_Count.
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    decimal mandeh = TedadKala - (TedadVahede1 * (decimal)(TedadVahede3dar2 * TedadVahede2dar1));
                    TedadVahede2 = Math.Truncate(mandeh / (decimal)TedadVahede3dar2);
                    TedadVahede3 = mandeh - (TedadVahede2 * (decimal)TedadVahede3dar2);
                }
                else if (facDetail.Product.Product_UnitSecond != null && facDetail.Product.Product_UnitSecond != 0)
                {
                    Vahede2 = lstUnit.Where(w => w.Unit_ID == facDetail.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault();
                    // Two-unit split, identical to the other sources.
                    TedadVahede1 = Math.Truncate(TedadKala / (decimal)TedadVahede2dar1);
                    TedadVahede2 = TedadKala - (TedadVahede1 * (decimal)TedadVahede2dar1);
                }
                else
                {
                    TedadVahede1 = TedadKala;
                }
                CodeKala = facDetail.Product.Product_Code ?? 0;
                NameKala = facDetail.Product.Product_Name;
                NameMokhtasarKala = facDetail.Product.Product_ShortName;
                // Visitor name is joined the same way as for pre-factor rows and stays null when
                // the ID matches no listed visitor.
                NameVisitor = lstVisitor.Where(w => w.Visitor_Id == facDetail.FactorDetail_VisitorID).Select(s => s.Visitor_Name + " " + s.Visitor_Family).FirstOrDefault();
                DarsadeVisitor = facDetail.Factor_VisitorPercent ?? 0;
                MablagheVisitor = facDetail.Factor_VisitorAmount ?? 0;
                DarsadTakhfif1 = facDetail.FactorDetail_DiscountPercent1 ?? 0;
                MablagheTakhfif1 = facDetail.FactorDetail_DiscountAmount1 ?? 0;
                DarsadTakhfif2 = facDetail.FactorDetail_DiscountPercent12 ?? 0;
                MablagheTakhfif2 = facDetail.FactorDetail_DiscountAmount12 ?? 0;
                RoozeTasviye = facDetail.FactorDetail_ClearingDuration ?? 0;
                // The due date starts from Factor_FactorDate; a null date throws and ends the
                // constructor through the catch.
                TarikheTasviye = facDetail.Factor.Factor_FactorDate.Value.AddDays(Math.Truncate(facDetail.FactorDetail_ClearingDuration ?? 0));
                decimal ss = facDetail.FactorDetail_Count ?? 0;
                // Gross amount is count times fee; MablagheKhales below keeps the stored total.
                MablagheKol = (ss * (facDetail.FactorDetail_FeeAmount ?? 0));
                Tozihat = facDetail.FactorDetail_Description;
                MablagheMaliyat = facDetail.FactorDetail_TaxAmount ?? 0;
                DarsadeMaliyat = facDetail.FactorDetail_TaxPercent ?? 0;
                DarsadeAvarez = facDetail.FactorDetail_DuesPercent ?? 0;
                MablagheAvarez = facDetail.FactorDetail_DuesAmount ?? 0;


                MarkKala = facDetail.Product.Product_MarkTitle;
                SerialKala = facDetail.Product.Product_PrimerySerial;
                NameLatinKala = facDetail.Product.Product_LatinName;
                TarikheEngheza = facDetail.FactorDetail_ExpireDate ?? new DateTime(1800, 01, 01);


                // Unlike the other constructors, a missing storage gives empty strings rather than
                // null, and the storage comes from the navigation property, which is not filtered
                // by the recycle flag.
                NameAnbar = facDetail.Storage != null ? facDetail.Storage.Storage_Name : "";
                TelefoneAnbar = facDetail.Storage != null ? facDetail.Storage.Storage_Tell : "";
                AddresAnbar = facDetail.Storage != null ? facDetail.Storage.Storage_Address : "";
                FaxAnbar = facDetail.Storage != null ? facDetail.Storage.Storage_Fax : "";
                MablagheKhales = facDetail.FactorDetail_TotalAmount ?? 0;

                //-----------------Type---------------//

                if (facDetail.Factor.Factor_ReferID == 38)
                {
                    // Queried from the database directly, with no recycle filter, using the line's
                    // Factor_FinalStoreID; when nothing matches, the second storage fields stay
                    // null.
                    Storage anbar = ClassDataBaseAsan7.asan_dbAsan7.Storages.Where(w => w.Storage_ID ==facDetail.Factor_FinalStoreID).FirstOrDefault();
                    if (anbar != null)
                    {
                        NameAnbar2 = anbar.Storage_Name;
                        TelefoneAnbar2 = anbar.Storage_Tell;
                        AddresAnbar2 = anbar.Storage_Address;
                        FaxAnbar2 = anbar.Storage_Fax;
                    }
                }

                //------------اطلاعات عکس--------------//
                if (new ClassUserOptions().CheckOption_BooleanValue(429, null) && new GetPicture().ExistProductPicture(facDetail.Product.Product_ID))
                {
                    // Picture is attached only under option 429, as for the other sources.
                    Product_PictureBox akse = new GetPicture().GetProductPicture(facDetail.Product.Product_ID);
                    AkseKala = LoadImage(akse.Product_Picture);
                }

                //در صورتی که کالا زیر شاخه است اطلاعات والد را دریافت کن
                if (facDetail.Product.Product_ParentCode != null && facDetail.Product.Product_ParentCode != 0)
                {
                    // Same four-level parent walk, starting from this product's
                    // Product_ParentCode.
                    Product par1 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == facDetail.Product.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    if (par1 != null)
                    {
                        SarGrouheKala1 = par1.Product_Name;
                        if (par1.Product_ParentCode != null && par1.Product_ParentCode != 0)
                        {
                            Product par2 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                            if (par2 != null)
                            {
                                SarGrouheKala2 = par2.Product_Name;
                                if (par2.Product_ParentCode != null && par2.Product_ParentCode != 0)
                                {
                                    Product par3 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par2.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                    if (par3 != null)
                                    {
                                        SarGrouheKala3 = par3.Product_Name;
                                        if (par3.Product_ParentCode != null && par3.Product_ParentCode != 0)
                                        {
                                            Product par4 = ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => w.Product_Code == par3.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                                            if (par4 != null)
                                            {
                                                SarGrouheKala4 = par4.Product_Name;
                                            }//4
                                        }//4
                                    }//3
                                }//3
                            }//2
                        }//2
                    }
                }
            }
            catch (Exception ex)
            {

                // Reported and swallowed; the row keeps what was set before the failure.
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion Constructor
        //--------------------------Functions----------------------------//
        #region Functions
        public List<csFactorDeatailPrint> FactorDeatailPrint(int FactorID, int Referid)
        {
            // Uses no state of the instance it runs on. Returns an empty list for a Referid
            // outside the handled values, and after an exception returns the rows built up to that
            // point.
            List<csFactorDeatailPrint> lst = new List<csFactorDeatailPrint>();
            try
            {
                // Units, non-recycled visitors and non-recycled storages are loaded once so each
                // row's constructor searches memory rather than the database for them.
                List<Unit> lstUnit = ClassDataBaseAsan7.asan_dbAsan7.Units.ToList();
                List<Visitor> lstVisitor = ClassDataBaseAsan7.asan_dbAsan7.Visitors.Where(w => w.Visitor_Recycle == false || w.Visitor_Recycle == null).ToList();
                List<Storage> lstStorage = ClassDataBaseAsan7.asan_dbAsan7.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();

                // These Referid values read FactorDetails for FactorID, dropping lines whose
                // product type is 42, 43 or 44.
                if (Referid == 1 || Referid == 2 || Referid == 31
                    || Referid == 32 || Referid == 34 || Referid == 35
                    || Referid == 36 || Referid == 37 || Referid == 38)
                {
                    List<FactorDetail> lstFDetail =
                        ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w
                        => w.FactorDetail_FactorID == FactorID &&
                          w.Product.Product_Type != 42 &&
                          w.Product.Product_Type != 43 &&
                          w.Product.Product_Type != 44).ToList();
                    // Rows keep the order the query returns; no sorting is applied.
                    foreach (FactorDetail facDetail in lstFDetail)
                    {
                        lst.Add(new csFactorDeatailPrint(facDetail, lstUnit, lstVisitor));

                    }
                }
                else if (Referid == 33 || Referid == 46)
                {
                    // Pre-factor lines for FactorID are kept only when the product type is exactly
                    // 41.
                    List<PishFactorDeatail> lstPFactDetail =
                        ClassDataBaseAsan7.asan_dbAsan7.PishFactorDeatails.Where(w =>
                        w.PishFactorDetail_FactorID == FactorID &&
                        w.Product.Product_Type == 41).ToList();
                    foreach (PishFactorDeatail PishfacDetail in lstPFactDetail)
                    {
                        lst.Add(new csFactorDeatailPrint(PishfacDetail, lstUnit, lstStorage, lstVisitor));

                    }
                }
                else if (Referid == 46 || Referid == 51)
                {
                    // Currency-order lines whose order ID equals FactorID, product type 41 only;
                    // these rows receive no visitor list and so no visitor data.
                    List<CurrencyOrderDetail> lstCurrDetail = ClassDataBaseAsan7.asan_dbAsan7.CurrencyOrderDetails.Where(w => w.CurrencyOrderDetail_OrderID == FactorID && w.Product.Product_Type == 41).ToList();
                    foreach (CurrencyOrderDetail CurrDetail in lstCurrDetail)
                    {
                        lst.Add(new csFactorDeatailPrint(CurrDetail, lstUnit, lstStorage));
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");

            }
            // The list is returned in every case, possibly empty.
            return lst;
        }
        /// <summary>
        /// Turns a stored picture Binary into an Image, or returns null when the Binary is null.
        /// The MemoryStream is not disposed here; an Image created by Image.FromStream needs its
        /// stream to stay open for the image's lifetime.
        /// </summary>
        private Image LoadImage(Binary image)
        {
            if (image != null)
            {
                byte[] data = image.ToArray();
                Image NewImageFromMem;
                var ms = new System.IO.MemoryStream();
                ms.Write(data, 0, data.Length);
                // Image.FromStream throws ArgumentException for bytes that are not a valid image;
                // the calling constructor's catch then receives it and AkseKala stays null.
                NewImageFromMem = Image.FromStream(ms);
                return NewImageFromMem;
            }
            return null;
        }
        #endregion Functions
    }
}
