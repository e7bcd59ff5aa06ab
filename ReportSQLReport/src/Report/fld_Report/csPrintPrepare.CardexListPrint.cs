/*
 * Builds Stimulsoft reports for accounting documents, cheques, factor lists, customer and product
 * cardex lists, product statistics and simple lists, then prints them or shows a preview. Each
 * method follows the same sequence: create company and header objects, load a template from a
 * per-user folder under RepFile in the current working directory, register data objects under
 * fixed names, then compile or render and show or print. The registration names are what the
 * template's data sources bind to, so renaming one breaks the matching template. Every method
 * catches all exceptions and passes them to SharedDLL.ClassExceptions.exeption instead of
 * rethrowing. Only AccountingDocumentPrint returns a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report;
using AccountingDataContext;
using System.Windows.Forms;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.DocumentEngine;
using System.Data.SqlClient;
using SharedDLL.fld_ControlClass.fld_Numerator;

namespace Report.fld_Report
{
    public partial class csPrintPrepare
    {
        /// <summary>
        /// Prints or previews one accounting document and returns the document id placed in the
        /// header. Refer 99 reads the document row and its detail lines straight from the database.
        /// Any other Refer value builds a csDocumentPrint from _DocumentId and always previews,
        /// ignoring ISDirectPrint and showPrintDialog_InDirectPrint. The return value starts at 0
        /// and is set before the template loads. A failure before that point returns 0, and a later
        /// failure still returns the id already set.
        /// </summary>
        public decimal? AccountingDocumentPrint(int _DocumentId, int Refer, string FileName, int? USID, string _HeaderName, bool ISDirectPrint = false, bool showPrintDialog_InDirectPrint = false)
        {
            // Stays 0 if an exception occurs before either branch assigns it.
            decimal? Documentid = 0;
            try
            {
                // The context comes from the shared factory and is disposed when the using block
                // ends, so the query below must run inside it.
                using (AccountingDataContextDataContext Papdb = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (Refer == 99)
                    {
                        // Detail lines are fetched by a separate class before the header row is
                        // read; they are registered below as the "Sanad" source.
                        List<csDetailDocument> lstDetail = new Report.SQLReport.Classess.ClassFillMyForm().FillPrintDocument(_DocumentId);
                        // Only rows not marked as recycled qualify, where a null flag counts as
                        // not recycled. If no row matches, Document is null, the next line throws,
                        // the catch handles it, and the method returns 0.
                        AccountingDocument Document = (from w in Papdb.AccountingDocuments
                                                       where w.AccountingDocument_IDCode == _DocumentId && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null)
                                                       select w).FirstOrDefault();
                        // Missing document or set dates fall back to the current time instead of
                        // leaving the header empty.
                        DateTime Date = Document.AccountingDocument_DateDoc ?? DateTime.Now;
                        DateTime Datemilady = Document.AccountingDocument_DateSet ?? DateTime.Now;
                        string Description = Document.AccountingDocument_Description;
                        // A null id code becomes 0. The same value is passed twice to the header
                        // constructor and also becomes the return value.
                        decimal DocumentID = Document.AccountingDocument_IDCode ?? 0;
                        int UserNumber = Document.AccountingDocument_USID ?? 0;
                        csCompanyReport Sherkat = new csCompanyReport();
                        csHeaderReport EtelaahtKoli = new csHeaderReport(Description, DocumentID, _HeaderName, Date, UserNumber, DocumentID);
                        Documentid = DocumentID;
                        StiReport Report = new StiReport();
                        // The path is the working directory, then RepFile, then a folder named
                        // after the logged-in user, then FileName. Changing the working directory
                        // or SharedClassStatic.UserName changes which template loads.
                        Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                        Report.RegBusinessObject("EtelateKoli", EtelaahtKoli);
                        Report.RegBusinessObject("Sherkat", Sherkat);
                        Report.RegBusinessObject("Sanad", lstDetail);
                        // Direct printing skips the preview. The flag decides whether the printer
                        // dialog appears first.
                        if (ISDirectPrint)
                        {
                            Report.Print(showPrintDialog_InDirectPrint);
                        }
                        else
                        {
                            // The preview path compiles the template before showing it. The
                            // direct-print path above does not call Compile.
                            Report.Compile();
                            Report.Show();
                        }

                    }
                    else
                    {
                        // Non-99 documents are loaded by csDocumentPrint, whose number,
                        // description, date and user fill the header.
                        csDocumentPrint Document = new csDocumentPrint(_DocumentId);
                        csCompanyReport Sherkat = new csCompanyReport();
                        csHeaderReport EtelaahtKoli = new csHeaderReport(Document.Description, Document.DocumentNumber, _HeaderName, Document.DateDoc, Document.UserID,
                            Document.DocumentNumber);
                        Documentid = Document.DocumentNumber;
                        StiReport Report = new StiReport();
                        Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                        Report.RegBusinessObject("EtelateKoli", EtelaahtKoli);
                        Report.RegBusinessObject("Sherkat", Sherkat);
                        Report.RegBusinessObject("Sanad", Document.lstDocDetail);
                        Report.Compile();
                        Report.Show();
                    }
                }

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
            return Documentid;
        }
        /// <summary>
        /// Previews a printout of the cheques in lstSelectChequ for one bank. The title is
        /// _HeaderName followed by the bank's name, and dateopetation is the header date. Refer is
        /// not used in the body.
        /// </summary>
        public void PrintCheque(int BankID, int Refer, string FileName, int? USID, string _HeaderName, List<ListeChek> lstSelectChequ, DateTime? dateopetation)
        {
            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                BankInfo Bank = new BankInfo(BankID);
                // The header has an empty description and id 0. A null USID becomes user 1.
                csHeaderReport EtelaahtKoli = new csHeaderReport("", 0, _HeaderName + Bank.NameBank, dateopetation, USID ?? 1);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("EtelateKoli", EtelaahtKoli);
                Report.RegBusinessObject("Bank", Bank);
                Report.RegBusinessObject("Chek", lstSelectChequ);
                Report.RegBusinessObject("Sherkat", Sherkat);
                Report.Compile();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
        /// <summary>
        /// Shows the given factor list with a header covering StartDate to EndDate and carrying
        /// ReferID. This method renders before showing and does not compile.
        /// </summary>
        public void PishFactorPrint(int ReferID, string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csFactor> lstFactor)
        {
            try
            {
                StiReport Report = new StiReport();
                csCompanyReport Sherkat = new csCompanyReport();
                // The current user name goes into the header, with an empty string when it is
                // null. ReferID fills the last constructor argument, where the other date-range
                // reports pass 0.
                csHeaderReport EtelaahtKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName ?? "", "", "", 0, ReferID);
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                // This template binds to the names Factor, Header and Company, not the EtelateKoli
                // and Sherkat names used for documents.
                Report.RegBusinessObject("Factor", lstFactor);
                Report.RegBusinessObject("Header", EtelaahtKoli);
                Report.RegBusinessObject("Company", Sherkat);
                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
        /// <summary>
        /// Previews a customer's cardex for a date range, with an optional detail list. It
        /// registers with the category, name and alias overload, so the template must expose each
        /// source under those exact names.
        /// </summary>
        public void CustomerCardexPrint(string FileName, int customerid, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csCardex> lstCardex, List<csCardex> lstCardexDetial = null)
        {

            try
            {

                csCustomerReport Customer = new csCustomerReport(customerid);
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName ?? "", "", "", 0, 0);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("Header", "Header", "Header", EtelaahtKoli);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                Report.RegBusinessObject("Customer", "Customer", "Customer", Customer);
                // The list is registered under the name "CardexPrint", but its name and alias are
                // both "Cardex".
                Report.RegBusinessObject("CardexPrint", "Cardex", "Cardex", lstCardex);
                // Registered even when the default null is kept, so templates that use this source
                // must allow it to be empty.
                Report.RegBusinessObject("lstCardexDetial", "lstCardexDetial", "lstCardexDetial", lstCardexDetial);
                Report.Compile();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Previews a customer cardex with remaining balances. Before registering, the cardex rows
        /// are projected into CardexPrint objects rather than passed through as is. A null
        /// lstCardex throws inside Select, and the catch absorbs it.
        /// </summary>
        public void CustomerCardexRemainPrint(string FileName, int customerid, int? USID, string _HeaderName
           , DateTime? StartDate, DateTime? EndDate, List<csCardex> lstCardex, List<csCardexRemainCustomer> lstCardexRemain)
        {

            try
            {
                csCustomerReport Customer = new csCustomerReport(customerid);
                // Null debit, credit and remain amounts become 0, and a null date becomes "". A
                // row with Bedehkar null and Bestankar 250 gives Bedehkar 0 and Bestankar 250. The
                // date keeps only its day part, formatted in the current culture's short date
                // pattern.
                List<CardexPrint> csCardePrint = lstCardex.Select(c => new CardexPrint
                {
                    MasterID = System.Convert.ToInt32(c.row),
                    Bedehkar = c.Bedehkar ?? 0,
                    Bestankar = c.Bestankar ?? 0,
                    Count = c.Count,
                    Date = c.Date == null ? "" : c.Date.Value.Date.ToShortDateString(),
                    Description = c.Description,
                    Remain = c.Remain ?? 0,
                }).ToList<CardexPrint>();
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName ?? "", "", "", 0, 0)
                ;
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("Header", "Header", "Header", EtelaahtKoli);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                Report.RegBusinessObject("Customer", "Customer", "Customer", Customer);
                // The projected list is registered, not lstCardex, so template fields must match
                // CardexPrint's members.
                Report.RegBusinessObject("CardexPrint", "Cardex", "Cardex", csCardePrint);
                Report.RegBusinessObject("CardexRemainCustomer", "CardexRemainCustomer", "CardexRemainCustomer", lstCardexRemain);
                Report.Compile();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Previews cardex detail lines for one customer, together with the search criteria the
        /// caller used. It renders rather than compiles. Its header is registered as "Header1", so
        /// a template written for the "Header" name will not bind to it.
        /// </summary>
        public void CustomerDetailCardexPrint(string FileName, int customerid, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csCardex> lstCardex, csSearchHeader searchHeader)
        {

            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName ?? "", "", "", 0, 0);
                csCustomerReport Customer = new csCustomerReport(customerid);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("CustomerDetail", lstCardex);
                Report.RegBusinessObject("Customer", Customer);
                Report.RegBusinessObject("Company", Sherkat);
                Report.RegBusinessObject("SearchHeader", searchHeader);
                Report.RegBusinessObject("Header1", EtelaahtKoli);
                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
        
        /// <summary>
        /// Previews a list of products together with one defining product and a date-range header.
        /// Each object is registered under the same string for category, name and alias.
        /// </summary>
        public void MonitoringAttributeProductPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, SharedDLL.fld_ControlClass.csProduct product, List<SharedDLL.fld_ControlClass.csProduct> lstProduct)
        {
            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName ?? "", "", "", 0, 0);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                Report.RegBusinessObject("ListProduct", "ListProduct", "ListProduct", lstProduct);
                Report.RegBusinessObject("ProductDef", "ProductDef", "ProductDef", product);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                Report.RegBusinessObject("Header", "Header", "Header", EtelaahtKoli);

                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
        
        /// <summary>
        /// Previews a filtered customer list. It uses the two-argument header overload with id 0,
        /// so no date range or user appears in the header.
        /// </summary>
        public void CustomerListPrint(string FileName,  string _HeaderName, List<SharedDLL.fld_ControlClass.csCustomer> lstCustomer, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport(_HeaderName, 0);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                // The template must define a source called lstCustomer whose fields match
                // SharedDLL.fld_ControlClass.csCustomer.
                Report.RegBusinessObject("lstCustomer", lstCustomer);
                Report.RegBusinessObject("Header", EtelaahtKoli);
                Report.RegBusinessObject("SearchHeader", searchheader);
                Report.RegBusinessObject("Company", Sherkat);

                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
        
        /// <summary>
        /// Previews numerator search results with the criteria in searchheader, registered under
        /// the name "ListNumerator".
        /// </summary>
        public void SearchNumeratorPrint(string FileName, string _HeaderName, List<csNumerator> lstNumerator, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport(_HeaderName, 0);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                Report.RegBusinessObject("ListNumerator", lstNumerator);
                Report.RegBusinessObject("Header", EtelaahtKoli);
                Report.RegBusinessObject("SearchHeader", searchheader);
                Report.RegBusinessObject("Company", Sherkat);

                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Uses the same source names as SearchNumeratorPrint but passes csProductSerial items. A
        /// template made for one method only binds here if its fields exist on both item types.
        /// </summary>
        public void SearchNumeratorPrint1(string FileName, string _HeaderName, List<csProductSerial> lstNumerator, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport(_HeaderName, 0);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                Report.RegBusinessObject("ListNumerator", lstNumerator);
                Report.RegBusinessObject("Header", EtelaahtKoli);
                Report.RegBusinessObject("SearchHeader", searchheader);
                Report.RegBusinessObject("Company", Sherkat);

                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
        /// <summary>
        /// Previews a numerator list without search criteria. The list is registered under the name
        /// "lstCustomer", so the template must use that name even though the items are csNumerator.
        /// </summary>
        public void NumeratorPrintDoNotUse(string FileName, string _HeaderName, List<csNumerator> lstNumerator)
        {
            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport(_HeaderName, 0);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                Report.RegBusinessObject("lstCustomer", lstNumerator);
                Report.RegBusinessObject("Header", EtelaahtKoli);
                Report.RegBusinessObject("Company", Sherkat);

                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Previews a plain product list with the minimal header and the company block, rendered
        /// before showing.
        /// </summary>
        public void ProductListPrint(string FileName, string _HeaderName, List<SharedDLL.fld_ControlClass.csProduct> lstProduct)
        {
            try
            {
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport(_HeaderName, 0);
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("lstProduct", lstProduct);
                Report.RegBusinessObject("Header", EtelaahtKoli);
                Report.RegBusinessObject("Company", Sherkat);

                Report.Render();
                Report.Show();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Previews one product's cardex for a date range, optionally limited to a store. Remain
        /// and AvrageMozun arrive as strings and are parsed before going into the product summary,
        /// and the store name, if any, goes into the header.
        /// </summary>
        public void ProductCardexPrint(string FileName, int? USID, int ProductID, string _HeaderName, string Remain, string AvrageMozun
            , DateTime? StartDate, DateTime? EndDate, List<SharedDLL.fld_ControlClass.Product.csProductCardex> lstProduct, int? _Storeid)
        {   
            try
            {
               
                string stname = "";
                // A null _Storeid already makes the comparison false, so only positive ids trigger
                // the lookup. If no storage has that id, FirstOrDefault returns null, reading
                // Storage_Name throws, and the catch handles it.
                if (_Storeid > 0 && _Storeid != null)
                {
                    stname = new RepositoryService().GetStorage().Where(w => w.Storage_ID == _Storeid).FirstOrDefault().Storage_Name;
                }

                // TryParse uses the current culture and yields 0 on failure, so "12.5" becomes
                // 12.5 where the decimal separator is a dot, and an empty or non-numeric string
                // becomes 0 without an error.
                decimal Rremain, RAvrageMozun;
                decimal.TryParse(Remain, out Rremain);
                decimal.TryParse(AvrageMozun, out RAvrageMozun);

                // The third value passed to the product summary is always 0 here.
                csProductReport Product = new csProductReport(ProductID, Rremain, 0, RAvrageMozun); 
                csHeaderReport EtelaahtKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName ?? "", stname, "", 0, 0);
                csCompanyReport Sherkat = new csCompanyReport();
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("Header1", "Header1", "Header1", EtelaahtKoli);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                Report.RegBusinessObject("Product", "Product", "Product", Product);
                // The cardex rows use the name "DataReport" with alias "Cardex", and the header is
                // "Header1", unlike the customer cardex reports.
                Report.RegBusinessObject("DataReport", "Cardex", "Cardex", lstProduct);
                Report.Render();
                Report.Show();

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }

        
        
        /// <summary>
        /// Previews product statistics. The optional store, group and parent product names go into
        /// the header; each defaults to an empty string.
        /// </summary>
        public void AmareProductPrint(string FileName, int? USID, string _HeaderName,
            List<ClassAmarProduct> lstAmareProduct, csSearchHeader searchheader, string _StoreName = "", string _GroupName = "", string _ParentProductName = "")
        {
            try
            {
                
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport HeaderReport = new csHeaderReport("", null, _HeaderName, null, SharedDLL.SharedClassStatic.UserName ?? "", _StoreName, _GroupName, _ParentProductName, "", 0, "", "", "");
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("Header", "Header", "Header", HeaderReport);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                Report.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);
                // The statistics list has the name "Amar" but alias "Data".
                // MinMaxOrderproductPrint registers the same list type under the name "Data".
                Report.RegBusinessObject("Amar", "Data", "Data", lstAmareProduct);
                Report.Compile();
                Report.Show();

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }

        /// <summary>
        /// Previews min/max order data from the same ClassAmarProduct list type as
        /// AmareProductPrint, with empty store, group and parent names.
        /// </summary>
        public void MinMaxOrderproductPrint(string FileName, int? USID, string _HeaderName,
            List<ClassAmarProduct> lstAmareProduct, csSearchHeader searchheader)
        {
            try
            {

                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport HeaderReport = new csHeaderReport("", null, _HeaderName, null, SharedDLL.SharedClassStatic.UserName ?? "", "", "", "", "", 0, "", "", "");
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("Header", "Header", "Header", HeaderReport);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                Report.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);
                Report.RegBusinessObject("Data", "Data", "Data", lstAmareProduct);
                Report.Compile();
                Report.Show();

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
       
        /// <summary>
        /// Previews a list of customer documents as the "lstCheque" source, with a header carrying
        /// only the title and the user name.
        /// </summary>
        public void ReturnChequePrint(string FileName, int? USID, string _HeaderName,
            List<csCustomerDocumnet> lstCheque)
        {
            try
            {

                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport HeaderReport = new csHeaderReport("", null, _HeaderName, null, SharedDLL.SharedClassStatic.UserName ?? "", "", "", "", "", 0, "", "", "");
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                Report.RegBusinessObject("Header", "Header", "Header", HeaderReport);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                Report.RegBusinessObject("lstCheque", "lstCheque", "lstCheque", lstCheque);
                Report.Compile();
                Report.Show();

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }
        
        /// <summary>
        /// Previews customer account statistics. TypeRemain goes into the header, in the argument
        /// slot that the statistics report leaves empty.
        /// </summary>
        public void AmareAshkhasPrint(string FileName, int? USID, string _HeaderName,
           List<ClassCustomerAccount> lstAmareAshkhas, string TypeRemain)
        {
            try
            {

                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport EtelaahtKoli = new csHeaderReport("", null, _HeaderName, null, SharedDLL.SharedClassStatic.UserName ?? "", "", "", "", TypeRemain, 0, "", "", "");
                StiReport Report = new StiReport();
                Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                // These names, EttelaateKolli and Sherkat, differ in spelling from the EtelateKoli
                // name used for documents, and the template must match them exactly.
                Report.RegBusinessObject("EttelaateKolli", EtelaahtKoli);
                Report.RegBusinessObject("Sherkat", Sherkat);
                Report.RegBusinessObject("AmareAshkhas", lstAmareAshkhas);
                Report.Compile();
                Report.Show();

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc);
            }
        }


    }
}
