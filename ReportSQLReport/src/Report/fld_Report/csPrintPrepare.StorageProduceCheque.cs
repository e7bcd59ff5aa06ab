/*
 * Shows Stimulsoft report previews for accounting, storage, production, cheque, gift-card and
 * balance data, one public method per report. Every method follows the same sequence. It creates a
 * csCompanyReport and a csHeaderReport whose title is either a fixed Persian caption or a
 * caller-supplied string, and loads the named template from the current user's folder under
 * RepFile. It then registers the company, header and caller data under the names the template
 * binds to, and finally calls Render or Compile and then Show. The methods share no state with one
 * another beyond the static SharedClassStatic user names. Some pass failures to
 * ClassExceptions.exeption and return quietly, while the rest let exceptions reach the caller.
 */
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_TarazClass;
using SharedDLL.fld_ControlClass.fld_Havale;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.fld_Store;
using SharedDLL.fld_ControlClass.fld_GiftCards;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.fld_ControlClass.fld_Cheque;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;

using System.Windows;

using AccountingDataContext;

using Stimulsoft.Report;



namespace Report.fld_Report
{
    public partial class csPrintPrepare
    {


        /// <summary>
        /// Created by the field initializer each time a csPrintPrepare is constructed. The methods
        /// in this part of the class take their captions from literal strings or from parameters,
        /// not from this object.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();



        #region  Accounting

        /// <summary>
        /// Report of check document
        /// </summary>
        /// <param name="FileName">File report of check</param>
        /// <param name="_HeaderName">Header Title of Report</param>
        /// <param name="USID">kind of check</param>
        /// <param name="lst">list of check documents</param>
        public void PrintAsnadPardakhti(string FileName, string _HeaderName, int? USID, List<csListCheckDocument> lst)
        {
            // Any failure from loading, registering, rendering or showing lands in the catch
            // below. The method returns void, so the caller has no exception and no result to tell
            // a failed report from a shown one.
            try
            {
                //نام شرکت
                csCompanyReport _CompanyReport = new csCompanyReport();

                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , _HeaderName, null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);
                //آدرس فایل گزارش
                StiReport _SandRep = new StiReport();

                _SandRep.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);
                // Each registration name, such as Header and Company, must match a business-object
                // name defined inside the loaded template. That name is how the template's fields
                // find this data.
                _SandRep.RegBusinessObject("Header", _headerReport);
                // The company object comes from its parameterless constructor just above, so its
                // contents depend on that constructor and not on any argument of this method.
                _SandRep.RegBusinessObject("Company", _CompanyReport);
                // The report title for this method comes from _HeaderName, and USID is never
                // used.
                _SandRep.RegBusinessObject("Asnad", lst);
                // Render builds the pages from the objects registered above, so every
                // RegBusinessObject call must come before it. An object registered afterwards
                // would not appear in the output.
                _SandRep.Render();
                // Show opens the rendered report in the viewer window rather than sending it
                // straight to a printer.
                _SandRep.Show();

            }
            catch (Exception ex)
            {
                // Receives the exception together with the runtime type name of this object. The
                // method then returns normally.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }


        #endregion

        #region

        /// <summary>
        ///  print product serial produce
        /// </summary>
        /// <param name="fileName">file report</param>
        /// <param name="_HeaderName">header of report</param>
        /// <param name="USID">kind of report</param>
        /// <param name="listProducedSerials">collection of report</param>
        public void ProducedProductSerials(string fileName, string _HeaderName, int? USID, List<csProducedSerials> listProducedSerials, csSearchHeader searchHeader)
        {
            // Same load, register, render and show sequence as PrintAsnadPardakhti. Here the
            // header title is a fixed caption, and the caller's search criteria travel to the
            // template as well.
            try
            {
                //نام شرکت
                csCompanyReport _CompanyReport = new csCompanyReport();

                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , "لیست سریال های تولید شده", null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);
                //آدرس فایل گزارش
                StiReport _fileReport = new StiReport();

                // Uses the same per-user template path as above. A template missing from this
                // user's folder throws inside the try and ends in the catch.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                #region تعریف فایل گزارشات

                //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

                _fileReport.RegBusinessObject("Header", _headerReport);
                _fileReport.RegBusinessObject("Company", _CompanyReport);
                // The search criteria object is registered exactly as given, under the name
                // SearchHeader. The template reads it next to the serial rows registered as
                // Serials.
                _fileReport.RegBusinessObject("SearchHeader", searchHeader);
                _fileReport.RegBusinessObject("Serials", listProducedSerials);

                #endregion

                // Render comes after all four registrations, which is what lets the serial rows
                // and the criteria reach the output.
                _fileReport.Render();
                _fileReport.Show();

            }
            catch (Exception ex)
            {
                // The error is reported and swallowed, so no preview appears and the caller
                // continues.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }
        #endregion

        #region report Relocation

        /// <summary>
        /// پرینت جایگزینی تجمیعی بر اساس جایگزینی های ثبت شده
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="v"></param>
        /// <param name="uSID"></param>
        /// <param name="result"></param>
        public void PrintRelocationTajmie(string FileName, string v, int uSID, List<ClassFactorDetail> result)
        {
            // The header title is taken from v, and the uSID parameter is never
            // read.
            try
            {
                //نام شرکت
                csCompanyReport _CompanyReport = new csCompanyReport();

                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , v, null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);
                //آدرس فایل گزارش
                StiReport _fileReport = new StiReport();

                // The template is looked up in the current user's folder like every other method
                // here. A missing file throws inside the try and is handed to ClassExceptions.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);

                #region تعریف فایل گزارشات

                //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("Header", _headerReport);
                // The ClassFactorDetail rows are registered in the order the caller built them.
                // This method does no filtering or sorting, so any grouping must already be done
                // before the call.
                _fileReport.RegBusinessObject("RelocationList", result);

                #endregion

                // All three objects are registered before Render.
                _fileReport.Render();
                _fileReport.Show();

            }
            catch (Exception ex)
            {
                // The error is reported and swallowed, so no preview appears.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }

        #endregion

        #region report sell / buy

        /// <summary>
        /// این متد جهت چاپ فاکتور تجمیعی و تجمیعی تفصیلی 
        /// استفاده خواهد شد که پس از انتخاب فاکتور موردنظر قابل چاپ خواهد بود
        /// </summary>
        /// <param name="_factorId">شماره سند فاکتور</param>
        /// <param name="ReferFactor">نوع فاکتور</param>
        public void PrintPishProduce(int _factorId, int ReferFactor,
             List<ClassFactorDetail> lstDeatail,
             csPishproduceClass pishProduce,
             string FileName, int? USID, string _HeaderName,
             int? ReciveID
                , bool isPrintDirect = false
                , int CountCopy = 0
                , bool PreShow = false)
        {
            // The template receives four objects: the company, a header titled with _HeaderName,
            // the detail rows as ListProduct and the pishProduce object. The method always ends by
            // showing a preview window.
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , _HeaderName, null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                // A failure to find this file under the user's folder is caught below, like every
                // other step in the try.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("Header", _headerReport);
                // The detail rows are the repeating data of the report and are registered under
                // ListProduct.
                _fileReport.RegBusinessObject("ListProduct", lstDeatail);
                // The pishProduce object is registered whole, so the template can read its
                // properties next to the ListProduct rows.
                _fileReport.RegBusinessObject("pishProduce", pishProduce);

                // Render runs only after both data objects are registered.
                _fileReport.Render();
                _fileReport.Show();

            }
            catch (Exception ex)
            {
                // The error is reported and the method returns without a preview.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }
        #endregion

        #region StorageReport

        /// <summary>
        ///  دفتر روزنامه انبارداری
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="uSID"></param>
        /// <param name="selectedDateTime1"></param>
        /// <param name="selectedDateTime2"></param>
        /// <param name="list"></param>

        public void PrintJournalStorage(string fileName, int uSID, DateTime? selectedDateTime1, DateTime? selectedDateTime2, List<csProduceDetail> list)
        {
            // The header carries a fixed caption and the user name. The journal rows, as passed by
            // the caller, are the only report data and are registered as List.
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , "دفتر روزنامه انبارداری", null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                // Same per-user template lookup; an error here is caught below.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("Header", _headerReport);
                // The name List is shared with several other methods in this file, but each
                // template binds it to a different row type. This one expects csProduceDetail
                // items.
                _fileReport.RegBusinessObject("List", list);

                // Render follows all registrations.
                _fileReport.Render();
                _fileReport.Show();

            }
            catch (Exception _Err)
            {
                // The exception is reported and the method returns normally.
                ClassExceptions.exeption(_Err, this.GetType().Name);
            }

        }
        #endregion

        #region

        /// <summary>
        ///  طلب به بدهی در انبارداری
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="USID"></param>
        /// <param name="list"></param>
        /// <param name="searchHeader"></param>
        public void PrintTalabBedehiStorage(string fileName, int USID, List<csReportBedehiKala> list, csSearchHeader searchHeader)
        {
            // Shows the goods receivable and payable report. The fixed caption goes in the header,
            // and the caller's criteria and rows go to the template.
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , "گزارش طلب/بدهی کالا در انبارداری", null, null, null, String.Empty,
                                                        SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                #region تعریف فایل گزارشات

                //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("Header", _headerReport);
                // Registered as searchHeader with a lowercase s, while other methods use
                // SearchHeader. The template loaded here must use this exact spelling for its
                // fields to bind.
                _fileReport.RegBusinessObject("searchHeader", searchHeader);
                _fileReport.RegBusinessObject("List", list);

                #endregion

                // Render runs after all four registrations.
                _fileReport.Render();
                _fileReport.Show();

            }
            catch (Exception ex)
            {
                // The exception is reported and the method returns normally.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }

        #endregion

        #region Cardex

        /// <summary>
        /// Shows the summarised cardex report with a fixed caption. The csCardex rows go to the
        /// template as List, and no search criteria are registered for this one.
        /// </summary>
        public void PrintMasterCardex(string fileName, List<csCardex> lstCardex, int uSID)
        {
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , "گزارش کاردکس خلاصه شده با جزئیات", null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("Header", _headerReport);
                // The row list is registered as given, with no filtering in this method.
                _fileReport.RegBusinessObject("List", lstCardex);

                // All registrations come before Render.
                _fileReport.Render();
                _fileReport.Show();

            }
            catch (Exception _Err)
            {
                // The exception is reported and swallowed.
                ClassExceptions.exeption(_Err, this.GetType().Name);
            }

        }
        #endregion

        #region تجمیعی ارزی تفصیلی


        /// <summary>
        /// گزارش ارزی تفضیلی
        /// </summary>
        /// <param name="fileName">نام فایل</param>
        /// <param name="uSID">شماره ایزوله گزارش</param>
        /// <param name="list">لیست اطلاعات</param>
   

        public void ReportCurrencyTafzili(string fileName, int uSID, List<csCurrencyJournalTafzili> list)
        {
            // Shows the detailed currency journal with a fixed caption. The
            // csCurrencyJournalTafzili rows are the only report data.
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , "دفتر روزنامه تفضیلی ارزی", null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                #region تعریف فایل گزارشات

                //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("Header", _headerReport);
                // The row type here is csCurrencyJournalTafzili, so the template's List fields
                // must be built against that type.
                _fileReport.RegBusinessObject("List", list);

                #endregion

                // Render runs after the three registrations.
                _fileReport.Render();
                _fileReport.Show();

            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }
        #endregion

        #region انبار گردانی


        /// <summary>
        /// Unlike the methods above, this one has no try/catch. A missing template, a bad
        /// registration or a render error propagates to whoever called it.
        /// </summary>
        public void ManageStorage(string fileName, int uSID, csSearchHeader searchHeader, List<csAnbargardani> list)
        {

            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , "انبارگردانی", null, null, null, String.Empty, SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);


            StiReport _fileReport = new StiReport();

            // An exception from Load, such as a template missing from this user's folder, now
            // reaches the caller directly.
            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

            #region تعریف فایل گزارشات

            //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

            _fileReport.RegBusinessObject("Company", _CompanyReport);
            _fileReport.RegBusinessObject("Header", _headerReport);
            _fileReport.RegBusinessObject("List", list);
            // SearchHeader is registered last here. The registration order varies between methods
            // in this file; what they all share is that every registration precedes Render.
            _fileReport.RegBusinessObject("SearchHeader", searchHeader);


            #endregion

            // An exception from Render or Show is not caught here.
            _fileReport.Render();
            _fileReport.Show();

        }

        #endregion

        #region RatioSaleToReturnSale
        /// <summary>
        ///  نسبت فروش به برگشت از فروش
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="uSID"></param>
        /// <param name="lst"></param>
        public void RatioSaleToReturnSale(string fileName, int uSID, csSearchHeader searchHeader, List<Report.SQLReport.Classess.csRateSaleToReturnSale> lst)
        {
            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , "نسبت فروش به برگشت از فروش", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);


            // The header above passes DateTime.Now.ToString() as its eighth argument, where the
            // methods before it passed an empty string. Every method from here on does the same.
            // The text follows the current culture's format, so it changes with the machine's
            // regional settings.
            StiReport _fileReport = new StiReport();

            // There is no try/catch in this method, so load errors go to the caller.
            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


            #region تعریف فایل گزارشات

            _fileReport.RegBusinessObject("Company", _CompanyReport);
            // The csRateSaleToReturnSale rows are registered as List, before the header and the
            // criteria.
            _fileReport.RegBusinessObject("List", lst);
            _fileReport.RegBusinessObject("Header", _headerReport);
            _fileReport.RegBusinessObject("SearchHeader", searchHeader);

            #endregion

            // Render and Show run unguarded; their exceptions reach the caller.
            _fileReport.Render();
            _fileReport.Show();
        }

        #endregion

        #region

        /// <summary>
        ///   گزارش آمار کالا به ازای انبار
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="USID"></param>
        /// <param name="list"></param>
        public void AmarProductStorage(string fileName, int USID, List<ClassAmarProduct> list, csSearchHeader searchheader)
        {
            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , "گزارش آمار کالا به ازای هر انبار", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);


            // Shows product statistics per storage with a fixed caption and a timestamp. As in the
            // two methods above, there is no exception handling.
            StiReport _fileReport = new StiReport();

            // A missing template throws straight to the caller.
            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


            #region تعریف فایل گزارشات

            _fileReport.RegBusinessObject("Company", _CompanyReport);
            _fileReport.RegBusinessObject("List", list);
            _fileReport.RegBusinessObject("Header", _headerReport);
            // The criteria are registered under SearchHeader, and the ClassAmarProduct rows under
            // List.
            _fileReport.RegBusinessObject("SearchHeader", searchheader);

            #endregion

            // Render runs after all four registrations.
            _fileReport.Render();
            _fileReport.Show();
        }

        #endregion

        #region گزارشات حسابداری

        /// <summary>
        /// Shows account balances with subgroups. This method catches and reports its own
        /// exceptions, unlike the unguarded methods just above.
        /// </summary>
        public void PrintCustomerDetailWithSubGroup(string fileName, int uSID, List<csCustomer> list, csSearchHeader searchheader)
        {
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , "گزارش مانده حساب به همراه زیرگروه ها", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                // A load failure here is caught below.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("List", list);
                _fileReport.RegBusinessObject("Header", _headerReport);
                // The criteria object is registered last, under SearchHeader.
                _fileReport.RegBusinessObject("SearchHeader", searchheader);

                // Render runs after all registrations.
                _fileReport.Render();
                _fileReport.Show();
            }
            catch (Exception ex)
            {
                // The exception is reported and the method returns normally.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }

        }

        /// <summary>
        ///  گزارش درصد ویزیتور برای کالاها
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="USID"></param>
        /// <param name="headreReport"></param>
        /// <param name="list"></param>
        public void SetVisitorPercetPerProduct(string fileName, int USID, string headreReport, List<csProduct> list, csSearchHeader searchHeader)
        {
            // The header title is the fixed visitor-percentage caption. The csProduct rows go to
            // the template as ListProduct rather than List.
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , " درصد ویزیتور برای کالاها", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                // A load failure is caught below.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                #region تعریف فایل گزارشات

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                // The ListProduct name must match this template's business object; the
                // SetProductProfit method further down sends csProduct rows as List instead.
                _fileReport.RegBusinessObject("ListProduct", list);
                _fileReport.RegBusinessObject("Header", _headerReport);
                _fileReport.RegBusinessObject("SearchHeader", searchHeader);
                #endregion

                // Render runs after the four registrations.
                _fileReport.Render();
                _fileReport.Show();
            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }

        }
        #region کارت هدیه

        /// <summary>
        /// Takes one gift card and no search criteria or list. It registers only the company, the
        /// header and that card.
        /// </summary>
        public void PrintGiftCard(string fileName, cs_SaveGiftCard giftCard)
        {
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , " درصد ویزیتور برای کالاها", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);


                StiReport _fileReport = new StiReport();

                // A load failure is caught below.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);

                #region تعریف فایل گزارشات

                _fileReport.RegBusinessObject("Company", _CompanyReport);
                // The card is registered as a single object, not a list, so the template binds
                // directly to that card's properties.
                _fileReport.RegBusinessObject("GiftCard", giftCard);
                _fileReport.RegBusinessObject("Header", _headerReport);

                #endregion

                // Render runs after the three registrations.
                _fileReport.Render();
                _fileReport.Show();
            }
            catch (Exception ex)
            {
                // The exception is reported and the method returns normally.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }

        #endregion

        #region سند  / گزارش چک

        /// <summary>
        ///  تحویل گیرنده (نام و امضا) چک  ها
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="USID"></param>
        /// <param name="lstSelectChequ"></param>


        public void PrintChequeDelivery(string FileName, int? USID, List<CheckShareintoAccount> lstSelectChequ, csSearchHeader searchHeader)
        {

            // Shows the delivery sheet for the selected cheques. The selection list and the search
            // criteria are passed in by the caller.
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , " تحویل چک ها", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);

                StiReport _fileReport = new StiReport();

                // A load failure is caught below.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + FileName);


                #region تعریف فایل گزارشات

                //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

                _fileReport.RegBusinessObject("Header", _headerReport);
                // ListChek is the name this template uses for the cheque rows, and its spelling
                // must match the template exactly.
                _fileReport.RegBusinessObject("ListChek", lstSelectChequ);
                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("SearchHeader", searchHeader);
                #endregion

                // From this method onward, Compile is called in place of Render before Show. All
                // business objects are still registered before it.
                _fileReport.Compile();
                _fileReport.Show();
            }


            catch (Exception ex)
            {
                // The exception is reported and swallowed.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }
        /// <summary>
        ///   گزارش تحویل چک ها به گیرندگان
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="uSID"></param>
        /// <param name="list"></param>
        public void PrintReportDeliveryCheque(string fileName, int uSID, List<cs_LogCheque> list, csSearchHeader searchheader)
        {

            // Shows the log of cheque deliveries to recipients. It follows the same structure and
            // caption as PrintChequeDelivery.
            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , " تحویل چک ها", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);

                StiReport _fileReport = new StiReport();

                // A load failure is caught below.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


                #region تعریف فایل گزارشات

                //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

                _fileReport.RegBusinessObject("Header", _headerReport);
                // Uses the same ListChek name as PrintChequeDelivery but with cs_LogCheque items.
                // Its template must therefore be built against cs_LogCheque properties, not
                // CheckShareintoAccount ones.
                _fileReport.RegBusinessObject("ListChek", list);
                _fileReport.RegBusinessObject("Company", _CompanyReport);
                _fileReport.RegBusinessObject("SearchHeader", searchheader);
                #endregion

                // Compile runs after all four registrations, and Show follows it.
                _fileReport.Compile();
                _fileReport.Show();
            }


            catch (Exception ex)
            {
                // The exception is reported and swallowed.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }
        #endregion

        #region بسته بندی

        /// <summary>
        /// Shows packing statistics. The csPacking rows and the search criteria come from the
        /// caller, and errors are caught inside.
        /// </summary>
        public void PrintReportProductPacking(string fileName, int uSID, List<csPacking> list, csSearchHeader searchheader)
        {

            try
            {
                //نام و مشخصات شرکت 
                csCompanyReport _CompanyReport = new csCompanyReport();
                //هدر گزارش
                csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                        , "آمار ریز بسته بندی", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                        , String.Empty, String.Empty, 0, 0);

                StiReport _fileReport = new StiReport();

                // A load failure is caught below.
                _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


                #region تعریف فایل گزارشات

                //در ابتدا باید هدر گزارش را به گزارش تزریق کنیم

                _fileReport.RegBusinessObject("Header", _headerReport);
                _fileReport.RegBusinessObject("List", list);
                _fileReport.RegBusinessObject("Company", _CompanyReport);
                // The criteria object is registered last, under SearchHeader.
                _fileReport.RegBusinessObject("SearchHeader", searchheader);
                #endregion

                // Compile precedes Show, as in the cheque methods.
                _fileReport.Compile();
                _fileReport.Show();
            }


            catch (Exception ex)
            {
                // The exception is reported and the method returns normally.
                ClassExceptions.exeption(ex, this.GetType().Name);
            }
        }
        #endregion

        #region گزارشات تولید

        /// <summary>
        /// Shows item details within production orders. There is no try/catch, so any failure
        /// reaches the caller.
        /// </summary>
        public void DetailProductCanProduce(string fileName, int uSID, List<csCanProduceDetail> list)
        {

            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , "جزئیات  کالا در سفارشات تولید", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);

            StiReport _fileReport = new StiReport();

            // A template missing from the user's folder throws straight to the caller.
            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


            #region تعریف فایل گزارشات


            _fileReport.RegBusinessObject("Header", _headerReport);
            // The csCanProduceDetail rows are registered as List.
            _fileReport.RegBusinessObject("List", list);
            _fileReport.RegBusinessObject("Company", _CompanyReport);
            #endregion

            // Compile and Show run unguarded.
            _fileReport.Compile();
            _fileReport.Show();
        }

        /// <summary>
        /// گزارش کالاهای قابل تولید
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="uSID"></param>
        /// <param name="list"></param>
        public void ReportProductsCanProduce(string fileName, int uSID, List<csCanProduce> list)
        {
            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , "گزارش کالاهای قابل تولید", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);

            // Shows the products that can be produced. Like DetailProductCanProduce, it has no
            // exception handling of its own.
            StiReport _fileReport = new StiReport();

            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


            #region تعریف فایل گزارشات


            _fileReport.RegBusinessObject("Header", _headerReport);
            // The csCanProduce rows are registered as List, and no search criteria are passed.
            _fileReport.RegBusinessObject("List", list);
            _fileReport.RegBusinessObject("Company", _CompanyReport);
            #endregion

            // Any Compile or Show error propagates to the caller.
            _fileReport.Compile();
            _fileReport.Show();
        }

        #endregion

        #region تراز مدرن

        /// <summary>
        /// Shows a trial balance from RowDoc rows under a fixed caption. There is no try/catch, so
        /// the caller handles failures.
        /// </summary>
        public void TarazAsan6(string fileName, int uSID, List<RowDoc> list, csSearchHeader searchheader)
        {
            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , "تراز کلاسیک", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);

            StiReport _fileReport = new StiReport();

            // A load error is not caught in this method.
            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


            #region تعریف فایل گزارشات


            _fileReport.RegBusinessObject("Header", _headerReport);
            // The RowDoc rows are registered as List.
            _fileReport.RegBusinessObject("List", list);
            _fileReport.RegBusinessObject("Company", _CompanyReport);
            #endregion

            // Compile, then Show, both unguarded.
            _fileReport.Compile();
            _fileReport.Show();
        }

        #endregion

        #region  تعیین حاشیه سود

        /// <summary>
        ///  تعیین حاشیه سود
        /// </summary>
        /// <param name="fileName">فایل گزارش</param>
        /// <param name="uSID">ایزوله گزارش</param>
        public void SetProductProfit(string fileName, int uSID, List<csProduct> list, csSearchHeader searchHeader)
        {
            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , "تعیین حاشیه سود", null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);

            // Shows the product profit-margin report. The csProduct rows go in as List, and the
            // criteria go in as SearchHeader.
            StiReport _fileReport = new StiReport();

            // A load error propagates to the caller.
            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


            #region تعریف فایل گزارشات


            _fileReport.RegBusinessObject("Header", _headerReport);
            _fileReport.RegBusinessObject("List", list);
            _fileReport.RegBusinessObject("Company", _CompanyReport);
            // The criteria object is registered last, still ahead of Compile.
            _fileReport.RegBusinessObject("SearchHeader", searchHeader);
            #endregion

            // Compile and Show run without exception handling.
            _fileReport.Compile();
            _fileReport.Show();
        }
        #endregion

        #region چاپ مانده حساب مانده حساب گردشی

        /// <summary>
        ///  مانده حساب گردشی حساب خدماتی
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="_HeaderReport"></param>
        /// <param name="uSID"></param>
        /// <param name="list"></param>
        public void PrintMororHesab(string fileName, string _HeaderReport, int uSID, List<ClassTaraz> list)
        {
            //نام و مشخصات شرکت 
            csCompanyReport _CompanyReport = new csCompanyReport();
            //هدر گزارش
            csHeaderReport _headerReport = new csHeaderReport(String.Empty, String.Empty, null
                                                    , _HeaderReport, null, null, null, DateTime.Now.ToString(), SharedClassStatic.UserFullName == null ? "" : SharedClassStatic.UserName
                                                    , String.Empty, String.Empty, 0, 0);

            // Shows the running account balance. The header title comes from _HeaderReport, and
            // any error reaches the caller.
            StiReport _fileReport = new StiReport();

            // A load error propagates to the caller.
            _fileReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + "\\" + SharedClassStatic.UserName + "\\" + fileName);


            #region تعریف فایل گزارشات


            _fileReport.RegBusinessObject("Header", _headerReport);
            // The ClassTaraz rows are registered as List.
            _fileReport.RegBusinessObject("List", list);
            _fileReport.RegBusinessObject("Company", _CompanyReport);
            #endregion

            // Compile, then Show, both unguarded.
            _fileReport.Compile();
            _fileReport.Show();

        }
        #endregion
        #endregion

    }
}
