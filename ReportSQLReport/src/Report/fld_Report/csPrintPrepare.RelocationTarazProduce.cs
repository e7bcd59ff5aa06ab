/*
 * Builds and displays Stimulsoft reports for bank operations, storage relocations and enter/exit
 * documents, amanat records, taraz balances, produce documents and journal lists. Each method
 * follows one pattern: create a company object and a header object, load a template file chosen by
 * FileName from a per-user folder under RepFile in the current directory, register the data under
 * names the template must match, compile or render, then preview. One method can print directly
 * instead of previewing. These methods use no instance state, and all of them read
 * SharedClassStatic.UserName. Each method catches any exception and passes it to
 * ClassExceptions.exeption, and nothing here rethrows it.
 */
using AccountingDataContext;
using DevExpress.Xpf.Printing;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Amanat;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_TarazClass;
using SharedDLL.fld_ControlClass.Product;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;


namespace Report.fld_Report
{
    public partial class csPrintPrepare
    {
        /// <summary>
        /// Finds the accounting document by Accounting_ID, builds the report header from it, shows
        /// the bank-operation report and returns the document. The returned document is null when
        /// no row matches or when the lookup throws. A caller can pass an open context in dbCon;
        /// otherwise one is opened here.
        /// </summary>
        public AccountingDataContext.AccountingDocument PrintEditBankOperation(string FileName, string _HeaderName, int? USID, int Accounting_ID, List<csOperation> lstoperation, AccountingDataContextDataContext dbCon = null)
        {
            // Declared outside both try blocks so the method can still return whatever was found,
            // even if loading or showing the report fails afterwards.
            AccountingDataContext.AccountingDocument doc = null;
            try
            {
                csHeaderReport reportHeader = null;
                try
                {
                    // Ownership of the context: a supplied dbCon is used but not disposed, so its
                    // lifetime stays with the caller. When none is supplied, the using block
                    // disposes the context it opens before the report is built.
                    if (dbCon == null)
                        using (AccountingDataContextDataContext con = (new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext))
                        {
                            doc = con.AccountingDocuments.FirstOrDefault(y => y.AccountingDocument_ID == Accounting_ID);

                            // Header choice. With no matching document, the number and date are
                            // null and a null USID falls back to 1. With a document, the number is
                            // 0, the date and IDCode come from the row (IDCode falls back to
                            // zero), and a null USID falls back to 0. For example, USID null gives
                            // 1 when the row is missing and 0 when it is found.
                            reportHeader = doc == null ? new csHeaderReport("", null, _HeaderName, null, USID ?? 1, decimal.Zero, "", 0, 0, 0) :
                                    new csHeaderReport("", 0, _HeaderName, doc.AccountingDocument_DateDoc, USID.GetValueOrDefault(0), doc.AccountingDocument_IDCode ?? decimal.Zero, "", 0, 0, 0);
                        }
                    else
                    {
                        doc = dbCon.AccountingDocuments.FirstOrDefault(y => y.AccountingDocument_ID == Accounting_ID);


                        // Uses the same header selection as the owned-context branch, so both
                        // paths produce the same header for the same document.
                        reportHeader = doc == null ? new csHeaderReport("", null, _HeaderName, null, USID ?? 1, decimal.Zero, "", 0, 0, 0) :
                                   new csHeaderReport("", 0, _HeaderName, doc.AccountingDocument_DateDoc, USID.GetValueOrDefault(0), doc.AccountingDocument_IDCode ?? decimal.Zero, "", 0, 0, 0);

                    }
                }
                catch (Exception ex)
                {
                    // Lookup failures are logged and swallowed here. In that case reportHeader
                    // stays null, and the report below is still loaded and shown with a null
                    // EtelaateKoli object.
                    ClassExceptions.exeption(ex, "");
                }

                csCompanyReport company = new csCompanyReport();

                StiReport rep = new StiReport();
                // The template path joins the working directory, RepFile, the current user name
                // and FileName. Each user therefore loads their own copy of a template, and the
                // result depends on the current directory at the moment of the call.
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                // This overload takes three strings, passed here as the same name. The template's
                // data sources must use exactly EtelaateKoli, Sherkat and ListeBanki.
                rep.RegBusinessObject("EtelaateKoli", "EtelaateKoli", "EtelaateKoli", reportHeader);
                rep.RegBusinessObject("Sherkat", "Sherkat", "Sherkat", company);
                rep.RegBusinessObject("ListeBanki", "ListeBanki", "ListeBanki", lstoperation);
                // Compile then Show is the sequence most methods here use.
                // PrintEditBankOperationReport and ShowOperation_CardexPishFactorPrint call Render
                // instead.
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // May be null: no document was found, or the lookup threw.
            return doc;
        }



        /// <summary>
        /// Date-range report of bank operations with no database access. The header carries
        /// StartDate, EndDate and the current user name, and searchheader passes the search
        /// criteria through to the template.
        /// </summary>
        public void PrintEditBankOperationReport(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, int? USID, List<csBankOperationReport> lstoperation, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport company = new csCompanyReport();

                // Date-range header. The same argument pattern appears in several methods below. A
                // null user name becomes an empty string.
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "", 0, 0);
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);



                // Uses the single-name overload. Each name here must match a data source in the
                // template file.
                rep.RegBusinessObject("EditBankOperation", lstoperation);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("SearchHeader", searchheader);
                // Renders instead of compiling before the preview, as
                // ShowOperation_CardexPishFactorPrint also does.
                rep.Render();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints a relocation document from a Factor and its transfer rows, with serial rows
        /// registered separately. A null enterexit throws on the header line, and the catch logs
        /// it, so no report appears.
        /// </summary>
        public void PrintStorageRelocation(string FileName, string _HeaderName, Factor enterexit, List<csFactorDeatailPrint> lstTransfer, List<csProductSerialDocument> lstSerials)
        {
            try
            {

                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                // The header takes the factor's description, number and date. A null Factor_USID
                // becomes 0, and the document amount slot is zero.
                csHeaderReport header = new csHeaderReport(enterexit.Factor_Description, enterexit.Factor_FactorNum, _HeaderName, enterexit.Factor_FactorDate, enterexit.Factor_USID ?? 0, decimal.Zero);
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", header);
                // Serials are registered as their own object, so the template can list them beside
                // the StorageRelocation rows.
                rep.RegBusinessObject("SerialFani", lstSerials);
                rep.RegBusinessObject("StorageRelocation", lstTransfer);



                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Havale counterpart of PrintStorageRelocation. It has no serial list and builds its
        /// header through a longer overload that also receives Havale_ID.
        /// </summary>
        public void PrintStorageRelocationHavale(string FileName, string _HeaderName, Havale enterexit, List<csFactorDeatailPrint> lstTransfer)
        {
            try
            {

                
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                // The description, FishID and date come from the Havale. A null Havale_USID
                // becomes 0.
                csHeaderReport header = new csHeaderReport(enterexit.Havale_Description, enterexit.Havale_FishID, _HeaderName, enterexit.Havale_Date, enterexit.Havale_USID ?? 0, decimal.Zero, "", decimal.Zero, 38, enterexit.Havale_ID);
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", header);
                // Uses the same StorageRelocation name as the Factor version, with
                // csFactorDeatailPrint rows.
                rep.RegBusinessObject("StorageRelocation", lstTransfer);

                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Prints an enter/exit Factor with ClassFactorDetail rows. Customer data is built from the
        /// factor's customer ID.
        /// </summary>
        public void PrintStorageEnterExit(string FileName, string _HeaderName, Factor enterexit, List<ClassFactorDetail> lstEnterExit)
        {
            try
            {
               

                csCompanyReport company = new csCompanyReport();
                // A factor without a customer ID passes 0 to csCustomerReport.
                csCustomerReport customer = new csCustomerReport(enterexit.Factor_CustomerID ?? 0);

                csHeaderReport header = new csHeaderReport(enterexit.Factor_Description, enterexit.Factor_FactorNum, _HeaderName, enterexit.Factor_FactorDate, enterexit.Factor_USID ??0, decimal.Zero);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Customer", customer);
                rep.RegBusinessObject("Header", header);
                // PrintStorageEnterExitOperation registers the same HavaleDetail name but supplies
                // csFactorDeatailPrint rows instead of ClassFactorDetail.
                rep.RegBusinessObject("HavaleDetail", lstEnterExit);
                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Same flow as PrintStorageEnterExit. The difference is the row type registered under
        /// HavaleDetail, which is csFactorDeatailPrint here.
        /// </summary>
        public void PrintStorageEnterExitOperation(string FileName, string _HeaderName, Factor enterexit, List<csFactorDeatailPrint> lstEnterExit)
        {
            try
            {
               
                StiReport rep = new StiReport();

                // A missing Factor_CustomerID is passed as 0.
                csCustomerReport customer = new csCustomerReport(enterexit.Factor_CustomerID ?? 0);

                csCompanyReport company = new csCompanyReport();
                csHeaderReport header = new csHeaderReport(enterexit.Factor_Description, enterexit.Factor_FactorNum, _HeaderName,
                                                        enterexit.Factor_FactorDate, enterexit.Factor_USID ?? 0, decimal.Zero);
                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", header);
                rep.RegBusinessObject("Customer", customer);
                rep.RegBusinessObject("HavaleDetail", lstEnterExit);
                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Lists csAmanat records under a date-range header built from StartDate, EndDate and the
        /// current user name.
        /// </summary>
        public void PrintListReturnProduct(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csAmanat> lstAmanats)
        {
            try
            {

                // داده های مربوط به گزارش
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "", 0, 0);


                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", reportHeader);
                // The list is registered as Amanat. AmanatPrintExitProduct uses the same name but
                // registers a single csAmanat object.
                rep.RegBusinessObject("Amanat", lstAmanats);
                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads one AmanatKala by amanatid and copies it into a csAmanat with the customer's full
        /// name and the product name added. It then previews the report or prints it directly,
        /// depending on IsShowPreview.
        /// </summary>
        public void AmanatPrintExitProduct(string FileName, string _HeaderName, DateTime? StartDate, int amanatid, bool IsShowPreview)
        {
            try
            {

                // If no record is returned, the first member access below throws, and the catch
                // logs it, so nothing is printed.
                AmanatKala maan = new RepositoryService().GetAmanat(amanatid);

                // Separate RepositoryService instances handle the customer and product lookups.
                // This local is a repository, not a StiReport like the rep variables in other
                // methods.
                RepositoryService rep = new RepositoryService();
                // A null customer ID on the record is looked up as 0. If that lookup returns null,
                // building CustomerName throws.
                Customer c = rep.GetCustomer(maan.AmanatKala_CustomerId ?? 0);
                csAmanat amanat = new csAmanat()
                {
                    AmanatID = maan.ID,
                    BillNumber = maan.AmanatKala_BillNumber ?? 0,
                    CustomerID = maan.AmanatKala_CustomerId ?? 0,
                    EndDate = maan.AmanatKala_DatetimeEnd,
                    ProductID = maan.AmanatKala_ProductId ?? 0,
                    GuarantyCertificate = maan.AmanatKala_GuarantyCertificate,
                    Status = maan.AmanatKala_Status,
                    StartDate = maan.AmanatKala_DatetimeStart,
                    CustomerName = c.Customer_Name + " " + c.Customer_family,
                    ProductName = new RepositoryService().GetProduct(maan.AmanatKala_ProductId ?? 0).Product_Name,
                    InputTime = maan.AmanatKala_DatetimeStart
                };

                // Both objects are built from IDs already resolved into amanat, so they receive 0
                // when the record's IDs were null.
                csCustomerReport customer = new csCustomerReport(amanat.CustomerID);
                csProductReport product = new csProductReport(amanat.ProductID);
                // داده های مربوط به گزارش
                StiReport report = new StiReport();
                csCompanyReport company = new csCompanyReport();
                // The header uses the record's bill number but takes its date from the StartDate
                // argument, not from the record.
                csHeaderReport reportHeader = new csHeaderReport("", amanat.BillNumber, _HeaderName, StartDate, SharedClassStatic.UserName ?? "",
                    "", "", "", "", 0, "", "", "");


                report.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                // These registration names (Sherkat, EtelateKoli, Moshtari, product) differ from
                // the English names used elsewhere. Templates for this method must use these exact
                // names.
                report.RegBusinessObject("Sherkat", company);
                report.RegBusinessObject("EtelateKoli", reportHeader);
                report.RegBusinessObject("Amanat", amanat);
                report.RegBusinessObject("Moshtari", customer);
                report.RegBusinessObject("product", product);

                report.Compile();
                // When IsShowPreview is true, a preview opens. When it is false, the report goes
                // to Print with false as its only argument.
                if (IsShowPreview)
                    report.Show();
                else
                    report.Print(false);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Prints the Bestankari and Bedehkari balance lists side by side with the two totals in
        /// the header. Before the report is built, both lists are padded to the same length.
        /// </summary>
        public void PrintTarazKol(string FileName, string _HeaderName, int? USID, DateTime? date, List<ClassTaraz> BalanceBes,
                                 List<ClassTaraz> BalanceBed, string _sumDaraee , string _sumBedehi , csSearchHeader searchHeader)
        {
            try
            {
                // Padding adds empty ClassTaraz rows to the shorter list so the two columns line
                // up row for row. For example, 5 Bes rows and 3 Bed rows add 2 blanks to Bed.
                // Equal counts add nothing. A null list throws here, and the catch logs it.
                if (BalanceBes.Count > BalanceBed.Count)
                {
                    var _count = BalanceBes.Count - BalanceBed.Count;
                    for (int i = 0; i < _count; i++)
                    {
                        // The blanks are added to the caller's own list objects, so the caller
                        // sees the padded lists after the call.
                        BalanceBed.Add(new ClassTaraz());
                    }
                }
                else if (BalanceBes.Count < BalanceBed.Count)
                {
                    var _count = BalanceBed.Count - BalanceBes.Count;
                    for (int i = 0; i < _count; i++)
                    {
                        BalanceBes.Add(new ClassTaraz());
                    }
                }

                var stiReport = new StiReport();
                  csCompanyReport company = new csCompanyReport();
                  // This header overload carries the title, the two total strings and USID, where
                  // a null USID becomes 1.
                  csHeaderReport reportHeader = new csHeaderReport(_HeaderName , USID ?? 1, _sumDaraee, _sumBedehi,  0);


                  stiReport.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                  stiReport.RegBusinessObject("Company" , company);
                  stiReport.RegBusinessObject("SearchHeader" , searchHeader);
                  stiReport.RegBusinessObject("Header" , reportHeader);
                  stiReport.RegBusinessObject("Bestankari" , BalanceBes);
                  stiReport.RegBusinessObject("Bedehkari" , BalanceBed);
                  stiReport.Compile();
                  stiReport.Show();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Date-range report over csAllHavale rows, registered as Detail, with the search criteria
        /// passed through.
        /// </summary>
        public void SearchEditStoragePrint(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csAllHavale> lstCash, csSearchHeader searchheader)
        {
            try
            {
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "", 0, 0);

                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("Detail", lstCash);
                rep.RegBusinessObject("SearchHeader", searchheader);
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Date-range report over ClassFactor rows, registered as Factor.
        /// </summary>
        public void SearchFactorPrintArzi(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<ClassFactor> lstfactors)
        {
            try
            {
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "", 0, 0);

                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("Factor", lstfactors);
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Date-range report over csProductAllItemReport rows, registered as ProductAllItem.
        /// </summary>
        public void ProductCardexWithAllItemPrint(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csProductAllItemReport> lstProducts)
        {
            try
            {
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "", 0, 0);

                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("ProductAllItem", lstProducts);
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Prints a two-column taraz list with the search criteria. The header has no number or
        /// date.
        /// </summary>
        public void PrintTarazTwoColumn(string FileName, string _HeaderName, int? USID, List<ClassTaraz> TarazTwoColumn
                                        , csSearchHeader searchHeader)
        {
            try
            {

                // داده های مربوط به گزارش
                StiReport stiReport = new StiReport();
                csCompanyReport company = new csCompanyReport();
                // A null USID becomes 1, and the amount slot is zero.
                csHeaderReport reportHeader = new csHeaderReport("", null, _HeaderName, null,         
                    USID ?? 1, decimal.Zero);

                stiReport.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                stiReport.RegBusinessObject("Company", company);
                stiReport.RegBusinessObject("SearchHeader", searchHeader);
                stiReport.RegBusinessObject("Header", reportHeader);
                stiReport.RegBusinessObject("TarazTwoColumn", TarazTwoColumn);
                stiReport.Compile();
                stiReport.Show();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow as PrintTarazTwoColumn, with the header built the same way.
        /// </summary>
        public void PrintTarazFourColumn(string FileName, string _HeaderName, int? USID, List<ClassTaraz> tTarazFourColumn
                                        , csSearchHeader searchHeader)
        {
            try
            {

                // داده های مربوط به گزارش
                StiReport stiReport = new StiReport();
                csCompanyReport company = new csCompanyReport();
                csHeaderReport reportHeader = new csHeaderReport("", null, _HeaderName, null,
                    USID ?? 1, decimal.Zero);

                stiReport.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                stiReport.RegBusinessObject("Company", company);
                stiReport.RegBusinessObject("SearchHeader", searchHeader);
                stiReport.RegBusinessObject("Header", reportHeader);
                // The four-column list is registered under the TarazTwoColumn name, so the
                // four-column template must use that name.
                stiReport.RegBusinessObject("TarazTwoColumn", tTarazFourColumn);
                stiReport.Compile();
                stiReport.Show();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Date-range report over csProduceList rows, registered as Produce.
        /// </summary>
        public void PrintProduceDocumentList(string FileName, string _HeaderName, int? USID, List<csProduceList> list, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                // داده های مربوط به گزارش
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "" , 0 ,0);


                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("Produce", list);
                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Date-range report over csProduceDetail rows, registered as ProducedProducts.
        /// </summary>
        public void PrintProducedProducts(string FileName, string _HeaderName, int? USID, List<csProduceDetail> list, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                // داده های مربوط به گزارش
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "", 0, 0);


                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                // Uses the three-name overload, like PrintEditBankOperation, with one repeated
                // name per object.
                rep.RegBusinessObject("Company", "Company", "Company", company);
                rep.RegBusinessObject("Header", "Header", "Header", reportHeader);
                rep.RegBusinessObject("ProducedProducts", "ProducedProducts", "ProducedProducts", list);
                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints one produce document. The header carries description and DocNumber, and a null
        /// USID becomes 1.
        /// </summary>
        public void PrintProduceDetail(string FileName, string _HeaderName, int? USID, List<csProduceDetail> list, string description, decimal DocNumber)
        {
            try
            {
                // داده های مربوط به گزارش
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                 csHeaderReport reportHeader = new csHeaderReport(description, null, _HeaderName, null,
                    USID ?? 1, DocNumber);


                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("ProduceDetail", list);
                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Date-range report over journal cardex rows, registered as Rozname.
        /// </summary>
        public void DaftarRoznamehKolPrint(string FileName, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<csJornalCardex> list)
        {
            try
            {
                // داده های مربوط به گزارش
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                // The header title is the fixed text literal shown, with the date range and the
                // current user name.
                csHeaderReport reportHeader = new csHeaderReport("", "", null, "دفتر روزنامه/ کل", StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "",0 ,0);


                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("Company", company);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("Rozname", list);
                rep.Compile();
                rep.Show();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Date-range report over csProductCardex rows, registered as PishFactor, with the search
        /// criteria passed through.
        /// </summary>
        public void ShowOperation_CardexPishFactorPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csProductCardex> PishFactor,
                                                        csSearchHeader searchheader)
        {
            try
            {
                // داده های مربوط به گزارش
                StiReport rep = new StiReport();
                csCompanyReport company = new csCompanyReport();
                // اطلاعات تعیین شده در هدر
                csHeaderReport reportHeader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "",
                    SharedClassStatic.UserName ?? "", "", "", 0, 0);

                rep.Load(Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                rep.RegBusinessObject("PishFactor", PishFactor);
                rep.RegBusinessObject("Header", reportHeader);
                rep.RegBusinessObject("SearchHeader", searchheader);
                rep.RegBusinessObject("Company", company);
                // Renders before the preview instead of compiling, the same sequence as
                // PrintEditBankOperationReport.
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }


}
