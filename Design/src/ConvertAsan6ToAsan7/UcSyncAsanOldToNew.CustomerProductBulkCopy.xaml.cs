/*
 * Moves customer and product records from the older Asan 6 source into the Asan 7 SQL Server
 * database, as part of the UcSyncAsanOldToNew control. ConvertCustomerDetail builds customer rows
 * and can place generated header customers above them. It fills contact details from lstAsan6Phm
 * and writes the same rows to both the Customer and Coding tables. convertProduct loads products,
 * storages and units, gives each product a type from setProducttype, bulk-inserts the products and
 * then reloads lstProductAsan7. The static helpers each copy one row type into one table through
 * SqlBulkCopy with explicit column mappings, and each opens its own connection from
 * ClassDataBaseAsan7.ConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Controls;

namespace Design.ConvertAsan6ToAsan7
{


    /// <summary>
    /// Interaction logic for UcSyncAsanOldToNew.xaml
    /// </summary>
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        #region method

        /// <summary>
        /// Converts one batch of Asan 6 persons into CsCovertPersonAsan rows and bulk-inserts them.
        /// _codingcoding becomes ParentCoding on every row, and CustomercCoding turns it into the
        /// first sequential coding number. When isCodLen4 is true, header customers go first and
        /// every converted customer is re-coded beneath the last header. Otherwise the original
        /// codes and parents are kept. CodeHeader decides which header levels are created.
        /// </summary>
        void ConvertCustomerDetail(List<Asan.Persons> _customerc, long _codingcoding, bool isCodLen4, long CodeHeader)
        {
            // A typed null, so the conditional date expressions below share the type DateTime?
            // when a customer has no matching extra data.
            DateTime? dtnull = null;
            // Starting value for Codingperson. Each row added, headers first and then customers,
            // takes the next number through codingstart++, so all rows of one call get consecutive
            // coding numbers in list order.
            long codingstart = CustomercCoding(_codingcoding);

            var Jcusphm = (from a in _customerc
                           join h in lstAsan6Phm on a.Code equals h.Code into JPerPhm
                           from h in JPerPhm.DefaultIfEmpty()
                           select new { a, JPerPhm }).Count();

            // Holds the header rows and the converted customers together. This single list feeds
            // both the Customer and the Coding bulk copies, so both tables receive the same rows
            // in the same order.
            List<CsCovertPersonAsan> listperson = new List<CsCovertPersonAsan>();

            // Stays 0 unless the isCodLen4 block runs. The branch after the loop uses codecu > 0
            // to decide whether customers are re-coded under a header.
            long codecu = 0;
            if (isCodLen4)
            {
                // Declared outside the loop and never reset, so once it is set it stays true for
                // every later level.
                bool isEfected = false;
                // Builds up to four nested header levels, each code extending its parent by three
                // digits: 101, then 101001, then 101001001, then a twelve-digit level-four code.
                for (int i = 0; i < 4; i++)
                {
                    long parentcustomer = 0;
                    if (i == 0)
                    {
                        // Levels one to three are added only when CodeHeader is 0. With a nonzero
                        // CodeHeader the flag stays false until level four, so only that one
                        // header row is created.
                        if (CodeHeader == 0)
                            isEfected = true;


                        codecu = 101;
                    }
                    else if (i == 1)
                    {
                        if (CodeHeader == 0)
                            isEfected = true;

                        codecu = 101001;
                        parentcustomer = 101;
                    }
                    else if (i == 2)
                    {
                        if (CodeHeader == 0)
                            isEfected = true;


                        codecu = 101001001;
                        parentcustomer = 101001;
                    }
                    else if (i == 3)
                    {
                        // Level four is always added. With CodeHeader = 5 its code is 101001001000
                        // + 5 = 101001001005. With CodeHeader 0 or less it is 101001001001. Its
                        // parent is always 101001001.
                        if (CodeHeader > 0)
                        {
                            isEfected = true;

                            codecu = (101001001000 + CodeHeader);
                        }
                        else
                        {
                            isEfected = true;

                            codecu = 101001001001;
                        }

                        parentcustomer = 101001001;
                    }

                    // Example: CodeHeader 0 adds four rows (101, 101001, 101001001, 101001001001),
                    // while CodeHeader 5 adds only 101001001005. Either way codecu ends as the
                    // level-four code that the customers are placed under.
                    if (isEfected)
                    {
                        // A header row carries a fixed title followed by its level number 1 to 4,
                        // Gender 0, Group 1 and no contact data. It takes a coding number before
                        // any real customer does.
                        CsCovertPersonAsan cs = new CsCovertPersonAsan() { Code = codecu, FullName = "مشتری سطح  " + (i + 1), Name = "", Gender = 0, Group = 1, Parent = parentcustomer, UserId = DataBase.ClassDataBaseAsan7.USID, AccountRemainShoInFactor = true, ParentCoding = _codingcoding, dateset = DateTime.Now, CompanyId = DataBase.ClassDataBaseAsan7.CompanyID, Coding_Recycle = false, Codingperson = codingstart++, CurrencyId = 1 };

                        listperson.Add(cs);
                    }
                }
            }

            // This holds whenever isCodLen4 was true, because the loop always assigns a code of at
            // least 101.
            if (codecu > 0)
            {
                // The left join with lstAsan6Phm on Code keeps every customer. A customer with no
                // match gets empty strings and null dates, and a customer with several matches
                // produces one row per match. SetCodeLengthCustomer derives the new Code from the
                // old code and codecu, and Parent becomes the level-four header code.
                // Customer_SubscriptionCode keeps the original Asan 6 code as text. Codingperson
                // numbers are assigned as the outer ToList runs, one per row in join order.
                listperson.AddRange((from a in _customerc
                                     join h in lstAsan6Phm on a.Code equals h.Code into JPerPhm
                                     from h in JPerPhm.DefaultIfEmpty()
                                     select new { a, JPerPhm = h }).ToList().Select(a => new CsCovertPersonAsan()
                                     {

                                         Code = SetCodeLengthCustomer(a.a.Code, codecu),
                                         FullName = a.a.Name,
                                         Name = "",
                                         Gender = SetMahiat(a.a.Gender),
                                         Group = a.a.Group,
                                         Parent = codecu,
                                         Tell = a.a.Tell,
                                         Address = a.a.Address,
                                         Atebar_Daftare = a.a.Atebar_Daftare,
                                         Atebar_Daftare_chek = a.a.Atebar_Daftare_chek,
                                         Rt_Sm_Arz = a.a.Rt_Sm_Arz,
                                         Ted_Roz_Tasve = a.a.Ted_Roz_Tasve,
                                         BirthDate = (a.JPerPhm != null) ? DateTimeConvert(a.JPerPhm.BirthDate.ToString()) : dtnull,
                                         Email = (a.JPerPhm != null) ? a.JPerPhm.Email : "",
                                         Fax = (a.JPerPhm != null) ? a.JPerPhm.Fax : "",
                                         MarriageDate = (a.JPerPhm != null) ? DateTimeConvert(a.JPerPhm.MarriageDate.ToString()) : dtnull,
                                         Mobile = (a.JPerPhm != null) ? a.JPerPhm.Mobile : "",
                                         NationalCode = (a.JPerPhm != null) ? a.JPerPhm.NationalCode : "",
                                         PostalCode = (a.JPerPhm != null) ? a.JPerPhm.PostalCode : "",
                                         Tell2 = (a.JPerPhm != null) ? a.JPerPhm.Tell2 : "",
                                         UserId = DataBase.ClassDataBaseAsan7.USID,
                                         AccountRemainShoInFactor = true,
                                         ParentCoding = _codingcoding,
                                         dateset = DateTime.Now,
                                         CompanyId = DataBase.ClassDataBaseAsan7.CompanyID,
                                         Coding_Recycle = false,
                                         Codingperson = codingstart++,
                                         CurrencyId = 1,

                                         Customer_SubscriptionCode = a.a.Code.ToString()
                                     }).ToList());

            }
            else
            {

                // The same projection as the re-coding branch, except that Code and Parent are
                // copied unchanged from Asan 6. No header rows exist in this branch, so customers
                // take coding numbers from codingstart onward.
                listperson.AddRange((from a in _customerc
                                     join h in lstAsan6Phm on a.Code equals h.Code into JPerPhm
                                     from h in JPerPhm.DefaultIfEmpty()
                                     select new { a, JPerPhm = h }).ToList().Select(a => new CsCovertPersonAsan()
                                     {

                                         Code = a.a.Code,
                                         FullName = a.a.Name,
                                         Name = "",
                                         Gender = SetMahiat(a.a.Gender),
                                         Group = a.a.Group,
                                         Parent = a.a.Parent,
                                         Tell = a.a.Tell,
                                         Address = a.a.Address,
                                         Atebar_Daftare = a.a.Atebar_Daftare,
                                         Atebar_Daftare_chek = a.a.Atebar_Daftare_chek,
                                         Rt_Sm_Arz = a.a.Rt_Sm_Arz,
                                         Ted_Roz_Tasve = a.a.Ted_Roz_Tasve,
                                         BirthDate = (a.JPerPhm != null) ? DateTimeConvert(a.JPerPhm.BirthDate.ToString()) : dtnull,
                                         Email = (a.JPerPhm != null) ? a.JPerPhm.Email : "",
                                         Fax = (a.JPerPhm != null) ? a.JPerPhm.Fax : "",
                                         MarriageDate = (a.JPerPhm != null) ? DateTimeConvert(a.JPerPhm.MarriageDate.ToString()) : dtnull,
                                         Mobile = (a.JPerPhm != null) ? a.JPerPhm.Mobile : "",
                                         NationalCode = (a.JPerPhm != null) ? a.JPerPhm.NationalCode : "",
                                         PostalCode = (a.JPerPhm != null) ? a.JPerPhm.PostalCode : "",
                                         Tell2 = (a.JPerPhm != null) ? a.JPerPhm.Tell2 : "",
                                         UserId = DataBase.ClassDataBaseAsan7.USID,
                                         AccountRemainShoInFactor = true,
                                         ParentCoding = _codingcoding,
                                         dateset = DateTime.Now,
                                         CompanyId = DataBase.ClassDataBaseAsan7.CompanyID,
                                         Coding_Recycle = false,
                                         Codingperson = codingstart++,
                                         CurrencyId = 1,

                                         Customer_SubscriptionCode = a.a.Code.ToString()
                                     }).ToList());
            }

            var connection = new SqlConnection();
            connection.ConnectionString = DataBase.ClassDataBaseAsan7.ConnectionString;
            // countvalue accumulates across calls and counts the header rows as well as the
            // converted customers.
            countvalue += listperson.Count;
            // Customer is written before Coding from the same list. The two tables are linked
            // through Codingperson, which lands in Customer_Coding and in Coding_Coding.
            InsertDataUsingSqlBulkCopyCustomer(listperson, connection);
            InsertDataUsingSqlBulkCopyCoding(listperson, connection);
        }

        /// <summary>
        /// Maps an Asan 6 product code to an Asan 7 product type id. Only five exact codes are
        /// special: 999 gives 55, 986 gives 56, 999123 gives 42, 999140 gives 44 and 999141 gives
        /// 43. Any other code, for example 12345, gives 41. Codes are compared by value, not by
        /// prefix, so a product under 999 with code 999001 still gets 41.
        /// </summary>
        int setProducttype(long _codep)
        {
            int result = 41;
            if (_codep == 999)
            {
                result = 55;//کالای  خدماتی
            }
            else if (_codep == 986)
            {
                result = 56;//قراردادی
            }

            else if (_codep == 999123)
            {
                result = 42;//کارت
            }
            else if (_codep == 999140)
            {
                result = 44;
            }
            else if (_codep == 999141)
            {
                result = 43;
            }
            else
            {
                result = 41;//کالا
            }

            return result;
        }

        /// <summary>
        /// Converts every Asan 6 product in one pass and reports its stages on pb. Storages, units
        /// and the company are saved before the products are projected, because the projection
        /// reads lstvahed7 and the id that companySave returns. Any exception, whether from
        /// loading, parsing or the bulk insert, goes to SharedDLL.ClassExceptions.exeption. The
        /// method then returns normally without reloading lstProductAsan7.
        /// </summary>
        void convertProduct(SharedDLL.fld_Control.UcProgressbar pb)
        {
            try
            {
                pb.SetProgress(1, "دریافت کالا ها از آسان 6", false, 1);
                // All three lists are read from AsanAddress and kept in fields of the control,
                // where the other conversion steps can reach them.
                lstAsan6Product = Asan.Product.GetProduct(AsanAddress);
                lstAsan6an = Asan.Anbar.GetAnbar(AsanAddress);
                lstAsan6Vahed = Asan.VahedKala.GetVahedKala(AsanAddress);
                // Always null here. Vhd2 takes this value when a product has no secondary-unit
                // ratio.
                int? vahed2 = null;
                StorageSave();
                VahdKala();

                int companyid = 0;
                companyid = companySave();

                pb.SetProgress(1, "تبدیل کالا ها از آسان 6 به آسان 7", false, 1);


                counttt = lstAsan6Product.Count;

                // Produces one CsConvertProductAsan per Asan 6 product, in source order. Vhd1 is
                // the Asan 7 unit whose vahedAs6 equals the product's Vhd, or 1 when no unit
                // matches. Vhd2 is 1 whenever the source Tgz is nonzero and null otherwise, while
                // Tgz itself is always written as 0. Mab0 parses the first Mabfo entry. If that
                // entry is missing or is not a decimal, the parse throws and the whole product
                // conversion stops before any insert.
                List<CsConvertProductAsan> listpdt = (from a in lstAsan6Product
                                                      select new CsConvertProductAsan
                                                      {
                                                          karton = a.Karton,
                                                          Parent = a.Parent,
                                                          Code = a.Code,
                                                          FullName = a.Name,
                                                          Mabfo4 = (decimal)a.Mabfo4,
                                                          Mab0 = decimal.Parse(a.Mabfo[0].ToString()),
                                                          serial = a.serial,
                                                          SumTed = a.SumTed,
                                                          Tdk = a.Tdk,
                                                          Tgz = 0,
                                                          Vhd1 = lstvahed7.Where(w => w.vahedAs6 == a.Vhd).FirstOrDefault() != null ? lstvahed7.Where(w => w.vahedAs6 == a.Vhd).FirstOrDefault().vahedAs7 : 1,
                                                          Vhd2 = a.Tgz != 0 ? 1 : vahed2,
                                                          visitor_percent = a.visitor_percent,
                                                          SizeKala = a.SizeKala,
                                                          Mab = (decimal)a.Mab,
                                                          Mab2 = (decimal)a.Mab2,
                                                          Mab3 = (decimal)a.Mab3,
                                                          Nsf = a.Nsf,
                                                          USID = DataBase.ClassDataBaseAsan7.USID,
                                                          dateset = DateTime.Now,
                                                          Typep = setProducttype(a.Code),
                                                          companyId = companyid,
                                                          Recycle = false
                                                      }).ToList();


                var connection = new SqlConnection();
                connection.ConnectionString = DataBase.ClassDataBaseAsan7.ConnectionString;
                // All products go to the server in one bulk copy. Only the columns mapped in
                // InsertDataUsingSqlBulkCopyProduct are stored.
                InsertDataUsingSqlBulkCopyProduct(listpdt, connection);
                txbprogress.Text = "0";
                // Reloads all products from the Asan 7 context, so later steps can look up the
                // products just inserted.
                lstProductAsan7 = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Products.ToList();

            }
            catch (Exception ex)
            {
                // The error is reported here and the method returns normally, so callers continue
                // as if convertProduct had finished.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Writes CsCovertPersonAsan rows to Customer. Each mapping pairs a member of the row type,
        /// read through ObjectDataReader, with a destination column. Because explicit mappings are
        /// given, SqlBulkCopy copies only these columns. Group, Rt_Sm_Arz, Tell2, MarriageDate,
        /// CompanyId, ParentCoding and dateset are therefore not stored in Customer.
        /// </summary>
        private static void InsertDataUsingSqlBulkCopyCustomer(IEnumerable<CsCovertPersonAsan> _customerc, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "Customer"
            };
            bulkCopy.ColumnMappings.Add("Code", "Customer_CustomerCode");
            bulkCopy.ColumnMappings.Add("Name", "Customer_Name");
            bulkCopy.ColumnMappings.Add("Parent", "Customer_ParentNum");
            // Gender here holds the SetMahiat result from ConvertCustomerDetail and is stored as
            // the customer type id.
            bulkCopy.ColumnMappings.Add("Gender", "Customer_CustomerType_ID");
            bulkCopy.ColumnMappings.Add("Address", "Customer_Address");
            bulkCopy.ColumnMappings.Add("Atebar_Daftare_chek", "Customer_Credit_ByDocument");
            bulkCopy.ColumnMappings.Add("Atebar_Daftare", "Customer_Credit_NoDocument");
            bulkCopy.ColumnMappings.Add("Ted_Roz_Tasve", "Customer_Clearing_Duration");
            bulkCopy.ColumnMappings.Add("AccountRemainShoInFactor", "Customer_ShowRemAcc_FacPrint");
            bulkCopy.ColumnMappings.Add("NationalCode", "Customer_National_Code");
            // The person's name is stored in Customer_family. Customer_Name receives Name, which
            // ConvertCustomerDetail always sets to an empty string.
            bulkCopy.ColumnMappings.Add("FullName", "Customer_family");
            bulkCopy.ColumnMappings.Add("Email", "Customer_Email");
            bulkCopy.ColumnMappings.Add("PostalCode", "Customer_Postal_Code");
            bulkCopy.ColumnMappings.Add("BirthDate", "Customer_BirthDate");
            bulkCopy.ColumnMappings.Add("Tell", "Customer_Tell");
            bulkCopy.ColumnMappings.Add("Mobile", "Customer_Mobile");
            bulkCopy.ColumnMappings.Add("Fax", "Customer_Fax");
            bulkCopy.ColumnMappings.Add("UserId", "Customer_USID");
            // Links the customer to its Coding row, which stores the same number in Coding_Coding.
            bulkCopy.ColumnMappings.Add("Codingperson", "Customer_Coding");
            bulkCopy.ColumnMappings.Add("Coding_Recycle", "Customer_Recycle");
            bulkCopy.ColumnMappings.Add("CurrencyId", "Customer_CurrencyUnit_ID");
            bulkCopy.ColumnMappings.Add("Customer_SubscriptionCode", "Customer_SubscriptionCode");

            using (DataBase.Class.ObjectDataReader<CsCovertPersonAsan> reader = new DataBase.Class.ObjectDataReader<CsCovertPersonAsan>(_customerc))
            {
                // Streams every row in a single call. A mapping that names a column the
                // destination table lacks makes the copy fail.
                bulkCopy.WriteToServer(reader);
            }
        }

        /// <summary>
        /// Writes one Coding row per person, header rows included, from the same list used for
        /// Customer. Every row gets the _codingcoding passed to ConvertCustomerDetail as
        /// Coding_Parent, and its full name as the title. CompanyId and dateset are stored here,
        /// although Customer does not receive them.
        /// </summary>
        private static void InsertDataUsingSqlBulkCopyCoding(IEnumerable<CsCovertPersonAsan> _customerc, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "Coding"
            };
            bulkCopy.ColumnMappings.Add("UserId", "Coding_USID");
            bulkCopy.ColumnMappings.Add("CompanyId", "Coding_Company_ID");
            bulkCopy.ColumnMappings.Add("Codingperson", "Coding_Coding");
            bulkCopy.ColumnMappings.Add("ParentCoding", "Coding_Parent");
            bulkCopy.ColumnMappings.Add("FullName", "Coding_Title");
            bulkCopy.ColumnMappings.Add("dateset", "Coding_DateSet");
            bulkCopy.ColumnMappings.Add("Coding_Recycle", "Coding_Recycle");


            using (DataBase.Class.ObjectDataReader<CsCovertPersonAsan> reader = new DataBase.Class.ObjectDataReader<CsCovertPersonAsan>(_customerc))
            {
                bulkCopy.WriteToServer(reader);
            }
        }

        /// <summary>
        /// Copies product serial rows. The source and destination names are identical, so the
        /// mappings only limit which columns are written.
        /// </summary>
        private static void InsertDataUsingSqlBulkCopySerialProduct(IEnumerable<AccountingDataContext.ProductSerial> _customerc, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "ProductSerial"
            };
            bulkCopy.ColumnMappings.Add("ProductSerial_FactorDetailID", "ProductSerial_FactorDetailID");
            bulkCopy.ColumnMappings.Add("ProductSerial_ReferID", "ProductSerial_ReferID");
            bulkCopy.ColumnMappings.Add("ProductSerial_Serial", "ProductSerial_Serial");

            using (DataBase.Class.ObjectDataReader<AccountingDataContext.ProductSerial> reader = new DataBase.Class.ObjectDataReader<AccountingDataContext.ProductSerial>(_customerc))
            {
                bulkCopy.WriteToServer(reader);
            }
        }

        /// <summary>
        /// Writes CsConvertProductAsan rows to Product. Mab, Mab2, Mab3, Mabfo4, karton, SumTed,
        /// Tdk, Nsf and SizeKala are built by convertProduct but are not mapped, so they are not
        /// stored. Because convertProduct sets Tgz to 0, Product_RatioSecondTofirst is always 0,
        /// even when Product_UnitSecond is 1.
        /// </summary>
        private static void InsertDataUsingSqlBulkCopyProduct(IEnumerable<CsConvertProductAsan> _Product, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "Product"
            };
            bulkCopy.ColumnMappings.Add("companyId", "Product_Company_ID");

            bulkCopy.ColumnMappings.Add("USID", "Product_USID");
            bulkCopy.ColumnMappings.Add("Vhd1", "Product_UnitFirst_ID");

            bulkCopy.ColumnMappings.Add("Vhd2", "Product_UnitSecond");
            bulkCopy.ColumnMappings.Add("FullName", "Product_Name");

            bulkCopy.ColumnMappings.Add("Tgz", "Product_RatioSecondTofirst");

            bulkCopy.ColumnMappings.Add("Code", "Product_Code");
            bulkCopy.ColumnMappings.Add("Parent", "Product_ParentCode");
            bulkCopy.ColumnMappings.Add("serial", "Product_PrimerySerial");
            // Of the price values, only Mab0, the parsed first Mabfo entry, is written.
            bulkCopy.ColumnMappings.Add("Mab0", "Product_PrimeryFiSale");

            bulkCopy.ColumnMappings.Add("visitor_percent", "Product_VisitorPercent");
            // Typep is the setProducttype result, for example 55 for code 999 and 41 for ordinary
            // products.
            bulkCopy.ColumnMappings.Add("Typep", "Product_Type");
            bulkCopy.ColumnMappings.Add("dateset", "Product_DateSet");
            bulkCopy.ColumnMappings.Add("Recycle", "Product_Recycle");

            using (DataBase.Class.ObjectDataReader<CsConvertProductAsan> reader = new DataBase.Class.ObjectDataReader<CsConvertProductAsan>(_Product))
            {
                bulkCopy.WriteToServer(reader);
            }
        }

        /// <summary>
        /// Copies CsFactormainconvert rows into Factor. amount becomes Factor_TotalAmount,
        /// ActionDate becomes Factor_FactorDate, and AccDocumentId is stored in
        /// Factor_AccountDocID.
        /// </summary>
        private static void InsertBulkFactor(IEnumerable<CsFactormainconvert> _Factor, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "Factor"
            };
            bulkCopy.ColumnMappings.Add("visitorId", "Factor_VisitorID");
            bulkCopy.ColumnMappings.Add("ReferId", "Factor_ReferID");
            bulkCopy.ColumnMappings.Add("Customer_ID", "Factor_CustomerID");
            bulkCopy.ColumnMappings.Add("UserId", "Factor_USID");
            bulkCopy.ColumnMappings.Add("VisitorPercent", "Factor_VisitorPercent");
            bulkCopy.ColumnMappings.Add("ActionDate", "Factor_FactorDate");
            bulkCopy.ColumnMappings.Add("Description", "Factor_Description");
            bulkCopy.ColumnMappings.Add("Dateset", "Factor_DateSet");
            bulkCopy.ColumnMappings.Add("FacturNumber", "Factor_FactorNum");
            bulkCopy.ColumnMappings.Add("Recycle", "Factor_Recycle");
            bulkCopy.ColumnMappings.Add("amount", "Factor_TotalAmount");
            bulkCopy.ColumnMappings.Add("Companyid", "Factor_CompanyID");
            bulkCopy.ColumnMappings.Add("AccDocumentId", "Factor_AccountDocID");

            using (DataBase.Class.ObjectDataReader<CsFactormainconvert> reader = new DataBase.Class.ObjectDataReader<CsFactormainconvert>(_Factor))
            {
                bulkCopy.WriteToServer(reader);
            }
        }

        /// <summary>
        /// Copies ClassFactorDetail rows into FactorDetail. FinalStoreID and the visitor percent go
        /// to columns named with the Factor_ prefix. The second discount amount and percent go to
        /// the columns ending in 12, and FactorDetail_Fee goes to FactorDetail_FeeAmount.
        /// </summary>
        private static void InsertBulkFactorDetail(IEnumerable<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> _Factordt, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "FactorDetail"
            };
            bulkCopy.ColumnMappings.Add("FactorDetail_ReferFactoDetailID", "FactorDetail_ReferFactoDetailID");
            bulkCopy.ColumnMappings.Add("FactorDetail_ProductID", "FactorDetail_ProductID");
            bulkCopy.ColumnMappings.Add("FactorDetail_StoreID", "FactorDetail_StoreID");
            bulkCopy.ColumnMappings.Add("FinalStoreID", "Factor_FinalStoreID");
            bulkCopy.ColumnMappings.Add("FactorDetail_VisitorPercent", "Factor_VisitorPercent");
            bulkCopy.ColumnMappings.Add("FactorDetail_Count", "FactorDetail_Count");
            bulkCopy.ColumnMappings.Add("FactorDetail_ClearingDuration", "FactorDetail_ClearingDuration");
            bulkCopy.ColumnMappings.Add("FactorDetail_Fee", "FactorDetail_FeeAmount");
            bulkCopy.ColumnMappings.Add("FactorDetail_TotalAmount", "FactorDetail_TotalAmount");
            bulkCopy.ColumnMappings.Add("FactorDetail_FactorID", "FactorDetail_FactorID");
            bulkCopy.ColumnMappings.Add("FactorDetail_DiscountAmount", "FactorDetail_DiscountAmount1");
            bulkCopy.ColumnMappings.Add("FactorDetail_DiscountPercent", "FactorDetail_DiscountPercent1");
            bulkCopy.ColumnMappings.Add("FactorDetail_DiscountAmount2", "FactorDetail_DiscountAmount12");
            bulkCopy.ColumnMappings.Add("FactorDetail_DiscountPercent2", "FactorDetail_DiscountPercent12");




            using (DataBase.Class.ObjectDataReader<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> reader = new DataBase.Class.ObjectDataReader<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>(_Factordt))
            {
                bulkCopy.WriteToServer(reader);
            }
        }
        /// <summary>
        /// Copies RowDoc lines into AccountingDocDetail. Each line supplies its document id, coding
        /// id, description, debtor amount and creditor amount.
        /// </summary>
        private static void InsertFactorDocumentdetail(IEnumerable<SharedDLL.DocumentEngine.RowDoc> _DocAccdt, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "AccountingDocDetail"
            };
            bulkCopy.ColumnMappings.Add("AccDocumentID", "AccountingDocDetail_AccDocumentID");
            bulkCopy.ColumnMappings.Add("CodingID", "AccountingDocDetail_Coding");
            bulkCopy.ColumnMappings.Add("Description", "AccountingDocDetail_Description");
            bulkCopy.ColumnMappings.Add("DebtorAmount", "AccountingDocDetail_DebtorAmount");
            bulkCopy.ColumnMappings.Add("CreditorAmount", "AccountingDocDetail_CreditorAmount");


            using (DataBase.Class.ObjectDataReader<SharedDLL.DocumentEngine.RowDoc> reader = new DataBase.Class.ObjectDataReader<SharedDLL.DocumentEngine.RowDoc>(_DocAccdt))
            {
                bulkCopy.WriteToServer(reader);
            }
        }
        /// <summary>
        /// Copies AccountingDocument rows, including AccountingDocument_ID. No SqlBulkCopyOptions
        /// are set, so KeepIdentity is off. If that column is an identity column, the server
        /// assigns its own values instead of the supplied ones.
        /// </summary>
        private static void InsertFactorDocument(IEnumerable<AccountingDataContext.AccountingDocument> _Factordoc, SqlConnection connection)
        {
            var connection1 = new SqlConnection();
            connection1.ConnectionString = DataBase.ClassDataBaseAsan7.ConnectionString;
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "AccountingDocument"
            };

            bulkCopy.ColumnMappings.Add("AccountingDocument_ID", "AccountingDocument_ID");
            bulkCopy.ColumnMappings.Add("AccountingDocument_ReferID", "AccountingDocument_ReferID");
            bulkCopy.ColumnMappings.Add("AccountingDocument_Number", "AccountingDocument_Number");
            bulkCopy.ColumnMappings.Add("AccountingDocument_DateDoc", "AccountingDocument_DateDoc");
            bulkCopy.ColumnMappings.Add("AccountingDocument_DateSet", "AccountingDocument_DateSet");
            bulkCopy.ColumnMappings.Add("AccountingDocument_Description", "AccountingDocument_Description");
            bulkCopy.ColumnMappings.Add("AccountingDocument_IDCode", "AccountingDocument_IDCode");
            bulkCopy.ColumnMappings.Add("AccountingDocument_Recycle", "AccountingDocument_Recycle");
            bulkCopy.ColumnMappings.Add("AccountingDocument_RecycleID", "AccountingDocument_RecycleID");
            bulkCopy.ColumnMappings.Add("AccountingDocument_USID", "AccountingDocument_USID");




            using (DataBase.Class.ObjectDataReader<AccountingDataContext.AccountingDocument> reader = new DataBase.Class.ObjectDataReader<AccountingDataContext.AccountingDocument>(_Factordoc))
            {
                bulkCopy.WriteToServer(reader);
            }
        }
        /// <summary>
        /// Copies BankOperation header rows: date, user, set date, receive/payment id, recycle flag
        /// and the linked accounting document id.
        /// </summary>
        private static void InsertBulkBankOperation(IEnumerable<AccountingDataContext.BankOperation> _Bankop, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "BankOperation"
            };
            bulkCopy.ColumnMappings.Add("BankOperation_Date", "BankOperation_Date");
            bulkCopy.ColumnMappings.Add("BankOperation_USID", "BankOperation_USID");
            bulkCopy.ColumnMappings.Add("BankOperation_DateSet", "BankOperation_DateSet");
            bulkCopy.ColumnMappings.Add("BankOperation_RecivePaymentID", "BankOperation_RecivePaymentID");
            bulkCopy.ColumnMappings.Add("BankOperation_Recycle", "BankOperation_Recycle");
            bulkCopy.ColumnMappings.Add("BankOperation_AccDocumentID", "BankOperation_AccDocumentID");


            using (DataBase.Class.ObjectDataReader<AccountingDataContext.BankOperation> reader = new DataBase.Class.ObjectDataReader<AccountingDataContext.BankOperation>(_Bankop))
            {
                bulkCopy.WriteToServer(reader);
            }
        }
        /// <summary>
        /// The bracketed table name is passed unchanged as the destination, which SqlBulkCopy
        /// accepts. Each detail row carries its BankOperationID, amount, customer, bank, reference,
        /// description and transaction number.
        /// </summary>
        private static void InsertBulkBankOperationdetail(IEnumerable<AccountingDataContext.BankOperationDetail> _Bankopdt, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString)
            {
                DestinationTableName =
                    "[BankOperationDetail]"
            };
            bulkCopy.ColumnMappings.Add("BankOperationDetail_BankOperationID", "BankOperationDetail_BankOperationID");
            bulkCopy.ColumnMappings.Add("BankOperationDetail_Amount", "BankOperationDetail_Amount");
            bulkCopy.ColumnMappings.Add("BankOperationDetail_CustomerID", "BankOperationDetail_CustomerID");
            bulkCopy.ColumnMappings.Add("BankOperationDetail_ReferID", "BankOperationDetail_ReferID");
            bulkCopy.ColumnMappings.Add("BankOperationDetail_BankID", "BankOperationDetail_BankID");
            bulkCopy.ColumnMappings.Add("BankOperationDetail_Description", "BankOperationDetail_Description");
            bulkCopy.ColumnMappings.Add("BankOperationDetail_TransactionNumber", "BankOperationDetail_TransactionNumber");



            using (DataBase.Class.ObjectDataReader<AccountingDataContext.BankOperationDetail> reader = new DataBase.Class.ObjectDataReader<AccountingDataContext.BankOperationDetail>(_Bankopdt))
            {
                bulkCopy.WriteToServer(reader);
            }
        }
        #endregion
    }
}
