/*
 * Shows Stimulsoft reports for a range of report kinds. ShowPrint switches the calling thread to
 * PersianCulture, then uses refer_id to pick one private static builder and passes it the template
 * path. A typical builder creates a csHeaderReport and a csCompanyReport and fills in-memory lists
 * with rows defined in code. It then creates a new StiReport, loads the template from the path,
 * registers the objects under names the template must declare, and renders or compiles the report
 * before showing it. Each case catches the exceptions of its own builder and passes them to
 * ClassExceptions.exeption. Customer, Product and AddAccountList are helpers some builders call to
 * fill a header or a row list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DataBase.fld_Report;
using System.Threading;
using DataBase.Class;
using SharedDLL;
using DataBase;
using Report;

namespace Design.DefinitionsWindows.fld_Reports.DesignAllReport
{
    /// <summary>
    /// Has one public entry point and a set of private static builders. It keeps no fields, so
    /// every ShowPrint call starts from new objects. Only the thread culture set in ShowPrint
    /// carries over from one call to the next.
    /// </summary>
    public class csShowPrint
    {
		/// <summary>
		/// refer_id selects the report kind, and AddressFile is the template path passed unchanged
		/// to the chosen builder, which gives it to StiReport.Load. Values with no case, such as 0,
		/// 29, 32, 39 or anything above 40, fall through the switch, and the method returns without
		/// loading or showing anything.
		/// </summary>
		public  void ShowPrint(int refer_id,string AddressFile)
        {
            // Both culture settings of the calling thread are replaced before any builder runs, so
            // DateTime.Now values, numbers and the DateTime.Now.ToString() text in the cardex rows
            // are formatted with PersianCulture. These assignments are outside the try blocks and
            // stay in effect on this thread after the method returns.
            Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
            // The UI culture is set too because .NET resource lookups read CurrentUICulture while
            // formatting reads CurrentCulture. Setting only one would leave the other on the
            // thread's previous culture.
            Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
            // Each case label is an integer id, and the cases jump from 28 to 30, 31 to 33 and 38
            // to 40. A caller must pass exactly one of the listed values to get a report.
            switch (refer_id)
            {
                
                //فاکتور فروش
                case 1:
                    // Every case has the same shape. The builder call sits in its own try block,
                    // and any exception it raises, including one thrown while loading the
                    // template, goes to ClassExceptions.exeption with an empty second argument.
                    // The exception is not rethrown, so the caller of ShowPrint never sees it.
                    try
                    {
                        FactorPrint(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;

                //سند دریافت پرداخت
                case 2:
                    try
                    {
                        RecivePayPrint(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }

                 break;
                //ریز  دفتر روزنامه سند حساب داری
                case 3:
                    try
                    {
                        // Cases 3 and 33 go to different builders. This one takes its account rows
                        // from AddAccountList, while case 33 builds journal1 rows inline.
                        DocStimoulTest(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر روزنامه
                case 4:
                    try
                    {
                        // Case 4 goes to AllDocStimoulTest, which registers only Header and
                        // Company. Case 14 goes to AllDocStimoulReport, which registers check rows
                        // and no header.
                        AllDocStimoulTest(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //بانک
                case 5:
                    try
                    {
                        // BankStimoulReport is one of the builders that call Compile instead of
                        // Render before Show.
                        BankStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر خرید ریز
                case 6:
                    try
                    {
                        // Case 6 passes the detailed purchase rows. Case 7 below registers only
                        // the header and company objects.
                        BuyDocStimoulReportDetail(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر خرید
                case 7:
                    try
                    {
                        BuyDocStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //کاردکس اشخاص
                case 8:
                    try
                    {
                        // Cases 8 and 10 both fill their customer header through Customer(), so
                        // both reports show the same customer values.
                        CustomerCardexStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //صندوق
                case 9:
                    try
                    {
                        // CashNoteStimouReport registers csChach1 rows under CashRecive. Cases 11
                        // and 13 use the same row type under Discount.
                        CashNoteStimouReport(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //ریز عملکرد اشخاص
                case 10:
                    try
                    {
                        CustomerDetailStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر تخفیفات
                case 11:
                    try
                    {
                        // Cases 11 and 13 both register csChach1 rows under the name Discount, so
                        // their templates can share that data source definition.
                        DiscountNoteStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {

                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر روایط سند حسابداری
                case 12:
                    try
                    {
                        // Case 12 registers csDocument rows as DocList and its header as Header1,
                        // while case 13 registers csChach1 rows and uses Header.
                        DocStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر اسناد
                case 13:
                    try
                    {
                        DocNoteStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر کل
                case 14:
                    try
                    {
                        // AllDocStimoulReport is the one builder that registers a Company object
                        // but no Header object.
                        AllDocStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر امور بانکی
                case 15:
                    try
                    {
                        // Case 15 registers csBankOperationReport rows under EditBankOperation.
                        // Case 5 uses BankReport rows under Bank.
                        EditBankOperationStimoulReport(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //اصلاحات
                case 16:
                    try
                    {
                        // Cases 16 and 17 both register a header built with their own title text,
                        // but they register it under different names: Header for case 16 and
                        // Header1 for case 17.
                        AllEditNote(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //اصلاحات اقساط
                case 17:
                    try
                    {
                        EditInstallmentNote(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دریافت پرداخت
                case 18:
                    try
                    {
                        // Cases 18 and 35 carry the same label but call different builders.
                        // EditRecivePayNote registers no row list, and AllRecivePayNote registers
                        // journal rows as AllReciveDoc.
                        EditRecivePayNote(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //انباردازی
                case 19:
                    try
                    {
                        // EditStoreNote and EnterExitProduct (case 20) both build csAllHavale
                        // rows. They register them under different names, with different
                        // RegBusinessObject overloads.
                        EditStoreNote(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //ورود خزوج کالا
                case 20:
                    try
                    {
                        EnterExitProduct(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //ورود خروج حواله
                case 21:
                    try
                    {
                        // Case 21 is the only builder that fills a customer header inline instead
                        // of calling Customer().
                        EnterExitProductHavale(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //جابجایی کالا
                case 22:
                    try
                    {
                        // Case 22 uses the same ClassFactorDetail row type as case 21, and also
                        // sets FinalStoreName on each row.
                        StoreChangeProduct(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //دفتر فاکتور
                case 23:
                    try
                    {
                        // Case 23 and case 24 build csFactor rows with the same numbers. They
                        // register them under RecivePayReport and Factor respectively.
                        EditFactorReportNote(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //گزارش فاکتور
                case 24:
                    try
                    {
                        // Cases 24 and 28 both register their csFactor list under the name Factor.
                        FactorReport(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //گزارش اقساط
                case 25:
                    try
                    {
                        // Case 25 registers its rows with the four-argument overload under
                        // Installment. Case 17 uses the two-argument form under EditInsallment1.
                        InstallmentReport(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //گزارش روزنامه
                case 26:
                    try
                    {
                        DocReportRozname(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //کاردکس کالا
                case 27:
                    try
                    {
                        // ProductCardex is the only caller of Product().
                        ProductCardex(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
               
                //پیش فاکتور
                case 28:
                    try
                    {
                        PishFactorReport(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                
                //ویزیتور بر اساس مشتری
                case 30:
                    try
                    {
                        // Cases 30 and 31 both register under VisitorFactor. Case 30 passes an
                        // empty list of a different row type.
                        VisitorCustomerByCustomer(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
              
                //ویزیتور بر اساس کالا
                case 31:
                    try
                    {
                        VisitorProductByProduct(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                
                //ریز دفتر روزنامه
                case 33:
                    try
                    {
                        // Case 33 registers journal1 rows under the alias rz. Case 34 registers
                        // csJornalCardex rows under Rozname.
                        RoznameReportDetail(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                
                //گزارش دفتر روزنامه
                case 34:
                    try
                    {
                        ReportRozname(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
               
                //دریافت پرداخت
                case 35:
                    try
                    {
                        // AllRecivePayNote uses the same journal1 row type as case 33 but
                        // registers it as AllReciveDoc.
                        AllRecivePayNote(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                
                //اصلاحات سند حسا بداری
                case 36:
                    try
                    {
                        EditDocNote(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //ریز ورود خروج کالا
                case 37:
                    try
                    {
                        EnterExitProductDetail(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //گزاش دفتر دریافت پرداخ
                case 38:
                    try
                    {
                        // ReportRecivePay registers only Header1 and Company, using the
                        // four-argument overload.
                        ReportRecivePay(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;
                //گزاش امار کالاها
                case 40:
                    try
                    {
                        // AmareProduct registers its rows under category Amar with the name Data.
                        AmareProduct(AddressFile);
                    }
                    catch (Exception e)
                    {
                        ClassExceptions.exeption(e, "");
                    }
                    break;

            }
        }
		#region Methods
        private static  void RecivePayPrint(string AddressFile)
        {
        }
        private static  void FactorPrint(string AddressFile)
        {
        }
        
        /// <summary>
        /// Builds the edit-log report from a header, a company object and three csAllEditDocument
        /// rows. It registers them under RepairNote, Header and Company before rendering and
        /// showing.
        /// </summary>
        private static  void AllEditNote(string AddressFile)
        {
            // BranchID is fixed at 10 in every builder that makes a header and goes in as the
            // header's third constructor argument.
            decimal BranchID = 10;
            // The header takes a description string, an empty string, the branch, a title string,
            // two nulls, the current time, another empty string, the user name and 0. The user
            // name comes from ClassDataBaseGartevel7.UserName and is replaced by "" when null.
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات دفتر اصلاحات", "", BranchID, "گزارش دفتر اصلاحات", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);

            // The company object comes from the parameterless constructor, and no property is set
            // here. The Company source gets only what that constructor fills in.
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

            SharedDLL.fld_ControlClass.classes.csAllEditDocument c = new SharedDLL.fld_ControlClass.classes.csAllEditDocument()
            {
                Operation = "شرح عملیات",
                Date = System.DateTime.Now,
                FishID = 65461,
                CustomerName = "رضا کریمی",
                DateSabt =System.DateTime.Now
            };
            // d and m share FishID 5645, so a template that groups or sums by FishID treats them
            // as one key.
            SharedDLL.fld_ControlClass.classes.csAllEditDocument d = new SharedDLL.fld_ControlClass.classes.csAllEditDocument()
            {
                Operation = "شرح عملیات",
                Date = System.DateTime.Now,
                FishID = 5645,
                CustomerName = "سعید رحیمی",
                DateSabt = System.DateTime.Now
            };
            SharedDLL.fld_ControlClass.classes.csAllEditDocument m = new SharedDLL.fld_ControlClass.classes.csAllEditDocument()
            {
                Operation = "شرح عملیات",
                Date = System.DateTime.Now,
                FishID = 5645,
                CustomerName = "امید نوری",
                DateSabt = System.DateTime.Now
            };

            // The list keeps insertion order, c, d, m, and that is the order the template reads
            // the rows unless it sorts them.
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.classes.csAllEditDocument> docs = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.classes.csAllEditDocument>();
            docs.Add(c);
            docs.Add(d);
            docs.Add(m);

            // A new StiReport is created on each call, so no registration from an earlier report
            // carries over.
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            // Load reads the template at AddressFile. The objects are then registered on the
            // loaded report, and Render runs only after all three registrations so every data
            // source has its object when pages are built.
            Report.Load(AddressFile);
            // Each name passed to RegBusinessObject must match a business object declared in the
            // template, or that template source receives no data.
            Report.RegBusinessObject("RepairNote", docs);

            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            // Show opens the finished report in the Stimulsoft viewer.
            Report.Show();
        }
        /// <summary>
        /// Uses the same flow as AllEditNote with three csInstalment rows. The header is registered
        /// as Header1 and the rows as EditInsallment1, the exact names the template must declare.
        /// </summary>
        private static  void EditInstallmentNote(string AddressFile)
        {
            decimal BranchID = 10;
            // The company object is created on the same line, right after the header.
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات دفتر اصلاحات اقساط", "", BranchID, "گزارش دفتر اصلاحات اقساط", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);	DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

// Amount times the month count in CountAghsat gives TotalAmount: 1,500,000 × 10 = 15,000,000.
// Percent 5 is a separate field and is not applied to Amount here.
SharedDLL.fld_ControlClass.fld_Installment.csInstalment inst1=new SharedDLL.fld_ControlClass.fld_Installment.csInstalment()
{ FishId =564,
CustomerName ="امید نوری",
TotalAmount =15000000,
Percent =  5,
CountAghsat ="10 ماهه",
Amount =1500000,
FirstDate =DateTime.Now,
DateSabt =DateTime.Now
};
// This row spans 14 months: 14 × 1,000,000 = 14,000,000.
SharedDLL.fld_ControlClass.fld_Installment.csInstalment inst2=new SharedDLL.fld_ControlClass.fld_Installment.csInstalment()
{ FishId =641,
CustomerName ="رضا کریمی",
TotalAmount =14000000,
Percent =  5,
CountAghsat ="14 ماهه",
Amount =1000000,
FirstDate =DateTime.Now,
DateSabt =DateTime.Now
};
// Ten months of 1,400,000 give the 14,000,000 total.
SharedDLL.fld_ControlClass.fld_Installment.csInstalment inst3=new SharedDLL.fld_ControlClass.fld_Installment.csInstalment()
{ FishId =314,
CustomerName ="سعید رحیمی",
TotalAmount =14000000,
Percent =  5,
CountAghsat ="10 ماهه",
Amount =1400000,
FirstDate =DateTime.Now,
DateSabt =DateTime.Now
};

List<SharedDLL.fld_ControlClass.fld_Installment.csInstalment> inst=new List<SharedDLL.fld_ControlClass.fld_Installment.csInstalment>();
inst.Add(inst1);inst.Add(inst2 ); inst.Add(inst3);
Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

Report.Load(AddressFile);
// The template for this report reads its rows from EditInsallment1 and its header from Header1.
// Renaming either here breaks the binding.
Report.RegBusinessObject("EditInsallment1", inst);
Report.RegBusinessObject("Header1",FactorHeader);
Report.RegBusinessObject("Company", CompanyHeader);
Report.Render();
Report.Show();

        }
        /// <summary>
        /// Registers only Header and Company for this template and builds no row list. The header,
        /// company object and StiReport are all declared on one line.
        /// </summary>
        private static  void EditRecivePayNote(string AddressFile)
        {

            decimal BranchID = 10;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات دفتر اصلاحات دریافت پرداخت", "", BranchID, "گزارش دفتر اصلاحات دریافت پرداخت", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();


        }
        /// <summary>
        /// Builds three csAllHavale rows for the storage edit log and registers them as
        /// EditStorageReport.
        /// </summary>
        private static  void EditStoreNote(string AddressFile)
        {
            decimal BranchID = 10;
            // These decimals feed the rows below. t1, t13 and t531 become HavaleNum, and t12, t52
            // and t542 become SumCount, giving counts of 4, 5 and 2.
            decimal t1 = 65465;

            decimal t12 = 4;
            decimal t13 = 657498;

            decimal t52 = 5;
            decimal t531 = 3557;

            decimal t542 = 2;


            // The header, the company object and the first row are declared on this one line. Only
            // this row sets Description; stor2 and stor3 leave it at the property's default.
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات دفتر اصلاحات انبارداری", "", BranchID, "گزارش دفتر اصلاحات انبارداری", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();SharedDLL.fld_ControlClass.fld_Havale.csAllHavale stor1 = new  SharedDLL.fld_ControlClass.fld_Havale.csAllHavale()
            {
                Desc="شرح عملیات",
                HavaleNum = t1,
                HavaleDate =DateTime.Now,
                CustomerName = "سعید رحیمی",
                SumCount = t12,
                Description ="توضیحات حواله",
                DateSabt =DateTime.Now
            };
            SharedDLL.fld_ControlClass.fld_Havale.csAllHavale stor2 = new  SharedDLL.fld_ControlClass.fld_Havale.csAllHavale()
            {
                Desc = "شرح عملیات",
                HavaleNum =t13,
                HavaleDate = DateTime.Now,
                CustomerName = "امید نوری",
                SumCount =t52 ,
               
                DateSabt = DateTime.Now
            };

            SharedDLL.fld_ControlClass.fld_Havale.csAllHavale stor3 = new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale()
            {
                Desc = "شرح عملیات",
                HavaleNum = t531,
                HavaleDate = DateTime.Now,
                CustomerName = "بهرام صالحی",
                SumCount = t542,
               
                DateSabt = DateTime.Now
            };
            List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> stors = new List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale>();
            stors.Add(stor1); stors.Add(stor2); stors.Add(stor3);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);

            // The rows go in under EditStorageReport, and the header and company under Header and
            // Company.
            Report.RegBusinessObject("EditStorageReport", stors);
            
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds three csAllHavale rows for the goods entry and exit report and registers
        /// everything with the four-argument overload.
        /// </summary>
        private static  void EnterExitProduct(string AddressFile)
        {
            // BranchID is an int here, not a decimal as in the other builders. It is also reused
            // as stor2's SumCount, giving 10.
            int BranchID = 10;
            decimal t1 = 654;
            decimal t2 = 5;
            decimal t3 = 9841;
            decimal t5 = 15;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات ورود خروج کالا", "", BranchID, "گزارش ورود خروج کالا", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();


            SharedDLL.fld_ControlClass.fld_Havale.csAllHavale stor1 = new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale()
            {
                Desc ="شرح عملکرد",
                HavaleNum = t1,
                HavaleDate =DateTime.Now,
                CustomerName = "بهرام صالحی",
                SumCount = t2,
                Description ="توضیحات"
            };
            // stor2 and stor3 share HavaleNum 9841 (t3), and neither sets Description.
            SharedDLL.fld_ControlClass.fld_Havale.csAllHavale stor2 = new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale()
            {
                Desc = "شرح عملکرد",
                HavaleNum = t3,
                HavaleDate = DateTime.Now,
                CustomerName = "امید نوری",
                SumCount = BranchID
            };

            SharedDLL.fld_ControlClass.fld_Havale.csAllHavale stor3 = new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale()
            {
                Desc = "شرح عملکرد",
                HavaleNum = t3,
                HavaleDate = DateTime.Now,
                CustomerName = "سعید رحیمی",
              SumCount = t5
            };
            List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> stors = new List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale>();
            stors.Add(stor1); stors.Add(stor2); stors.Add(stor3);
            
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            // This four-argument overload takes category, name and alias before the object, all
            // equal here. The template must declare Header, Company and EnterExitPaper under
            // matching names.
            Report.RegBusinessObject("Header", "Header", "Header", FactorHeader);
            Report.RegBusinessObject("Company", "Company", "Company",CompanyHeader);
            Report.RegBusinessObject("EnterExitPaper", "EnterExitPaper","EnterExitPaper", stors);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds a transfer document from a header, a company object, a customer header filled
        /// inline and three ClassFactorDetail product rows registered as EnterProduct.
        /// </summary>
        private static void EnterExitProductHavale(string AddressFile)
        {
            decimal BranchID = 10;

            // customerSold (10,000) becomes the customer's MandeHesab, the same figure Customer()
            // assigns.
            decimal customerSold = 10000;

            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات حواله ورود خروج کالا", "", BranchID, "حواله ورود خروج کالا", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

            // The customer fields are set one by one here with the same values Customer() writes,
            // instead of calling that helper.
            DataBase.fld_Report.csCustomerReport PersonHeader = new DataBase.fld_Report.csCustomerReport();

            PersonHeader.NameMoshtari = "رضا کریمی";
            PersonHeader.AddreseMoshtari = "آدرس مشتری رضا کریمی";
            PersonHeader.CodeMoshtari = 102;
            PersonHeader.MandeHesab = customerSold;
            PersonHeader.MobaileMoshtari = "09120000000";
            PersonHeader.TellephoneMoshtari = "33333333";

            // Only Detail1 sets FactorDetail_Description, and all three rows name the same store.
            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Detail1 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
            {
                FactorDetail_ProductCode =101001,
                FactorDetail_ProductName = "کالای تست شماره 1",
                FactorDetail_Count = 10,
                FactorDetail_Unit = "کارتن",
                FactorDetail_StoreName = "انبار مرکزی",
                FactorDetail_Description = "توضیحات هر ردیف"
            };
            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Detail2 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
            {
                FactorDetail_ProductCode = 101002,
                FactorDetail_ProductName = "کالای تست شماره 2",
                FactorDetail_Count = 15,
                FactorDetail_Unit = "بسته",
                FactorDetail_StoreName = "انبار مرکزی"
            };

            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Detail3 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
            {
                FactorDetail_ProductCode = 101003,
                FactorDetail_ProductName = "کالای تست شماره 3",
                FactorDetail_Count = 5,
                FactorDetail_Unit = "عدد",
                FactorDetail_StoreName = "انبار مرکزی"
            };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> FactorDetial = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();

            FactorDetial.Add(Detail1);
            FactorDetial.Add(Detail2);
            FactorDetial.Add(Detail3);

            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);

            // Four objects are registered for this template: EnterProduct, Header, Customer and
            // Company.
            Report.RegBusinessObject("EnterProduct", FactorDetial);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Customer", PersonHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds three ClassFactorDetail rows that each set FinalStoreName next to
        /// FactorDetail_StoreName, and registers them under Change.
        /// </summary>
        private static  void StoreChangeProduct (string AddressFile)
        {

            decimal BranchID = 10;

          
            // The title text ends with an extra character after the last word. Other builders
            // repeat this exact title string.
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات حواله جابجایی کالا", "",BranchID , "حواله جابجایی کالاُ", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);

            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Detail1 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
            {
                FactorDetail_ProductCode = 101001,
                FactorDetail_ProductName = "کالای تست شماره 1",
                FactorDetail_Count = 10,
                FactorDetail_Unit = "کارتن",
                FactorDetail_StoreName = "انبار مرکزی",
                FactorDetail_Description = "توضیحات هر ردیف",
                FinalStoreName ="انبار شماره2"
            };
            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Detail2 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
            {
                FactorDetail_ProductCode = 101002,
                FactorDetail_ProductName = "کالای تست شماره 2",
                FactorDetail_Count = 15,
                FactorDetail_Unit = "بسته",
                FactorDetail_StoreName = "انبار مرکزی",
                FinalStoreName = "انبار شماره3"
            };

            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Detail3 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
            {
                FactorDetail_ProductCode = 101003,
                FactorDetail_ProductName = "کالای تست شماره 3",
                FactorDetail_Count = 5,
                FactorDetail_Unit = "عدد",
                FactorDetail_StoreName = "انبار مرکزی",
                FinalStoreName ="فروشگاه"
            };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> FactorDetial = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();

            FactorDetial.Add(Detail1);
            FactorDetial.Add(Detail2);
            FactorDetial.Add(Detail3);

            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);

            Report.RegBusinessObject("Change", FactorDetial);
            Report.RegBusinessObject("Header", FactorHeader);
       
            Report.RegBusinessObject("Company", CompanyHeader);
            // This builder calls Compile instead of Render before Show. EditFactorReportNote,
            // ReportRozname, DocStimoulReport, CustomerCardexStimoulReport, BankStimoulReport and
            // DocStimoulTest do the same.
            Report.Compile();
            Report.Show();

        }
        /// <summary>
        /// Builds three csFactor rows and registers them under RecivePayReport, the name this
        /// template uses for its row source, rather than Factor as in FactorReport.
        /// </summary>
        private static  void EditFactorReportNote(string AddressFile)
        {
            decimal BranchID = 10;
            // t1, t13 and t531 become factor numbers 6541, 684 and 984. t12, t52 and t542 become
            // their totals of 170,000, 2,000,000 and 140,000.
            decimal t1 = 6541;
            decimal t12 = 170000;

            decimal t13 = 684;
            decimal t52 = 2000000;


            decimal t531 = 984;
            decimal t542 = 140000;



            // Here the title text is in the second header argument and the fourth is empty, the
            // reverse of the other builders.
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات دفتر اصلاحات فاکتور", "دفتر اصلاحات فاکتور", BranchID, "", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            
            // Convert.ToDecimal applied to a decimal returns the same value, so TotalAmount is t12
            // unchanged.
            SharedDLL.fld_ControlClass.fld_JournalClass.csFactor Faktor = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor() 
                   {
                        Desc="شرح عملکرد",factorNumber = t1 ,           
                        factorDate =  DateTime.Now,
			            CustomerName="سعید رحیمی",
			            TotalAmount=  Convert.ToDecimal(t12),
			            DateSabt=DateTime.Now
                   };
            
            // Only the second and third rows set VisitorName, and both use the same visitor text.
            SharedDLL.fld_ControlClass.fld_JournalClass.csFactor fishfactor1 = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor()
            {
                Desc = "شرح عملکرد",
                factorNumber = t13,
                factorDate = DateTime.Now,
                CustomerName = "امید نوری",
                TotalAmount = Convert.ToDecimal(t52),
                DateSabt = DateTime.Now,
                VisitorName = "ویزیتور شماره 1"
            };

            SharedDLL.fld_ControlClass.fld_JournalClass.csFactor fishfactor2 = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor()
            {
                Desc = "شرح عملکرد",
                factorNumber = t531,
                factorDate = DateTime.Now,
                CustomerName = "رضا کریمی",
                TotalAmount = Convert.ToDecimal(t542),
                DateSabt = DateTime.Now,
                VisitorName = "ویزیتور شماره 1"
            };


            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> csfactors = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>();
            csfactors.Add(Faktor);
            csfactors.Add(fishfactor1);
            csfactors.Add(fishfactor2);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("RecivePayReport", csfactors);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Compile();
            Report.Show();
        
        }
        /// <summary>
        /// Uses the same factor numbers and totals as EditFactorReportNote. It registers the rows
        /// under Factor and calls Render rather than Compile.
        /// </summary>
        private static  void FactorReport(string AddressFile)
        {
            decimal BranchID = 10;
            decimal t1 = 6541;
            decimal t12 = 170000;

            decimal t13 = 684;
            decimal t52 = 2000000;


            decimal t531 = 984;
            decimal t542 = 140000;


            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش فاکتور", "", BranchID, "گزارش فاکتورها", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);          DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            SharedDLL.fld_ControlClass.fld_JournalClass.csFactor Faktor = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor()
                  
           { Desc="شرح عملکرد",factorNumber = t1 ,           factorDate =  DateTime.Now,
			CustomerName="سعید رحیمی",
			TotalAmount= Convert.ToDecimal(t12),
			DateSabt=DateTime.Now};
            
            SharedDLL.fld_ControlClass.fld_JournalClass.csFactor fishfactor1 = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor()
            {
                Desc = "شرح عملکرد",
                factorNumber = t13,
                factorDate = DateTime.Now,
                CustomerName = "امید نوری",
                TotalAmount = Convert.ToDecimal(t52),
                DateSabt = DateTime.Now,
                VisitorName = "ویزیتور شماره 1"
            };
            // This row's VisitorName differs from fishfactor1's, so the report shows two visitors.
            SharedDLL.fld_ControlClass.fld_JournalClass.csFactor fishfactor2 = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor()
            {
                Desc = "شرح عملکرد",
                factorNumber = t531,
                factorDate = DateTime.Now,
                CustomerName = "رضا کریمی",
                TotalAmount = Convert.ToDecimal(t542),
                DateSabt = DateTime.Now,
                VisitorName = "ویزیتور شماره 2"
            };


            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> csfactors = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>();
            csfactors.Add(Faktor);
            csfactors.Add(fishfactor1);
            csfactors.Add(fishfactor2);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("Factor", csfactors);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();


        }
        /// <summary>
        /// Builds three csInstalment rows and registers them, the header and the company with the
        /// four-argument overload under Installment, Header and Company.
        /// </summary>
        private static  void InstallmentReport(string AddressFile)
        {
            decimal BranchID = 10;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش اقساط", "", BranchID, "گزارش اقساط", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // The list is created before the rows, and the rows are added to it after all three
            // exist.
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_Installment.csInstalment> csinstall = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_Installment.csInstalment>();
            // All three rows share FishId 651. Percent is 0, so Amount times the period count is
            // TotalAmount: 170,000 × 10 = 1,700,000.
            SharedDLL.fld_ControlClass.fld_Installment.csInstalment Inst1 = new SharedDLL.fld_ControlClass.fld_Installment.csInstalment()
            {
                FishId = 651,
                CustomerName = "رضا کریمی",
				CustomerCode ="101001" ,
			    TotalAmount = 1700000,
			    Percent= 0,
			    CountAghsat = "10 هفته",
			    Amount = 170000,
			    FirstDate =DateTime.Now,
			    Description="دستی"
            };
            // This row and Inst3 share CustomerCode 101002; 200,000 × 10 = 2,000,000.
            SharedDLL.fld_ControlClass.fld_Installment.csInstalment Inst2 = new SharedDLL.fld_ControlClass.fld_Installment.csInstalment()
            {
                FishId = 651,
                CustomerName = "کامران یزدانی",
				CustomerCode ="101002" ,
			    TotalAmount = 2000000,
			    Percent= 0,
			    CountAghsat = "10 ماهه",
			    Amount = 200000,
			    FirstDate =DateTime.Now,
			    Description="فروش اقساطی"
            };
            // 1,400,000 × 10 = 14,000,000.
            SharedDLL.fld_ControlClass.fld_Installment.csInstalment Inst3 = new SharedDLL.fld_ControlClass.fld_Installment.csInstalment()
            {
                FishId = 651,
                CustomerName = "کامران یزدانی",
				CustomerCode ="101002" ,
			    TotalAmount = 14000000,
			    Percent= 0,
			    CountAghsat = "10 ماهه",
			    Amount = 1400000,
			    FirstDate =DateTime.Now,
			    Description="دستی"
            };

            csinstall.Add(Inst1); 
            csinstall.Add(Inst2);
            csinstall.Add(Inst3);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();
           
            Report.Load(AddressFile);
            Report.RegBusinessObject("Installment", "Installment", "Installment", csinstall);
            Report.RegBusinessObject("Header", "Header", "Header", FactorHeader);
            Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
            Report.Render();
            Report.Show();


        }
        private static  void DocReportRozname(string AddressFile)
        {
        }
        /// <summary>
        /// Fills a product header through Product() and builds three csProductCardex movement rows.
        /// It registers all four objects with the four-argument overload.
        /// </summary>
        private static  void ProductCardex(string AddressFile)
        {
         

            decimal BranchID = 10;


            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات کاردکس کالا", "", BranchID, "کاردکس کالا", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            DataBase.fld_Report.csProductReport ProductHeader = new DataBase.fld_Report.csProductReport();

            // Product() writes fixed values into the header created above, and rendering later
            // reads them from that instance.
            Product(ProductHeader);

            List<DataBase.Class.csProductCardex> cardex = new List<DataBase.Class.csProductCardex>();

// BranchID (10) is reused as this row's EnterNumber and as the third row's ExitNumber. Only this
// first row sets Remain, to 10.
DataBase.Class.csProductCardex inv_TypeReceipt = new DataBase.Class.csProductCardex()
            {
                Date =DateTime.Now,
			Description="شرح خدمات",
			FactorNum=645,
			storage="انبار مرکزی شماره 1",
			EnterNumber=BranchID,
			ExitNumber=0,
			Fee=500000,
			Remain=10};


            DataBase.Class.csProductCardex inv_TypeReceipt1 = new DataBase.Class.csProductCardex()
            {
                Date =DateTime.Now,
			Description="شرح خدمات",
			FactorNum=645,
			storage="انبار مرکزی شماره 2",
			EnterNumber=BranchID,
			ExitNumber=0,
			Fee=400000};


            DataBase.Class.csProductCardex inv_TypeReceipt2 = new DataBase.Class.csProductCardex()
            {
                Date =DateTime.Now,
			Description="شرح خدمات",
			FactorNum=645,
			storage="انبار مرکزی شماره 2",
			EnterNumber=0,
			ExitNumber=BranchID,
			Fee=800000};
           
            cardex.Add(inv_TypeReceipt);
            cardex.Add(inv_TypeReceipt1);
            cardex.Add(inv_TypeReceipt2);
         

            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            // The header is registered as Header1 here, so this template's header source must use
            // that name.
            Report.RegBusinessObject("Header1", "Header1", "Header1", FactorHeader);
            Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
            Report.RegBusinessObject("Product", 
                "Product", "Product", ProductHeader);
            // The rows go under category DataReport with name and alias Cardex, so the template
            // refers to this source as Cardex.
            Report.RegBusinessObject("DataReport", "Cardex", "Cardex", cardex);
            Report.Render();
            Report.Show();

           
        }
        /// <summary>
        /// Builds three csFactor rows that carry TotalAmount and Remain, and registers them under
        /// Factor as FactorReport does.
        /// </summary>
        private static  void PishFactorReport(string AddressFile)
        {


            decimal BranchID = 10;

            // t2, t12 and t21 become factor numbers. t4, t5 and t52 become TotalAmount, and t3, t7
            // and t53 become Remain.
            decimal  t2= 65465;


            decimal t4 = 150000;
            decimal t3 = 5000000;

            decimal t12 = 919;
            decimal t5 = 180000;
            decimal t7 = 400000;

      decimal t21 = 65198;
      decimal t52 = 160000;
      decimal t53 = 7050000;


            // The header, the company object and the first row are declared on this one line. The
            // header uses the same description and title text as StoreChangeProduct.
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات حواله جابجایی کالا", "", BranchID, "حواله جابجایی کالاُ", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();SharedDLL.fld_ControlClass.fld_JournalClass.csFactor FinalFishfactor1 = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor() {
			factorNumber = t2 ,
			factorDate=DateTime.Now,
			CustomerName="امید نوری",
			VisitorName="کامران یزدانی",
			TotalAmount=Convert.ToDecimal(t4),
			Remain=Convert.ToDecimal(t3)
                   
                   }; SharedDLL.fld_ControlClass.fld_JournalClass.csFactor FinalFishfactor2 = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor()
                   {
                        factorNumber = t12 ,           factorDate =  DateTime.Now,
			CustomerName="امید نوری",
			VisitorName="کامران یزدانی",
			TotalAmount= Convert.ToDecimal(t5),
			Remain= Convert.ToDecimal(t7)
                   };
                   SharedDLL.fld_ControlClass.fld_JournalClass.csFactor FinalFishfactor3 = new SharedDLL.fld_ControlClass.fld_JournalClass.csFactor()
                   {
                        factorNumber = t21 ,           factorDate =  DateTime.Now,
			CustomerName="امید نوری",
			VisitorName="کامران یزدانی",
			TotalAmount= Convert.ToDecimal(t52),
			Remain= Convert.ToDecimal(t53)
                   };

           System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor> csinstall = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactor>();
            csinstall.Add(FinalFishfactor1);
            csinstall.Add(FinalFishfactor2);
            csinstall.Add(FinalFishfactor3);

			Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

			Report.Load(AddressFile);
			Report.RegBusinessObject("Factor", 
				csinstall);
			Report.RegBusinessObject("Header", 
				FactorHeader);
			Report.RegBusinessObject("Company", 
				CompanyHeader);
			Report.Render();
			Report.Show();

        }
        /// <summary>
        /// Registers a header, a company object and a VisitorFactor list of
        /// csPrintVisitorCustomerDetail.
        /// </summary>
        private static  void VisitorCustomerByCustomer(string AddressFile)
        {
            decimal BranchID = 10;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات حواله جابجایی کالا", "", BranchID, "حواله جابجایی کالاُ", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

            // No row is ever added, so the template's VisitorFactor source gets an empty list and
            // zero rows.
            System.Collections.Generic.List<Report.SQLReport.Controls.Visitor.csPrintVisitorCustomerDetail> Faktors = new System.Collections.Generic.List<Report.SQLReport.Controls.Visitor.csPrintVisitorCustomerDetail>();
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("VisitorFactor", Faktors);
            Report.RegBusinessObject("Header", FactorHeader);
          
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds four csPrintVisitorFactorDetail rows for two factors and registers them under
        /// VisitorFactor.
        /// </summary>
        private static  void VisitorProductByProduct(string AddressFile)
        {
            decimal BranchID = 10;

            decimal t1 = 654;
            decimal t2 = 874;

            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات امور ویزیتور", "", BranchID, "گزارش امور ویزیتور", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // Each row's figures agree: CountDetail 2 × FiDetail 50,000 = AmountDetail 100,000 =
            // MablaghFactor. MablaghVisitor 1,000 is DarsadVisitor 1% of 100,000. This first row
            // sets no discount fields, while the other three set AmountTakhfifDetail 1,000 at
            // DarsadTakhDetail 1%.
            SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail Faktors1 = new SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail()
            {
                Tarikh = DateTime.Now,
                ShomareFactor = t1,
                NameVisitor = "امید نوری",
                NameShakhs = "سعید رحیمی",
                MablaghFactor = Convert.ToDecimal(100000),
                MablaghVisitor = Convert.ToDecimal(1000),
                DarsadVisitor =Convert.ToDecimal(1),
                ProductName = "کالای تست شماره 1",
                CountDetail =Convert.ToDecimal(2),
                FiDetail = Convert.ToDecimal(50000),
                AmountDetail = Convert.ToDecimal(100000),
                DescriptionDetail = "توضیحات فاکتور"
                
            };       SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail Faktors2 = new SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail()
                     {
                Tarikh = DateTime.Now,
                ShomareFactor = t1,
                NameVisitor = "امید نوری",
                NameShakhs = "سعید رحیمی",
                MablaghFactor = Convert.ToDecimal(100000),
                MablaghVisitor = Convert.ToDecimal(1000),
                DarsadVisitor =Convert.ToDecimal(1),
                ProductName = "کالای تست شماره 1",
                CountDetail =Convert.ToDecimal(2),
                FiDetail = Convert.ToDecimal(50000),
                AmountDetail = Convert.ToDecimal(100000),
                DescriptionDetail = "توضیحات فاکتور",
                AmountTakhfifDetail=Convert.ToDecimal(1000),
                DarsadTakhDetail=Convert.ToDecimal(1)
                
              
            };


            // Faktors3 and Faktors4 share ShomareFactor t2 (874), as Faktors1 and Faktors2 share
            // t1 (654). The list therefore holds two factors with two rows each.
            SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail Faktors3 = new SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail()
                     {
                Tarikh = DateTime.Now,
                ShomareFactor = t2,
                NameVisitor = "پرویز جعفری",
                NameShakhs = "فرهاد شریفی",
                MablaghFactor = Convert.ToDecimal(100000),
                MablaghVisitor = Convert.ToDecimal(1000),
                DarsadVisitor =Convert.ToDecimal(1),
                ProductName = "کالای تست شماره 1",
                CountDetail =Convert.ToDecimal(2),
                FiDetail = Convert.ToDecimal(50000),
                AmountDetail = Convert.ToDecimal(100000),
                DescriptionDetail = "توضیحات فاکتور",
                AmountTakhfifDetail=Convert.ToDecimal(1000),
                DarsadTakhDetail=Convert.ToDecimal(1)
              
            };
            SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail Faktors4 = new SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail()
                     {
                Tarikh = DateTime.Now,
                ShomareFactor = t2,
                NameVisitor = "پرویز جعفری",
                NameShakhs = "فرهاد شریفی",
                MablaghFactor = Convert.ToDecimal(100000),
                MablaghVisitor = Convert.ToDecimal(1000),
                DarsadVisitor =Convert.ToDecimal(1),
                ProductName = "کالای تست شماره 1",
                CountDetail =Convert.ToDecimal(2),
                FiDetail = Convert.ToDecimal(50000),
                AmountDetail = Convert.ToDecimal(100000),
                DescriptionDetail = "توضیحات فاکتور",
                AmountTakhfifDetail=Convert.ToDecimal(1000),
                DarsadTakhDetail=Convert.ToDecimal(1)
               
            };

            // Rows are added in factor order, 654 twice then 874 twice, which keeps each factor's
            // rows together for the template.
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail> Collection = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_ClassPrint.csPrintVisitorFactorDetail>();

            Collection.Add(Faktors1);
            Collection.Add(Faktors2);
            Collection.Add(Faktors3);
            Collection.Add(Faktors4);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("VisitorFactor", Collection);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds three journal1 rows and registers them, the header and the company with the
        /// four-argument overload.
        /// </summary>
        private static  void RoznameReportDetail(string AddressFile)
        {
            decimal BranchID = 10;
           
         

            decimal t1 = 5;

            decimal t3= 1500000;


            decimal t5 = 5464;
            decimal t6 =450000;
            

            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات ریز دفتر روزنامه", "", BranchID, "ریز دفتر روزنامه", null, null,  DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
          DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
          // Rozname1 and Rozname2 both debit t3 (1,500,000), and Rozname3 credits t6 (450,000).
          // Count holds t1 (5) on the first row and t5 (5464) on the other two.
          SharedDLL.fld_ControlClass.fld_JournalClass.journal1 Rozname1 = new SharedDLL.fld_ControlClass.fld_JournalClass.journal1() {
									Date  = DateTime.Now,
									Description="شرح عملکرد",
									Count = t1,
									Debtor = t3,
									Creditor = 0
								};   SharedDLL.fld_ControlClass.fld_JournalClass.journal1 Rozname2 = new SharedDLL.fld_ControlClass.fld_JournalClass.journal1() {
									Date  = DateTime.Now,
									Description="شرح عملکرد",
									Count = t5,
									Debtor = t3,
									Creditor = 0
								};  
                   SharedDLL.fld_ControlClass.fld_JournalClass.journal1 Rozname3 = new SharedDLL.fld_ControlClass.fld_JournalClass.journal1() {
									Date  = DateTime.Now,
									Description="شرح عملکرد",
									Count = t5,
									Debtor = 0,
									Creditor = t6
								};
           System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1> journals= new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1>();
           journals.Add(Rozname1);
           journals.Add(Rozname2);
           journals.Add(Rozname3);
           Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            // The rows use category Rozname but name and alias rz, so the template must call this
            // source rz. The company is registered as ComPany, with that exact spelling.
            Report.RegBusinessObject("Rozname", "rz", "rz", journals);
            Report.RegBusinessObject("Header", "Header", "Header", FactorHeader);
            Report.RegBusinessObject("ComPany", "ComPany", "ComPany", CompanyHeader);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds four csJornalCardex rows and registers them with the four-argument overload under
        /// Rozname, Header and ComPany.
        /// </summary>
        private static  void ReportRozname(string AddressFile)
        {
            decimal BranchID = 10;
            
            decimal t1 = 3216;
            decimal t2 =150000;
            decimal t3 = 3664;
            decimal t4 = 4500000;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش دفتر روزنامه", "", BranchID, "گزارش دفتر روزنامه", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
           DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
           // The rows pair up by DocumentNumber. Document t1 (3216) debits 150,000 and credits
           // 150,000, and document t3 (3664) debits and credits 4,500,000, so each document
           // balances.
           SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex Rozname1 = new SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex() {
									Date  = DateTime.Now,
									DocumentNumber=t1,
									AccountGroup="بدهی های جاری",	
									Kol="سایر حساب ها واسناد پرداختی",
									Moein="تخفیف خرید",
									Tafzili1="امید نوری",

								
									Description="فاکتور خرید 55",
									Debtor=Convert.ToDecimal (t2),
									Creditor= 0
									

								};  SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex Rozname2 = new SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex() {
									Date  = DateTime.Now,
									DocumentNumber=t1,
									AccountGroup="در آمد",	
									Kol="فروش",
									Moein="تخفیف خرید",
									Tafzili1="رضا کریمی",

								
									Description="فاکتور خرید 55",									
                                    Debtor=0,
                                    Creditor= Convert.ToDecimal(t2)

								};
                  // Rozname4 sets no Tafzili1, so that column stays at the property's default for
                  // the last row.
                  SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex Rozname3 = new SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex() {
									Date  = DateTime.Now,
									DocumentNumber=t3,
									AccountGroup="دارایی های جاری",	
									Kol="اسناد دریافتی",
									Moein="مالیات بر ارزش افزوده",
									Tafzili1="فرهاد شریفی",

								
									Description="فاکتور خرید 154",	
									Debtor=Convert.ToDecimal (t4),
									Creditor= 0
									

								};SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex Rozname4 = new SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex() {
									Date  = DateTime.Now,
									DocumentNumber=t3,
									AccountGroup="دارایی های جاری",	
									Kol="خرید",
									Moein="مالیات بر ارزش افزوده",
								
									Description="فاکتور خرید 154",									
                                    Debtor=0,
                                    Creditor= Convert.ToDecimal(t4)

								};
          // Rows are added in document order, each debit before its matching credit.
          System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex> cardexs=new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csJornalCardex>();
          cardexs.Add(Rozname1);
          cardexs.Add(Rozname2);
          cardexs.Add(Rozname3);
          cardexs.Add(Rozname4);
		  Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

	Report.Load(AddressFile);
  Report.RegBusinessObject("Rozname","Rozname","Rozname" ,cardexs );
  Report.RegBusinessObject("Header","Header","Header" ,FactorHeader );
  Report.RegBusinessObject("ComPany","ComPany","ComPany" ,CompanyHeader );
  Report.Compile();
  Report.Show();

        }
        /// <summary>
        /// Builds three journal1 rows and registers them as AllReciveDoc. The debits are 540,000
        /// and 8,500,000, and the credit is 650,000.
        /// </summary>
        private static  void AllRecivePayNote(string AddressFile)
        {
           decimal BranchID = 10;
            
            // t2, t1 and t52 end up in each row's Count property rather than a document number
            // field.
            decimal t2= 65136;
            decimal t3 = 540000;
            decimal t1 = 655;
            decimal t=8500000;
            decimal t52 = 65265;
            decimal t53 = 650000;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش دفتر کل دریافتی پرداختی", "", BranchID, "دفتر دریافتی پرداختی", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
           DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
           SharedDLL.fld_ControlClass.fld_JournalClass.journal1 Rozname1 = new SharedDLL.fld_ControlClass.fld_JournalClass.journal1() {
									Date  = DateTime.Now,
									Description="شرح عملیات",
									Count=t2,
									Debtor=t3,
									Creditor= 0
									

								};  SharedDLL.fld_ControlClass.fld_JournalClass.journal1 Rozname2 = new SharedDLL.fld_ControlClass.fld_JournalClass.journal1() {
									Date  = DateTime.Now,
									Description="شرح عملیات",
									Count=t1,
									Debtor=t,
									Creditor= 0
								};
                  SharedDLL.fld_ControlClass.fld_JournalClass.journal1 Rozname3 = new SharedDLL.fld_ControlClass.fld_JournalClass.journal1() {
									Date  = DateTime.Now,
									Description="شرح عملیات",
									Count=t52,
									Debtor=0,
									Creditor= t53
									
								};
          System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1> journals=new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.journal1>();
          journals.Add(Rozname1);
          journals.Add(Rozname2);
          journals.Add(Rozname3);
          
		  Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

	Report.Load(AddressFile);
  Report.RegBusinessObject("AllReciveDoc",journals );
  Report.RegBusinessObject("Header",FactorHeader );
  Report.RegBusinessObject("Company", CompanyHeader );
  Report.Render();
  Report.Show();
        
        }
        private static  void EditDocNote(string AddressFile)
        {

        }
        private static  void EnterExitProductDetail(string AddressFile)
        {

            decimal BranchID = 10;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات ریز ورود خروج کالا", "", BranchID, "ریز ورود خروج کالا", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
        

        }
        /// <summary>
        /// Registers only a Header1 and a Company object, with the four-argument overload.
        /// </summary>
        private static  void ReportRecivePay(string AddressFile)
        {

            decimal BranchID = 10;
            
             DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش دریافت پرداخت", "", BranchID, "گزارش دریافت پرداخت", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
             DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
             Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("Header1", "Header1", "Header1", FactorHeader);
          
            Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
            Report.Render();
          
            Report.Show();

        }
        /// <summary>
        /// Builds three csAmareProduct rows and registers them under category Amar with name and
        /// alias Data.
        /// </summary>
        private static  void AmareProduct(string AddressFile)
        {
            decimal BranchID = 10;
          
            

            
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات آمار کالا", "", BranchID, "آمار کالا", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // ProductName is an empty string on every row. Products2 and Products3 hold identical
            // values, so the list passes that duplicate through as two rows.
            SharedDLL.fld_ControlClass.Product.csAmareProduct Products1 = new SharedDLL.fld_ControlClass.Product.csAmareProduct()
            {
                    ProductName="",
					ProductCode=101001 ,      
					Serial="101001",
					Count=Convert.ToDecimal(10),
					Unit="کارتن",
					LastFeeBuy=150000,
					AverageFeeBuy=140000,
					LastFeeSale=160000,
					AverageFeeSale=180000
            }; SharedDLL.fld_ControlClass.Product.csAmareProduct Products2 = new SharedDLL.fld_ControlClass.Product.csAmareProduct()
            {
                    ProductName="",
					ProductCode=101002 ,      
					Serial="101002",
					Count=Convert.ToDecimal(10),
					Unit="بسته",
					LastFeeBuy=150000,
					AverageFeeBuy=140000,
					LastFeeSale=160000,
					AverageFeeSale=180000
            };

            
SharedDLL.fld_ControlClass.Product.csAmareProduct Products3 = new SharedDLL.fld_ControlClass.Product.csAmareProduct()
            {
                    ProductName="",
					ProductCode=101002 ,      
					Serial="101002",
					Count=Convert.ToDecimal(10),
					Unit="بسته",
					LastFeeBuy=150000,
					AverageFeeBuy=140000,
					LastFeeSale=160000,
					AverageFeeSale=180000
            };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.Product.csAmareProduct> Products = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.Product.csAmareProduct>();
            Products.Add(Products1);
            Products.Add(Products2);
            Products.Add(Products3);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("Header", "Header", "Header", FactorHeader);
        
            Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
            // The template reads this source as Data, not Amar, because the name and alias are
            // Data.
            Report.RegBusinessObject("Amar", "Data", "Data", Products);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Writes fixed values into the product header passed in: CodeKala 101001, MiangineFiKharid
        /// 150,000, MiangineMozone 200,000, TedadeKala 5 and a name. It returns nothing, so the
        /// caller must keep using the same instance.
        /// </summary>
        private static  void Product(DataBase.fld_Report.csProductReport product)
        {
            int a=150000;
            int b=200000;
            int c= 5;

product.CodeKala=101001;
product.MiangineFiKharid=a;
product.MiangineMozone=b;
product.NameKala="کالای شماره 1";
product.TedadeKala=c;

        }
        /// <summary>
        /// Builds three csBankOperationReport rows with totals of 150,000, 250,000 and 1,400,000,
        /// and registers them as EditBankOperation.
        /// </summary>
        private static  void EditBankOperationStimoulReport(string AddressFile)
        {

            decimal BranchID = 10;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات امور بانک", "", BranchID, "گزارش امور بانک", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
        DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

		// Each row sets its own FishID and DocumentNum. Operation, Description and both dates are
		// the same on all three.
		SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport DetailBank1  = new SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport()
        {
         Operation ="نوع عملیات",
		FishID =54595,
		DocumentNum=6544,
		Date=DateTime.Now,
		TotalAmount=150000,
		Description="توضیحات",
		DateSabt=DateTime.Now

        };   SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport DetailBank2  = new SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport()
        {
         Operation ="نوع عملیات",
		FishID=54123 ,
		DocumentNum=65123,
		Date=DateTime.Now,
		TotalAmount=250000,
		Description="توضیحات",
		DateSabt=DateTime.Now
        };    SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport DetailBank3  = new SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport()
        {
         Operation ="نوع عملیات",
		FishID =6545,
		DocumentNum=9887,
		Date=DateTime.Now,
		TotalAmount=1400000,
		Description="توضیحات",
		DateSabt=DateTime.Now

        };

		System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport> EditBank=new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_Bank.csBankOperationReport>();
		EditBank.Add(DetailBank1);EditBank.Add(DetailBank2);EditBank.Add(DetailBank3);

        Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();
       
        Report.Load(AddressFile);
        Report.RegBusinessObject("EditBankOperation", EditBank);
        Report.RegBusinessObject("Header", FactorHeader);
        Report.RegBusinessObject("Company", CompanyHeader);
        Report.Render();
        Report.Show();

        }
        /// <summary>
        /// Registers the company object and three CheckShareintoAccount rows under check, with no
        /// header object.
        /// </summary>
        private static  void AllDocStimoulReport (string AddressFile)
        {

            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();


            // The three rows share RowIDCheck, checking and SerialID. They differ in bank, branch,
            // Amount (1,250,000, 150,000 and 16,000,000) and StatusCheck.
            SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount cards1 = new SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount()
            {
				BankName="ملت",				
				Branch="خلیج فارس",							
				OwnerName="رضا کریمی",	
				DeliveryDate=DateTime.Now,										
				ReceiverName="سعید رحیمی",	
				TransferDate=DateTime.Now,			
				RowIDCheck="154164",																												
				checking="10110048",										
				SerialID="05454214",										
				CalendarDate=DateTime.Now,				
				Amount=1250000,				
				RecoveryDate=DateTime.Now,		
				Description="شرح وضعیت",
				StatusCheck="در جریان وصول"				

            };
            SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount cards2 = new SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount()
            {
				
				BankName="ملی",				
				Branch="امیرکبیر",			
				OwnerName="رضا کریمی",	
				
				DeliveryDate=DateTime.Now,										
				ReceiverName= "سعید رحیمی",	
				TransferDate=DateTime.Now,			
				RowIDCheck="154164",																												
				checking="10110048",										
				SerialID="05454214",										
				CalendarDate=DateTime.Now,				
				Amount= 150000,				
				
				RecoveryDate=DateTime.Now,
				Description="شرح وضعیت",
				StatusCheck= "در جریان وصول"


            };

            SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount cards3 = new SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount()
            {
				
				BankName="سپه",				
				Branch="سرچشمه",			
				OwnerName="رضا کریمی",	
				
				DeliveryDate=DateTime.Now,										
				ReceiverName="سعید رحیمی",	
				TransferDate=DateTime.Now,			
				RowIDCheck="154164",																												
				checking="10110048",										
				SerialID="05454214",										
				CalendarDate=DateTime.Now,				
				Amount= 16000000,				
				RecoveryDate=DateTime.Now,						
				Description="شرح وضعیت",
				StatusCheck="برگشتی"
									   		
            };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> checks=new System.Collections.Generic.List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>();
           checks.Add(cards1);checks.Add(cards2);checks.Add( cards3);

           Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

        Report.Load(AddressFile);
        // Category, name and alias are all check, in lower case, so the template's source must use
        // that exact name.
        Report.RegBusinessObject("check", "check", "check", checks);
        Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
        Report.Render();
        Report.Show();
        
        }
        /// <summary>
        /// Builds three csChach1 rows for the documents report and registers them under Discount,
        /// the same name DiscountNoteStimoulReport uses.
        /// </summary>
        private static  void DocNoteStimoulReport(string AddressFile)
        {
         

            decimal BranchID = 10;
            decimal t = 1000000;
            decimal t1 = 124;
            decimal t2= 4000000;
            decimal t3 = 125;
            decimal t4= 5000000;
            decimal t5= 3000000;
            decimal t6= 8000000;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات دفتر اسناد", "", BranchID, "گزارش دفتر اسناد", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // Remained runs as a cumulative debit total. doc1 has 1,000,000. doc2 adds 4,000,000
            // for 5,000,000 (t4), and doc3 adds 3,000,000 for 8,000,000 (t6).
            Classes.csChach1 doc1 = new Classes.csChach1() {
									CheckNumber="12457961",
									OwnerCheck="سعید رحیمی",
									ReceiveCheck="خودمان",
									Debtor=Convert.ToDecimal (t),
									Creditor= 0,
									DocumentNumber=t1,
									Date=DateTime.Now,
									Remained=Convert.ToDecimal (t),								
									Description = "شرح عملیات"
								};  Classes.csChach1 doc2 = new Classes.csChach1() {
									CheckNumber="12457923",
									OwnerCheck="رضا کریمی",
									ReceiveCheck="شرکت نمونه",
									Debtor=t2,
									Creditor= 0,
									DocumentNumber=t3,
									Date=DateTime.Now,
									Remained=t4,
									
									Description = "شرح عملیات",
									
								};
                // doc2 and doc3 share DocumentNumber t3 (125), so a template grouping by
                // DocumentNumber gets two groups.
                Classes.csChach1 doc3 = new Classes.csChach1() {
									CheckNumber="1245793434",
									OwnerCheck="سعید رحیمی",
									ReceiveCheck="شرکت نمونه",
									Debtor=t5,
									Creditor= 0,
									DocumentNumber=t3,
									Date=DateTime.Now,
									Remained=t6,
									
									Description = "شرح عملیات"
								};    System.Collections.Generic.List<Classes.csChach1> docs = new System.Collections.Generic.List<Classes.csChach1>();
								 docs.Add(doc1);
								 docs.Add(doc2);
								 docs.Add(doc3);
		Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

			Report.Load(AddressFile);
			Report.RegBusinessObject("Discount", docs);
			Report.RegBusinessObject("Header",FactorHeader );
			Report.RegBusinessObject("Company", CompanyHeader );
			Report.Render();
			Report.Show();

        }
        /// <summary>
        /// Builds three csDocument rows and registers them as DocList, with the header under
        /// Header1.
        /// </summary>
        private static  void DocStimoulReport(string AddressFile)
        {

            decimal BranchID=10;
            decimal t =1549;
            decimal t1 =1550;
            

            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات اسناد حسابداری", "", BranchID, "گزارش اسناد حسابداری", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            // The company object and the first two documents are declared on this line. doc1 and
            // doc2 both use DocumentCode t1 (1550) and DocumentID 2, so the codes are not unique.
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();SharedDLL.fld_ControlClass.fld_JournalClass.csDocument doc = new SharedDLL.fld_ControlClass.fld_JournalClass.csDocument() { DocumentCode=t,DocumentDate=DateTime.Now ,DocumentDesc="ملاحضات",DocumentID=1,Status="دایم",DocumentType="سند دستی"
                   }; SharedDLL.fld_ControlClass.fld_JournalClass.csDocument doc1 = new SharedDLL.fld_ControlClass.fld_JournalClass.csDocument() { DocumentCode=t1,DocumentDate=DateTime.Now ,DocumentDesc="ملاحضات",DocumentID=2,Status="قطعی",DocumentType="سند خرید"
                   };
                   SharedDLL.fld_ControlClass.fld_JournalClass.csDocument doc2 = new SharedDLL.fld_ControlClass.fld_JournalClass.csDocument() { DocumentCode=t1,DocumentDate=DateTime.Now ,DocumentDesc="ملاحضات",DocumentID=2,Status="موقت",DocumentType="سند دریافت"
                   };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csDocument> docs=new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.csDocument>();
                docs.Add(doc);
                docs.Add(doc1);
                docs.Add(doc2);
         
		Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

	Report.Load(AddressFile);
	Report.RegBusinessObject("DocList", docs);
	Report.RegBusinessObject("Header1",FactorHeader );
	Report.RegBusinessObject("Company", CompanyHeader );
	Report.Compile();
	Report.Show();

        }
        /// <summary>
        /// Builds three csChach1 rows with different Accountid values and registers them under
        /// Discount.
        /// </summary>
        private static  void DiscountNoteStimoulReport(string AddressFile)
        {

            decimal BranchID = 10;
            decimal t =1024;
            decimal t1 =1000;
            decimal t2= 2000;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات دفتر تخفیفات", "", BranchID, "دفتر تخفیفات", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // Remained accumulates across the first two rows: doc1 debits 1,000 for 1,000, and
            // doc2 debits another 1,000 for 2,000. All three rows share DocumentNumber 1024.
            Classes.csChach1 doc1 = new Classes.csChach1() {
									Date=DateTime.Now,
									Description="شرح عملیات",
									DocumentNumber=t,
									Creditor= 0,
									Debtor=t1,
									Remained=t1,
									Accountid=12
								};
												 Classes.csChach1 doc2 = new Classes.csChach1() {
									Date=DateTime.Now,
									Description="شرح عملیات",
									DocumentNumber=t,

									Creditor= 0,
									Debtor=t1,
									
									
									Remained=t2,
									Accountid=14
								};
                                 Classes.csChach1 doc3 = new Classes.csChach1() {
									Date=DateTime.Now,
									Description="شرح عملیات",
									DocumentNumber=t,
									Debtor=0,
									Creditor= t1,

									Remained=t2,
									Accountid=13
								};


                                System.Collections.Generic.List<Classes.csChach1> docs=new System.Collections.Generic.List<Classes.csChach1>();
                                docs.Add(doc1);
                                docs.Add(doc2);
                                docs.Add(doc3);
								Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

								Report.Load(AddressFile);
								Report.RegBusinessObject("Discount", docs);
								Report.RegBusinessObject("Header",FactorHeader );
								Report.RegBusinessObject("Company", CompanyHeader );
 									Report.Render();
										Report.Show();

        }
        /// <summary>
        /// Fills a customer header through Customer(), builds three csCardex rows and registers
        /// them as CustomerDetail, with the header under Header1.
        /// </summary>
        private static  void CustomerDetailStimoulReport(string AddressFile)
        {

            decimal BranchID = 10;
            decimal t = 10000;
            decimal t1 = 3;
            decimal t2 = 20000;

            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات ریز عملکرد شخص", "", BranchID, "ریز عملکرد شخص", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            DataBase.fld_Report.csCustomerReport PersonHeader = new DataBase.fld_Report.csCustomerReport();

            // Customer() sets the customer fields on PersonHeader before the report is built.
            Customer(PersonHeader);
            // Every row has Number 0 and Count t1 (3). The first two debit 10,000 and 20,000, and
            // the third credits 10,000.
            SharedDLL.fld_ControlClass.fla_CardIndex.csCardex CardexDetail7 = new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex()
            {
                Number = 0,
				Date=DateTime.Now,
				Description="شرح عملکرد",
				Remain=t,
				Bedehkar=t,
				Bestankar=0,
				Count=t1
            }; SharedDLL.fld_ControlClass.fla_CardIndex.csCardex CardexDetail8 = new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex()
            {
                Number = 0,
				Date=DateTime.Now,
				Description="شرح عملکرد",
				Remain=t2,
				Bedehkar=t2,
				Bestankar=0,
				Count=t1
            }; 
            SharedDLL.fld_ControlClass.fla_CardIndex.csCardex CardexDetail9 = new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex()
            {
                Number = 0,
				Date=DateTime.Now,
				Description="شرح عملکرد",
				Remain=t2,
				Bedehkar=0,
				Bestankar=t,
				Count=t1
            };
System.Collections.Generic.List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> CardexDetails=new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();
CardexDetails.Add(CardexDetail7);
CardexDetails.Add(CardexDetail8);
CardexDetails.Add(CardexDetail9);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("CustomerDetail", CardexDetails);
            Report.RegBusinessObject("Customer", PersonHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.RegBusinessObject("Header1", FactorHeader);

            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds three csChach1 cash rows for one cash box and registers them as CashRecive.
        /// </summary>
        private static  void CashNoteStimouReport(string AddressFile)
        {

            decimal BranchID = 10;
            decimal t = 10000;
            decimal t1 = 1;
            decimal t2 = 20000;
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش دفتر صندوق", "", BranchID, "دفتر صندوق", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

            // The first two rows each credit 10,000, and Remained runs 10,000 then 20,000. All
            // three rows share Row 1, DocumentNumber 1 and ReferID 1.
            Design.Classes.csChach1 cash1 = new Classes.csChach1()
            {
                Row = 1,
				Accountid=0,				
				CashID=0,										
				CashName="صندوق1",
				Creditor=t,				
				Debtor=0,		
				Date=DateTime.Now,		
				Description="توضیحات ",
				DocumentNumber=t1,				
				ReferID=1,				
				Remained=t
			
            };
            Design.Classes.csChach1 cash2 = new Classes.csChach1()
            {


				Row = 1,
				Accountid=0,				
				CashID=0,										
				CashName="صندوق1",
				Creditor=t,				
				Debtor=0,		
				Date=DateTime.Now,		
				Description="توضیحات ",
				DocumentNumber=t1,				
				ReferID=1,				
				Remained=t2
			};
            
            // This row debits a literal 10,000 instead of t.
            Design.Classes.csChach1 cash3 = new Classes.csChach1()
            {

				Row = 1,
				Accountid=0,				
				CashID=0,										
				CashName="صندوق1",
				Creditor=0,				
				Debtor=10000,		
				Date=DateTime.Now,		
				Description="توضیحات ",
				DocumentNumber=t1,				
				ReferID=1,				
				Remained=t2};

            System.Collections.Generic.List<Design.Classes.csChach1> chchachs = new System.Collections.Generic.List<Classes.csChach1>();
            chchachs.Add(cash1);
            chchachs.Add(cash2);
            chchachs.Add(cash3);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("CashRecive", chchachs);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Fills a customer header through Customer(), builds four CardexPrint rows in two MasterID
        /// groups and registers all four objects with the four-argument overload.
        /// </summary>
        private static  void CustomerCardexStimoulReport(string AddressFile)
        {

            decimal BranchID = 10;
		
                decimal t = 20000;
                decimal t1 = 2;
                decimal t2 = 5000;
                decimal t3 = 10000;
                decimal t4 = 40000;

            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات کاردکس اشخاص", "", BranchID, "کاردکس اشخاص", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            DataBase.fld_Report.csCustomerReport PersonHeader = new DataBase.fld_Report.csCustomerReport();

           
            Customer(PersonHeader);

            // Each row's figures agree: Count 2 × fee 5,000 = TotalAmount 10,000. Date is a string
            // from DateTime.Now.ToString(), so it is formatted with the PersianCulture set in
            // ShowPrint.
            Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint detail1 = new Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint()
                   { MasterID = 1,Remain= t			,Bestankar= 0,Bedehkar=t		,Count= t1			,Countd=t1			,Date=DateTime.Now.ToString(),Descriptiond="کالایه شماره1"				,
                   Description="شرح عملکرد شخض"	,DiscountAmount=0,DiscountPer=0,TotalAmount=t3				,Bedehkard=t2			,Bestankard=0,fee=t2
            }; 
            // detail2 and detail4 leave Remain and Bedehkar unset, so those fields keep their
            // defaults. Only the first row of each MasterID group carries them.
            Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint detail2 = new Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint()
                   {MasterID=1,Bestankar=0,Count=t1,Countd=t1,                   Date=DateTime.Now.ToString(),Descriptiond="کالایه شماره1",
                   Description="شرح عملکرد شخض",DiscountAmount=0,DiscountPer=00,TotalAmount=t3,Bedehkard=t2,Bestankard=0,fee=t2
            };

                   Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint detail3 = new Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint()
                   {MasterID=2,Remain=t4,Bestankar= 0,Bedehkar=t		,Count= t1			,Countd=t1			,Date=DateTime.Now.ToString(),Descriptiond="کالایه شماره2"				,
                   Description="شرح عملکرد شخض"	,DiscountAmount=0,DiscountPer=0,TotalAmount=t3				,Bedehkard=t2			,Bestankard=0,fee=t2
            };
                   Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint detail4 = new Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint()
                   {MasterID=2,Bestankar=0,Count=t1,Countd=t1,                   Date=DateTime.Now.ToString(),Descriptiond="کالایه شماره2",
                   Description="شرح عملکرد شخض",DiscountAmount=0,DiscountPer=00,TotalAmount=t3,Bedehkard=t2,Bestankard=0,fee=t2
            };
            System.Collections.Generic.List<Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint> details = new System.Collections.Generic.List<Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex.CardexPrint>();
            details.Add(detail1);
            details.Add(detail2);
            details.Add(detail3);
            details.Add(detail4);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("Header", "Header", "Header", FactorHeader);
            Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
            Report.RegBusinessObject("Customer", "Customer", "Customer", PersonHeader);
            // The rows go under category CardexPrint with name and alias Cardex, so the template
            // reads them as Cardex.
            Report.RegBusinessObject("CardexPrint", "Cardex", "Cardex", details);

            Report.Compile();
            Report.Show();

        }

        /// <summary>
        /// Writes a fixed customer record into the header passed in: code 102, MandeHesab 10,000,
        /// plus name, address and phone strings. CustomerCardexStimoulReport and
        /// CustomerDetailStimoulReport both call it before registering the header.
        /// </summary>
        private static void Customer(DataBase.fld_Report.csCustomerReport CustomerHeader)
        {
            decimal t1 = 10000;
            CustomerHeader.NameMoshtari = "رضا کریمی";
            CustomerHeader.AddreseMoshtari = "آدرس مشتری رضا کریمی";
            CustomerHeader.CodeMoshtari = 102;
            CustomerHeader.MandeHesab = t1;
            CustomerHeader.MobaileMoshtari = "09120000000";
            CustomerHeader.TellephoneMoshtari = "33333333";
        }
        /// <summary>
        /// Registers only Header and Company for this template and builds no row list.
        /// </summary>
        private static  void BuyDocStimoulReport(string AddressFile)
        {

            decimal BranchID = 10;
        
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش دفتر خرید", "", BranchID, "دفتر خرید", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

            Report.Load(AddressFile);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Render();
            Report.Show();

        }
        /// <summary>
        /// Builds two ClassFactorDetail purchase rows and registers them under Buy with the
        /// four-argument overload.
        /// </summary>
        private static  void BuyDocStimoulReportDetail(string AddressFile)
        {

            decimal BranchID = 10;
        
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش ریز دفتر خرید", "", BranchID, "ریز دفتر خرید", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // Each row's figures agree: Count 5 × Fee 10,000 = TotalAmount 50,000. DiscountAmount
            // 1,000 is DiscountPercent 2% of 50,000, and DiscountAmount2 500 is DiscountPercent2
            // 1%.
            SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Fishdetail1 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail() { 
                  FactorDate=DateTime.Now,
				CustomerName="سعید رحیمی" ,     
			    FactorDetail_ProductCode=101001002,       
				FactorDetail_ProductName="کالایه تست شماره 1" ,  
				FactorDetail_Count=5            ,           
				FactorDetail_Unit="کارتن",              
				FactorDetail_StoreName="انبار شماره 1", 
				FactorDetail_Fee=10000,               
				FactorDetail_TotalAmount=50000,           
				FactorDetail_DiscountPercent2=1	 ,     
				FactorDetail_DiscountPercent=2,           
				FactorDetail_DiscountAmount=1000 ,       
				FactorDetail_DiscountAmount2=500	,    
				FactorDetail_VisitorPercent=0    ,       
				FactorDetail_VisitorAmount=0		  ,   
				FactorDetail_TaxPercent=0            ,   
				FactorDetail_TaxAmount=0			  ,  
				FactorDetail_Description="توضیحات هر ردیف از فاکتور"  ,
				FactorDetail_ClearingDuration=10,

            }; SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail Fishdetail2 = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail() { 
                  FactorDate=DateTime.Now,
				CustomerName="رضا کریمی" ,     
			    FactorDetail_ProductCode=101001002,       
				FactorDetail_ProductName="کالایه تست شماره 1" ,  
				FactorDetail_Count=5            ,           
				FactorDetail_Unit="کارتن",              
				FactorDetail_StoreName="انبار شماره 1", 
				FactorDetail_Fee=10000,               
				FactorDetail_TotalAmount=50000,           
				FactorDetail_DiscountPercent2=1	 ,     
				FactorDetail_DiscountPercent=2,           
				FactorDetail_DiscountAmount=1000 ,       
				FactorDetail_DiscountAmount2=500	,    
				FactorDetail_VisitorPercent=0    ,       
				FactorDetail_VisitorAmount=0		  ,   
				FactorDetail_TaxPercent=0            ,   
				FactorDetail_TaxAmount=0			  ,  
				FactorDetail_Description="توضیحات هر ردیف از فاکتور"  ,
				FactorDetail_ClearingDuration=10,
            };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> Fishdetails = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
            
            Fishdetails.Add(Fishdetail1);
            Fishdetails.Add(Fishdetail2);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

				Report.Load(AddressFile);
				Report.RegBusinessObject("Buy", "Buy", "Buy", Fishdetails);
				Report.RegBusinessObject("Header", "Header", "Header", FactorHeader);
				Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
				Report.Render();
					Report.Show();

        }
        /// <summary>
        /// Builds two BankReport rows and registers them as Bank.
        /// </summary>
        private static  void BankStimoulReport(string AddressFile)
        {

            decimal BranchID = 10;
            decimal t = 14000;
        
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش امور بانک", "", BranchID, "گزارش امور بانک", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // Amount is a string that already carries a thousands separator, so the template shows
            // it as written rather than formatting a number. Remained is a decimal: 0 on the first
            // row, 14,000 on the second.
            SharedDLL.fld_ControlClass.fld_Bank.BankReport BankReport1 = new SharedDLL.fld_ControlClass.fld_Bank.BankReport() {
           Date = DateTime.Now,
			OperationName   = "برداشت",
			TransactionNumber = "123245",
			CustomerName="سعید رحیمی",
			Description   = "توضیحات هر ردیف",
			Amount="14,000",
			Remained=0
           }; SharedDLL.fld_ControlClass.fld_Bank.BankReport BankReport2 = new SharedDLL.fld_ControlClass.fld_Bank.BankReport() {
           Date = DateTime.Now,
			OperationName   = "پرداخت",
			TransactionNumber = "1234",
			CustomerName="سعید رحیمی",
			Description   = "توضیحات هر ردیف",
			Amount="20,000",
			Remained=t
           };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_Bank.BankReport> BankReports = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_Bank.BankReport>();
            
            BankReports.Add(BankReport1);
            BankReports.Add(BankReport2);
            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();
            
            Report.Load(AddressFile);
            Report.RegBusinessObject("Bank", BankReports);
            Report.RegBusinessObject("Header", FactorHeader);
            Report.RegBusinessObject("Company", CompanyHeader);
            Report.Compile();
            Report.Show();

        }
        
        /// <summary>
        /// Registers only Header and Company for this template.
        /// </summary>
        private static  void AllDocStimoulTest(string AddressFile)
        {

            decimal BranchID = 10;
        

            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات گزارش دفتر کل", "", BranchID, "گزارش دفتر کل", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();

            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

        Report.Load(AddressFile);
        Report.RegBusinessObject("Header", FactorHeader);
        Report.RegBusinessObject("Company", CompanyHeader);
        Report.Render();
        Report.Show();
        }
        /// <summary>
        /// Takes its account rows from AddAccountList and registers them with the four-argument
        /// overload under category AccountDeatail with name AccountDocDeatail.
        /// </summary>
        private static  void DocStimoulTest(string AddressFile)
        {

            decimal BranchID = 10;
           
            DataBase.fld_Report.csHeaderReport FactorHeader = new DataBase.fld_Report.csHeaderReport("توضیحات سند حسابداری", "", BranchID, "ویرایش سند حسابداری", null, null, DateTime.Now, "", ClassDataBaseGartevel7.UserName == null ? "" : ClassDataBaseGartevel7.UserName, 0);
            DataBase.fld_Report.csCompanyReport CompanyHeader = new DataBase.fld_Report.csCompanyReport();
            // AddAccountList builds a new list on each call, so this report owns the rows it
            // registers.
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> DetailDoc = AddAccountList();

            Stimulsoft.Report.StiReport Report = new Stimulsoft.Report.StiReport();

			Report.Load(AddressFile);
			Report.RegBusinessObject("Header1", "Header1", "Header1", FactorHeader);
			Report.RegBusinessObject("AccountDeatail", "AccountDocDeatail", "AccountDocDeatail", DetailDoc);
			Report.RegBusinessObject("Company", "Company", "Company", CompanyHeader);
			Report.Compile();
            Report.Show();

        }
        /// <summary>
        /// Returns two AccontCoding rows that balance: the first debits 100,000, the second credits
        /// 100,000. Both rows share Coding 10101 and Row 1.
        /// </summary>
        private static System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> AddAccountList()
        {

            SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding AccountCoding1 = new SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding()
            {
                     CodingAccont ="حساب 1",
				Coding			=10101 ,
				Row=1,
				DeptorAmount=100000,
				CreditorAmount=0,
				groupAccount ="گروه حساب",
				Kol ="نام حساب کل",
				Moein ="نام حساب معین",
				Tafzili1 ="نام حساب تفضیلی1",
				Tafzili2 ="نام حساب تفضیلی2",
				Description ="شرح حساب"

            }; SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding AccountCoding2 = new SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding()
            {
                CodingAccont ="حساب 2",
				Coding			=10101 ,
				Row=1,
				DeptorAmount=0,
				CreditorAmount=100000,
				groupAccount ="گروه حساب",
				Kol ="نام حساب کل",
				Moein ="نام حساب معین",
				Tafzili1 ="نام حساب تفضیلی1",
				Tafzili2 ="نام حساب تفضیلی2",
				Description ="شرح حساب"

            };
            System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> AccountCodings = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding>();
            AccountCodings.Add(AccountCoding1);
            AccountCodings.Add(AccountCoding2);

            return AccountCodings;

        }

		#endregion
          
}
}
