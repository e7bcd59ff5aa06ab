/*
 * Builds Stimulsoft report previews for opening balances, cheques, profit and loss, stock, cardex
 * and similar listings. Each method follows one path: it usually creates a csCompanyReport and a
 * csHeaderReport holding the title, dates and user name. It then loads a template chosen by
 * FileName from a per-user folder, registers the caller's data under fixed names and renders or
 * compiles before Show opens the preview. The only shared state read is
 * SharedDLL.SharedClassStatic.UserName, which selects the template folder and fills the header's
 * user field. Most methods catch any exception and pass it to SharedDLL.ClassExceptions.exeption,
 * but HavalePrint, MojodiAnbar and MonthlyRemainCustomerPrint have no try block.
 */
using Stimulsoft.Report;
using Stimulsoft.Report.Print;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Report.fld_Report
{
    public partial class csPrintPrepare
    {

        /// <summary>
        /// Previews one cheque: chequprint is bound as "chequprint" alongside the header and
        /// company objects, and the header receives both StartDate and EndDate, so the template can
        /// print the period next to the cheque.
        /// </summary>
        public void ChequPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ chequprint)
        {
            try
            {

                csCompanyReport companyreport = new csCompanyReport();
                // A null UserName becomes "", so the header never gets null for the user field; in
                // this 13-argument overload StartDate and EndDate are the fifth and sixth
                // arguments.
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                // A fresh StiReport per call means business objects registered for one preview
                // never leak into another.
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                // The names given to RegBusinessObject must match the business object names inside
                // the template file; renaming either side leaves that part of the report without
                // data.
                rep.RegBusinessObject("chequprint", chequprint);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);

                // Render builds the pages first, so Show opens an already rendered report.
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                // A failure while loading, binding, rendering or showing ends here; the exception
                // goes to the shared handler with an empty second argument and does not reach the
                // caller from this method.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Previews a list of currency-order figures bound as "Amar". It uses the other
        /// csHeaderReport overload, in which the title is the third argument and no dates are
        /// passed.
        /// </summary>
        public void ArziAmareProductPrint(string FileName, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_ListClass.csCurrencyOrderAmar> lstAmareProduct)
        {
            try
            {



                csCompanyReport companyreport = new csCompanyReport();
                // In this overload the user name is the fifth argument; the numeric 0 and the
                // empty strings fill the remaining positions.
                csHeaderReport _header = new csHeaderReport("", null, _HeaderName, null, SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", "", "", 0, "", "", "");

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                // The four-argument RegBusinessObject overload takes category, name and alias
                // before the value; the same string is passed for all three.
                rep.RegBusinessObject("Header", "Header", "Header", _header);
                rep.RegBusinessObject("Company", "Company", "Company", companyreport);
                rep.RegBusinessObject("Amar", "Amar", "Amar", lstAmareProduct);
                // This path calls Compile rather than Render before Show, unlike ChequPrint and
                // the Begining* methods.
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Previews opening customer balances. lstCardex is bound as "Customer_Account", the same
        /// name BeginingALL uses, so one template section can read data from either method.
        /// </summary>
        public void BeginingCustomer(string FileName, int? USID, string _HeaderName, DateTime? StartDate, List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> lstCardex)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                // Only StartDate is passed; the end-date and seventh positions are null, so the
                // header carries a single date.
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                rep.RegBusinessObject("Customer_Account", lstCardex);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("Header", _header);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews opening product balances bound as "Product"; apart from the list type and name
        /// it matches BeginingCustomer step for step.
        /// </summary>
        public void BeginingProduct(string FileName, int? USID, string _HeaderName, DateTime? StartDate, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstCardex)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                rep.RegBusinessObject("Product", lstCardex);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("Header", _header);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews opening cash and bank balances. It takes the same AccontCoding list type as
        /// BeginingCustomer but binds it as "Bank_Cash", so the template decides which section the
        /// rows fill.
        /// </summary>
        public void BeginingCashBank(string FileName, int? USID, string _HeaderName, DateTime? StartDate, List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> lstCardex)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                rep.RegBusinessObject("Bank_Cash", lstCardex);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("Header", _header);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews opening received cheques bound as "Customer_Cheque", the name BeginingALL uses
        /// for its lstCustomerCheque list.
        /// </summary>
        public void BeginingRecieveCheque(string FileName, int? USID, string _HeaderName, DateTime? StartDate, List<SharedDLL.DocumentEngine.csListCheckDocument> lstCardex)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                rep.RegBusinessObject("Customer_Cheque", lstCardex);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("Header", _header);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews opening owner documents bound as "Owner_Document", matching the name
        /// BeginingALL registers for lstOwnerDocument.
        /// </summary>
        public void BeginingOwnerCheque(string FileName, int? USID, string _HeaderName, DateTime? StartDate, List<SharedDLL.DocumentEngine.csOwnerDocument> lstCardex)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                rep.RegBusinessObject("Owner_Document", lstCardex);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("Header", _header);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Uses the same csListCheckDocument type as BeginingRecieveCheque but binds the list as
        /// "Cheque_Document", so one type can feed two differently named template sections.
        /// </summary>
        public void BeginingInAccountCheque(string FileName, int? USID, string _HeaderName, DateTime? StartDate, List<SharedDLL.DocumentEngine.csListCheckDocument> lstCardex)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                rep.RegBusinessObject("Cheque_Document", lstCardex);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("Header", _header);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews cheque groups over a date range. It binds the csSearchHeader object so the
        /// template can print the search criteria, and it uses the four-argument RegBusinessObject
        /// overload throughout.
        /// </summary>
        public void OwnerDocumentPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<SharedDLL.fld_ControlClass.ChequAvrage.ChequeGroup> lstDetail, string NameChequeGroup, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                // StartDate and EndDate both go to the header, unlike the single-date Begining*
                // methods.
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Header", "Header", "Header", _header);
                rep.RegBusinessObject("Company", "Company", "Company", companyreport);
                rep.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);
                rep.RegBusinessObject("ChequeGroup", "ChequeGroup", "ChequeGroup", lstDetail);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Registers all six opening-balance lists under exactly the names used by
        /// BeginingCustomer, BeginingProduct, BeginingCashBank, BeginingRecieveCheque,
        /// BeginingOwnerCheque and BeginingInAccountCheque. A template combining those sections can
        /// therefore be driven by this one call.
        /// </summary>
        public void BeginingALL(string FileName, int? USID, string _HeaderName, DateTime? StartDate, List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> lstCustomer, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstProduct, List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> lstCashBank, List<SharedDLL.DocumentEngine.csListCheckDocument> lstCustomerCheque, List<SharedDLL.DocumentEngine.csOwnerDocument> lstOwnerDocument, List<SharedDLL.DocumentEngine.csListCheckDocument> lstInAccount)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);

                // lstCustomer and lstCashBank share a type but must stay under their separate
                // names; swapping them would put cash and bank rows into the customer section.
                rep.RegBusinessObject("Customer_Account", lstCustomer);
                rep.RegBusinessObject("Product", lstProduct);
                rep.RegBusinessObject("Bank_Cash", lstCashBank);
                rep.RegBusinessObject("Customer_Cheque", lstCustomerCheque);
                rep.RegBusinessObject("Owner_Document", lstOwnerDocument);
                rep.RegBusinessObject("Cheque_Document", lstInAccount);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("Header", _header);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews a document balance listing over a date range bound as "Document_Taraz";
        /// CashName is the eighth header argument.
        /// </summary>
        public void AllDocumentTarazPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string CashName, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassDocumentTaraz> lstDocumentTraz)
        {
            try
            {

                csCompanyReport companyreport = new csCompanyReport();
                // _type stays "", so the header's title position is blank for this report.
                string _type = "";

                csHeaderReport _header = new csHeaderReport("", "", null, _type, StartDate, EndDate, null, CashName, SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Document_Taraz", lstDocumentTraz);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }




        /// <summary>
        /// Previews a production estimate: _FormulName is the first argument of the short header
        /// overload and the consumed products are bound as "Consume_Product".
        /// </summary>
        public void EstimateProduceProductPrint(string FileName, string _HeaderName, string _FormulName, int? USID, List<SharedDLL.fld_ControlClass.fld_Produce.csConsumeProduceProduct> lstProduct)
        {
            try
            {


                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport(_FormulName, null, _HeaderName, null, SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", "", "", 0, "", "", "");

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Consume_Product", lstProduct);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Previews a currency-order cardex for one product. The header carries the product name, a
        /// formatted count and OrderDate in place of a date range.
        /// </summary>
        public void CurrencyOrderProductCardexPrint(string FileName, string _HeaderName, int? USID, DateTime? OrderDate, decimal? _CountProduct, string _ProductName, long? _ProductCode, List<SharedDLL.fld_ControlClass.fld_CurrencyOrder.csCurrencyCardexdetail> lstProduct)
        {

            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                // "#.##" keeps at most two decimals and drops trailing zeros: 12.5 gives "12.5",
                // 12.346 gives "12.35", 0.5 gives ".5", and 0 gives "" because # digits print
                // nothing for zero; a null count also gives "". OrderDate is the seventh argument,
                // while the fifth and sixth are null.
                csHeaderReport _header = new csHeaderReport(_ProductName, _CountProduct != null ? _CountProduct.Value.ToString("#.##") : "", null, _HeaderName, null, null, OrderDate, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("CurrencyCardexDetail", lstProduct);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Previews a stock cardex for one storage over a date range; _StorageName is the tenth
        /// header argument.
        /// </summary>
        public void StorageProductCardexPrint(string FileName, string _HeaderName, string _StorageName, DateTime? StartDate, DateTime? EndDate, int? USID, List<SharedDLL.fld_ControlClass.Product.csProductCardex> lstProduct)
        {

            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", null, null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, _StorageName, "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Product", lstProduct);
                // The header is bound as "Header1", not "Header", so the template used here must
                // name it that way; a template built for the other methods would not receive
                // header data.
                rep.RegBusinessObject("Header1", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Previews a profit and loss statement built from three single objects (taraz, Benefit,
        /// tax), two csCoding lists bound as "Cost" and "daramad", and the search header.
        /// </summary>
        public void TarazProfitLossPrint(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate,
            SharedDLL.fld_ControlClass.fld_TarazClass.SaleTarazProfitLossPrint taraz,
            SharedDLL.fld_ControlClass.fld_TarazClass.BenefitTarazProfitloss Benefit,
            List<SharedDLL.fld_ControlClass.csCoding> lstcost,
            SharedDLL.fld_ControlClass.fld_TarazClass.TaxTarazProfitLoss tax,
            List<SharedDLL.fld_ControlClass.csCoding> list_daramd, csSearchHeader searchHeader)
        {

            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                // The sale object is bound as "Sale", not under its parameter name; the template
                // follows these string names, not the C# names.
                rep.RegBusinessObject("Sale", taraz);
                rep.RegBusinessObject("SearchHeader", searchHeader);
                rep.RegBusinessObject("Benefit", Benefit);
                rep.RegBusinessObject("tax", tax);
                rep.RegBusinessObject("Cost", lstcost);
                rep.RegBusinessObject("daramad", list_daramd);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// Binds one csTarazProductSale object, not a list, as "TarazProductSale", so the template
        /// reads a single record.
        /// </summary>
        public void TarazProfitLossProductSale(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, Report.SQLReport.Classess.csTarazProductSale taraz)
        {

            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("TarazProductSale", taraz);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Previews transfer details bound as "Detail". There is no try block, so a missing
        /// template or a compile error propagates to the caller instead of reaching the shared
        /// handler.
        /// </summary>
        public void HavalePrint(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> lsthavale)
        {

            csCompanyReport companyreport = new csCompanyReport();
            csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

            StiReport rep = new StiReport();
            rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
            rep.RegBusinessObject("Header", "Header", "Header", _header);
            rep.RegBusinessObject("Company", "Company", "Company", companyreport);
            rep.RegBusinessObject("Detail", "Detail", "Detail", lsthavale);
            // Compile precedes Show here as well; Render is not called on this path.
            rep.Compile();
            rep.Show();


        }

        /// <summary>
        /// Previews stock on hand at EndDate: the start-date position is null and the list is bound
        /// as "Store". Exceptions propagate to the caller because there is no try block.
        /// </summary>
        public void MojodiAnbar(string FileName, string _HeaderName, DateTime? EndDate, List<SharedDLL.fld_ControlClass.fld_Store.csStore> lstStore)
        {

            csCompanyReport companyreport = new csCompanyReport();
            csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, null, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

            StiReport rep = new StiReport();
            rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
            rep.RegBusinessObject("Header", "Header", "Header", _header);
            rep.RegBusinessObject("Company", "Company", "Company", companyreport);
            rep.RegBusinessObject("Store", "Store", "Store", lstStore);
            rep.Compile();
            rep.Show();



        }

        /// <summary>
        /// Previews monthly remaining balances per customer. CustomerName, VisitorName and
        /// CostCenter are the last three arguments of the short header overload. Exceptions
        /// propagate to the caller because there is no try block.
        /// </summary>
        public void MonthlyRemainCustomerPrint(string FileName, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_Customer.csMonthlyRemainAllCustumerModel> lstMonthlyRemain, string VisitorName, string CustomerName, string CostCenter, csSearchHeader searchheader)
        {

            csCompanyReport companyreport = new csCompanyReport();
            csHeaderReport _header = new csHeaderReport("", null, _HeaderName, null, SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", "", "", 0, CustomerName, VisitorName, CostCenter);

            StiReport rep = new StiReport();
            rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
            // As in StorageProductCardexPrint, the header is bound as "Header1", so the template
            // must use that name.
            rep.RegBusinessObject("Header1", "Header1", "Header1", _header);
            rep.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);
            rep.RegBusinessObject("Company", "Company", "Company", companyreport);
            rep.RegBusinessObject("MonthlyRemain", "MonthlyRemain", "MonthlyRemain", lstMonthlyRemain);
            rep.Compile();
            rep.Show();



        }

        /// <summary>
        /// Previews grouped journal documents: the list is bound as "GroupedReport" and the report
        /// is compiled, not rendered, before Show.
        /// </summary>
        public void GroupedDocumentRoznamePrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<Report.SQLReport.Controls.Jurnals.ucGroupedDocumentRozname> grdGrouped)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();

                csHeaderReport _header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName, "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("GroupedReport", grdGrouped);
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Registers no company or header objects, only the attribute list. It binds that list
        /// twice, as "Product" and as "ProductAttribute", so template bands using either name read
        /// the same rows.
        /// </summary>
        public void PrintFixedAttribute(string FileName, int? USID, List<SharedDLL.fld_ControlClass.fld_Product.csProduct_FixedAttribute> ProductAttribute)
        {
            try
            {
                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Product", ProductAttribute);
                rep.RegBusinessObject("ProductAttribute", ProductAttribute);
                rep.Compile();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The header title is a fixed literal, so every call gets the same title; the single
        /// csDetailCheque object is bound as "DetailCheque".
        /// </summary>
        public void PrintDetailCheque(string FileName, int? USID, SharedDLL.fld_ControlClass.fld_Cheque.csDetailCheque DetailCheque)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, "ریز عملکردهای اسناد", null, null, null, "", (SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName), "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("DetailCheque", DetailCheque);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The header title is also a fixed literal here; the single csProduct_Balance object is
        /// bound as "Result" and the search criteria as "SearchHeader".
        /// </summary>
        public void BalanceProducts(string FileName, string _HeaderName, int? USID, SharedDLL.fld_ControlClass.fld_TarazClass.csProduct_Balance Result, csSearchHeader SearchHeader)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, "تراز کالا", null, null, null, "", (SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName), "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Result", Result);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("SearchHeader", SearchHeader);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews order points grouped by store: the list is bound as "OrderPoint" with a fixed
        /// header title and the search header.
        /// </summary>
        public void PrintPointOrderByStore(string FileName, string _HeaderName, int? USID,
            List<SharedDLL.fld_ControlClass.fld_ListClass.csProductOrderPoint> orderPoint, csSearchHeader searchHeader)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, "نقطه سفارش کالا براساس گروه انبار", null, null, null, "", (SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName), "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + FileName);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("OrderPoint", orderPoint);
                rep.RegBusinessObject("SearchHeader", searchHeader);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Previews a profit report per customer: the list is bound as "ListProfit" under a fixed
        /// header title, and the template file is named by fileName.
        /// </summary>
        public void PrinProfitProductCustomer(string fileName, string v, int uSID, List<Report.SQLReport.Classess.ProfitProductCustomerClass> list, csSearchHeader searchHeader)
        {
            try
            {
                csCompanyReport companyreport = new csCompanyReport();
                csHeaderReport _header = new csHeaderReport("", "", null, "گزارش سوددهی اشخاص", null, null, null, "", (SharedDLL.SharedClassStatic.UserName == null ? "" : SharedDLL.SharedClassStatic.UserName), "", "", 0, 0);

                StiReport rep = new StiReport();
                rep.Load(Environment.CurrentDirectory + @"\RepFile" + @"\" + @"\" + SharedDLL.SharedClassStatic.UserName + @"\" + fileName);
                rep.RegBusinessObject("Header", _header);
                rep.RegBusinessObject("Company", companyreport);
                rep.RegBusinessObject("ListProfit", list);
                rep.RegBusinessObject("SearchHeader", searchHeader);
                rep.Render();
                rep.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
