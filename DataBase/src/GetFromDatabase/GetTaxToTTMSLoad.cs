/*
 * Builds a flat list of tax-report rows, one per invoice line in a date range, and reads and saves
 * the single company profile. Each public method opens its own AccountingDataContextDataContext
 * from GetContaxt().GetContaxta(1) and disposes it before returning.
 * Load_List_Customer_Product_FactorDetail resets the listTaxRefer1 field, walks the matching
 * invoice lines and calls fillLstTaxSet for each one, which appends a row to that field.
 * fillLstTaxSet only works after that reset, so it is called only from inside the loop. Exceptions
 * are handed to exeption and not rethrown, and the caller gets null or 0 instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using AccountingDataContext;
using DataBase.Class;
using SharedDLL.DatabaseContext;
using static SharedDLL.ClassExceptions;

namespace DataBase.GetFromDatabase
{

    /// <summary>
    /// The only state kept between calls is listTaxRefer1. It is shared between the public loader
    /// and the private row builder, and it is the same object that the loader returns.
    /// </summary>
    public class GetTaxToTTMSLoad
    {

        /// <summary>
        /// This list is replaced with a new one at the start of each call to
        /// Load_List_Customer_Product_FactorDetail, so each call returns only its own rows.
        /// </summary>
        private List<csTaxOfficeKharid> listTaxRefer1 = new List<csTaxOfficeKharid>();

        /// <summary>
        /// Both dates act as exclusive bounds in the invoice query. For Date_Start 1 March 00:00
        /// and Date_End 31 March 00:00, an invoice stamped 31 March 09:00 falls outside the range,
        /// and one stamped exactly 1 March 00:00 does too.
        /// </summary>
        public List<csTaxOfficeKharid> Load_List_Customer_Product_FactorDetail(DateTime Date_Start , DateTime Date_End)
        {
            try
            {
                listTaxRefer1 = new List<csTaxOfficeKharid>();
                // The context comes through an "as" cast. If GetContaxta(1) returns some other
                // type, contextDB is null, the first query throws, and the catch makes the method
                // return null.
                using (var contextDB = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    var Lcustomer = contextDB.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).Select(p => new
                        {
                            p.Customer_Address,
                            p.Customer_CustomerType_ID,
                            p.Customer_family,
                            p.Customer_ID,
                            p.Customer_Name,
                            p.Customer_Postal_Code,
                            p.Customer_Tell,
                            p.Customer_EconomicCode,
                            p.Customer_NationalNumber,
                            p.Customer_National_Code,
                            p.CustomerAddresses,
                            p.Customer_CityZoneID
                        }).ToList();


                    var LProduct = contextDB.Products.Where(p => p.Product_Recycle == false || p.Product_Recycle == null).Select(p => new
                        {
p.Product_Code,p.Product_DuesPercent,p.Product_Name,p.Product_ID
                     }).ToList();  


                    // Only invoices strictly between the two dates are taken, so invoices dated
                    // exactly on Date_Start or Date_End are left out. Deleted invoices
                    // (Factor_Recycle true) are skipped, as are the listed refer types. Grouping
                    // by invoice and refer type only orders the lines; every detail line still
                    // becomes its own row.
                    var LfactorDetail = contextDB.FactorDetails.Where(w => w.Factor.Factor_FactorDate > Date_Start &&  w.Factor.Factor_FactorDate < Date_End &&  (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null) &&  w.Factor.Factor_ReferID != 38  &&  w.Factor.Factor_ReferID != 34 &&  w.Factor.Factor_ReferID != 35 &&  w.Factor.Factor_ReferID != 36  &&  w.Factor.Factor_ReferID != 40).GroupBy(p => new {p.FactorDetail_FactorID, p.Factor.Factor_ReferID}).Select(p => new {p}).ToList();
                   
                    // Each element wraps one IGrouping in the anonymous property p, and its key is
                    // the invoice id together with the refer id. The inner loop reaches the actual
                    // FactorDetail lines through w.p.
                    foreach (var w in LfactorDetail)
                    {

                        foreach (var VARIABLE in w.p)
                        {


                              // This call must stay inside the using block because it reads
                              // Product, Factor and Factor.Customer through the live context. The
                              // discount argument falls back to DiscountAmount12 only when
                              // DiscountAmount1 is null. For example, 1 = null and 12 = 500 gives
                              // 500, 1 = 200 gives 200 whatever 12 holds, and both null gives 0. A
                              // null CityZoneID is passed as 0, and a customer with no address
                              // rows passes null.
                              fillLstTaxSet
                              (
                                 VARIABLE.FactorDetail_DuesAmount,
                                 VARIABLE.FactorDetail_TaxAmount,
                                 VARIABLE.FactorDetail_DiscountAmount1==null?0+VARIABLE.FactorDetail_DiscountAmount12??0:VARIABLE.FactorDetail_DiscountAmount1??0,
                                 VARIABLE.FactorDetail_FactorID,
                                 VARIABLE.Factor.Factor_ReferID,
                                 VARIABLE.Factor.Factor_CustomerID,
                                 VARIABLE.FactorDetail_ProductID,
                                 VARIABLE.FactorDetail_TotalAmount,
                                 VARIABLE.Factor.Factor_FactorDate,
                                 VARIABLE.Product.Product_Code,
                                 VARIABLE.Product.Product_Name,
                                 VARIABLE.Product.Product_ID,VARIABLE.Factor.Customer.Customer_Address,VARIABLE.Factor.Customer.Customer_CustomerType_ID,VARIABLE.Factor.Customer.Customer_family,VARIABLE.Factor.Customer.Customer_ID,VARIABLE.Factor.Customer.Customer_Name,VARIABLE.Factor.Customer.Customer_Postal_Code,VARIABLE.Factor.Customer.Customer_Tell,VARIABLE.Factor.Customer.Customer_EconomicCode,VARIABLE.Factor.Customer.Customer_NationalNumber,VARIABLE.Factor.Customer.Customer_National_Code,VARIABLE.Factor.Customer.Customer_CityZoneID ?? 0,VARIABLE.Factor.Factor_FactorNum,VARIABLE.Product.Product_Type,VARIABLE.Factor.Customer.CustomerAddresses.FirstOrDefault()
                              );
                        }
                    }
                }
               
                // Returns the shared field itself, not a copy.
                return listTaxRefer1;
            }
            catch (Exception v)
            { 
                // The exception goes to exeption with an empty message. Control then falls through
                // to return null.
                exeption(v,"");
            }
            // Null is returned only when the query or context fails. Success with no matching
            // lines returns an empty list.
            return null;
        }

        /// <summary>
        /// Builds one report row from one invoice line and appends it to listTaxRefer1. Any
        /// exception is logged and swallowed, so a bad line is skipped and the caller's loop goes
        /// on. The return value is always 0.
        /// </summary>
        private int fillLstTaxSet(decimal? FactorDetail_DuesAmount, decimal? FactorDetail_TaxAmount, decimal? FactorDetail_DiscountAmount,int? FactorDetail_FactorID  ,int? Factor_ReferID, int? Factor_CustomerID, int? FactorDetail_ProductID, decimal? FactorDetail_TotalAmount, DateTime? Factor_FactorDate,long? Product_Code, string Product_Name, int Product_ID,string Customer_Address,int? Customer_CustomerType_ID,string Customer_family,int Customer_ID,string Customer_Name,string Customer_Postal_Code,string Customer_Tell,string Customer_EconomicCode,string Customer_NationalNumber,string Customer_National_Code,int Customer_CityZoneID,decimal? Factor_FactorNum, int? Product_Type,CustomerAddress CustomerAddressw)
        {
            try
            {
                { 
                    // The nullable invoice values are turned into strings, and missing values
                    // mostly become "-1", though some become "" or " ". StateCode is the first two
                    // digits of the city zone id, so 1234 gives 12 and 0 gives 0. A one-digit id
                    // makes Substring throw, and that line is then dropped. Price is total minus
                    // tax minus dues, so 1100 - 90 - 10 gives "1000". If either tax or dues is
                    // null the result is null and prints as "". ForoushandeNationalCode prefers
                    // Customer_NationalNumber and uses Customer_National_Code when the number is
                    // null or empty. The direct cast in FactorDate does not fail for rows from the
                    // loader, because its range filter never matches a null date. Both dates use
                    // ToShortDateString, so their format follows the current culture. SarFaslType
                    // is 5 only for product type 41 and 3 otherwise, including null.
                    var _row1 = new csTaxOfficeKharid()
                    {
                        AvarezArzeshAfzoodeh = FactorDetail_DuesAmount == null ? "-1" : FactorDetail_DuesAmount.ToString(),
                        BargashtType = Factor_ReferID == null ? -1 : (int) Factor_ReferID,
                        StateCode = Customer_CityZoneID == 0 ? 0 : int.Parse(Customer_CityZoneID.ToString().Substring(0, 2)) ,
                        CityCode =  Customer_CityZoneID ,
                        CityCodest = CustomerAddressw==null?"-1": CustomerAddressw.CustomerAddress_City==null ? "-1" :CustomerAddressw.CustomerAddress_City,
                        ForoushandeAddress = Customer_Address == null ? "-1" : (string) Customer_Address,
                        ForoushandeEconomicNO = Customer_EconomicCode == null ? "-1" : Customer_EconomicCode,
                        ForoushandeHozeh = 0,
                        ForoushandeLastNameSherkatName = Customer_family,
                        ForoushandeNationalCode = (Customer_NationalNumber) == null && (Customer_National_Code) == null ? "-1" : string.IsNullOrEmpty(Customer_NationalNumber) ? Customer_National_Code :Customer_NationalNumber,
                        ForoushandePerCityCode = "",
                        ForoushandePostCode = Customer_Postal_Code == null ? "-1" : (string) Customer_Postal_Code,
                        ForoushandeTell = (Customer_Tell) == null ? "-1" : Customer_Tell,
                        HCForoushandeType1Code = 1,
                        HCForoushandeTypeCode = Customer_CustomerType_ID==null ? -1 :Customer_CustomerType_ID==null ? -1  : (int) Customer_CustomerType_ID,
                        IsSent = 0,
                        KalaCode = int.Parse(Product_ID.ToString()),
                        KalaKhadamatName = Product_Name == null ? "" :  Product_Name,
                        MaliatArzeshAfzoodeh = FactorDetail_TaxAmount == null ? ""  : (FactorDetail_TaxAmount).ToString(),
                        Price = FactorDetail_TotalAmount == null ? "-1" : ( FactorDetail_TotalAmount -FactorDetail_TaxAmount - FactorDetail_DuesAmount).ToString(),         
                        ForoushandeName = Customer_Name == null ? " " : (string) Customer_Name,
                        Sarjam = false,
                        StateCodest = CustomerAddressw==null?"-1": CustomerAddressw.CustomerAddress_province==null ? "-1" : CustomerAddressw.CustomerAddress_province,
                        Takhfif = true,
                        TempKey = 0,
                        KharidDate = (Factor_FactorDate) == null ? "-1" : ((DateTime) Factor_FactorDate).ToShortDateString(),
                        ReferId = Factor_ReferID == null ? -1 : (int) Factor_ReferID,
                        TakhfifPrice = FactorDetail_DiscountAmount== null  ? "" : ((decimal)FactorDetail_DiscountAmount).ToString(),
                        FactorDate = ((DateTime) Factor_FactorDate).ToShortDateString(),
                        FactorNumber = Factor_FactorNum.ToString(),
                        VajhType = "1",
                        SarFaslType = (Product_Type == 41 && Product_Type != null)?5:3
                    };
                    // The row is added to the list that the caller reset at the start of its run.
                    // Rows therefore come out in the order in which the grouped query yields the
                    // lines.
                    listTaxRefer1.Add(_row1);
                }
            }
            catch (Exception v)
            {   
                // Because the catch is inside this method, one bad line costs only its own row.
                // The loader's loop and the rows already added are not affected.
                exeption(v,"");
            }
            return 0;
        }


        /// <summary>
        /// Reads the first Company row in whatever order the database returns it. The result is
        /// null both when the table is empty and when the read fails, so a caller cannot tell those
        /// cases apart.
        /// </summary>
        public Company Load_Company()
        {
            try
            {
                 using (var contextDB = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                         // The entity is returned after the using block has disposed the context.
                         // Only values already loaded with the row should be read from it.
                         return contextDB.Companies.FirstOrDefault();
                    }
            }
            catch (Exception V)
            {   
                exeption(V,"");   
            }
            return null;
        }

        /// <summary>
        /// Checks for any company row and then reads the first one's id, which takes two queries on
        /// the same context.
        /// </summary>
        public int Get_Company_ID()
        {
            try
            {
                using (var contextDB = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Returns 0 when no company row exists, the same value SaveCompanyProfile
                    // takes to mean "insert new".
                    return contextDB.Companies.Any() ? contextDB.Companies.FirstOrDefault().Company_ID : 0;
                }
            }
            catch (Exception V)
            {
                // A failure is reported to the caller the same way as an empty table, as 0.
                exeption(V, "");
            }
            return 0;
        }

        /// <summary>
        /// The method writes all the profile fields in one pass. Every string parameter overwrites
        /// the stored column, so passing null or "" clears that column. NationalCode and Postalcode
        /// default to "" when omitted, so calls that leave them out blank those columns too.
        /// </summary>
        public void SaveCompanyProfile(string Name, string Registerid, string CompanyType, string ActivityType, string ActivityIssiue, string EconomicCode, string Email, string CenterOfficeAddress, string ManufactorAddress, string Website, string Header1, string Header2, DateTime RegisterDate, object Image, string Tell1, string Tell2, string Tell3, int cityID, int idCompany = 0 , string NationalCode = "" ,string Postalcode = "" ) 
        {
            try
            {
                using (var contextDB = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    Company _company;
                    // idCompany 0 creates a new company. Any other value edits the stored row with
                    // that id.
                    if (idCompany == 0) 
                    {
                        _company = new Company();
                    }
                    else _company = contextDB.Companies.Where(w => w.Company_ID == idCompany).FirstOrDefault();
           
                    MemoryStream ms = new MemoryStream();
                    JpegBitmapEncoder jpegE = new JpegBitmapEncoder();

                    // The logo is re-encoded as JPEG only for a BitmapImage built from a stream. A
                    // null image, or one without a StreamSource, clears the stored logo.
                    if (Image != null && (Image as System.Windows.Media.Imaging.BitmapImage).StreamSource != null)
                    {
                        // The bitmap is wrapped as a single JPEG frame. The encoded bytes are
                        // collected in ms and then stored as the logo column.
                        jpegE.Frames.Add(BitmapFrame.Create((System.Windows.Media.Imaging.BitmapImage)Image));
                        jpegE.Save(ms);
                        _company.Company_LogoPicture = ms.GetBuffer();
                    }
                    else _company.Company_LogoPicture = null;
               
                    // These assignments only change the tracked or new entity in memory. Nothing
                    // reaches the database until SubmitChanges.
                    _company.Company_Name = Name;
                    _company.Company_Register_ID = Registerid;
                    _company.Company_Company_Type = CompanyType;
                    _company.Company_Activity_Type = ActivityType;
                    _company.Company_Activity_Issiue = ActivityIssiue;
                    _company.Company_Economic_Code = EconomicCode;
                    _company.Company_Email = Email;
                    _company.Company_Central_Ofiice_Address = CenterOfficeAddress;
                    _company.Company_Manufactor_Address = ManufactorAddress;
                    _company.Company_WebSite = Website;
                    _company.Company_Headertext1 = Header1;
                    _company.Company_HeaderText2 = Header2;
                    _company.Company_Register_Date = RegisterDate;
                    _company.Company_Tell1 = Tell1;
                    _company.Company_Tell2 = Tell2;
                    _company.Company_Tell3 = Tell3;
                    _company.Company_NationalCode = NationalCode;
                    _company.Company_PostalCode = Postalcode;
                    _company.Company_CityZoneID = cityID;
                    // Only a new company needs InsertOnSubmit. An existing row is already tracked
                    // by this context, so SubmitChanges alone saves its edits.
                    if (idCompany == 0)
                    {
                        contextDB.Companies.InsertOnSubmit(_company);
                    }
                    // The log is written after SubmitChanges so that a newly inserted company
                    // already has its database-assigned Company_ID.
                    contextDB.SubmitChanges();          new ClassSettings().SaveLog(336, _company.Company_ID, null, null, null, null, contextDB);
                }
            }
            catch (Exception v)  
            {   
                // An exception raised before SubmitChanges leaves the database as it was. One
                // raised by SaveLog comes after the company has already been saved. In both cases
                // the caller receives no signal.
                exeption(v,"");
            }
        }
    }
}
