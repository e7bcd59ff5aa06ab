/*
 * Fills a newly created accounting database with its default rows, then bulk loads the larger
 * reference tables from text files. It starts by trying to switch the database collation. Next it
 * queues rows on the LINQ to SQL contexts DataBaseAsan and FileAttachDataBaseAsan, mostly by
 * building a list per table and committing it with its own SubmitChanges, so the blocks are
 * written one after another. typeDelete decides which blocks run, and keepdataClass lets kept
 * cash, bank, visitor group and storage rows take the place of the matching defaults. After the
 * payroll defaults, plain SqlConnection and SMO calls load job, translation, event, refer, coding,
 * control, zone and stored procedure data from the CreateDBText folder, and a last ServerSetting
 * row goes through DataBaseAsan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Transactions;
using SharedDLL;
using System.IO;
using System.Data.OleDb;
using Microsoft.SqlServer.Management.Smo;
using User = AccountingDataContext.User;
using Report;

using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
namespace DataBase
{
    public partial class CreateDataBase
    {
        /// <summary>
        /// Seeds default rows into a newly created database. typeDelete 1 runs the full seed. Other
        /// values skip the blocks guarded by typeDelete == 1. typeDelete 2 also replays kept data
        /// through InsertKeepData. When keepdataClass is given, its cash, bank, groupvisitor and
        /// storage flags suppress the matching default row, so a kept record is not duplicated.
        /// </summary>
        public  void InsertData(int typeDelete = 1, csPublicDeleteOperation AllKeepOperation = null, SharedDLL.fld_ControlClass.classes.csKeepData keepdataClass = null)
        {

            #region Insert to database
            // Any failure of the collation change is swallowed and seeding goes on under the
            // existing collation. The Persian text inserted below is then stored under whatever
            // collation the database already had.
            try
            {
                // NameDatabase is joined into the statement without brackets, so the ALTER only
                // parses when the name is a plain identifier. A name with a space or a hyphen
                // makes ExecuteCommand throw, and the catch turns that into a skipped collation
                // change. Changing a database's collation also needs exclusive access to the
                // database in SQL Server, so any other open session on it makes the statement fail
                // in the same silent way.
                String query =
                 "ALTER DATABASE " + NameDatabase + " COLLATE Persian_100_CI_AS";
                // Runs before any insert, so every table created afterwards uses the new default
                // collation for its text columns.
                DataBaseAsan.ExecuteCommand(query);
            }
            catch (Exception ex)
            {

            }

            // Each list gathers the rows of one table so that a block can hand them to
            // InsertAllOnSubmit in a single call. Rows added to a list or queued with
            // InsertAllOnSubmit stay in memory inside the context until the SubmitChanges that
            // follows, and nothing reaches the database before then.
            List<Event> lstEventTable = new List<Event>();
            List<DocumentType> lstDocumentType = new List<DocumentType>();
            List<Refer> lstRefer = new List<Refer>();
            List<ReferDataGrid> lstReferDataGrid = new List<ReferDataGrid>();
            List<Option> lstOption = new List<Option>();
            List<Coding> lstCoding = new List<Coding>();
            List<CodeConfig> lstCodeConfig = new List<CodeConfig>();
            List<SettingsProductCustomer> lstSettingsProductCustomer = new List<SettingsProductCustomer>();
            List<CustomerType> lstCustomerType = new List<CustomerType>();
            List<Unit> lstUnit = new List<Unit>();
            List<AccountingDataContext.AllBank> lstAllBank = new List<AccountingDataContext.AllBank>();
            List<Refer_Report> lstRefer_Report = new List<Refer_Report>();
            List<TextValueTable> lstTextValueTable = new List<TextValueTable>();
            List<ReportFile> lstReportFile = new List<ReportFile>();
            List<UserOption> lstUserOption = new List<UserOption>();
            List<AllControl> lstAllControl = new List<AllControl>();
            List<AccountingDataContext.SettingsGeneral> lstSettingGenaral = new List<AccountingDataContext.SettingsGeneral>();
            List<FinancialRatio> lstFinancialRatio = new List<FinancialRatio>();
            List<PayRollConfig> lstPayrollConfig = new List<PayRollConfig>();

            // The default project row is written on every run, whatever typeDelete or
            // keepdataClass hold. Calling the method again on a populated database therefore adds
            // a second default project instead of reusing the first one.
            DocumentType objDocumentType = new DocumentType();
            objDocumentType.DocumentType_Title = "پروژه پیش فرض";
            lstDocumentType.Add(objDocumentType);


            // Each block calls SubmitChanges on its own, so each one commits separately. If a
            // later block throws, the rows from earlier blocks stay in the database. Rerunning the
            // method on the same database will then hit rows that already exist.
            DataBaseAsan.DocumentTypes.InsertAllOnSubmit(lstDocumentType);
            // SubmitChanges sends every insert queued on DataBaseAsan so far. When no transaction
            // is already open, LINQ to SQL runs all statements of one SubmitChanges call inside a
            // transaction of its own, so a failure here undoes only the rows of this call and
            // leaves earlier calls committed.
            DataBaseAsan.SubmitChanges();

            // ucprogressBar may be null, and every step of the method guards its progress call
            // with the same test, so seeding works whether or not a progress control is attached.
            // All calls pass the same numeric arguments and differ only in their message text.
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد عطف گرید ", false, 1);
            // The IDs are fixed and have a gap between 6 and 31. Other code looks up grid layouts
            // by these numbers, so an ID must not be renumbered or reused for a different title.
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 1, ReferDataGrid_Title = "فاکتور خرید" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 2, ReferDataGrid_Title = "فاکتور فروش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 3, ReferDataGrid_Title = "ویرایش خرید" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 4, ReferDataGrid_Title = "ویرایش فروش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 5, ReferDataGrid_Title = "گزارش خرید" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 6, ReferDataGrid_Title = "گزارش فروش" });
            // The second range starts at 31 and runs without a gap up to 82, the highest grid ID
            // seeded here. No grid numbered 7 to 30 is inserted, so code that asks for one of
            // those numbers finds no layout row.
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 31, ReferDataGrid_Title = "برگشت از خرید" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 32, ReferDataGrid_Title = "برگشت از فروش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 33, ReferDataGrid_Title = "ویرایش برگشت از خرید" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 34, ReferDataGrid_Title = "ویرایش برگشت از فروش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 35, ReferDataGrid_Title = "پیش فاکتور" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 36, ReferDataGrid_Title = "ویرایش پیش فاکتور" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 37, ReferDataGrid_Title = "تأیید پیش فاکتور" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 38, ReferDataGrid_Title = "قطعی پیش فاکتور" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 39, ReferDataGrid_Title = "مشاهده پیش فاکتور" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 40, ReferDataGrid_Title = "امورچک-همه چک ها" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 41, ReferDataGrid_Title = "امورچک-اسناد دریافتی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 42, ReferDataGrid_Title = "امورچک-اسناد پرداختی مشتری" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 43, ReferDataGrid_Title = "امورچک-اسناد پرداختی خودمان" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 44, ReferDataGrid_Title = "امورچک-اسناد در جریان وصول" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 45, ReferDataGrid_Title = "امورچک-اسناد پاس شده خودمان" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 46, ReferDataGrid_Title = "امورچک-اسناد وصولی مشتری" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 47, ReferDataGrid_Title = "آمار کالا" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 48, ReferDataGrid_Title = "دفتر خرید 2" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 49, ReferDataGrid_Title = "دفتر فروش 2" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 50, ReferDataGrid_Title = "انبارداری-آمار کالا" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 51, ReferDataGrid_Title = "دفتر روزنامه" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 52, ReferDataGrid_Title = "دفتر صندوق" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 53, ReferDataGrid_Title = "دفتر روزنامه 1" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 54, ReferDataGrid_Title = "دفتر صندوق 1" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 55, ReferDataGrid_Title = "دفتر مرجوعی -دفتر برگشت از خرید" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 56, ReferDataGrid_Title = "دفتر مرجوعی-دفتر برگشت از فروش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 57, ReferDataGrid_Title = "دفتر کل دریافتی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 58, ReferDataGrid_Title = "دفتر کل پرداختی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 59, ReferDataGrid_Title = "دفتر دریافتی صندوق" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 60, ReferDataGrid_Title = "دفتر پرداختی صندوق" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 61, ReferDataGrid_Title = "تخفیفات" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 62, ReferDataGrid_Title = "تخفیفات دریافتی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 63, ReferDataGrid_Title = "تخفیفات پرداختی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 64, ReferDataGrid_Title = "دفتر اسناد" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 65, ReferDataGrid_Title = "فروش اقساطی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 66, ReferDataGrid_Title = "ویرایش فروش اقساطی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 67, ReferDataGrid_Title = "ثبت سفارش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 68, ReferDataGrid_Title = "تأیید سفارش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 69, ReferDataGrid_Title = "قطعی سفارش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 70, ReferDataGrid_Title = "مشاهده سفارش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 71, ReferDataGrid_Title = "ویرایش سفارش" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 72, ReferDataGrid_Title = "سند حسابداری" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 73, ReferDataGrid_Title = "ویرایش سند حسابداری" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 74, ReferDataGrid_Title = "مشاهده سند حسابداری" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 75, ReferDataGrid_Title = "جستجوی کالا" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 76, ReferDataGrid_Title = "جستجوی اشخاص" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 77, ReferDataGrid_Title = "وضعیت بانکها" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 78, ReferDataGrid_Title = "مانده اشخاص" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 79, ReferDataGrid_Title = "سفارشات ارزی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 80, ReferDataGrid_Title = "ویرایش سفارشات ارزی" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 81, ReferDataGrid_Title = "حساب اشخاص" });
            lstReferDataGrid.Add(new ReferDataGrid { ReferDataGrid_ID = 82, ReferDataGrid_Title = "حداقل نقطه سفارش گروه انبار" });


            // The whole grid list goes to the database in one SubmitChanges, so the grid rows are
            // written together. Either every one of them is stored, or one failing insert rolls
            // back all of them. The order of the Add calls above does not affect which ID a row
            // receives.
            DataBaseAsan.ReferDataGrids.InsertAllOnSubmit(lstReferDataGrid);
            DataBaseAsan.SubmitChanges();

            #region FinancialRatio
            // Financial ratio rows carry fixed IDs from 1 to 12 and are inserted on every run,
            // with no check of typeDelete or keepdataClass.
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد کدهای نسبت های مالی ", false, 1);

            // The TagName values repeat across rows. For example, "DataBase.Receivables" is used
            // for IDs 4, 7, 9 and 11. Rows are told apart by FinancialRatio_ID and
            // FinancialRatio_Coding, not by tag.
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 1, FinancialRatio_TagName = "General.Buy", FinancialRatio_Title = "دارایی جاری", FinancialRatio_Coding = 1 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 2, FinancialRatio_TagName = "General.Sell", FinancialRatio_Title = "دارایی غیر جاری", FinancialRatio_Coding = 2 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 3, FinancialRatio_TagName = "DataBase.DatabaseIn", FinancialRatio_Title = "بدهی جاری", FinancialRatio_Coding = 3 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 4, FinancialRatio_TagName = "DataBase.Receivables", FinancialRatio_Title = "بدهی بلند مدت", FinancialRatio_Coding = 4 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 5, FinancialRatio_TagName = "General.DisFac", FinancialRatio_Title = "حقوق صاحبان سهام", FinancialRatio_Coding = 5 });
            // FinancialRatio_Coding holds account codes of varying length that have no arithmetic
            // link to the ID. IDs 1 to 5 map to the one-digit codes 1 to 5, IDs 6 to 8 to 602, 603
            // and 604, IDs 9 and 10 to 204 and 205, and IDs 11 and 12 to the five-digit codes
            // 10404 and 10104.
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 6, FinancialRatio_TagName = "DataBase.DatabaseIn", FinancialRatio_Title = "کرایه و انبارداری", FinancialRatio_Coding = 602 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 7, FinancialRatio_TagName = "DataBase.Receivables", FinancialRatio_Title = "(ک)سود سپرده", FinancialRatio_Coding = 603 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 8, FinancialRatio_TagName = "General.DisFac", FinancialRatio_Title = "ضرب تولید", FinancialRatio_Coding = 604 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 9, FinancialRatio_TagName = "DataBase.Receivables", FinancialRatio_Title = "دارایی های نا مشهود", FinancialRatio_Coding = 204 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 10, FinancialRatio_TagName = "General.DisFac", FinancialRatio_Title = "دارایی های ثابت مشهود", FinancialRatio_Coding = 205 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 11, FinancialRatio_TagName = "DataBase.Receivables", FinancialRatio_Title = "جاری اشخاص (حساب های دریافتنی)", FinancialRatio_Coding = 10404 });
            lstFinancialRatio.Add(new FinancialRatio { FinancialRatio_ID = 12, FinancialRatio_TagName = "General.DisFac", FinancialRatio_Title = "اسناد و اوراق بهادار نزد صندوق", FinancialRatio_Coding = 10104 });

            DataBaseAsan.FinancialRatios.InsertAllOnSubmit(lstFinancialRatio);
            DataBaseAsan.SubmitChanges();
            #endregion
            #region PayrollConfig
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد تنظیمات حقوق و دستمزد ", false, 1);

            // This single row holds a year number written into the code and is not computed from
            // the clock. By contrast, COMPANY_YEAR in the payroll block further down is derived by
            // PersianCalendar from the current date at the moment of seeding.
            lstPayrollConfig.Add(new PayRollConfig { PayRollConfig_ID = 1, PayRollConfig_Name = "تاریخ سال شروع تعطیلات", PayRollConfig_Value = 1397, PayRollConfig_Description = "تاریخ سال شروع تعطیلات" });

            DataBaseAsan.PayRollConfigs.InsertAllOnSubmit(lstPayrollConfig);
            DataBaseAsan.SubmitChanges();
            #endregion
            #region codeconfig
            // Code configuration is inserted for every typeDelete value, so the accounting and
            // payroll entries below are added even in the modes that keep other tables' data.
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد کدهای اصلی ", false, 1);

            // CodeConfig_ID and CodeConfig_Order always match in the accounting block. IDs are
            // skipped in places, such as 1, 4, 6 and 10. Coding holds account codes of different
            // lengths, up to 18 digits on the VAT rows, so the column must take 64-bit values.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 2, CodeConfig_Order = 2, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.Buy", CodeConfig_Title = "خرید", CodeConfig_Coding =7010100002, CodeConfig_ProjectRefer = 0});
            // Buy and sell use ten-digit codes, 7010100002 and 6010100001, while the related
            // return rows 13 and 14 use the five-digit codes 70302 and 60102. The Coding column
            // therefore mixes codes of several depths, and no code can be assumed to have a fixed
            // length.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 3, CodeConfig_Order = 3, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.Sell", CodeConfig_Title = "فروش", CodeConfig_Coding = 6010100001, CodeConfig_ProjectRefer = 0  });
            // A Coding of 0, like the all-zero values on IDs 43 and 45, leaves the account
            // unassigned. Rows 26, 27, 32 and 33 set no Coding at all, so they get the property's
            // default.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 5, CodeConfig_Order = 5, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.DatabaseInterfaceChequeCashNow", CodeConfig_Title = "رابط بانک (چک نقد کن)", CodeConfig_Coding = 0, CodeConfig_ProjectRefer=0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 7, CodeConfig_Order = 7, CodeConfig_IsDeny = true, CodeConfig_TagName = "DataBase.Receivables", CodeConfig_Title = "اسناد دریافتنی", CodeConfig_Coding = 1040200001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 8, CodeConfig_Order = 8, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.DisFac", CodeConfig_Title = "تخفیف", CodeConfig_Coding = 7010200002, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 9, CodeConfig_Order = 9, CodeConfig_IsDeny = true, CodeConfig_TagName = "DataBase.Payable", CodeConfig_Title = "اسناد پرداختنی", CodeConfig_Coding = 30101, CodeConfig_ProjectRefer = 0 });

            // ID 10 is not seeded, so the sequence goes from 9 to 11. From 11 onward the
            // accounting IDs run without a gap up to 43, and ID 45 is the last accounting entry.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 11, CodeConfig_Order = 11, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.DarJaryan", CodeConfig_Title = "اسناد در جریان وصول", CodeConfig_Coding = 1040100001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 12, CodeConfig_Order = 12, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.Cost", CodeConfig_Title = "هزینه کارمزد بانک", CodeConfig_Coding = 8020900015, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 13, CodeConfig_Order = 13, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.BuysReturns", CodeConfig_Title = "برگشت از خرید", CodeConfig_Coding = 70302, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 14, CodeConfig_Order = 14, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.SellsReturn", CodeConfig_Title = "برگشت از فروش", CodeConfig_Coding = 60102, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 15, CodeConfig_Order = 15, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.ReturnDocCustomer", CodeConfig_Title = "اسناد برگشتی مشتری", CodeConfig_Coding = 1040300001, CodeConfig_ProjectRefer = 0 });
            // The same account code 30101 is reused here as on ID 9. Two config entries can point
            // at one account.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 16, CodeConfig_Order = 16, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.ReturnDocOur", CodeConfig_Title = "اسناد برگشتی خودمان", CodeConfig_Coding = 30101, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 17, CodeConfig_Order = 17, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.DiscountShopping", CodeConfig_Title = "تخفیف خرید", CodeConfig_Coding = 70402, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 18, CodeConfig_Order = 18, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.DiscountSales", CodeConfig_Title = "تخفیف فروش", CodeConfig_Coding = 60103, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 19, CodeConfig_Order = 19, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.GetDiscounts", CodeConfig_Title = "تخفیف دریافت", CodeConfig_Coding = 8020200001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 20, CodeConfig_Order = 20, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.PaymentDiscounts", CodeConfig_Title = "تخفیف پرداخت", CodeConfig_Coding = 6030200001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 21, CodeConfig_Order = 21, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.VisitorSpending", CodeConfig_Title = "هزینه های ویزیتور", CodeConfig_Coding = 8021000001, CodeConfig_ProjectRefer = 0 });
            // Rows 22 and 37 share every digit except the last: 30104000070001 for buy and
            // 30104000070002 for sale. Rows 23 and 38 follow the same pattern with
            // 301040000300040001 and 301040000300040002. The buy and sale entries for each of
            // these charges differ only in their final digit.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 22, CodeConfig_Order = 22, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.TaxShahrBuy", CodeConfig_Title = "عوارض شهرداری (خرید)", CodeConfig_Coding = 30104000070001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 23, CodeConfig_Order = 23, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.VATBuy", CodeConfig_Title = "مالیات بر ارزش افزوده (خرید)", CodeConfig_Coding = 301040000300040001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 24, CodeConfig_Order = 24, CodeConfig_IsDeny = true, CodeConfig_TagName = "DataBase.DifferenceInstallments", CodeConfig_Title = "ما به تفاوت اقساط", CodeConfig_Coding = 60301, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 25, CodeConfig_Order = 25, CodeConfig_IsDeny = true, CodeConfig_TagName = "DataBase.CashSales", CodeConfig_Title = "فروش نقدی", CodeConfig_Coding = 1010100001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 26, CodeConfig_Order = 26, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.Opening", CodeConfig_Title = "افتتاحیه", CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 27, CodeConfig_Order = 27, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.Closing", CodeConfig_Title = "اختتامیه", CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 28, CodeConfig_Order = 28, CodeConfig_IsDeny = true, CodeConfig_TagName = "DataBase.Workshop", CodeConfig_Title = "کارگاه تولید", CodeConfig_Coding = 706, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 29, CodeConfig_Order = 29, CodeConfig_IsDeny = true, CodeConfig_TagName = "General.CurrencyOrders", CodeConfig_Title = "سفارشات ارزی", CodeConfig_Coding = 1060300001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 30, CodeConfig_Order = 30, CodeConfig_IsDeny = true, CodeConfig_TagName = "DataBase.BuyExchange", CodeConfig_Title = "خرید ارزی", CodeConfig_Coding = 70202, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 31, CodeConfig_Order = 31, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.Bongah", CodeConfig_Title = "انبارداری بنگاه", CodeConfig_Coding = 6020100001, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 32, CodeConfig_Order = 32, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.RentUnit", CodeConfig_Title = "اجاره واحد", CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 33, CodeConfig_Order = 33, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.SalesPartnerships", CodeConfig_Title = "مدیریت فروش مشارکتی", CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 34, CodeConfig_Order = 34, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.SaleKhadamat", CodeConfig_Title = "درآمد ارایه خدمات", CodeConfig_Coding = 60201, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 35, CodeConfig_Order = 35, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.ReturnSaleKhadamat", CodeConfig_Title = "عودت درآمد ارایه خدمات", CodeConfig_Coding = 60202, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 36, CodeConfig_Order = 36, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.khadamatcostPrice", CodeConfig_Title = "بها تمام شده درآمد ارایه خدمات", CodeConfig_Coding = 705, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 37, CodeConfig_Order = 37, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.TaxShahrSale", CodeConfig_Title = "عوارض شهرداری (فروش)", CodeConfig_Coding = 30104000070002, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 38, CodeConfig_Order = 38, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.VATSale", CodeConfig_Title = "مالیات بر ارزش افزوده (فروش)", CodeConfig_Coding = 301040000300040002, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 39, CodeConfig_Order = 39, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.BuyKhadamat", CodeConfig_Title = "هزینه حق الزحمه خدمات", CodeConfig_Coding = 8020900004, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 40, CodeConfig_Order = 40, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.ReturnBuyKhadamat", CodeConfig_Title = "عودت حق الزحمه خدمات", CodeConfig_Coding = 8020900005, CodeConfig_ProjectRefer = 0 });
            // "General.Cost" is also the tag on ID 12. Lookups by tag alone would match both rows.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 41, CodeConfig_Order = 41, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.Cost", CodeConfig_Title = "هزینه کارمزد وام", CodeConfig_Coding = 80402, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 42, CodeConfig_Order = 42, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.CostTransitProduct", CodeConfig_Title = "هزینه حمل کالا", CodeConfig_Coding = 7010100004, CodeConfig_ProjectRefer = 0 });
            // The literal 0000000000 is the integer 0 in C#, because leading zeros in a numeric
            // literal carry no value. IDs 43 and 45 therefore store exactly the same Coding as ID
            // 5.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 43, CodeConfig_Order = 43, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.GiftCard", CodeConfig_Title = "حساب های کارت هدیه", CodeConfig_Coding = 0000000000, CodeConfig_ProjectRefer = 0 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 45, CodeConfig_Order = 45, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.ProductCost", CodeConfig_Title = "هزینه کالا ریالی", CodeConfig_Coding = 0000000000, CodeConfig_ProjectRefer = 0 });
            // The payroll entries start at 501, set ProjectRefer to 1 and leave CodeConfig_Order
            // unset. This keeps them apart from the accounting entries above, which use
            // ProjectRefer 0.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 501, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.PayBimehFile", CodeConfig_Title = "بیمه حقوق", CodeConfig_Coding = 8010100001, CodeConfig_ProjectRefer = 1 });
            // For IDs 501 to 531, the last digits of the coding equal the ID minus 500. For
            // example, ID 502 gives 8010100002 and ID 520 gives 8010100020. The pattern breaks
            // only at the jump that the comment further down points out.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 502, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.PayTaxFile", CodeConfig_Title = "مالیات حقوق", CodeConfig_Coding = 8010100002, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 503, CodeConfig_IsDeny = false, CodeConfig_TagName = "Fixed.UnpaidLeave", CodeConfig_Title = "مرخصی بدون حقوق", CodeConfig_Coding = 8010100003, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 504, CodeConfig_IsDeny = false, CodeConfig_TagName = "Fixed.SickLeave", CodeConfig_Title = "مرخصی استعلاجی", CodeConfig_Coding = 8010100004, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 505, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.FractionAbsence", CodeConfig_Title = "کسر غیبت", CodeConfig_Coding = 8010100005, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 506, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Reproach", CodeConfig_Title = "توبیخی", CodeConfig_Coding = 8010100006, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 507, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.BasicRights", CodeConfig_Title = "حقوق پایه", CodeConfig_Coding = 8010100007, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 508, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.Festival", CodeConfig_Title = "عیدی", CodeConfig_Coding = 8010100008, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 509, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Reward", CodeConfig_Title = "پاداش", CodeConfig_Coding = 8010100009, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 510, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Years", CodeConfig_Title = "سنوات", CodeConfig_Coding = 8010100010, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 511, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Housing", CodeConfig_Title = "مسکن", CodeConfig_Coding = 8010100011, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 512, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Grocery", CodeConfig_Title = "خواروبار", CodeConfig_Coding = 8010100012, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 513, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Ben", CodeConfig_Title = "بن", CodeConfig_Coding = 8010100013, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 514, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.TransportationTransportation", CodeConfig_Title = "ایاب ذهاب", CodeConfig_Coding = 8010100014, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 515, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Truth", CodeConfig_Title = "حق جذب", CodeConfig_Coding = 8010100015, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 516, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.CommissionWork", CodeConfig_Title = "پورسانت کار", CodeConfig_Coding = 8010100016, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 517, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.RightShift", CodeConfig_Title = "حق شیفت", CodeConfig_Coding = 8010100017, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 518, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.WelfareIncentive", CodeConfig_Title = "رفاهی انگیزه ای", CodeConfig_Coding = 8010100018, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 519, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.ChildAllowance", CodeConfig_Title = "حق اولاد", CodeConfig_Coding = 8010100019, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 520, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Lunch", CodeConfig_Title = "ناهاری", CodeConfig_Coding = 8010100020, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 521, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.RegularOvertime", CodeConfig_Title = "اضافه کاری عادی", CodeConfig_Coding = 8010100021, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 522, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.OvertimeHolidays", CodeConfig_Title = "اضافه کاری تعطیلات", CodeConfig_Coding = 8010100022, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 523, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.SubjectNightWork", CodeConfig_Title = "مشمول شب کاری", CodeConfig_Coding = 8010100023, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 524, CodeConfig_IsDeny = false, CodeConfig_TagName = "General.Mission", CodeConfig_Title = "ماموریت", CodeConfig_Coding = 8010100024, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 525, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.FamilyFavorites", CodeConfig_Title = "عائله مندی", CodeConfig_Coding = 8010100025, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 526, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Hortatory", CodeConfig_Title = "تشویقی", CodeConfig_Coding = 8010100026, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 527, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.LeaveSettlement", CodeConfig_Title = "تسویه مرخصی", CodeConfig_Coding = 8010100027, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 528, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.OtherBenefits", CodeConfig_Title = "سایر مزایا", CodeConfig_Coding = 8010100028, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 529, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.RightManagement", CodeConfig_Title = "حق مدیریت", CodeConfig_Coding = 8010100029, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 530, CodeConfig_IsDeny = false, CodeConfig_TagName = "DataBase.WorkingDistanceS", CodeConfig_Title = "دور کاری", CodeConfig_Coding = 8010100030, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 531, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.DaylyYearsAmount", CodeConfig_Title = "حق سنوات روزانه", CodeConfig_Coding = 8010100031, CodeConfig_ProjectRefer = 1 });
            // The Coding values jump from ...031 to ...033. Each payroll ID still maps to exactly
            // one account.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 532, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Insurance", CodeConfig_Title = "بیمه تکمیلی", CodeConfig_Coding = 8010100033, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 533, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.FinancialAssistance", CodeConfig_Title = "مساعده", CodeConfig_Coding = 8010100034, CodeConfig_ProjectRefer = 1 });
            // ID 534 points at the five-digit code 10415. IDs 535 and 536 leave the 80101 series:
            // 535 uses 8010200001, and 536 uses 30104000050001. That code shares the 30104000
            // prefix with the codes on IDs 22 and 37 and differs from 30104000070001 in a single
            // digit, 5 instead of 7.
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 534, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Loan", CodeConfig_Title = "سرگروه وام کارکنان", CodeConfig_Coding = 10415, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 535, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Insurance23PercentCost", CodeConfig_Title = "هزینه حق بیمه 23 درصد کارفرما", CodeConfig_Coding = 8010200001, CodeConfig_ProjectRefer = 1 });
            lstCodeConfig.Add(new CodeConfig { CodeConfig_ID = 536, CodeConfig_IsDeny = false, CodeConfig_TagName = "PayRoll.Insurance23Percent", CodeConfig_Title = "بستانکاری حق بیمه 23 درصد کارفرما", CodeConfig_Coding = 30104000050001, CodeConfig_ProjectRefer = 1 });



            // Accounting and payroll entries go through the same SubmitChanges, so both groups are
            // stored together or, if any insert fails, neither group is stored.
            DataBaseAsan.CodeConfigs.InsertAllOnSubmit(lstCodeConfig);
            DataBaseAsan.SubmitChanges();
            #endregion


            #region option
            // Options are inserted on every run, whatever typeDelete is, so each mode ends with
            // this whole list added to the Option table.
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد تنظیمات ", false, 1);

            // Option_Code is the key the application reads. Codes are not contiguous: 408, 425,
            // 427, 432-434 and others are absent. Many rows carry an empty Option_Title.
            lstOption.Add(new Option { Option_Description = "در محاسبه تخفیف ستونی دوم ، آیا درصد تخفیف اول محاسبه گردد؟", Option_Code = 401, Option_Title = "CalcuteDiscount" });
            lstOption.Add(new Option { Option_Description = "برای کالاهای اشانتیون اولین انبار دارای موجودی به صورت اتوماتیک انتخاب شود؟", Option_Code = 402, Option_Title = "StoreAshantun" });
            lstOption.Add(new Option { Option_Description = "تخفیف حراجی با کدام کد در فاکتور درج گردد؟", Option_Code = 403, Option_Title = "HarajiCode" });
            lstOption.Add(new Option { Option_Description = "شماره فاکتورها بتواند به صورت دستی وارد گردد؟", Option_Code = 404, Option_Title = "ManualFactorNumber" });
            lstOption.Add(new Option { Option_Description = "هنگام زدن کلید جدید برای معرفی اشخاص صفحه معرفی سریع باز شود؟", Option_Code = 405, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "قیمت فروش تا چند برابر قیمت خرید مجاز باشد؟", Option_Code = 406, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در تنظیم بالا میانگین قیمت خرید در نظر گرفته شود؟", Option_Code = 407, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان ثبت فاکتور و سند تولید قبل از تاریخ روز یا چند روز قبل وجود ندارد", Option_Code = 409, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان ثبت فاکتور بدون مبلغ وجود نداشته باشد", Option_Code = 410, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "نمایش آخرین قیمت فاکتور شده برای مشتری هنگام صدور فاکتور خرید و فروش", Option_Code = 411, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "قرار داشتن شماره درخواست در فاکتور ", Option_Code = 412, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "نمایش پیغام هنگام انتخاب کالایی که در ردیفهای قبلی وجود دارد", Option_Code = 413, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان فروش کالایی که موجودی ندارد وجود نداشته باشد(در صورت انتخاب صفت کالا، صفت نیز بررسی می شود)", Option_Code = 414, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "هنگام ثبت فاکتور کدام انبار به عنوان انبار پیش فرض در نظر گرفته شود؟", Option_Code = 415, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "عدم نمایش کالاهای بدون موجودی در فروش", Option_Code = 416, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "اجازه ثبت قیمت خرید بالاتر از آخرین قیمت خرید داده نشود", Option_Code = 417, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "آخرین مبلغ خرید در هنگام ثبت فاکتور خرید نمایش داده نشود و مبلغ خرید دستی وارد شود", Option_Code = 418, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "تکرار درصد تخفیف ردیف قبلی در ردیف بعدی فاکتور", Option_Code = 419, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "قیمت خرید در بخش های مختلف برنامه قابل مشاهده نباشد", Option_Code = 420, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در هنگام ثبت پیش فاکتور شماره فاکتور فروش هم افزایش یابد", Option_Code = 421, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "بعد از قطعی کردن پیش فاکتور شماره فاکتور پرسیده شود - این تنظیم در صورت دستی بودن شماره فاکتورها عمل میکند ", Option_Code = 422, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "موجودی انبار در هنگام صدور فاکتور با توجه به پیش فاکتورهای تحویل نشده کنترل شود", Option_Code = 423, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان فروش کالا همراه با کالاهای پیش فاکتور شده بیشتر از موجودی داده نشود", Option_Code = 424, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "نمایش جمع کالاهای پیش فاکتور شده کنار موجودی کالا در فاکتور", Option_Code = 426, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "اجازه قطعی کردن سفارش تولید قبل از تأیید داده نشود", Option_Code = 428, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "نمایش عکس کالاها در چاپ فاکتور", Option_Code = 429, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "نمایش عکس شرکت در چاپ فاکتور", Option_Code = 430, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان جابه جایی ستونهای فاکتور وجود داشته باشد", Option_Code = 431, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "استفاده از بارکد خوان در فاکتور", Option_Code = 435, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "مشتری پیش فرض در فاکتور ", Option_Code = 436, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "کالاهای هم نام در در ردیف های فاکتور یک ردیف شوند ", Option_Code = 437, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "ثبت اخرین فی خرید و فروش  در کالا ", Option_Code = 438, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان دریافت نقدی در فاکتور فروش وجود داشته باشد ", Option_Code = 439, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "پنجره تعیین قیمت فروش در فاکتور خرید نمایش داده شود ", Option_Code = 440, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در چاپ فاکتور ردیف کالاهای همنام در یک سطر باشد ", Option_Code = 441, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "انبارها بر اساس حروف الفبا مرتب شوند ", Option_Code = 451, Option_Title = "" });



            // Codes jump from 441 to 451, then to 453 and 456, so several numbers between 442 and
            // 455 have no row. Code that looks up one of those numbers finds nothing.
            lstOption.Add(new Option { Option_Description = "در محاسبه تخفیف مبالغ مالیات و عوارض در نظر گرفته شوند ", Option_Code = 453, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "اعلام آخرین فی خرید و میانگین فی خرید در زمان ثبت فاکتور ", Option_Code = 456, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در صورت فروش زیر قیمت آخرین خرید پیغام دهد ", Option_Code = 457, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "سرگروه در اشخاص و یا در کالا در صورت داشتن زیر گروه نتواند انتخاب شود ", Option_Code = 459, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "قیمت فروش یا پیش فاکتور زیر قیمت آخرین خرید مجاز نباشد ", Option_Code = 460, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان فروش کالایی که موجودی ندارد در پیش فاکتور وجود نداشته باشد(در صورت انتخاب صفت کالا، صفت نیز بررسی می شود)", Option_Code = 461, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در محاسبه موجودی انبار در فاکتور، جابه جایی کالا و امور تولید صفت کالا نیز در نظر گرفته شود ", Option_Code = 462, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در انتخاب انبار به صورت پیش فرض انبار ردیف قبلی در نظر گرفته شود ", Option_Code = 463, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "کاربر فقط بتواند عملیاتهای چند روز آخر ثبت شده در سیستم را اصلاح کند", Option_Code = 464, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "کاربر بتواند در قسمت اصلاحات فروش لیست قیمت ها را ببیند", Option_Code = 465, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان فروش ، مصرف یا خروج سریال های کالایی که در انبار موجودی ندارد را ندهد", Option_Code = 466, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "امکان قطعی کردن پیش فاکتورهای تایید نشده وجود نداشته باشد", Option_Code = 467, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در تولید مبلغ فی و مبلغ بدهکار و بستانکار رند شود", Option_Code = 468, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "سرگروه در کدینگ در صورت داشتن زیر گروه نتواند انتخاب شود ", Option_Code = 469, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در هنگام جستجو در اشخاص، کالا یا کدینگ حالت گروه بندی از بین برود ", Option_Code = 470, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در ثبت سند تولید از روی فرمول ، مبالغ به صورت اتوماتیک ، مبلغ میانگین شوند", Option_Code = 471, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در صفحه نمایش قیمت های فروش، قیمت پیش فرض را نشان ندهد", Option_Code = 472, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "پس از صدور جابجایی کالا  در انبارداری ، برگه جابجایی کالا مشابه آن در حسابداری نیز به طور اتوماتیک ثبت شود ", Option_Code = 473, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "بعد از ثبت سند تولید , حواله ورود و خروج در انبارداری نیز زده شود ", Option_Code = 474, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در پیش فاکتور امکان فروش کمتر از آخرین قیمت خرید وجود نداشته باشد ", Option_Code = 475, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "کالاهایی که فرمول ساخت دارند ، در هنگام فروش در صورت منفی شدن تولید شوند ", Option_Code = 476, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در بنگاه امکان ثبت شماره حواله تکراری وجود داشته باشد ", Option_Code = 477, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در منوی انبار داری کل ورودی بارکد به عنوان سریال فنی نیز ذخیره شود", Option_Code = 479, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در تعاریف سریال کالا به صورت تکراری قابل قبول نباشد", Option_Code = 480, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در هنگام ثبت حواله انبارداری سریال کالا همراه با نمراتور وارد می شود", Option_Code = 481, Option_Title = "" });
            lstOption.Add(new Option { Option_Description = "در امور تولید وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری باشد", Option_Code = 482, Option_Title = "" });
            // Every row from code 483 on has a non-empty Option_Title, while codes 405 to 482 all
            // leave it empty. Only codes 401 to 404 and this later range can be told apart by
            // title at all.
            lstOption.Add(new Option { Option_Description = "استفاده از دستگاه بارکد خوان در ماژول انبارداری", Option_Code = 483, Option_Title = "BarcodeReader" });
            lstOption.Add(new Option { Option_Description = "فقط سریالهایی اجازه ورود و خروج دارند که تنها توسط نمراتور تولید شده اند", Option_Code = 484, Option_Title = "SerialNumerator" });
            lstOption.Add(new Option { Option_Description = "قبل از هر بار ورود بارکد ، زبان برنامه لاتین شود", Option_Code = 485, Option_Title = "ChangeLangaugeBarcode" });
            lstOption.Add(new Option { Option_Description = "انبار در فاکتور قابلیت جستجو داشته باشد", Option_Code = 486, Option_Title = "SearchStorageInFactor" });
            lstOption.Add(new Option { Option_Description = "در فاکتور ذخیره و بعدی ویزیتور ثابت نگه داشته شود", Option_Code = 487, Option_Title = "FixVisitorInFactor" });
            lstOption.Add(new Option { Option_Description = "این مرکز هزینه به عنوان پیش فرض انتخاب شود", Option_Code = 488, Option_Title = "CostCenter" });
            // This row reuses the Option_Title "CostCenter" from code 488. Lookups must go by
            // Option_Code, not by title.
            lstOption.Add(new Option { Option_Description = "در صورتی که تاریخ فاکتور برای گذشته و یا آینده هست پیام دهد", Option_Code = 489, Option_Title = "CostCenter" });
            lstOption.Add(new Option { Option_Description = "نمایش پیغام عدم موجودی کالا بعد از انتخاب انبار در هنگام ثبت فاکتور", Option_Code = 490, Option_Title = "StoreCountProductFactor" });
            lstOption.Add(new Option { Option_Description = "امکان ثبت فاکتور بعد از تاریخ روز وجود ندارد", Option_Code = 491, Option_Title = "SaveFactorAfterDate" });
            lstOption.Add(new Option { Option_Description = "در کالاهای چند واحدی تولید نمراتور بر اساس بزگترین واحد انجام شود", Option_Code = 492, Option_Title = "NumeratorBigUnit" });
            lstOption.Add(new Option { Option_Description = "نمایش موجودی برای 3 واحد کالا در فاکتور", Option_Code = 493, Option_Title = "ThreeUnitInSelectProduct" });
            lstOption.Add(new Option { Option_Description = "افزایش شماره فاکتور فروش حسابداری و اقساط با هم", Option_Code = 494, Option_Title = "IncreaseSaleAndInstallmentWithOther" });
            lstOption.Add(new Option { Option_Description = "کنترل نسبت تخفیف ردیفی به مبلغ کل فاکتور", Option_Code = 495, Option_Title = "DiscountRatioToAllAmount" });
            lstOption.Add(new Option { Option_Description = "در صورتی که به شخص لیست قیمت اختصاص داده باشیم و قیمت کالا را مشخص نکرده باشیم ،اجازه فروش کالا را ندهد", Option_Code = 497, Option_Title = "PriceListCheck" });
            lstOption.Add(new Option { Option_Description = "در ثبت حواله ورود/خروج در صورتی که نمراتور موجود نباشد امکان ذخیره نمراتور وجود داشته باشد؟", Option_Code = 498, Option_Title = "SaveNumeratorIntoDatabase" });
            lstOption.Add(new Option { Option_Description = "در فاکتور خرید/ فروش/برگشت از خرید/برگشت از فروش، وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری نباشد", Option_Code = 499, Option_Title = "SerialNotinFactor" });
            lstOption.Add(new Option { Option_Description = "در حواله ورود و خروج وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری باشد", Option_Code = 500, Option_Title = "SerialinHavale" });
            lstOption.Add(new Option { Option_Description = "زبان پیش فرض در صفحه انتخاب کالا لاتین باشد", Option_Code = 501, Option_Title = "LanguageForProductSelectIsLatin" });
            lstOption.Add(new Option { Option_Description = "زبان پیش فرض در صفحه انتخاب اشخاص لاتین باشد", Option_Code = 502, Option_Title = "LanguageForCustomerSelectIsLatin" });
            lstOption.Add(new Option { Option_Description = "عدم نمایش پنجره تایید در صدور فاکتور فروش", Option_Code = 503, Option_Title = "DontShowConfirmInSale" });
            lstOption.Add(new Option { Option_Description = "عدم نمایش پنجره اطلاعات شماره سند حسابداری ذخیره شده در صدور فاکتور ", Option_Code = 504, Option_Title = "DontShowInformationOfAccountingNumberInFactor" });
            lstOption.Add(new Option { Option_Description = "در چاپ فاکتور فروش و حواله های بنگاه، پیش نمایش چاپ نشان داده نشود و فاکتور مستقیماَ چاپ گرفته شود. ", Option_Code = 505, Option_Title = "DontShowPreview.SendFactortoPrinterDirectly" });
            // From code 506 on, Option_Title holds English phrases with spaces and punctuation,
            // some with doubled spaces, instead of compact identifiers. Any code that matches by
            // title must use the exact text, spaces included.
            lstOption.Add(new Option { Option_Description = "بعد از صدور فاکتور فروش ، حواله خروج در انبارداری به صورت اتوماتیک صادر شود. ", Option_Code = 506, Option_Title = "After generating sale factor  ,automaticly genarate warehousing factor" });
            lstOption.Add(new Option { Option_Description = "بعد از صدور فاکتور فروش ، پنجره دریافت سریع ،باز شود. ", Option_Code = 507, Option_Title = "After generating sale factor ,show Fast Receive Window" });
            lstOption.Add(new Option { Option_Description = "بعد از صدور فاکتور برگشت از فروش، حواله ورود در انبارداری به صورت اتوماتیک صادر شود. ", Option_Code = 508, Option_Title = "After generating return sale factor ,automaticly generate  warehousing factor." });
            lstOption.Add(new Option { Option_Description = "عدم نمایش جمع عوارض و مالیات وتخفیف در فاکتور", Option_Code = 509, Option_Title = "Do not Show Discount,tax in Factor" });
            lstOption.Add(new Option { Option_Description = "هنگام قطعی شدن پیش فاکتور/سفارش تاریخ فاکتور  مطابق با تاریخ سیستم باشد.", Option_Code = 510, Option_Title = "Date Of Factor is updated with System Date." });
            lstOption.Add(new Option { Option_Description = "نمایش فاکتورفروش های تسویه نشده طی چند روز آینده در ابتدای برنامه.", Option_Code = 511, Option_Title = "Show Factor Sale Not Clearing." });
            lstOption.Add(new Option { Option_Description = "شماره حواله در انبارداری به صورت دستی وارد شود.", Option_Code = 512, Option_Title = "Set Havale Number Manualy." });
            lstOption.Add(new Option { Option_Description = " ثبت سریال های کالا  در کدام قسمت از برنامه انجام میشود؟", Option_Code = 513, Option_Title = "Where do you add Serial Products ." });
            lstOption.Add(new Option { Option_Description = "مرتب سازی بر اساس ردیف ثبتی در سند حسابداری انجام شود", Option_Code = 514, Option_Title = "sort in Register Account : row sabti" });
            lstOption.Add(new Option { Option_Description = "فاکتور خرید یا فروشی که پس از قطعی کردن پیش فاکتور یا سفارش ثبت شده پس از حذف به حالت پیش فاکتور یا سفارش تایید نشده برگردد .", Option_Code = 515, Option_Title = "Show Previous State of Factors" });
            lstOption.Add(new Option { Option_Description = "پنجره انتخاب کالا در فاکتور به صورت لمسی باز شود ", Option_Code = 516, Option_Title = "Show Product List in Touch Mode in Factor" });
            lstOption.Add(new Option { Option_Description = "در فاکتور در صورت انتخاب مشتری پیش فرض  پنجره انتخاب کالا به عنوان اولین کنترل باز شود", Option_Code = 517, Option_Title = "open Select Product in Factor if Default customer Select" });

            DataBaseAsan.Options.InsertAllOnSubmit(lstOption);
            DataBaseAsan.SubmitChanges();
            #endregion


            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد کاربر،صندوق،فروشگاه،بانک و... پیش فرض  ", false, 1);

            // i is only ever 1 in this method, so every ternary below picks the Persian name.
            int i = 1;

            // The group, currency unit and user are created only on a full seed. The group is
            // submitted first so it already exists when the user below refers to Users_GroupID =
            // 1.
            if (typeDelete == 1)
            {
                // The group row is stamped with the current time and owned by USID 1, the same
                // owner value that the general settings and report files use further down.
                UsersGroup objGroup = new UsersGroup { UsersGroup_Name = (i != 1 ? "Accounting" : "حسابداری"), UsersGroup_USID = 1, UsersGroup_DateSet = DateTime.Now };
                DataBaseAsan.UsersGroups.InsertOnSubmit(objGroup);
                DataBaseAsan.SubmitChanges();


                // This is the only currency unit inserted here. Cash and Bank below point at ID 1
                // and rely on it, or on a kept one, occupying that key. No SubmitChanges follows
                // here, so this row goes out with the batch that is submitted further down.
                CurrencyUnit objCurrencyUnit = new CurrencyUnit { CurrencyUnit_Receyle = false, CurrencyUnit_Title = "ریال", CurrencyUnit_CostCoding = 80301};
                DataBaseAsan.CurrencyUnits.InsertOnSubmit(objCurrencyUnit);

                // Users_GroupID is hardcoded to 1 rather than taken from objGroup. It matches only
                // when the new group receives identity 1.
                User objUser = new User { Users_Name = "مدیر", Users_UserName = "admin", Users_GroupID = 1, Users_Password = "1", Users_Recycle = false, };
                // The user is only queued here. If the combined submit after the storage block
                // fails, the group above is already stored but this user is not, and the group
                // then has no member.
                DataBaseAsan.Users.InsertOnSubmit(objUser);

            }

            // Cash and bank defaults are written on a full seed, or whenever keep data is
            // supplied. Each individual row is then skipped if its keep flag is set.
            if (typeDelete == 1 || (keepdataClass != null))
            {
                // Outcomes of this test: typeDelete 1 with a null keepdataClass inserts the
                // default cash. typeDelete 2 with a keepdataClass whose cash flag is true skips
                // it. typeDelete 2 or 3 with a null keepdataClass never gets here, because the
                // enclosing condition is false. The bank test below follows the same pattern with
                // the bank flag.
                if ((keepdataClass == null || !keepdataClass.cash))
                {
                    // Cash_Coding uses the same account code as the "CashSales" CodeConfig row
                    // (1010100001).
                    Cash objCash = new Cash { Cash_Coding = 1010100001, Cash_Name = (i != 1 ? "Cash" : "صندوق"), Cash_CurrencyUnit_ID = 1, Cash_Amount = 0 };
                    DataBaseAsan.Cashes.InsertOnSubmit(objCash);
                }
                if ((keepdataClass == null || !keepdataClass.bank))
                {
                    // Bank_Coding ties the default bank to account 1020100001.
                    Bank objBank = new Bank { Bank_Name = (i != 1 ? "Melat" : "ملت"), Bank_Branch = (i != 1 ? "Persian Gulf" : "خلیج فارس"), Bank_Coding = 1020100001, Bank_CurrencyID = 1, Bank_Address = "0" };
                    DataBaseAsan.Banks.InsertOnSubmit(objBank);
                }
            }




            // The visitor group and storage checks are not tied to typeDelete. With a null
            // keepdataClass they are inserted for every typeDelete value.
            if ((keepdataClass == null || !keepdataClass.groupvisitor))
            {
                // Example: with typeDelete 3 and no keepdataClass, no user, cash or bank is
                // created, yet this visitor group, the company row and the storage row are still
                // inserted.
                VisitorGroup objGroup = new VisitorGroup { VisitorGroup_Group = (i != 1 ? "Sale" : "فروش") };
                DataBaseAsan.VisitorGroups.InsertOnSubmit(objGroup);
            }


            // An empty company row is always added, so later code can count on one company record
            // existing.
            Company objCompany = new Company();
            DataBaseAsan.Companies.InsertOnSubmit(objCompany);


            if ((keepdataClass == null || !keepdataClass.storage))
            {
                Storage objStorage = new Storage { Storage_Name = (i != 1 ? "Shop" : "فروشگاه"), Storage_Receyle = false, };
                DataBaseAsan.Storages.InsertOnSubmit(objStorage);
            }

            // A single submit writes the currency unit, user, cash, bank, visitor group, company
            // and storage queued above.
            DataBaseAsan.SubmitChanges();





            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد تنظیمات گرید ویرایش شخص و کالا   ", false, 1);
            // Refer 1 rows describe product grid columns, with Row giving column order from 0 to
            // 12. Rows with Active false are present but hidden by default.
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "نام کالا", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 0 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "سریال کالا", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 1 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "نام لاتین", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 2 });
            // Of the 13 product columns, six start hidden: Rows 3, 7, 8, 9, 11 and 12. The other
            // seven are active from the start.
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "نام مختصر", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 3 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "عنوان مارک", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 4 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "گروه کالا", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 5 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "کد کالا", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 6 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "درصد عوارض", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 7 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "درصد مالیات", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 8 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "درصد ویزیتور", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 9 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "فی فروش اصلی", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 10 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "مدت گارانتی", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 11 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "عکس کالا", SettingsProductCustomer_Refer = 1, SettingsProductCustomer_Row = 12 });

            // Row -1 puts the first-name column ahead of the family-name column at Row 0. Refer 0
            // rows describe the person grid.
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "نام", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = -1 });

            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "نام خانوادگی", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = 0 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "کد ملی", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = 1 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "تلفن", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = 2 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "تلفن همراه", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = 3 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "آدرس", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = 4 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = true, SettingsProductCustomer_Description = "کد شخص", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = 5 });
            // Only the last person column, Row 6, starts inactive. The seven person columns before
            // it are all active.
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "عکس شخص", SettingsProductCustomer_Refer = 0, SettingsProductCustomer_Row = 6 });
            // Refer 2 rows set no Row, so they take the property default. They describe lookup
            // modes, not grid positions.
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "بر اساس تلفنهای مشتری", SettingsProductCustomer_Refer = 2 });
            lstSettingsProductCustomer.Add(new SettingsProductCustomer { SettingsProductCustomer_Active = false, SettingsProductCustomer_Description = "براساس آدرسهای مشتری", SettingsProductCustomer_Refer = 2 });

            // All three groups, product, person and lookup, go into the table in one submit: 23
            // rows in total, of which 13 are product columns, 8 are person columns and 2 are
            // lookup modes.
            DataBaseAsan.SettingsProductCustomers.InsertAllOnSubmit(lstSettingsProductCustomer);
            DataBaseAsan.SubmitChanges();

            // Customer types and units are seeded only on a full seed. Other modes keep whatever
            // rows those tables already hold.
            if (typeDelete == 1)
            {
                #region CustomerType
                if (ucprogressBar != null)
                    ucprogressBar.SetProgress(5, "ایجاد ماهیت ", false, 1);

                // Customer types carry no explicit ID. Each pairs a title with a TagName whose
                // prefix varies between DataBase, General and Message. DataBase.Workshop also
                // appears as the TagName of CodeConfig ID 28, so the same tag names rows in two
                // different tables.
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "آقای", CustomerType_TagName = "DataBase.Mr" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "خانم", CustomerType_TagName = "DataBase.Ms" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "شرکت", CustomerType_TagName = "General.Company" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "فروشگاه", CustomerType_TagName = "DataBase.Shop" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "تعاونی", CustomerType_TagName = "DataBase.Cooperative" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "اداره", CustomerType_TagName = "DataBase.Office" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "کارگاه", CustomerType_TagName = "DataBase.Workshop" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "تولیدی", CustomerType_TagName = "DataBase.Production" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "حساب", CustomerType_TagName = "Message.Account" });
                lstCustomerType.Add(new CustomerType { CustomerType_Title = "بنگاه", CustomerType_TagName = "DataBase.Business" });

                DataBaseAsan.CustomerTypes.InsertAllOnSubmit(lstCustomerType);
                DataBaseAsan.SubmitChanges();
                #endregion



                #region Unit
                if (ucprogressBar != null)
                    ucprogressBar.SetProgress(5, "ایجاد واحدهای کالا ", false, 1);

                // Unit rows carry no explicit key and are told apart by TagName. General.Numb is
                // the only unit tag under the General prefix; the other three use DataBase.
                lstUnit.Add(new Unit { Unit_Unit = "عدد", Unit_TagName = "General.Numb" });
                lstUnit.Add(new Unit { Unit_Unit = "کارتن", Unit_TagName = "DataBase.Carton" });
                lstUnit.Add(new Unit { Unit_Unit = "متر", Unit_TagName = "DataBase.Meter" });
                lstUnit.Add(new Unit { Unit_Unit = "کیلو", Unit_TagName = "DataBase.Kilo" });

                DataBaseAsan.Units.InsertAllOnSubmit(lstUnit);
                DataBaseAsan.SubmitChanges();
                #endregion

            }


            #region setting
            // General settings are inserted on every run, whatever typeDelete is, so each mode
            // adds these nine rows again.
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد تنظیمات کلی سیستم ", false, 1);

            // SettingsGeneral_Code is the lookup key, and the codes are not in order (1431, 432,
            // 105 ...). All rows are owned by USID 1, matching the default user's setting scope.
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "عنوان پروژه بعد از هر عملیات مالی پرسیده شود", SettingsGeneral_Code = 1431, SettingsGeneral_boolValue = false, SettingsGeneral_USID = 1 });
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "برنامه در تمام صفحه مانیتور باز شود", SettingsGeneral_Code = 432, SettingsGeneral_boolValue = false, SettingsGeneral_USID = 1 });
            // The font rows carry both a Name and a String or int value. The bool flag decides
            // whether that value is applied.
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "با انتخاب این گزینه فونت منوی نرم افزار در هنگام بالا آمدن تغییر می کند", SettingsGeneral_Code = 105, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontNameMenu", SettingsGeneral_StringValue = "Asan7", SettingsGeneral_USID = 1 });
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "با انتخاب این گزینه فونت نرم افزار در هنگام بالا آمدن تغییر می کند", SettingsGeneral_Code = 101, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontName", SettingsGeneral_StringValue = "Asan7", SettingsGeneral_USID = 1 });
            // Both size rows carry the same int value 13, and both font name rows carry the same
            // string. Menu and body fonts therefore start identical.
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "با انتخاب این گزینه سایز فونت نرم افزار در هنگام بالا آمدن تغییر می کند", SettingsGeneral_Code = 102, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontSize", SettingsGeneral_intValue = 13, SettingsGeneral_USID = 1 });
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "با انتخاب این گزینه سایز فونت منوی نرم افزار در هنگام بالا آمدن تغییر می کند", SettingsGeneral_Code = 106, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontSizeMenu", SettingsGeneral_intValue = 13, SettingsGeneral_USID = 1 });
            // Code 446 is the only general setting seeded with boolValue true. The other eight
            // rows start false.
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "آیا پشتیبان گیری اتوماتیک هنگام خروج از برنامه انجام شود؟", SettingsGeneral_Code = 446, SettingsGeneral_boolValue = true, SettingsGeneral_USID = 1 });
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "در هنگام ثبت سند ،در صورت عدم تطابق ماهیت حساب به کاربر پیام هشدار عدم تطابق ماهیت داده شود", SettingsGeneral_Code = 1504, SettingsGeneral_boolValue = false, SettingsGeneral_USID = 1 });
            lstSettingGenaral.Add(new AccountingDataContext.SettingsGeneral { SettingsGeneral_Description = "پیغام برنامه در فرمها برای کاربر به صورت بالن باشد", SettingsGeneral_Code = 1505, SettingsGeneral_boolValue = false, SettingsGeneral_USID = 1 });

            DataBaseAsan.SettingsGenerals.InsertAllOnSubmit(lstSettingGenaral);
            DataBaseAsan.SubmitChanges();
            #endregion


            #region StaticData
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد بانکها ", false, 1);
            // The bank list is inserted on every run, with no check for existing names.
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "صادرات" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "سپه" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "ملت" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "ملی" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "تجارت" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "مسکن" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "کشاورزی" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "رفاه" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "متفرقه" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "صندوق" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "صنایع" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "توسعه" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "پارسیان" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "سامان" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "پاسارگاد" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "قوامین" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "بنیاد مستضعفین" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "مولی الموحدین" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "انصار" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "کار آفرین" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "اقتصاد نوین" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "اعتباری مهر" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "سرمایه" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "سینا" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "تات" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "صنعت معدن" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "بانک دی" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "پست بانک" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "مهر ایران" });
            lstAllBank.Add(new AccountingDataContext.AllBank { AllBank_Name = "بانک شهر" });

            // The bank name list is committed on its own. Unlike the Bank row above, each AllBank
            // row holds only a name, with no coding and no currency.
            DataBaseAsan.AllBanks.InsertAllOnSubmit(lstAllBank);
            DataBaseAsan.SubmitChanges();

            // Report references are written only on a full seed. The report files inserted later
            // point at these Refer_ID values, so this block must be submitted first.
            if (typeDelete == 1)
            {
                if (ucprogressBar != null)
                    ucprogressBar.SetProgress(5, "ایجاد عطف فایلهای چاپ ", false, 1);

                // Refer_ID has gaps, such as 29, 32, 39 and 99, and then jumps to 1001 for
                // payroll. Some TagNames are empty or shared between rows, for example 34 and 33,
                // or 65 and 105. Lookups should therefore go by Refer_ID.
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 1, Refer_Title = "فاکتور", Refer_TagName = "General.Factor" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 2, Refer_Title = "دریافت و پرداخت", Refer_TagName = "General.ReceivePayment" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 3, Refer_Title = "سند حسابداری", Refer_TagName = "General.AccountingDocument" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 4, Refer_Title = "دفتر کل", Refer_TagName = "General.AllDocument" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 5, Refer_Title = "گزارش امور بانک", Refer_TagName = "Message.AccordingToTheBank" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 6, Refer_Title = "دفتر خرید و فروش 2", Refer_TagName = "DataBase.SalesOffice2" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 7, Refer_Title = "دفتر خرید و فروش 1", Refer_TagName = "DataBase.SalesOffice1" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 8, Refer_Title = "کاردکس اشخاص", Refer_TagName = "DataBase.IllegiblePersons" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 9, Refer_Title = "دفتر صندوق", Refer_TagName = "General.CashNote" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 10, Refer_Title = "ریز عملکرد اشخاص", Refer_TagName = "DataBase.FineIndividualPerformance" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 11, Refer_Title = "دفتر تخفیفات", Refer_TagName = "DataBase.DiscountsOffice" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 12, Refer_Title = "لیست اسناد حسابداری", Refer_TagName = "DataBase.ListOfAccountingDocuments" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 13, Refer_Title = "دفتر اسناد", Refer_TagName = "General.DocumentNote" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 14, Refer_Title = "گزارش اسناد", Refer_TagName = "General.DocReport" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 15, Refer_Title = "دفتر اصلاحات عملیات بانکی", Refer_TagName = "DataBase.OfficeBankingReform" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 16, Refer_Title = "دفتر کلی اصلاحات", Refer_TagName = "General.NoteAllRepair" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 17, Refer_Title = "دفتر اصلاحات اقساط", Refer_TagName = "DataBase.PaymentReformOfficeNote" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 18, Refer_Title = "دفتر اصلاحات دریافت پرداخت", Refer_TagName = "DataBase.OfficeReceivedPaymentReform" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 19, Refer_Title = "دفتر اصلاحات انبارداری", Refer_TagName = "General.NoteRepairStorage" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 20, Refer_Title = "لیست حواله های انبارداری", Refer_TagName = "DataBase.DraftListOfStorage" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 21, Refer_Title = "حواله ورود و خروج", Refer_TagName = "DataBase.ArrivalAndDepartureTransfers" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 22, Refer_Title = "حواله جابجایی کالا", Refer_TagName = "DataBase.TransfersMovementGoods" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 23, Refer_Title = "دفتر اصلاحات فاکتور", Refer_TagName = "DataBase.OfficeFactorCorrection" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 24, Refer_Title = "لیست فاکتورها", Refer_TagName = "DataBase.InvoicesList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 25, Refer_Title = "لیست اقساط", Refer_TagName = "DataBase.InstallmentsList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 26, Refer_Title = "سند روزنامه", Refer_TagName = "General.JournalDocument" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 27, Refer_Title = "کاردکس کالا", Refer_TagName = "General.ProductCardex" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 28, Refer_Title = "لیست پیش فاکتورها و سفارشات", Refer_TagName = "DataBase.ListInvoicesAndOrders" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 30, Refer_Title = "گزارش امور ویزیتورها شخص به شخص", Refer_TagName = "DataBase.ReportVisitorsFromPerson" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 31, Refer_Title = "گزارش امور ویزیتورها فاکتور به فاکتور", Refer_TagName = "DataBase.ReportVisitorsFactor" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 33, Refer_Title = "دفتر روزنامه 2", Refer_TagName = "General.Journal2" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 34, Refer_Title = "دفتر روزنامه 1", Refer_TagName = "General.Journal2" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 35, Refer_Title = "دفتر دریافتی و پرداختی", Refer_TagName = "DataBase.OfficeReceiptsAndPayments" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 36, Refer_Title = "دفتر اصلاحات اسناد حسابداری", Refer_TagName = "DataBase.CorrectionsOfficeAccountingDocuments" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 37, Refer_Title = "ریز ورود و خروج کالا", Refer_TagName = "General.HavaleDetail" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 38, Refer_Title = "لیست دریافت پرداختها", Refer_TagName = "DataBase.GetPaidList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 40, Refer_Title = "آمار کالا", Refer_TagName = "General.ProductAmare" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 41, Refer_Title = "ترازهای دو ستونی", Refer_TagName = "DataBase.Taraz2Col" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 42, Refer_Title = "ترازهای چهار ستونی", Refer_TagName = "DataBase.Taraz4Col" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 43, Refer_Title = "سود کالاها", Refer_TagName = "General.ProfitsProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 44, Refer_Title = "سود اشخاص", Refer_TagName = "General.BenefitCustomers" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 45, Refer_Title = "لیست مانده حساب اشخاص", Refer_TagName = "General.ListRemainCustomer" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 46, Refer_Title = "لیست حساب اشخاص", Refer_TagName = "General.PersonAccount" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 47, Refer_Title = "لسیت مانده صندوقها", Refer_TagName = "General.CashRemained" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 48, Refer_Title = "گزارش صورت وضعیت بانکی", Refer_TagName = "General.BankRemain" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 49, Refer_Title = "عملیات بانکی", Refer_TagName = "General.BankingOperations" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 50, Refer_Title = "وصول چک", Refer_TagName = "General.CheckGather" });
                // IDs 51 to 54 have an empty TagName, and IDs 97, 98 and 100 further down use the
                // bare prefix "General.". That leaves seven report references with no specific tag
                // of their own.
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 51, Refer_Title = "جستجوی سریال کالا", Refer_TagName = "" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 52, Refer_Title = "لیست سریالهای کالا", Refer_TagName = "" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 53, Refer_Title = "راس گیری چک", Refer_TagName = "" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 54, Refer_Title = "گزارش امور ویزیتورها کالا به کالا", Refer_TagName = "" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 55, Refer_Title = "نمایش اسناد قطعی شده", Refer_TagName = "General.CertainDocumentsShow" });
                // This TagName ends with a trailing space, and ID 137 further down has a space
                // inside its tag. Exact-match lookups on these tags must include the spaces.
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 56, Refer_Title = "بنگاه رسید کالا", Refer_TagName = "General.CommodityReceive " });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 57, Refer_Title = "بنگاه ترخیص کالا", Refer_TagName = "General.CommodityClearance" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 58, Refer_Title = "بنگاه تغییر نام", Refer_TagName = "General.CommodityRename" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 59, Refer_Title = "کدینگ", Refer_TagName = "General.Coding" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 60, Refer_Title = "بنگاه مشاهده حواله", Refer_TagName = "General.BongahReport" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 61, Refer_Title = "بنگاه لیست اشخاص", Refer_TagName = "General.Storage_ProductList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 62, Refer_Title = "بنگاه لیست کالا", Refer_TagName = "General.Storage_CustomerList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 63, Refer_Title = "بنگاه کاردکس اشخاص", Refer_TagName = "General.StorageCustomerCardex" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 64, Refer_Title = "بنگاه کاردکس کالا", Refer_TagName = "General.StorageProductCardex" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 65, Refer_Title = "موجودی انبار", Refer_TagName = "General.Inventory" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 66, Refer_Title = "چاپ لیبل کالا", Refer_TagName = "General.ProductLablePrint" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 67, Refer_Title = "بنگاه ریز عملکرد اشخاص", Refer_TagName = "General.StorageOperationDetails" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 68, Refer_Title = "انبارداری آمار کالا", Refer_TagName = "General.StorageProductStatistic" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 69, Refer_Title = "جا به جایی کالا بین انبارها", Refer_TagName = "General.StorageProductDisplacement" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 70, Refer_Title = "امور انبار ورود و خروج", Refer_TagName = "General.StorageEnterExitOperation" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 71, Refer_Title = "چک به حساب", Refer_TagName = "General.CheckIntoAccount" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 72, Refer_Title = "امانت - لیست کالاها", Refer_TagName = "General.AmanatProductsList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 73, Refer_Title = "امانت - خروج کالا", Refer_TagName = "General.AmanatExitProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 74, Refer_Title = "کاردکس اشخاص با مانده ماهیانه", Refer_TagName = "General.CustomerCardexWithMonthRemain" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 75, Refer_Title = "تراز کل", Refer_TagName = "General.TotalBalance" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 76, Refer_Title = "کارکرد کالا", Refer_TagName = "General.ProductPerformance" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 77, Refer_Title = "تراز کل - دوستونی", Refer_TagName = "General.TotalBalanceTwoColumn" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 78, Refer_Title = "تراز کل - چهارستونی", Refer_TagName = "General.TotalBalanceFourColumn" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 79, Refer_Title = "لیست سندهای تولید", Refer_TagName = "General.ProduceDocumentsList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 80, Refer_Title = "جزئیات سند تولید", Refer_TagName = "General.ProduceDocumentDetail" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 81, Refer_Title = "کالای تولید شده", Refer_TagName = "General.ProducedProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 82, Refer_Title = "حداقل و حد اکثر نقطه سفارش", Refer_TagName = "General.MinMaxOrderProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 83, Refer_Title = "دفتر روزنامه در سطح کل", Refer_TagName = "General.JournalTajmie" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 84, Refer_Title = "کالاهای پیش فاکتور شده", Refer_TagName = "General.Cardex-ProformaInvoice" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 85, Refer_Title = "چاپ چک خودمان", Refer_TagName = "General.PrintOwnerChequ" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 86, Refer_Title = "آمار کالاهای ارزی", Refer_TagName = "General.CurrencyOrderAmarProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 87, Refer_Title = "کالای قابل تولید", Refer_TagName = "General.CanProduceProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 88, Refer_Title = "دفتر خرید/فروش تجمیعی", Refer_TagName = "General.CumulativeSellBuyNote" });
                // IDs 89 to 95 use tags without the General. prefix, several of them containing
                // spaces and hyphens, unlike the dotted names on most other rows.
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 89, Refer_Title = "افتتاحیه - سند مانده حساب و اشخاص", Refer_TagName = "Opening-AccountBalancesDocument And Individual" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 90, Refer_Title = "افتتاحیه - سند کالا", Refer_TagName = "Opening-ProductDocument" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 91, Refer_Title = "افتتاحیه - سند صندوق و بانک", Refer_TagName = "Opening-Cash And Bank Document" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 92, Refer_Title = "افتتاحیه - سند چک های مشتری", Refer_TagName = "Opening-CustomerCheque Document" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 93, Refer_Title = "افتتاحیه - سند چک های خودمان", Refer_TagName = "Opening-OwnerCheque Document" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 94, Refer_Title = "افتتاحیه - سند چک های به حساب گذاشته شده", Refer_TagName = "Opening-Made To Account Cheque Document" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 95, Refer_Title = "افتتاحیه", Refer_TagName = "Opening" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 96, Refer_Title = "دفتر کل تراز", Refer_TagName = "General.TotalAllDocument" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 97, Refer_Title = "پیش بینی تولید", Refer_TagName = "General." });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 98, Refer_Title = "کاردکس کالای ارزی", Refer_TagName = "General." });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 100, Refer_Title = "کاردکس انبار کالا", Refer_TagName = "General." });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 101, Refer_Title = "لیست کالا", Refer_TagName = "General.ProductList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 102, Refer_Title = "لیست اشخاص", Refer_TagName = "General.CustomerList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 103, Refer_Title = "دسته چک", Refer_TagName = "General.GroupCheque" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 104, Refer_Title = "تراز سود و زیان", Refer_TagName = "General.BalanceProfitLoss" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 105, Refer_Title = "موجودی انبار", Refer_TagName = "General.Inventory" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 106, Refer_Title = "مانده حساب ماهیانه اشخاص", Refer_TagName = "General.CustomersMonthlyRemain" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 107, Refer_Title = "نسبت نقدینگی", Refer_TagName = "General.LiquidityRatio" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 108, Refer_Title = "نسبت فعالیت", Refer_TagName = "General.ActivityRatio" });
                // ID 109 carries General.LiquidityRatio, the same tag as ID 107, and ID 143
                // further down repeats General.BankRemain from ID 48. A tag alone can therefore
                // match two report references.
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 109, Refer_Title = "نسبت اهرمی", Refer_TagName = "General.LiquidityRatio" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 110, Refer_Title = "نسبت سودآوری", Refer_TagName = "General.ProfitabilityRatio" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 111, Refer_Title = "فاکتور خرید پیش فرض", Refer_TagName = "General.FactorDefaultBuy" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 112, Refer_Title = "صورت وضعیت کاربران", Refer_TagName = "General.BankAccountsBankStatement" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 113, Refer_Title = "فاکتور برگشت از خرید پیش فرض", Refer_TagName = "General.FactorDefaultReturnBuy" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 114, Refer_Title = "فاکتور برگشت از خرید پیش فرض", Refer_TagName = "General.FactorDefaultReturnSell" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 115, Refer_Title = "فاکتور پیش فاکتور پیش فرض", Refer_TagName = "General.FactorDefaultPishFactor" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 116, Refer_Title = "حواله خروج پیش فرض", Refer_TagName = "General.HavaleDefaultExit" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 117, Refer_Title = "پرداخت پیش فرض", Refer_TagName = "General.PaymentDefault" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 118, Refer_Title = "بهای تمام شده کالای فروش رفته", Refer_TagName = "General.TarazProductSale" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 119, Refer_Title = "نمراتور", Refer_TagName = "General.Numerator" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 120, Refer_Title = "اعلام پاس", Refer_TagName = "General.PassCheque" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 121, Refer_Title = "آمار کالا بر اساس انبار", Refer_TagName = "General.AmarProductStorage" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 122, Refer_Title = "نقطه سفارش بر اساس انبار", Refer_TagName = "General.OrderPointWithStorage" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 123, Refer_Title = "دفتر اسناد برگشتی", Refer_TagName = "General.ReturnDaftarCheque" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 124, Refer_Title = "گزارش تماس مشتریان", Refer_TagName = "General.ReportContactCRM" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 125, Refer_Title = "تعیین قیمت فروش", Refer_TagName = "General.SetPriceList" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 126, Refer_Title = "پایش کالا با صفات", Refer_TagName = "General.MonitoringAttributeProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 127, Refer_Title = "اقساط", Refer_TagName = "General.Intallment" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 128, Refer_Title = "تعیین نقطه سفارش", Refer_TagName = "General.SetOrderPoint" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 129, Refer_Title = "لیست قیمت های خرید", Refer_TagName = "General.ListFeeBuy" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 130, Refer_Title = "قیمت خرید", Refer_TagName = "General.FeeBuyAnyCustomer" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 131, Refer_Title = "صفات کالا در سفارش تولید", Refer_TagName = "General.FixedAttInProduce" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 132, Refer_Title = "دفتر کل تجمیعی", Refer_TagName = "General.GroupedRozname" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 133, Refer_Title = "موجودی بر اساس همه انبارها", Refer_TagName = "General.PrintAllStorage" });
                // Tags with the Main. prefix appear only on IDs 134 and 138. Every other non-empty
                // tag in this list starts with General., Payroll., DataBase., Message. or Opening.
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 134, Refer_Title = "دفتر فروش تجمیعی 2", Refer_TagName = "Main.ReportSaleAggregation" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 135, Refer_Title = "نمراتورهای چاپ شده", Refer_TagName = "General.SearchNumeratorPrint" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 136, Refer_Title = "عملکرد سریال فنی", Refer_TagName = "General.SearchStatusSerial" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 137, Refer_Title = "نمراتورهای چاپ شده ولی استفاده نشده", Refer_TagName = "General.Numerator DoNotUse" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 138, Refer_Title = "صفات ثابت کالا", Refer_TagName = "Main.ReportProductAttribute" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 139, Refer_Title = "تراز کالا", Refer_TagName = "General.BalanceProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 140, Refer_Title = "اقساط پرداخت نشده", Refer_TagName = "General.InstallmentNoPay" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 141, Refer_Title = "نقطه سفارش کالا براساس گروه انبار", Refer_TagName = "General.MaxOrderProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 142, Refer_Title = "گزارش  سوددهی اشخاص", Refer_TagName = "General.BenefitCustomers1" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 143, Refer_Title = "گزارش  صورت وضعیت بانک ها- اسناد دریافتی", Refer_TagName = "General.BankRemain" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 144, Refer_Title = "گزارش سریال های تولید شده ", Refer_TagName = "General.ProducedProductSerials" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 145, Refer_Title = "گزارش آمار سوددهی کالا به تفکیک اشخاص ", Refer_TagName = "General.BenefitCustomerProducts" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 146, Refer_Title = "لیست تجمیعی جابه جایی کالا ", Refer_TagName = "General.TajmieRelocations" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 147, Refer_Title = "نقطه سفارش کالا براساس انبار ", Refer_TagName = "General.OrderPointStorage" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 148, Refer_Title = "سفارش تولید ", Refer_TagName = "General.OrderProduce" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 149, Refer_Title = "دفتر روزنامه-امورتولید ", Refer_TagName = "General.JournalProduced" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 150, Refer_Title = "گزارش طلب/بدهی کالا", Refer_TagName = "General.TalabBedehiKala" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 151, Refer_Title = "گزارش کاردکس خلاصه شده با جزییات", Refer_TagName = "General.MasterDetailCardex" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 152, Refer_Title = "دفتر روزنامه تفضیلی ارزی", Refer_TagName = "General.CurrenctJournalTafzili" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 153, Refer_Title = "انبارگردانی", Refer_TagName = "General.ManageStorage" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 154, Refer_Title = "نسبت فروش به برگشت از فروش", Refer_TagName = "General.RatioSaleToReturnSale" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 155, Refer_Title = "آمارکالا به ازای هرانبار-انبارداری", Refer_TagName = "General.ucAmarKalaPerStorage" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 156, Refer_Title = "مانده حساب به همراه زیرگروه ها", Refer_TagName = "General.CustomerRemainWithSubGroup" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 157, Refer_Title = "درصد ویزیتور کالاها", Refer_TagName = "General.SetVisitorPercentPerProduct" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 158, Refer_Title = "کارت هدیه", Refer_TagName = "General.PrintGiftCards" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 159, Refer_Title = "تحویل چک ها", Refer_TagName = "General.DeliveryGheque" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 160, Refer_Title = "گزارش تحویل چک ها", Refer_TagName = "General.ReportDeliveryCheque" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 161, Refer_Title = "گزارش چک های امانی", Refer_TagName = "General.ReportBorrowedCheque" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 162, Refer_Title = "آمار ریز بسته بندی", Refer_TagName = "General.ReportProductPacking" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 163, Refer_Title = "کالاهای قابل تولید", Refer_TagName = "General.ReportProductCanProduce" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 164, Refer_Title = "گزارش کالاهای قابل تولید", Refer_TagName = "General.ReportProductsCanProduce" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 165, Refer_Title = "تراز کلاسیک ", Refer_TagName = "General.Asan6Taraz" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 166, Refer_Title = "تعیین حاشیه سود ", Refer_TagName = "General.ProductProfit" });
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 167, Refer_Title = "مرور حساب ها ", Refer_TagName = "General.ReviewAcccounts" });


                // Payroll references start at 1001, far above the accounting range, which ends at
                // 167. IDs 1001 and 1002 share the tag Payroll.BankPayBills, while 1003 has a tag
                // of its own.
                lstRefer_Report.Add(new Refer_Report { Refer_ID = 1001, Refer_Title = "حقوق  دستمزد - پرداخت بانکی", Refer_TagName = "Payroll.BankPayBills" });

                lstRefer_Report.Add(new Refer_Report { Refer_ID = 1002, Refer_Title = "حقوق  دستمزد - تسویه پرسنل", Refer_TagName = "Payroll.BankPayBills" });

                lstRefer_Report.Add(new Refer_Report { Refer_ID = 1003, Refer_Title = "حقوق  دستمزد - تسویه دوره ای", Refer_TagName = "Payroll.ClearCycle" });


                // These rows go through FileAttachDataBaseAsan, a different data context from
                // DataBaseAsan. They are committed separately from the rest of the seed.
                FileAttachDataBaseAsan.Refer_Reports.InsertAllOnSubmit(lstRefer_Report);
                FileAttachDataBaseAsan.SubmitChanges();
            }
            #endregion


            // AllKeepOperation and keepdataClass are handed on exactly as received, including null
            // when the caller relied on the parameter defaults.
            if (typeDelete == 2)
            {
                // Kept data is replayed after the static lists exist, so references from kept rows
                // to option, code or bank tables can resolve.
                InsertKeepData(DataBaseAsan, AllKeepOperation, keepdataClass);
            }



        
            // Report files are loaded only on a full seed. In every other mode, this method adds
            // no rows to the ReportFile table.
            if (typeDelete == 1)
            {
                if (ucprogressBar != null)
                    ucprogressBar.SetProgress(5, "افزودن فایلهای چاپ ", false, 1);


                // The report definitions come from the Report library. Each one is copied into a
                // ReportFile row.
                var listOfFiles = new Report.Reporting().GetReportFile();
                var lstcsFileReport = listOfFiles;

                // Every loaded report is marked active, default and priority 1, and owned by USID
                // 1. Report_Referid links back to the Refer_ID rows inserted above.
                lstReportFile= lstcsFileReport.Select(r => new ReportFile
                {
                    Report_Active = true,
                    Report_DateSet = DateTime.Now,
                    Report_File = r.FileBinary,
                    Report_FileName = r.FileName,
                    Report_isDefault = true,
                    Report_Referid = r.ReferReport,
                    Report_Title = r.Title,
                    Report_USID = 1,
                    Report_Pri = 1
                }).ToList();
                // All report binaries go into a single SubmitChanges on FileAttachDataBaseAsan, so
                // the whole set is stored together. If GetReportFile returns an empty list, this
                // submit writes nothing.
                FileAttachDataBaseAsan.ReportFiles.InsertAllOnSubmit(lstReportFile);
                FileAttachDataBaseAsan.SubmitChanges();
            }





            #region UserOption

            // User options are inserted on every run, whatever typeDelete is.
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد تنظیمات کاربران", false, 1);


            // UserOption_Code is the key. The rows are added out of numeric order (13 sits after
            // 5, 14 after 10), but insertion order carries no meaning.
            lstUserOption.Add(new UserOption { UserOption_Code = 1, UserOption_Description = "نمایش مانده کالا در فاکتور برای کاربر" });
            lstUserOption.Add(new UserOption { UserOption_Code = 2, UserOption_Description = "کاربر مجاز به فروش از انبارهای انتخابی باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 3, UserOption_Description = "کاربر بتواند بیش از اعتبار تعیین شده برای اشخاص فاکتور فروش ثبت کند" });
            lstUserOption.Add(new UserOption { UserOption_Code = 4, UserOption_Description = "کاربر فقط بتواند به ویزیتور های انتخابی فروش بزند" });
            lstUserOption.Add(new UserOption { UserOption_Code = 5, UserOption_Description = "کاربر مجاز به انتخاب سری قیمت های انتخابی باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 13, UserOption_Description = "در صورت نداشتن قیمت کاربر بتواند قیمت را دستی وارد نماید" });
            lstUserOption.Add(new UserOption { UserOption_Code = 6, UserOption_Description = "کاربر مجاز به دریافت و پرداخت از یک یا چند صندوق خاص باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 7, UserOption_Description = "کاربر حد اکثر امکان  اصلاح فاکتور آخرین تاریخ کارکرد را داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 8, UserOption_Description = "کاربر برای چاپ فاکتور تایید چاپ بگیرد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 9, UserOption_Description = "امکان ثبت تخفیف دستی در ثبت فاکتور خرید و فروش برای این کاربر بسته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 10, UserOption_Description = "امکان ثبت تخفیف سیستمی در ثبت فاکتور خرید و فروش برای این کاربر بسته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 14, UserOption_Description = "کاربر اجازه ویرایش فاکتورهایی که تخفیف دارند را داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 11, UserOption_Description = "کاربر بتواند فاکتورهای ثبت شده توسط دیگر کاربران را مشاهده کند" });
            lstUserOption.Add(new UserOption { UserOption_Code = 12, UserOption_Description = "این کاربر به موجودی بانکها در برنامه دسترسی داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 15, UserOption_Description = "کاربر اجازه منفی کردن موجودی انبار یک شخص را در بنگاه داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 16, UserOption_Description = "نمایش مبالغ در پایش کالا" });
            lstUserOption.Add(new UserOption { UserOption_Code = 17, UserOption_Description = "کاربر مجاز به عملکرد با بانک های انتخابی باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 18, UserOption_Description = " دسترسی کاربر به منوهای داخل فاکتور" });
            lstUserOption.Add(new UserOption { UserOption_Code = 19, UserOption_Description = "کاربر اجازه ثبت تخفیف در دریافت را داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 20, UserOption_Description = "کاربر اجازه مشاهده موجودی انبار در فاکتور را داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 21, UserOption_Description = "کاربر اجازه مشاهده مانده حساب در لیست اشخاص را داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 22, UserOption_Description = "نمایش مبالغ فی خرید و فروش کالا برای کاربر" });
            lstUserOption.Add(new UserOption { UserOption_Code = 23, UserOption_Description = "کاربر اجازه ثبت قیمت دستی در فاکتور فروش را داشته باشد" });
            lstUserOption.Add(new UserOption { UserOption_Code = 24, UserOption_Description = "کاربر اجازه چاپ فاکتور از قسمت انبارداری (حواله ورود/خروج) را ندارد." });
            // Codes 1 to 25 are each present exactly once. Code 25 is both the highest code and
            // the last row added.
            lstUserOption.Add(new UserOption { UserOption_Code = 25, UserOption_Description = "کاربر بتواند فقط برای پروژه های انتخاب شده عملیات ثبت کند." });

            DataBaseAsan.UserOptions.InsertAllOnSubmit(lstUserOption);
            DataBaseAsan.SubmitChanges();

            #endregion


            #region Payroll

            // The payroll defaults are inserted on every run, one row per table in this order:
            // company, setting manager, public legal status, tool and shift.
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد پیش فرض های حقوق و دستمزد", false, 1);

            // The payroll year is stored in the Persian calendar, taken from the current system
            // date.
            PersianCalendar PC=new PersianCalendar();

            var objPayRollCompany = new PayRollCompany();
            // The company name comes from the account name held in ClassDataBaseAsan7 at the time
            // of the call.
            objPayRollCompany.COMPANY_CNAME = ClassDataBaseAsan7.AccountName;
            // GetYear returns the Persian calendar year of the current local time. That year
            // starts around the March equinox, so a database seeded late in one Gregorian year and
            // one seeded early in the next can end up with the same COMPANY_YEAR.
            objPayRollCompany.COMPANY_YEAR = PC.GetYear(DateTime.Now);
            DataBaseAsan.PayRollCompanies.InsertOnSubmit(objPayRollCompany);
            // Submitting here fills in COMPANY_ID. The setting manager below copies that ID, so it
            // must not be assigned before this submit.
            DataBaseAsan.SubmitChanges();

            // The setting manager row combines the fixed rates below with the company ID from the
            // submit above and the session USID. It is committed on its own before the public
            // legal status row is built.
            var objpayrollsettingmanager = new PayRollSettingManager();
            // The payroll rates and amounts are fixed defaults. The same values are repeated in
            // PayRollLegalStatusPublic below, so a change to one set usually needs the same change
            // to the other.
            objpayrollsettingmanager.SETTINGMANAGER_BRWORKRS = 7124510;
            objpayrollsettingmanager.SETTINGMANAGER_NAOVERTIME = 1.4;
            objpayrollsettingmanager.SETTINGMANAGER_FAOVERTIME = 2;
            objpayrollsettingmanager.SETTINGMANAGER_ANWORK = 0.35;
            objpayrollsettingmanager.SETTINGMANAGER_AMISSION = 2;
            objpayrollsettingmanager.SETTINGMANAGER_ATDEDUCTED = 1;
            objpayrollsettingmanager.SETTINGMANAGER_APLEAVE = 20;
            objpayrollsettingmanager.SETTINGMANAGER_MEXTRA = 0;
            objpayrollsettingmanager.SETTINGMANAGER_MEABSENTEEISM = 3;
            objpayrollsettingmanager.SETTINGMANAGER_MREWARD = 0;
            objpayrollsettingmanager.SETTINGMANAGER_MFEE = 0;
            // Every TimeSpan field here is set to the time of day at seeding. The stored shift
            // hours therefore depend on when the database was created, until they are edited.
            objpayrollsettingmanager.SETTINGMANAGER_NSWHOURS = DateTime.Now.TimeOfDay;
            objpayrollsettingmanager.SETTINGMANAGER_NEWHOURS = DateTime.Now.TimeOfDay;
            // AHOUSING 400000 and AFOOD 1100000 are the same in both payroll rows. MLOAN and
            // MADVANCE are both 30000000 in each row, and ADRINSURANCE is 7 in both.
            objpayrollsettingmanager.SETTINGMANAGER_AHOUSING =400000;
            objpayrollsettingmanager.SETTINGMANAGER_AFOOD = 1100000;
            objpayrollsettingmanager.SETTINGMANAGER_TBTHURSDAY = DateTime.Now.TimeOfDay;
            objpayrollsettingmanager.SETTINGMANAGER_TETHURSDAY = DateTime.Now.TimeOfDay;
            objpayrollsettingmanager.SETTINGMANAGER_ALUNCH = 0;
            objpayrollsettingmanager.SETTINGMANAGER_CRAMOUNT = 0;
            objpayrollsettingmanager.SETTINGMANAGER_ADRINSURANCE = 7;
            objpayrollsettingmanager.SETTINGMANAGER_MLOAN =30000000;
            objpayrollsettingmanager.SETTINGMANAGER_ABSENTPERCENT = 0;
            objpayrollsettingmanager.SETTINGMANAGER_AHPMOUNTH = 0;
            objpayrollsettingmanager.SETTINGMANAGER_YEARS =0;
            // YEARS_DAY 30 and FESTIVE_DAY 2 are repeated unchanged in the public row below.
            objpayrollsettingmanager.SETTINGMANAGER_YEARS_DAY = 30;
            objpayrollsettingmanager.SETTINGMANAGER_FESTIVE_DAY = 2;
            objpayrollsettingmanager.SETTINGMANAGER_AGIFT = 0;
            objpayrollsettingmanager.SETTINGMANAGER_STNSHIFT = DateTime.Now.TimeOfDay;
            objpayrollsettingmanager.SETTINGMANAGER_ETNSHIFT = DateTime.Now.TimeOfDay;
            // ASHIFT is 2 here but 0 in the public row. Together with CRAMOUNT, these are the only
            // two numeric fields whose values differ between the manager row and the public row.
            objpayrollsettingmanager.SETTINGMANAGER_ASHIFT = 2;
            objpayrollsettingmanager.SETTINGMANAGER_EFFICIENCY = 0;
            objpayrollsettingmanager.SETTINGMANAGER_PERSUASIVE = 0;
            objpayrollsettingmanager.SETTINGMANAGER_MADVANCE = 30000000;
            objpayrollsettingmanager.SETTINGMANAGER_BON = 0;
            objpayrollsettingmanager.SETTINGMANAGER_TRANSPORTATION = 0;
            objpayrollsettingmanager.SETTINGMANAGER_COMPANY_ID = objPayRollCompany.COMPANY_ID;
            objpayrollsettingmanager.SETTINGMANAGER_FAMILYFAVORATES = 0;
            // The permission fields are strings of '1' flags, 4, 6 and 25 characters long.
            objpayrollsettingmanager.SETTINGMANAGER_PERMISSIONSTANDARD = "1111";
            objpayrollsettingmanager.SETTINGMANAGER_PERMISSIONCLOCK = "111111";
            objpayrollsettingmanager.SETTINGMANAGER_PERMISSIONPERCENT = "1111111111111111111111111";
            // USID comes from the current session, while the other payroll rows below use the
            // literal "1".
            objpayrollsettingmanager.USID = ClassDataBaseAsan7.USID.ToString();
            DataBaseAsan.PayRollSettingManagers.InsertOnSubmit(objpayrollsettingmanager);
            // If this submit fails, the company row above stays stored without a setting manager,
            // because the company was committed by an earlier call.
            DataBaseAsan.SubmitChanges();

            var objpayrollpublicsetting = new PayRollLegalStatusPublic();
            // The public row records its creation time in DATESET. Unlike the manager row, it
            // carries no company ID, no USID and no permission strings.
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_DATESET = DateTime.Now;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_BRWORKRS = 7124510;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_NAOVERTIME = 1.4;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_FAOVERTIME = 2;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_ANWORK = 0.35;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_AMISSION = 2;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_ATDEDUCTED = 1;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_APLEAVE = 20;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_MEXTRA = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_MEABSENTEEISM = 3;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_MREWARD = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_MFEE = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_NSWHOURS = DateTime.Now.TimeOfDay;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_NEWHOURS = DateTime.Now.TimeOfDay;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_AHOUSING =400000;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_AFOOD = 1100000;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_TBTHURSDAY = DateTime.Now.TimeOfDay;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_TETHURSDAY = DateTime.Now.TimeOfDay;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_ALUNCH = 0;
            // CRAMOUNT differs from the manager row, which uses 0. It is one tenth of the BRWORKRS
            // value: 7124510 / 10 = 712451.
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_CRAMOUNT = 712451;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_ADRINSURANCE = 7;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_MLOAN = 30000000;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_ABSENTPERCENT = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_AHPMOUNTH =0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_YEARS = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_AGIFT = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_STNSHIFT = DateTime.Now.TimeOfDay;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_ETNSHIFT = DateTime.Now.TimeOfDay;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_ASHIFT = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_EFFICIENCY = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_PERSUASIVE = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_MADVANCE = 30000000;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_BON = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_TRANSPORTATION = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_YEARS = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_YEARS_DAY = 30;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_FESTIVE_DAY = 2;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_AGIFT = 0;
            objpayrollpublicsetting.LEGALSTATUSPUBLIC_FAMILYFAVORATES = 0;
            DataBaseAsan.PayRollLegalStatusPublics.InsertOnSubmit(objpayrollpublicsetting);
            DataBaseAsan.SubmitChanges();

            // The tool row starts with empty backup date strings, zero in Tools_BackUp_PerDay and
            // DateTime's default value in every backup and recovery time field.
            var objpayrolltool = new PayRollTool();
            objpayrolltool.Tools_BackUp_DateM = "";
            objpayrolltool.Tools_BackUp_DateS = "";
            // The backup and recovery times are left at DateTime's default value, which is year 1.
            objpayrolltool.Tools_BackUp_Day = default(DateTime);
            objpayrolltool.Tools_BackUp_PerDay = 0;
            objpayrolltool.Tools_BackUp_TimeBackUp = default(DateTime);
            objpayrolltool.Tools_BackUp_TimeSet = default(DateTime);
            // The colours are ARGB hex strings with the alpha byte first.
            objpayrolltool.Tools_ColorAbsent = "#FFDD638D";
            objpayrolltool.Tools_ColorLeave = "#FFFFFF00";
            objpayrolltool.Tools_ColorMission = "#FFE6E6FA";
            objpayrolltool.Tools_ColorPersent = "#FF9AD681";
            objpayrolltool.Tools_Dictionary = "Blue";
            // Tools_Picture holds a bare file name with no folder part.
            objpayrolltool.Tools_Picture = "Background.jpg";
            objpayrolltool.Tools_Recovery_TimeRec = default(DateTime);
            objpayrolltool.Tools_Recovery_TimeSet = default(DateTime);
            objpayrolltool.USID = "1";
            objpayrolltool.Tools_DATESET = DateTime.Now;
            DataBaseAsan.PayRollTools.InsertOnSubmit(objpayrolltool);
            DataBaseAsan.SubmitChanges();

            var objpayrollpulictimemanager = new PayRollSetShiftPublic();
            // For each weekday the shift pairs are IN1/OUT1 and IN2/OUT2. Most days run 9:00 to
            // 17:00 and 18:00 to 23:00, Thursday runs 9:00 to 14:00 and 12:00 to 16:00, and Friday
            // runs 9:00 to 14:00 and 12:00 to 17:00.
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INSAT1 = new TimeSpan(9, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INSAT2 = new TimeSpan(18, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTSAT1 = new TimeSpan(17, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTSAT2 = new TimeSpan(23, 00, 0);

            objpayrollpulictimemanager.SETSHIFTPUBLIC_INSUN1 = new TimeSpan(9, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INSUN2 = new TimeSpan(18, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTSUN1 = new TimeSpan(17, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTSUN2 = new TimeSpan(23, 00, 0);

            objpayrollpulictimemanager.SETSHIFTPUBLIC_INMON1 = new TimeSpan(9, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INMON2 = new TimeSpan(18, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTMON1 = new TimeSpan(17, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTMON2 = new TimeSpan(23, 00, 0);

            objpayrollpulictimemanager.SETSHIFTPUBLIC_INTUE1 = new TimeSpan(9, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INTUE2 = new TimeSpan(18, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTTUE1 = new TimeSpan(17, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTTUE2 = new TimeSpan(23, 00, 0);

            objpayrollpulictimemanager.SETSHIFTPUBLIC_INTHUR1 = new TimeSpan(9, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INTHUR2 = new TimeSpan(12, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTTHUR1 = new TimeSpan(14, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTTHUR2 = new TimeSpan(16, 00, 0);

            objpayrollpulictimemanager.SETSHIFTPUBLIC_INWEN1 = new TimeSpan(9, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INWEN2 = new TimeSpan(18, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTWEN1 = new TimeSpan(17, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTWEN2 = new TimeSpan(23, 00, 0);

            objpayrollpulictimemanager.SETSHIFTPUBLIC_INFRI1 = new TimeSpan(9, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_INFRI2 = new TimeSpan(12, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTFRI1 = new TimeSpan(14, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_OUTFRI2 = new TimeSpan(17, 00, 0);
            objpayrollpulictimemanager.SETSHIFTPUBLIC_DATESET = DateTime.Now;
            objpayrollpulictimemanager.USID = "1";
            objpayrollpulictimemanager.SETSHIFTPUBLIC_DATESET = DateTime.Now;

            // The shift row is the last payroll insert. Only the ServerSetting row, submitted at
            // the very end, is written through LINQ to SQL after the file loads below.
            DataBaseAsan.PayRollSetShiftPublics.InsertOnSubmit(objpayrollpulictimemanager);
            DataBaseAsan.SubmitChanges();

            #endregion


            #region Bimelist
            // The bulk loads below run over plain ADO.NET connections, outside the LINQ to SQL
            // context.
            SqlConnection SQLConstring3 = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
            SQLConstring3.Close();
            // The connection is opened before the command is built, so SQLConstring3.Database
            // reports the database the server actually connected to.
            SQLConstring3.Open();
            // A missing data file skips the load silently, and the table stays empty. BULK INSERT
            // reads the path on the SQL Server machine, so this only succeeds when the server can
            // reach the program's current directory.
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\Bimelistjob.txt"))
            {
                // "]" in the database name is doubled for the bracketed identifier, and "'" in the
                // path is doubled for the string literal. This keeps both valid inside the command
                // text. This file uses the ANSI code page and comma separators instead of a format
                // file.
                SqlCommand Command1 = new SqlCommand(@"BULK INSERT [" + SQLConstring3.Database.Replace("]", "]]") + "].[dbo].[PayRollJobList] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\Bimelistjob.txt'  WITH  (CODEPAGE = 'ACP',FIELDTERMINATOR =',')", SQLConstring3);
                // ExecuteNonQuery runs with SqlCommand's default timeout of 30 seconds. A load
                // that takes longer throws, and because nothing here catches it, the rest of the
                // method does not run.
                Command1.ExecuteNonQuery();
            }

            // Closing here releases the job list connection before the translation load opens its
            // own connection.
            SQLConstring3.Close();
            #endregion

            #region setTextValueTable

            // Each step opens and closes this one connection around its own command. An exception
            // in any step leaves it open, because there is no using or finally block.
            SqlConnection SQLConstring = new SqlConnection(ClassDataBaseAsan7.ConnectionString);
            SQLConstring.Close();
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد فایل ترجمه", false, 1);
            SQLConstring.Open();
            // Environment.CurrentDirectory is the process working directory, which can differ from
            // the folder of the executable. Both this file test and the paths sent to the server
            // depend on it.
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\setTextValueTables.txt"))
            {
                // The format file must match the TextValueTable columns in order. If it does not,
                // BULK INSERT fails for the whole file.
                SqlCommand Command1 = new SqlCommand(@"BULK INSERT [" + SQLConstring.Database.Replace("]", "]]") + "].[dbo].[TextValueTable] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\setTextValueTables.txt'  WITH  (FORMATFILE='" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\TextvalueTable.fmt')", SQLConstring);
                // The format file path is built the same way as the data path, so both files must
                // be in the same CreateDBText folder.
                Command1.ExecuteNonQuery();
            }

            SQLConstring.Close();
            #endregion

            #region event
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت رویدادها", false, 1);
            SQLConstring.Open();
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\EventText.txt"))
            {
                // Events, translations, references, controls, stored procedures and zones are
                // loaded on every run. Only the coding load below is limited to a full seed.
                SqlCommand Command1 = new SqlCommand(@"BULK INSERT [" + SQLConstring.Database.Replace("]", "]]") + "].[dbo].[Event] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\EventText.txt'  WITH  (FORMATFILE='" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\event.fmt')", SQLConstring);
                Command1.ExecuteNonQuery();
            }

            SQLConstring.Close();


            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت عطف ها", false, 1);
            SQLConstring.Open();
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\setlstRefertxt.txt"))
            {
                // The Refer table is filled from setlstRefertxt.txt through Refer.fmt. If the file
                // is absent, this method adds no Refer rows.
                SqlCommand Command1 = new SqlCommand(@"BULK INSERT [" + SQLConstring.Database.Replace("]", "]]") + "].[dbo].[Refer] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\setlstRefertxt.txt'  WITH  (FORMATFILE='" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\Refer.fmt')", SQLConstring);
                Command1.ExecuteNonQuery();
            }
            SQLConstring.Close();

            // Chart of account codes are bulk loaded only on a full seed, so kept codings are not
            // duplicated.
            if (typeDelete == 1)
            {
                // The connection is opened inside the typeDelete test, so in the other modes it
                // stays closed between the reference load and the form load.
                SQLConstring.Open();
                if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\coding.txt"))
                {
                    // On a full seed, this is the only place in the method that creates Coding
                    // rows.
                    SqlCommand Command1 = new SqlCommand(@"BULK INSERT [" + SQLConstring.Database.Replace("]", "]]") + "].[dbo].[Coding] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\coding.txt'  WITH  (FORMATFILE='" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\Coding.fmt')", SQLConstring);
                    Command1.ExecuteNonQuery();
                }
                SQLConstring.Close();
            }



            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت فرمها", false, 1);
            SQLConstring.Open();
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\setlstAllControltxt.txt"))
            {
                // KEEPIDENTITY makes BULK INSERT keep the identity values given in the file
                // instead of generating new ones, so AllControl IDs match the numbers in the text
                // file.
                SqlCommand Command1 = new SqlCommand(@"BULK INSERT [" + SQLConstring.Database.Replace("]", "]]") + "].[dbo].[AllControl] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\setlstAllControltxt.txt'  WITH  (FORMATFILE='" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\AllControl.fmt', KEEPIDENTITY)", SQLConstring);
                Command1.ExecuteNonQuery();
            }
            SQLConstring.Close();

            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "اضافه کردن استور پروسیجرها", false, 1);
            SQLConstring.Open();
            // The script runs only when sp.sql exists. Without the file, this method creates no
            // stored procedures and moves straight on to closing the connection.
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\sp.sql"))
            {
                // SMO's ExecuteNonQuery accepts scripts split by GO batch separators, which a
                // plain SqlCommand rejects. Failures are logged and seeding continues without the
                // stored procedures.
                try
                {
                    FileInfo fi = new FileInfo(Environment.CurrentDirectory + @"\CreateDBText\sp.sql");
                    // FileInfo.OpenText decodes the file as UTF-8, so non-Latin text inside the
                    // procedures survives only if sp.sql is saved in UTF-8 or plain ASCII.
                    string script = fi.OpenText().ReadToEnd();
                    SqlConnection SQLConstring5 = new SqlConnection();
                    // The new connection object is discarded. SMO uses the already open
                    // SQLConstring, which is closed after this block.
                    SQLConstring5 = SQLConstring;
                    // The Server object gets its own connection, built from
                    // ClassDataBaseAsan7.ConnectionString through Microsoft.Data.SqlClient instead
                    // of System.Data.SqlClient. Neither SQLConstring nor SQLConstring5 takes part
                    // in running the script.
                    Microsoft.SqlServer.Management.Smo.Server srv = new Microsoft.SqlServer.Management.Smo.Server(new Microsoft.SqlServer.Management.Common.ServerConnection(new Microsoft.Data.SqlClient.SqlConnection(ClassDataBaseAsan7.ConnectionString)));
                    // The whole script goes through one ExecuteNonQuery call. SMO splits it at GO
                    // lines and sends the batches one after another, so when a batch fails, the
                    // batches before it have already run.
                    srv.ConnectionContext.ExecuteNonQuery(script);
                }
                catch (Exception ex)
                {
                    // The exception and a message are passed to ClassExceptions.exeption, and
                    // control continues to the close below. A script failure therefore does not
                    // stop the zone load or the server setting insert.
                    ClassExceptions.exeption(ex, "خطا در ذخیره SP");
                }
            }

          



            SQLConstring.Close();
            #endregion

            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت لیست استانها و شهرها", false, 1);
            // Provinces and cities are loaded on every run, whatever typeDelete is.
            SQLConstring.Open();
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\Zone.txt"))
            {
                // Provinces and cities load the same way as the job list: ANSI code page, comma
                // separated, no format file.
                SqlCommand Command1 = new SqlCommand(@"BULK INSERT [" + SQLConstring.Database.Replace("]", "]]") + "].[dbo].[CityZone] FROM '" + Environment.CurrentDirectory.Replace("'", "''") + @"\CreateDBText\Zone.txt'  WITH  (CODEPAGE = 'ACP',FIELDTERMINATOR =',')", SQLConstring);
                Command1.ExecuteNonQuery();
            }
            SQLConstring.Close();


            // One server setting row is stored for user 1, with an empty connection string.
            // objServerSetting1 is the same instance, so setting its ConnectionString changes the
            // row being inserted.
            ServerSetting objServerSetting = new ServerSetting { ServerAddress = "http://ServerAddress:Port", UserID = 1 };
            ServerSetting objServerSetting1 = objServerSetting;
            string str1 = "";
            objServerSetting1.ConnectionString = str1; DataBaseAsan.ServerSettings.InsertOnSubmit(objServerSetting);

            // This final SubmitChanges writes only the server setting row, since every other
            // DataBaseAsan insert was committed by an earlier call.
            DataBaseAsan.SubmitChanges();
            #endregion


        }
    }
}
