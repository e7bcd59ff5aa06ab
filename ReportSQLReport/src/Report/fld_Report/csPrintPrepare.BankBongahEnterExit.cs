/*
 * Loads Stimulsoft report templates and previews or prints them with in-memory data for receipts
 * and payments, pre-invoices, bank operations and statements, warehouse slips and transfers,
 * cheques, journals, coding lists, product attributes and labels. Nearly every method follows the
 * same path. It creates a csCompanyReport and usually a csHeaderReport, loads the template from a
 * per-user folder under RepFile in the working directory, and registers the objects under the
 * names that template expects. It then compiles or renders the report and shows it. The methods
 * keep no state of their own; they only read the static SharedClassStatic.UserName. Each body runs
 * inside a try block whose catch hands the exception to ClassExceptions.exeption and does not
 * rethrow, so a caller gets no sign that a report failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using System.Windows;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_RecivePay;
using AccountingDataContext;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.classes;
using csProductSerial = SharedDLL.fld_ControlClass.Product.csProductSerial;

namespace Report.fld_Report
{
   public partial class csPrintPrepare
    {

       //--------------------------------------------------------------------------------------------چاپ رسید پرداخت و دریافת  3500
       public void RecivePaymentPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.fld_ControlClass.fld_RecivePay.ClassRecivePay> lstRecivePay, csSearchHeader searchheader)
       {
           // The header gets the title, the start and end dates and the current user name, with an
           // empty string standing in when UserName is null. The company object is created without
           // arguments.
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport EtelateKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

               Stimulsoft.Report.StiReport Report;

                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               // The four-argument overload passes the same string as category, name and alias.
               // These strings must match the data source names used inside the loaded template,
               // so renaming one here means changing the template too.
               Report.RegBusinessObject("Header", "Header", "Header", EtelateKoli);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               Report.RegBusinessObject("RecivePay", "RecivePay", "RecivePay", lstRecivePay);
               Report.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);
               // This method compiles the report before Show opens the preview. Some siblings call
               // Render instead, so keep each method's existing call when editing.
               Report.Compile();
                   Report.Show();

           }
           catch (Exception e)
           {
               // Any failure from Load through Show ends here with an empty message. The method
               // then returns normally.
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }


       //--------------------------------------------------------------------------------------------چاپ پیش فاکتور فروش  3550
       public void ShowOperation_PishFactorPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate,

                  List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactor> lstFactor)
       {
           // Pre-invoice printing uses the two-argument RegBusinessObject overload, which
           // registers each object under a single name instead of the repeated category, name and
           // alias.
           try
           {
               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               csCompanyReport Sherkat = new csCompanyReport();

               // The header is built the same way as in the receipt method: title, start and end
               // dates, and the user name or an empty string.
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

               Report.RegBusinessObject("Factor", lstFactor);
               Report.RegBusinessObject("Header", Header);
               Report.RegBusinessObject("Company", Sherkat);
               // Render builds the pages from the Factor, Header and Company objects before the
               // preview opens. No Compile call precedes it here.
               Report.Render();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       /// <summary>
       /// Previews bank operation rows with a dated header and the caller's search criteria. It
       /// uses the two-argument registration: the rows go in as Bank and the criteria as
       /// SearchHeader.
       /// </summary>
       public void BankOperationDetailPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<BankReport> lstBank, csSearchHeader searchheader)
       {
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport EtelateKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               Report.RegBusinessObject("Bank", lstBank);
               Report.RegBusinessObject("Header", EtelateKoli);
               Report.RegBusinessObject("Company", Sherkat);
               Report.RegBusinessObject("SearchHeader", searchheader);
               // Compile runs after all four objects are registered, so the template sees Bank,
               // Header, Company and SearchHeader together.
               Report.Compile();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------چاپ وضعیت ملاوقات بانکی 3650
       public void StatementBankPrint(string FileName, int? USID, string _HeaderName, string Todate,BankSummaryInReport FooterDetails, List<csBankStatus> lstAmareSandugh)
       {
           // The bank status report uses different data source names from most siblings:
           // EttelaateKolli, Sherkat, MojudieBank and KholaseGozareshat. A template for this
           // method must use those names.
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();
               // This csHeaderReport constructor takes the title as _HeaderName + Todate and no
               // date range. For example, "Balance " plus "to X" gives "Balance to X". A null
               // Todate adds nothing, because string concatenation treats null as empty.
               csHeaderReport EtelateKoli = new csHeaderReport("",  null, _HeaderName+Todate, null, SharedClassStatic.UserName ?? "", "", "", "", "", 0, "", "", "");
               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               Report.RegBusinessObject("EttelaateKolli", EtelateKoli);
               Report.RegBusinessObject("Sherkat", Sherkat);
               Report.RegBusinessObject("MojudieBank",lstAmareSandugh);
               // The single FooterDetails object is registered beside the list, so the template
               // can read the summary values next to the per-bank rows.
               Report.RegBusinessObject("KholaseGozareshat",FooterDetails);

               Report.Compile();


               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------چاپ صورت حساب بانک  3750
       public void StatementBankUserPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csBankUser> lstBankUser)
       {
           try
           {
               // The bank user statement uses the dated header and registers the rows under the
               // name lstBankUser, matching the parameter name.
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);


               Report.RegBusinessObject("lstBankUser", "lstBankUser", "lstBankUser", lstBankUser);
               Report.RegBusinessObject("Header", "Header", "Header", Header);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);

               Report.Compile();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------چاپ حواله انبار  4000
       public void StoragePrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csAllHavale> lstDetail, csSearchHeader searchheader)
       {
           try
           {
               // Warehouse slips get the dated header plus the caller's search criteria.
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

               Stimulsoft.Report.StiReport Report;

                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);


               Report.RegBusinessObject("Header", "Header", "Header", Header);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               Report.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);
               // The slip list goes in as EnterExitPaper, the same name PrintEnterExitProduct uses
               // for a list of the same type. That method leaves out SearchHeader and compiles
               // instead of rendering.
               Report.RegBusinessObject("EnterExitPaper", "EnterExitPaper", "EnterExitPaper", lstDetail);

              
               // Render is used here instead of Compile before the preview.
               Report.Render();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       public void StorageDetailPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<csHavaleDetail> lstDetail, csSearchHeader searchheader)
       {
           try
           {
               // The access check for 359 runs before any object is built or any file is read. A
               // user without access sees a message box whose texts come from Lang.ChangLanguage,
               // and the method returns without showing a report.
               if (!csForSetting.CheckAccessUser(359))
               {
                   csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                   return;
               }
               csCompanyReport Sherkat = new csCompanyReport();
               // Past the check, the flow matches StoragePrint except that the rows are
               // csHavaleDetail items registered as Detail.
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

               Stimulsoft.Report.StiReport Report;

                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);


               Report.RegBusinessObject("Header", "Header", "Header", Header);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               Report.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);
               Report.RegBusinessObject("Detail", "Detail", "Detail", lstDetail);

               // Render rather than Compile prepares the pages, as in StoragePrint.
               Report.Render();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------چاپ سند چک  5050
       public void DocumentChequePrint(string FileName, int? USID, csCheckHeader header, List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> lstReportRozname)
       {
           // Cheque document printing builds no csHeaderReport. The caller's csCheckHeader is
           // registered as header, in lower case, and the rows as check; the template must use
           // these exact names.
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();

               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               Report.RegBusinessObject("check", "check", "check", lstReportRozname);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               Report.RegBusinessObject("header", "header", "header", header);
               // Render prepares the pages before Show, with no Compile call.
               Report.Render();

               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------تسویه حساب چک پایان ماهی 5070
       public void CalcuteChequAvragePrint(string FileName, int? USID, string _HeaderName, csChequHeadUp Average, List<csPercent> ListPercent, List<csChequAvrage> lst)
       {
           try
           {
               // The cheque average header is built with the title and user name only, with no
               // dates.
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport Header = new csHeaderReport ("",null, _HeaderName, null, SharedClassStatic.UserName ?? "", "", "", "", "", 0, "", "", "");

               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               // Five objects are registered. The header goes in as Header1, not Header, and the
               // single Average object as ChequHeadUp. ListPercent and lst are separate lists the
               // template can bind to different bands.
               Report.RegBusinessObject("ChequAvrage", lst);
               Report.RegBusinessObject("Percents",ListPercent);
               Report.RegBusinessObject("Header1",Header);
               Report.RegBusinessObject("Company", Sherkat);
               Report.RegBusinessObject("ChequHeadUp",Average);
               Report.Compile();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       /// <summary>
       /// Previews journal rows with a dated header. It uses the two-argument registration, and the
       /// header goes in as Header1, as in the cheque average report.
       /// </summary>
       public void ShowJournalDocumentPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<journal1> lst)
       {
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               Report.RegBusinessObject("JournalDocument", lst);
               Report.RegBusinessObject("Header1", Header);
               Report.RegBusinessObject("Company", Sherkat);
               Report.Compile();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------چاپ بنگاه 7500
       public void BongahPrint(int BongahId, string FileName, decimal? PaymentDriver, int? USID, string _HeaderName, int _Atf)
       {
           // Bongah printing loads its own data instead of taking lists from the caller.
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();
               BongahPrint pr = new BongahPrint();
               // FillBongahHeaderDetail returns a triple. Item1 is a single header record, and
               // Item2 and Item3 are two lists of the same detail type. BongahId, PaymentDriver
               // and _Atf are only passed on to that call.
               Tuple<SharedDLL.Model.Bongah.ReportBongah.PrintBongahHeader, List<SharedDLL.Model.Bongah.ReportBongah.PrintBongahDetail>, List<SharedDLL.Model.Bongah.ReportBongah.PrintBongahDetail>> fill = pr.FillBongahHeaderDetail(BongahId, PaymentDriver, _Atf);

               // The report header takes its description, number and date from the fetched header
               // record, not from parameters. USID falls back to 1 when null. If Item1 were null,
               // reading its fields would throw and end in the catch.
               var csHeaderReport = new csHeaderReport(fill.Item1.Tozihat, fill.Item1.shomareBargeh, _HeaderName, fill.Item1.Tarikh, USID ?? 1, 0m, "", 0m, 0, 0);


               Stimulsoft.Report.StiReport Report;

               {
                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               }

               Report.RegBusinessObject(@"Sherkat", @"Sherkat", @"Sherkat", Sherkat);
               // The same fetched header is also registered on its own as BonagHeader. The two
               // lists go in as ListeBongahDetail and ListeHazineBongah, in that order, so
               // swapping Item2 and Item3 would swap what the template shows.
               Report.RegBusinessObject(@"BonagHeader", @"BonagHeader", @"BonagHeader", fill.Item1);
               Report.RegBusinessObject(@"EtelateKoli", @"EtelateKoli", @"EtelateKoli", csHeaderReport);
               Report.RegBusinessObject(@"ListeBongahDetail", @"ListeBongahDetail", @"ListeBongahDetail", fill.Item2);
               Report.RegBusinessObject(@"ListeHazineBongah", @"ListeHazineBongah", @"ListeHazineBongah", fill.Item3);


               // User option 505 selects the output. When it is true, Report.Print is called
               // directly and no preview is shown. Otherwise the report is compiled and previewed
               // like the other methods.
               if (new ClassUserOptions().CheckOption_BooleanValue(505))

                   Report.Print();
               else
               {
                   Report.Compile();
                   Report.Show();
               }

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }

       }

       // چاپ کدینگ کل
       public void CodingAllPrint(List<SharedDLL.fld_ControlClass.csCoding> _LstCoding, string FileName, int? USID, string _HeaderName)
       {
           try
           {
               // The coding list arrives first in the parameter list. The header carries only the
               // title and USID, which falls back to 1 when null.
               csCompanyReport Sherkat = new csCompanyReport();

               var csHeaderReport = new csHeaderReport("", null, _HeaderName, null, USID ?? 1, 0m, "", 0m, 0, 0);


               Stimulsoft.Report.StiReport Report;
               
               {
                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               }
               // The names Sherkat, Codinglist and EtelateKoli are the ones the coding template
               // must define.
               Report.RegBusinessObject("Sherkat", "Sherkat", "Sherkat", Sherkat);
               Report.RegBusinessObject("Codinglist", "Codinglist", "Codinglist", _LstCoding);
               Report.RegBusinessObject("EtelateKoli", "EtelateKoli", "EtelateKoli", csHeaderReport);

               Report.Compile();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }

       }
       //--------------------------------------------------------------------------------------------کاردکس بنگاه هادر تمپ 8100
       public void EnterExitPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.Model.Bongah.ReportBongah.csBongahHeader> lstBongah)
       {
           try
           {
               // The same dated header as the receipt report, registered here as EtelateKoli,
               // travels with the Bongah header list, which is registered as ListBongah.
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport EtelateKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

               Stimulsoft.Report.StiReport Report;

               {
                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               }

               Report.RegBusinessObject("Sherkat", "Sherkat", "Sherkat", Sherkat);
               Report.RegBusinessObject("ListBongah", "ListBongah", "ListBongah", lstBongah);
               Report.RegBusinessObject("EtelateKoli", "EtelateKoli", "EtelateKoli", EtelateKoli);
               Report.Compile();
               Report.Show();
           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------چاپ محصولات  8900
       public void FixedAttributeProductPrint(string FileName, int? USID, DateTime? StartDate, string _HeaderName, List<csAttributePivoted> lstAttProduct,
           csAttributePivoted AttHeader, List<csPishProduce_Numerator> lstNumerator)
       {
           try
           {
               // Product attribute printing passes StartDate but a null end date to the header.
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, null, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();
               Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               // Both the row list and the single AttHeader object use csAttributePivoted. The
               // single object goes in as ListAttHeader so the template can take column captions
               // from it, and lstNumerator goes in separately as Numerator.
               Report.RegBusinessObject("ListAttProduct", "ListAttProduct", "ListAttProduct", lstAttProduct);
               Report.RegBusinessObject("ListAttHeader", "ListAttHeader", "ListAttHeader", AttHeader);
               Report.RegBusinessObject("Header", "Header", "Header", Header);
               Report.RegBusinessObject("Numerator", "Numerator", "Numerator", lstNumerator);

               Report.Compile();
               Report.Show();
           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //--------------------------------------------------------------------------------------------کاردکس بنگاه تفکیکی اشخاص  9000
       public void PersonDetailBongahPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<SharedDLL.Model.Bongah.ReportBongah.csPersonDetailbongah> lstCardex)
       {
           try
           {
               // Person-level Bongah detail rows are registered as ListKala beside the dated
               // header EtelateKoli.
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport EtelateKoli = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();


                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);

               Report.RegBusinessObject("Sherkat", "Sherkat", "Sherkat", Sherkat);
               Report.RegBusinessObject("ListKala", "ListKala", "ListKala", lstCardex);
               Report.RegBusinessObject("EtelateKoli", "EtelateKoli", "EtelateKoli", EtelateKoli);
               Report.Compile();
               Report.Show();
           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }
       }

       //چاپ لیبل کالا-------------8500
       public void PrintLabel(string FileName, int? USID, List<ProductLabelPrint> lstProduct)
       {
           try
           {
               // A null list returns quietly before the template is loaded. An empty list still
               // loads and previews the template with no rows.
               if (lstProduct == null) return;
               csCompanyReport Sherkat = new csCompanyReport();
               Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();
               // Labels need no header object, only the company and the product list.
               Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               Report.RegBusinessObject("Sherkat", "Sherkat", "Sherkat", Sherkat);
               Report.RegBusinessObject("lstProduct", "lstProduct", "lstProduct", lstProduct);

               Report.Compile();
               Report.Show();
           }
           catch (Exception e)
           {
               ClassExceptions.exeption(e, "");
           }
       }

       /// <summary>
       /// Prints a storage slip for one customer. The caller supplies the header, the detail rows,
       /// the serial list and the search criteria.
       /// </summary>
       public void PrintStorageHavaleh(string FileName, int? USID, csHeaderReport Header, int Customer_ID, List<ClassFactorDetail> lstHavaleh, List<csProductSerial> lstSerial, csSearchHeader searchHeader, bool CanPrint = true)
       {
           try
           {
               // Unit titles are copied only when CanPrint is true. When it is false, the rows are
               // registered exactly as given.
               if (CanPrint)
               {
                   // The loop changes the caller's ClassFactorDetail objects in place. The filled
                   // titles stay on those rows after the method returns. A null lstHavaleh with
                   // CanPrint true throws here and ends in the catch.
                   foreach (ClassFactorDetail ss in lstHavaleh)
                   {
                       // Titles are filled only when lstUnit has exactly two or three entries. A
                       // null list makes the null-conditional yield null, which never equals 2 or
                       // 3, so that row is skipped, as are rows with zero, one or four or more
                       // units. For example, units box, pack and piece set Titleunit1, Titleunit2
                       // and Titleunit3 to those three titles.
                       if (ss.lstUnit?.Count == 2)
                       {
                           ss.Titleunit1 = ss.lstUnit[0].unitTitle;
                           ss.Titleunit2 = ss.lstUnit[1].unitTitle;
                       }
                       if (ss.lstUnit?.Count == 3)
                       {
                           ss.Titleunit1 = ss.lstUnit[0].unitTitle;
                           ss.Titleunit2 = ss.lstUnit[1].unitTitle;
                           ss.Titleunit3 = ss.lstUnit[2].unitTitle;
                       }
                   }
               }
               // The customer is looked up from Customer_ID through csCustomerReport and
               // registered as Customer next to the other objects.
               csCustomerReport Customer = new csCustomerReport(Customer_ID);
               csCompanyReport Sherkat = new csCompanyReport();
               Stimulsoft.Report.StiReport Report;

               {
                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               }

               Report.RegBusinessObject("Header", "Header", "Header", Header);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               Report.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchHeader);
               Report.RegBusinessObject("Customer", "Customer", "Customer", Customer);
               Report.RegBusinessObject("HavaleDetail", "HavaleDetail", "HavaleDetail", lstHavaleh);
               // The serial list goes in as SerialFani, separate from the detail rows.
               Report.RegBusinessObject("SerialFani", "SerialFani", "SerialFani", lstSerial);

               Report.Compile();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }

       }

       /// <summary>
       /// Prints a stock transfer between two customers. Both customers are looked up by id before
       /// the rows are built.
       /// </summary>
       public void PrintStorageTransfer(string FileName, string _HeaderName, int? USID, int ReceiverCustomer_ID, int SenderCustomer_ID, List<ClassFactorDetail> lstTransfer)
       {
           try
           {
               csCustomerReport ReceiverCustomer = new csCustomerReport(ReceiverCustomer_ID);
               csCustomerReport SenderCustomer = new csCustomerReport(SenderCustomer_ID);

               // Each detail row is projected into a PrintTransferProduct. A null product code
               // becomes 0, and the sender and receiver names are copied onto every row. A row
               // with a null selectUnit throws here, and a null lstTransfer makes Select throw.
               // Either way the catch is reached and no report opens.
               List<PrintTransferProduct> lst = lstTransfer.Select(item => new PrintTransferProduct
               {
                   NameKala = item.FactorDetail_ProductName,
                   CodeKala = item.FactorDetail_ProductCode ?? 0,
                   Tozihat = item.FactorDetail_Description,
                   NameFerestandeh = SenderCustomer.NameMoshtari,
                   NameGirandeh = ReceiverCustomer.NameMoshtari,
                   Tedad = item.FactorDetail_Count,
                   TedadBedehiBeTahvilGirandeh = item.CreditorCount,
                   TedadTalabAzTahvilDahandeh = item.DebtorCount,
                   VahedeKala = item.selectUnit.unitTitle
               }).ToList();


               csCompanyReport Sherkat = new csCompanyReport();
               // The transfer header carries only the title and USID, which falls back to 1 when
               // null.
               csHeaderReport EtelateKoli = new csHeaderReport("", null, _HeaderName, null, USID ?? 1, 0m, "", 0m, 0, 0);
               Stimulsoft.Report.StiReport Report;

               {
                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               }

               Report.RegBusinessObject("Header", "Header", "Header", EtelateKoli);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               // Only the projected list is registered, as Transfer. The original
               // ClassFactorDetail rows are not passed to the template.
               Report.RegBusinessObject("Transfer", "Transfer", "Transfer", lst);

               Report.Compile();
               Report.Show();

           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }

       }

       /// <summary>
       /// Previews goods entry and exit slips with a dated header. The list is registered as
       /// EnterExitPaper, the name StoragePrint also uses, but without search criteria.
       /// </summary>
       public void PrintEnterExitProduct(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, int? USID, List<csAllHavale> lstHavale)
       {
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
               Stimulsoft.Report.StiReport Report;

               {
                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               }

               Report.RegBusinessObject("Header", "Header", "Header", Header);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               Report.RegBusinessObject("EnterExitPaper", "EnterExitPaper", "EnterExitPaper", lstHavale);

               Report.Compile();
               Report.Show();
           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }

       }

       /// <summary>
       /// Previews entry and exit detail rows as Detail under a dated header, as StorageDetailPrint
       /// does but without the access check or search criteria.
       /// </summary>
       public void PrintReportDetailEnterExit(string FileName, string _HeaderName, DateTime? StartDate, DateTime? EndDate, int? USID, List<csHavaleDetail> lstHavale)
       {
           try
           {
               csCompanyReport Sherkat = new csCompanyReport();
               csHeaderReport Header = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
               Stimulsoft.Report.StiReport Report;

               {
                   Report = new Stimulsoft.Report.StiReport();
                   Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
               }

               Report.RegBusinessObject("Header", "Header", "Header", Header);
               Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
               Report.RegBusinessObject("Detail", "Detail", "Detail", lstHavale);

               // Compile is used here, where StorageDetailPrint calls Render.
               Report.Compile();
               Report.Show();
           }
           catch (Exception e)
           {
               SharedDLL.ClassExceptions.exeption(e, "");
           }

       }


        //2700
        //LibAmarKala
        public void PrintStorageAmareProduct(string FileName, string _HeaderName, int? USID,List<ClassAmarProduct> lstAmarProducts)
        {
            try
            {
                // Product statistics get a header with the title and USID only, which falls back
                // to 1 when null, and no dates.
                csCompanyReport Sherkat = new csCompanyReport();
                csHeaderReport Header = new csHeaderReport("", null, _HeaderName, null, USID ?? 1, 0m, "", 0m, 0, 0);
                Stimulsoft.Report.StiReport Report;

                {
                    Report = new Stimulsoft.Report.StiReport();
                    Report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedClassStatic.UserName + @"\" + FileName);
                }
                Report.RegBusinessObject("Header", "Header", "Header", Header);
                Report.RegBusinessObject("Company", "Company", "Company", Sherkat);
                // The statistics rows go in as AmarProducts, next to Header and Company.
                Report.RegBusinessObject("AmarProducts", "AmarProducts", "AmarProducts", lstAmarProducts);

                Report.Compile();
                Report.Show();
            }
            catch (Exception e)
            {
                SharedDLL.ClassExceptions.exeption(e, "");
            }


        }

    }
}
