/*
 * Loads per-user Stimulsoft report templates, hands them caller-prepared data, and then either
 * shows a preview or, in one case, prints directly. Each public method follows the same steps. It
 * creates a company object and a header built from a title, optional dates and the current user,
 * then loads the template named by FileName and registers every object under a fixed name the
 * template expects. It then renders or compiles the report and shows it. The static user name is
 * the only state the methods share, and it picks both the template folder and the user shown in
 * the header. Only SaleBuyPrintcardex, which joins two lists, and AllDocumentPrint, which looks up
 * an account and picks a title from its code, do more than pass data through. Every exception is
 * caught and passed to ClassExceptions.exeption and is not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_ProfitAndLoss;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.fld_Product;

namespace Report.fld_Report
{
   public partial class csPrintPrepare
    {
        /// <summary>
        /// Prints a card-index listing by merging summary rows with the detail rows of the same
        /// accounting document, and registers the merged list as BuyNote. The header carries
        /// _HeaderName, the date range and the current user.
        /// </summary>
        public void SaleBuyPrintcardex(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<csCardex> lstCardex, List<csCardex> lstCardexDetail)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                // The header is built by position: the title, the start and end dates and the user
                // name, with an empty string when no user is set. The remaining slots stay empty,
                // null or zero. Most methods below build it the same way.
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                // Inner join on AccountingDocID. A detail row whose ID has no summary row is
                // dropped, and a summary ID that appears twice doubles its detail rows. For
                // example, two summary rows with ID 5 and three detail rows with ID 5 give six
                // merged rows. Output follows lstCardex order, then detail order within each ID.
                // VisitorName and Remain come from the summary row and every other field from the
                // detail row. An empty list on either side gives an empty report.
                var NewResult = lstCardex.Join(lstCardexDetail,
                                                     c => c.AccountingDocID,
                                               d => d.AccountingDocID,
                                               (c, d) => new csCardex
                                               {
                                                   AccountingDocID = d.AccountingDocID,
                                                   Bedehkar = d.Bedehkar,
                                                   Bestankar = d.Bestankar,
                                                   Date = d.Date,
                                                   desc = d.desc,
                                                   DiscountPer = d.DiscountPer,
                                                   DocumentID = d.DocumentID,
                                                   fee = d.fee,
                                                   IdCode = d.IdCode,
                                                   Number = d.Number,
                                                   NumberID = d.NumberID,
                                                   Refer = d.Refer,
                                                   Total = d.Total,
                                                   TotalCount = d.TotalCount,
                                                   VisitorPer = d.VisitorPer,
                                                   Float_ID=d.Float_ID,
                                                   Float_Title=d.Float_Title,
                                                   RefertTitle=d.RefertTitle,
                                                   VisitorName=c.VisitorName,
                                                   Remain=c.Remain,
                                                   Count=d.Count,
                                                   DiscountAmount=d.DiscountAmount,
                                                   Description=d.Description

                                               }).ToList();

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                // The template path is the current working directory, then a RepFile folder, then
                // a subfolder named after the logged-in user, then FileName. Each user therefore
                // needs their own copy of a template, and a change of working directory changes
                // which file is found. A null user name joins in as an empty string.
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // These registered names must match the business-object names defined in the
                // template. If a name is changed here without editing the template, the template
                // no longer finds that data.
                Xreport2.RegBusinessObject("BuyNote", NewResult);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);

                // Render builds the pages from the registered objects. Show then opens the preview
                // window.
                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                // Any failure is handed to ClassExceptions.exeption with an empty message and
                // swallowed, so the caller gets no signal that the report did not appear. This
                // covers a missing template file, a null list in the join or a render error. Every
                // method in this class ends the same way.
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Shows invoice detail lines registered as Buy. The caller's search criteria are passed
        /// alongside as SearchHeader.
        /// </summary>
        public void SaleBuy2Print(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<ClassFactorDetail> lstReportRozname, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // This four-argument overload takes a category, a name and an alias, all identical
                // here, followed by the value. The template looks the data up by these strings.
                Xreport2.RegBusinessObject("Buy", "Buy", "Buy", lstReportRozname);
                Xreport2.RegBusinessObject("Header", "Header", "Header", csheader);
                Xreport2.RegBusinessObject("Company", "Company", "Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader","SearchHeader","SearchHeader" ,searchheader);

                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Price list: the products are registered as lstPrice and a single csTitlePriceList object
        /// as lstTitleFeeSale. The latter is one object, not a list, whatever its name suggests.
        /// </summary>
        public void SetPriceListPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<csProduct> lstReportRozname  ,csTitlePriceList TitleFeeSale, csSearchHeader searchHeader)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // SetFeeBuyListPrint uses the same lstPrice name, so a product band designed for
                // one template matches the data of the other.
                Xreport2.RegBusinessObject("lstPrice", "lstPrice", "lstPrice", lstReportRozname);
                Xreport2.RegBusinessObject("lstTitleFeeSale","lstTitleFeeSale" ,"lstTitleFeeSale",TitleFeeSale );

                Xreport2.RegBusinessObject("Header", "Header", "Header", csheader);
                Xreport2.RegBusinessObject("Company", "Company", "Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchHeader);

                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Purchase-fee list: products under lstPrice plus one csFeeBuy object under TitleFeeBuy.
        /// Unlike the neighbouring list methods, no search header is registered.
        /// </summary>
        public void SetFeeBuyListPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<csProduct> lstReportRozname, csFeeBuy feebuy)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("lstPrice", "lstPrice", "lstPrice", lstReportRozname);
                Xreport2.RegBusinessObject("TitleFeeBuy","TitleFeeBuy" ,"TitleFeeBuy",feebuy );
                Xreport2.RegBusinessObject("Header", "Header", "Header", csheader);
                Xreport2.RegBusinessObject("Company", "Company", "Company", csCompany);

                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Lists csFeeBuy records themselves, registered as lstFeeBuy, together with the caller's
        /// search criteria.
        /// </summary>
        public void SetHeaderFeeBuyListPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<csFeeBuy> lstfeebuy, csSearchHeader searchHeader)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("lstFeeBuy", "lstFeeBuy", "lstFeeBuy", lstfeebuy);
                Xreport2.RegBusinessObject("Header", "Header", "Header", csheader);
                Xreport2.RegBusinessObject("Company", "Company", "Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchHeader);

                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Order-point report with no date range. Both header dates are passed as null, and the
        /// single csProduct in _HeaderOrder is registered separately as HeaderOrder next to the
        /// product list.
        /// </summary>
        public void SetOrderPointPrint(string FileName, int? USID, string _HeaderName, List<csProduct> lstReportOrder ,csProduct _HeaderOrder,string _HeadOfGroupKala,string _GroupKala,string _ListAnbar)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                // Here the header is built only from the title and the user, and the date slots
                // are null.
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, null, null, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("lstOrderPoint", "lstOrderPoint", "lstOrderPoint", lstReportOrder);
                Xreport2.RegBusinessObject("HeaderOrder","HeaderOrder" ,"HeaderOrder", _HeaderOrder);
                Xreport2.RegBusinessObject("Header", "Header", "Header", csheader);
                Xreport2.RegBusinessObject("Company", "Company", "Company", csCompany);

                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Journal listing registered as Rozname. The header and company are registered as Header1
        /// and ComPany rather than the Header and Company used elsewhere, so its template must use
        /// these exact names.
        /// </summary>
        public void JournalPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<csJornalCardex> lstReportRozname, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                // The third header slot gets 0m here, where most methods pass null.
                // ShowSellBuyFactorPrint, ShowSellRetunPrint and SerialFaniPrint also pass 0m.
                csHeaderReport csheader = new csHeaderReport("", "", 0m, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Rozname", "Rozname", "Rozname", lstReportRozname);
                Xreport2.RegBusinessObject("Header1", "Header1", "Header1", csheader);
                Xreport2.RegBusinessObject("ComPany", "ComPany", "ComPany", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", "SearchHeader", "SearchHeader", searchheader);

                // This method compiles the template before showing it, while the listing methods
                // above call Render. JournalDetailPrint, AllPermanentsPrint, the three benefit
                // methods and the preview branch of AccountDocumentStatusPrint also call Compile.
                Xreport2.Compile();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        /// <summary>
        /// Journal detail rows of type journal1. They are registered with category Rozname but with
        /// name and alias rz, so the template sees the object as rz inside the Rozname category.
        /// </summary>
        public void JournalDetailPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<journal1> lstReportRozname )
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Rozname", "rz", "rz", lstReportRozname);
                Xreport2.RegBusinessObject("Header", "Header", "Header", csheader);
                Xreport2.RegBusinessObject("ComPany", "ComPany", "ComPany", csCompany);
                Xreport2.Compile();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }

        /// <summary>
        /// Cash receipts registered as CashRecive, with the usual header, company and search
        /// criteria.
        /// </summary>
        public void AllCashPayPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<ClassCash> lstCash1, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // The two-argument overload registers by name alone, with no separate category or
                // alias, unlike the four-argument calls in the methods above.
                Xreport2.RegBusinessObject("CashRecive", lstCash1);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader",  searchheader);

                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Received documents registered as AllReciveDoc. Apart from that name it does the same as
        /// AllCashPayPrint, so the two templates cannot be swapped without renaming.
        /// </summary>
        public void AllPayPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<ClassCash> lstCash1, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("AllReciveDoc", lstCash1);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", searchheader);
                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Discount listing: ClassCash rows registered as Discount, together with the header, the
        /// company and the search criteria.
        /// </summary>
        public void DiscountPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<ClassCash> lstCash1, csSearchHeader searchheader)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);

                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Discount", lstCash1);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", searchheader);
                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        /// <summary>
        /// Registers exactly what DiscountPrint registers, including the name Discount. Either
        /// method can drive a template that expects a Discount object, and only FileName decides
        /// which layout appears.
        /// </summary>
        public void DocumentPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<ClassCash> lstCash1, csSearchHeader searchheader)
        {
            try
            {
                // The ternary gives the same result as the ?? "" used elsewhere: an empty string
                // when no user is set. The header is created before the company here, and nothing
                // depends on that order.
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName.ToString(), "", "",0,0);
                csCompanyReport csCompany = new csCompanyReport();
                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Discount", lstCash1);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", searchheader);
                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Ledger printout for one account. The header title is derived from the account code
        /// rather than taken from the caller, and CashName fills a header slot the other methods
        /// leave empty.
        /// </summary>
        public void AllDocumentPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string CashName, List<ClassAllDocument> lstCash1, long? _Coding)
        {
            try
            {
                // The chosen account is read by its code (an empty one when none is chosen). Its
                // title and code go straight into the header, and the code length selects the
                // label below.
                AccountingDataContext.Coding coding = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetCoding().Where(w => w.Coding_Coding == _Coding).FirstOrDefault() ?? new AccountingDataContext.Coding();
                csCompanyReport csCompany = new csCompanyReport();
                string _NameHeaderCoding = "";
                // The label depends only on how many characters the code has as text. Lengths 1,
                // 3, 5, 10, 14 and 18 each have their own label. Any other length falls to the
                // default, which repeats the length-3 label. For example, code 101 has length 3
                // and hits case 3, while code 1011 has length 4 and lands in the default. A minus
                // sign would count as a character.
                switch (coding.Coding_Coding.ToString().Length)
                {
                    case 1:
                        _NameHeaderCoding = "دفتر گروه";
                        break;
                    case 3:
                       _NameHeaderCoding = "دفتر کل";
                        break;
                    case 5:
                        _NameHeaderCoding = "دفتر معین";
                        break;
                    case 10:
                        _NameHeaderCoding = "دفتر تفضیلی 1";
                        break;
                    case 14:
                        _NameHeaderCoding = "دفتر تفضیلی 2";
                        break;
                    case 18:
                        _NameHeaderCoding = "دفتر تفضیلی 3";
                        break;
                    default:
                        _NameHeaderCoding = "دفتر کل";
                        break;


                }
                // The account title and code text take the first two header slots, the chosen
                // label becomes the title, and CashName goes into the eighth slot.
                csHeaderReport csheader = new csHeaderReport(coding.Coding_Title, coding.Coding_Coding.ToString(), null, _NameHeaderCoding, StartDate, EndDate, null, CashName, SharedClassStatic.UserName ?? "", "", "",0,0);
                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("AllDocReport", lstCash1);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

       
        /// <summary>
        /// Permanent-document listing of journal1 rows. Like JournalPrint, it registers the header
        /// as Header1, so its template uses that name rather than Header.
        /// </summary>
        public void AllPermanentsPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<journal1> lst)
        {
            try
            {
                csCompanyReport csCompany = new csCompanyReport();
                // The user name is null-checked with a ternary here, with the same result as ??
                // "".
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName.ToString(), "", "",0,0);
                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);

                Xreport2.RegBusinessObject("PermanentDocument", lst);
                Xreport2.RegBusinessObject("Header1", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.Compile();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        /// <summary>
        /// Accounting-document status listing with a fixed title. The objects are registered under
        /// the names ListeAsnad, EtelaateKoli and Sherkat, which its template must use. Both
        /// optional flags default to false, so a caller that omits them gets a preview.
        /// </summary>
        public void AccountDocumentStatusPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, List<csDocument> lstDocument, csSearchHeader searchheader,bool ISDirectPrint=false , bool showPrintDialog_InDirectPrint =false)
        {
            try
            {
                csHeaderReport csheader = new csHeaderReport("", "", null, "لیست اسناد حسابداری", StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "",0,0 );
                csCompanyReport csCompany = new csCompanyReport();
                Stimulsoft.Report.StiReport Xreport2;
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("ListeAsnad", lstDocument);
                Xreport2.RegBusinessObject("EtelaateKoli", csheader);
                Xreport2.RegBusinessObject("Sherkat", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", searchheader);
                // With ISDirectPrint set, Print sends the report straight to the printer and no
                // preview is shown. showPrintDialog_InDirectPrint decides whether the print dialog
                // opens first. Without it, the report is compiled and previewed.
                if (ISDirectPrint)
                    Xreport2.Print(showPrintDialog_InDirectPrint);
                else
                {
                    Xreport2.Compile();
                    Xreport2.Show();
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        
        /// <summary>
        /// Product-profit report with a fixed title. The seventh header slot gets DateTime.Now, and
        /// the user name is passed as is, so it can be null here, unlike in the listing methods.
        /// </summary>
        public void BenefitProductPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, List<GeneralProductBenefit> Benefit)
        {
            try
            {
                // The title here is a fixed string rather than _HeaderName, because this overload
                // takes no header name.
                csHeaderReport csheader = new csHeaderReport("", "", null, "آمار سوددهی کالاها ", StartDate, EndDate, DateTime.Now,"", SharedClassStatic.UserName, "", "",0,0);
                csCompanyReport csCompany = new csCompanyReport();

                Stimulsoft.Report.StiReport Xreport2;

                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("Benefit", Benefit);

                Xreport2.Compile();
                Xreport2.Show();
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        /// <summary>
        /// Customer-grouped profit report. The caller supplies the title, and the list of
        /// BaseProfitProductCustomerGrouped is registered as Benefit.
        /// </summary>
        public void BenefitCustomerPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<BaseProfitProductCustomerGrouped> Benefit)
        {
            try
            {
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName , StartDate, EndDate, DateTime.Now, "", SharedClassStatic.UserName, "", "",0,0);
                csCompanyReport csCompany = new csCompanyReport();

                Stimulsoft.Report.StiReport Xreport2;

                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("Benefit", Benefit);

                Xreport2.Compile();
                Xreport2.Show();
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        /// <summary>
        /// Second BenefitProductPrint overload. Overload resolution picks it by its parameter list:
        /// a header name before the dates and a BaseProfitProductGrouped list. It also registers as
        /// Benefit, so the layout differs only by FileName.
        /// </summary>
        public void BenefitProductPrint(string FileName, int? USID, string _HeaderName, DateTime? StartDate, DateTime? EndDate, List<BaseProfitProductGrouped> Benefit)
        {
            try
            {
                csHeaderReport csheader = new csHeaderReport("", "", null, _HeaderName, StartDate, EndDate, DateTime.Now, "", SharedClassStatic.UserName, "", "",0,0);
                csCompanyReport csCompany = new csCompanyReport();

                Stimulsoft.Report.StiReport Xreport2;

                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("Benefit", Benefit);

                Xreport2.Compile();
                Xreport2.Show();
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        

        /// <summary>
        /// Invoice listing for one customer. A csCustomerReport is built from CustomerID and
        /// registered as Customer, next to the invoices, the header, the search criteria and the
        /// company.
        /// </summary>
        public void ShowSellBuyFactorPrint(string FileName, int? USID, int CustomerID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<ClassFactor> lstCash1, csSearchHeader searchheader)
        {
            try
            {
                Stimulsoft.Report.StiReport Xreport2 = new Stimulsoft.Report.StiReport();
                csCompanyReport csCompany = new csCompanyReport();
                // The customer object is created before the template loads. An exception here
                // skips the report and goes to the catch block like any other failure.
                csCustomerReport cscustomer = new csCustomerReport(CustomerID);
                csHeaderReport csheader = new csHeaderReport("", "", 0m, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Factor", lstCash1);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("SearchHeader", searchheader);
                Xreport2.RegBusinessObject("Customer", cscustomer);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.Render();
                Xreport2.Show();

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Sale-and-return listing. It uses the same Factor name as ShowSellBuyFactorPrint but
        /// registers no Customer object, so a template that reads customer fields gets nothing for
        /// them.
        /// </summary>
        public void ShowSellRetunPrint(string FileName, int? USID, DateTime? StartDate, DateTime? EndDate, string _HeaderName, List<csSaleAndReturn> lstFactor, csSearchHeader SearchHeader)
        {
            try
            {
                Stimulsoft.Report.StiReport Xreport2 = new Stimulsoft.Report.StiReport();
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", 0m, _HeaderName, StartDate, EndDate, null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
               

                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                Xreport2.RegBusinessObject("Factor", lstFactor);
                Xreport2.RegBusinessObject("Header", csheader);
                Xreport2.RegBusinessObject("Company", csCompany);
                Xreport2.RegBusinessObject("SearchHeader", SearchHeader);

                Xreport2.Render();
                Xreport2.Show();
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Serial-information listing with no date range. The header dates are null and the third
        /// slot is 0m.
        /// </summary>
        public void SerialFaniPrint(string FileName, int? USID, string _HeaderName, List<csSerialInfoNew> lstcaedex)
        {
            try
            {
                Stimulsoft.Report.StiReport Xreport2;
                csCompanyReport csCompany = new csCompanyReport();
                csHeaderReport csheader = new csHeaderReport("", "", 0m, _HeaderName, null, null,null, "", SharedClassStatic.UserName ?? "", "", "", 0, 0);
                Xreport2 = new Stimulsoft.Report.StiReport();
                Xreport2.Load(System.Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + FileName);
                // Uses the four-argument registration, with category, name and alias all set to
                // SerialInfo.
                Xreport2.RegBusinessObject("SerialInfo", "SerialInfo", "SerialInfo", lstcaedex);
                Xreport2.RegBusinessObject("Header", "Header", "Header", csheader);
                Xreport2.RegBusinessObject("Company", "Company", "Company", csCompany);
                Xreport2.Render();
                Xreport2.Show();


            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }



    }
}
