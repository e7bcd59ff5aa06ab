/*
 * Builds a fixed list of Refer_Report rows in ascending ID order, each row an ID with a Persian
 * title and a tag name, and inserts into the attachment database the part of that list that lies
 * past a given _maxReferID. UpdateAddReferPrintNew does all of the work. The isPayRoll flag picks
 * either the general entries (IDs 1 to 167, with a few numbers unused) or the three payroll
 * entries (1001 to 1003). A running number then walks the chosen list to decide which entries are
 * kept. The kept rows are written through a data context built on the caller's connection and
 * stored in the class field FileAttachDataBaseGartevel, and when nothing is kept no context is
 * created and nothing is written.
 */
namespace DataBase
{
    // ReSharper disable once MemberCanBePrivate.Global
    public partial class CreateDataBase
    {
        #region UpdateReferPrintNew 
        /// <summary>
        /// Adds to the Refer_Reports table, reached through _ConnectionAttach, the Refer_Report
        /// entries that come after _maxReferID. isPayRoll picks exactly one of two lists: the two
        /// blocks below test the flag with opposite conditions, so the general list and the payroll
        /// list are never added in the same call. _ConnectionAttach must already be usable by the
        /// data context, because this method neither opens nor closes it. A _maxReferID of zero or
        /// below keeps every entry of the chosen list. A value at or above that list's last ID
        /// keeps none, and the method then returns without touching the database.
        /// </summary>
        public void UpdateAddReferPrintNew(int _maxReferID,System.Data.SqlClient.SqlConnection _ConnectionAttach,bool isPayRoll)
        {
            // Collects the rows to insert in list order, which is also ascending Refer_ID order.
            // The insert at the end queues this list as it stands, so its order is the order in
            // which the rows are handed to the context.
            var items = new System.Collections.Generic.List<Refer_Report>();
            // idAssign holds the ID of the entry just handled, or 0 before the first one. Each
            // test compares _maxReferID with this previous ID, not with the ID about to be added,
            // so an entry is kept when _maxReferID is at most the ID that precedes it in the list.
            // IDs only grow down each list, so once one test passes every later test passes too,
            // and the kept rows always form a tail of the list.
            var idAssign = 0;
            // The general list. Every step below has the same shape. If the test passes, Refer_ID
            // = idAssign = N inside the object initializer writes N into both the new row and
            // idAssign in one expression. If it fails, the else writes the same N into idAssign
            // alone. Either way idAssign equals N before the next step, which keeps the chain
            // comparing against the right number.
            if (!isPayRoll)
            {
                // First entry, tested against the starting value 0. With _maxReferID = 0 the test
                // 0 <= 0 passes, row 1 is added, and every later entry is added as well. With
                // _maxReferID = 3 the test fails and idAssign becomes 1. Entry 2 then tests 3 <= 1
                // and entry 3 tests 3 <= 2, and both fail. Entry 4 tests 3 <= 3 and passes, so
                // rows 4 onward are added and rows 1 to 3 are not.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 1, Refer_Title = "فاکتور", Refer_TagName = "General.Factor" });
                else idAssign = 1;
                // The else lines matter as much as the adds. Without them, idAssign would stay at
                // 0 while entries are skipped. With _maxReferID = 5, every test would then read 5
                // <= 0 and fail, and no row at all would be added, although entries 6 to 167 lie
                // past the maximum.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 2, Refer_Title = "دریافت و پرداخت", Refer_TagName = "General.ReceivePayment" });
                else idAssign = 2;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 3, Refer_Title = "سند حسابداری", Refer_TagName = "General.AccountingDocument" });
                else idAssign = 3;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 4, Refer_Title = "دفتر کل", Refer_TagName = "General.AllDocument" });
                else idAssign = 4;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 5, Refer_Title = "گزارش امور بانک", Refer_TagName = "Message.AccordingToTheBank" });
                else idAssign = 5;
                // IDs follow list position, not title order: ID 6 carries the tag
                // DataBase.SalesOffice2 and ID 7 carries DataBase.SalesOffice1. Rows already in
                // the table are never rewritten here, because only entries past _maxReferID are
                // inserted. Changing the title or tag of an existing ID in this list therefore
                // reaches only databases that do not yet hold that row.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 6, Refer_Title = "دفتر خرید و فروش 2", Refer_TagName = "DataBase.SalesOffice2" });
                else idAssign = 6;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 7, Refer_Title = "دفتر خرید و فروش 1", Refer_TagName = "DataBase.SalesOffice1" });
                else idAssign = 7;
                // Tag names mix several prefixes: DataBase. and General. here, Message. at ID 5,
                // and later Main., Payroll. and tags that begin with Opening and have no dotted
                // prefix. The method stores every tag exactly as written and neither checks nor
                // normalises it.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 8, Refer_Title = "کاردکس اشخاص", Refer_TagName = "DataBase.IllegiblePersons" });
                else idAssign = 8;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 9, Refer_Title = "دفتر صندوق", Refer_TagName = "General.CashNote" });
                else idAssign = 9;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 10, Refer_Title = "ریز عملکرد اشخاص", Refer_TagName = "DataBase.FineIndividualPerformance" });
                else idAssign = 10;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 11, Refer_Title = "دفتر تخفیفات", Refer_TagName = "DataBase.DiscountsOffice" });
                else idAssign = 11;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 12, Refer_Title = "لیست اسناد حسابداری", Refer_TagName = "DataBase.ListOfAccountingDocuments" });
                else idAssign = 12;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 13, Refer_Title = "دفتر اسناد", Refer_TagName = "General.DocumentNote" });
                else idAssign = 13;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 14, Refer_Title = "گزارش اسناد", Refer_TagName = "General.DocReport" });
                else idAssign = 14;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 15, Refer_Title = "دفتر اصلاحات عملیات بانکی", Refer_TagName = "DataBase.OfficeBankingReform" });
                else idAssign = 15;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 16, Refer_Title = "دفتر کلی اصلاحات", Refer_TagName = "General.NoteAllRepair" });
                else idAssign = 16;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 17, Refer_Title = "دفتر اصلاحات اقساط", Refer_TagName = "DataBase.PaymentReformOfficeNote" });
                else idAssign = 17;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 18, Refer_Title = "دفتر اصلاحات دریافت پرداخت", Refer_TagName = "DataBase.OfficeReceivedPaymentReform" });
                else idAssign = 18;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 19, Refer_Title = "دفتر اصلاحات انبارداری", Refer_TagName = "General.NoteRepairStorage" });
                else idAssign = 19;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 20, Refer_Title = "لیست حواله های انبارداری", Refer_TagName = "DataBase.DraftListOfStorage" });
                else idAssign = 20;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 21, Refer_Title = "حواله ورود و خروج", Refer_TagName = "DataBase.ArrivalAndDepartureTransfers" });
                else idAssign = 21;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 22, Refer_Title = "حواله جابجایی کالا", Refer_TagName = "DataBase.TransfersMovementGoods" });
                else idAssign = 22;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 23, Refer_Title = "دفتر اصلاحات فاکتور", Refer_TagName = "DataBase.OfficeFactorCorrection" });
                else idAssign = 23;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 24, Refer_Title = "لیست فاکتورها", Refer_TagName = "DataBase.InvoicesList" });
                else idAssign = 24;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 25, Refer_Title = "لیست اقساط", Refer_TagName = "DataBase.InstallmentsList" });
                else idAssign = 25;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 26, Refer_Title = "سند روزنامه", Refer_TagName = "General.JournalDocument" });
                else idAssign = 26;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 27, Refer_Title = "کاردکس کالا", Refer_TagName = "General.ProductCardex" });
                else idAssign = 27;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 28, Refer_Title = "لیست پیش فاکتورها و سفارشات", Refer_TagName = "DataBase.ListInvoicesAndOrders" });
                else idAssign = 28;
                // No entry has ID 29, so this test for 30 compares with 28, the ID of the entry
                // before it. With _maxReferID = 28 the test 28 <= 28 passes, and rows 30 onward
                // are added. With _maxReferID = 30 it fails and idAssign becomes 30; entry 31 then
                // passes with 30 <= 30.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 30, Refer_Title = "گزارش امور ویزیتورها شخص به شخص", Refer_TagName = "DataBase.ReportVisitorsFromPerson" });
                else idAssign = 30;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 31, Refer_Title = "گزارش امور ویزیتورها فاکتور به فاکتور", Refer_TagName = "DataBase.ReportVisitorsFactor" });
                else idAssign = 31;
                // ID 32 is also unused, so this test for 33 reads _maxReferID <= 31. With
                // _maxReferID = 31, rows 33 onward are added and nothing before them is.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 33, Refer_Title = "دفتر روزنامه 2", Refer_TagName = "General.Journal2" });
                else idAssign = 33;
                // IDs 33 and 34 both carry the tag General.Journal2, so a tag name does not pick
                // out one entry. Only Refer_ID is distinct across the list. Other shared tags
                // appear further down: ID 71 shares its tag with ID 50, ID 105 with ID 65, ID 109
                // with ID 107, and ID 143 with ID 48.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 34, Refer_Title = "دفتر روزنامه 1",Refer_TagName = "General.Journal2"});
                else idAssign = 34;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 35, Refer_Title = "دفتر دریافتی و پرداختی", Refer_TagName = "DataBase.OfficeReceiptsAndPayments" });
                else idAssign = 35;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 36, Refer_Title = "دفتر اصلاحات اسناد حسابداری", Refer_TagName = "DataBase.CorrectionsOfficeAccountingDocuments" });
                else idAssign = 36;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 37, Refer_Title = "ریز ورود و خروج کالا", Refer_TagName = "General.HavaleDetail" });
                else idAssign = 37;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 38, Refer_Title = "لیست دریافت پرداختها", Refer_TagName = "DataBase.GetPaidList" });
                else idAssign = 38;
                // ID 39 is unused, so entry 40 is compared with 38. With _maxReferID = 38, the
                // first row added is 40.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 40, Refer_Title = "آمار کالا", Refer_TagName = "General.ProductAmare" });
                else idAssign = 40;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 41, Refer_Title = "ترازهای دو ستونی", Refer_TagName = "DataBase.Taraz2Col" });
                else idAssign = 41;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 42, Refer_Title = "ترازهای چهار ستونی", Refer_TagName = "DataBase.Taraz4Col" });
                else idAssign = 42;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 43, Refer_Title = "سود کالاها", Refer_TagName = "General.ProfitsProduct" });
                else idAssign = 43;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 44, Refer_Title = "سود اشخاص", Refer_TagName = "General.BenefitCustomers" });
                else idAssign = 44;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 45, Refer_Title = "لیست مانده حساب اشخاص", Refer_TagName = "General.ListRemainCustomer" });
                else idAssign = 45;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 46, Refer_Title = "لیست حساب اشخاص", Refer_TagName = "General.PersonAccount" });
                else idAssign = 46;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 47, Refer_Title = "لسیت مانده صندوقها", Refer_TagName = "General.CashRemained" });
                else idAssign = 47;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 48, Refer_Title = "گزارش صورت وضعیت بانکی", Refer_TagName = "General.BankRemain" });
                else idAssign = 48;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 49, Refer_Title = "عملیات بانکی", Refer_TagName = "General.BankingOperations" });
                else idAssign = 49;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 50, Refer_Title = "چک به حساب", Refer_TagName = "General.CheckIntoAccount" });
                else idAssign = 50;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 51, Refer_Title = "جستجوی سریال کالا", Refer_TagName = "" });
                else idAssign = 51;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 52, Refer_Title = "لیست سریالهای کالا", Refer_TagName = "" });
                else idAssign = 52;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 53, Refer_Title = "راس گیری چک", Refer_TagName = "" });
                else idAssign = 53;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 54, Refer_Title = "گزارش امور ویزیتورها کالا به کالا", Refer_TagName = "" });
                else idAssign = 54;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 55, Refer_Title = "نمایش اسناد قطعی شده", Refer_TagName = "General.CertainDocumentsShow" });
                else idAssign = 55;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 56, Refer_Title = "بنگاه رسید کالا", Refer_TagName = "General.CommodityReceive "});
                else idAssign = 56;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 57, Refer_Title = "بنگاه ترخیص کالا", Refer_TagName = "General.CommodityClearance" });
                else idAssign = 57;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 58, Refer_Title = "بنگاه تغییر نام", Refer_TagName = "General.CommodityRename" });
                else idAssign = 58;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 59, Refer_Title = "کدینگ", Refer_TagName = "General.Coding" });
                else idAssign = 59;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 60, Refer_Title = "بنگاه مشاهده حواله", Refer_TagName = "General.BongahReport" });
                else idAssign = 60;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 61, Refer_Title = "بنگاه لیست اشخاص", Refer_TagName = "General.Storage_ProductList" });
                else idAssign = 61;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 62, Refer_Title = "بنگاه لیست کالا", Refer_TagName ="General.Storage_CustomerList" });
                else idAssign = 62;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 63, Refer_Title = "بنگاه کاردکس اشخاص", Refer_TagName = "General.StorageCustomerCardex" });
                else idAssign = 63;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 64, Refer_Title = "بنگاه کاردکس کالا", Refer_TagName = "General.StorageProductCardex" });
                else idAssign = 64;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 65, Refer_Title = "موجودی انبار", Refer_TagName = "General.Inventory" });
                else idAssign = 65;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 66, Refer_Title = "چاپ لیبل کالا", Refer_TagName = "General.ProductLablePrint" });
                else idAssign = 66;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 67, Refer_Title = "بنگاه ریز عملکرد اشخاص", Refer_TagName = "General.StorageOperationDetails" });
                else idAssign = 67;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 68, Refer_Title = "انبارداری آمار کالا", Refer_TagName = "General.StorageProductStatistic" });
                else idAssign = 68;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 69, Refer_Title = "جا به جایی کالا بین انبارها", Refer_TagName = "General.StorageProductDisplacement" });
                else idAssign = 69;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 70, Refer_Title = "امور انبار ورود و خروج", Refer_TagName = "General.StorageEnterExitOperation" });
                else idAssign = 70;
                // ID 71 repeats the title and tag of ID 50. The two are separate rows with their
                // own IDs, and each is added or skipped by its position in the chain, never by its
                // content.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 71, Refer_Title = "چک به حساب", Refer_TagName = "General.CheckIntoAccount" });
                else idAssign = 71;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 72, Refer_Title = "امانت - لیست کالاها", Refer_TagName = "General.AmanatProductsList" });
                else idAssign = 72;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 73, Refer_Title = "امانت - خروج کالا", Refer_TagName = "General.AmanatExitProduct"});
                else idAssign = 73;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 74, Refer_Title = "کاردکس اشخاص با مانده ماهیانه", Refer_TagName = "General.CustomerCardexWithMonthRemain" });
                else idAssign = 74;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 75, Refer_Title = "تراز کل", Refer_TagName = "General.TotalBalance" });
                else idAssign = 75;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 76, Refer_Title = "کارکرد کالا", Refer_TagName = "General.ProductPerformance" });
                else idAssign = 76;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 77, Refer_Title = "تراز کل - دوستونی", Refer_TagName = "General.TotalBalanceTwoColumn" });
                else idAssign = 77;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 78, Refer_Title = "تراز کل - چهارستونی", Refer_TagName = "General.TotalBalanceFourColumn" });
                else idAssign = 78;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 79, Refer_Title = "لیست سندهای تولید", Refer_TagName = "General.ProduceDocumentsList" });
                else idAssign = 79;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 80, Refer_Title = "جزئیات سند تولید", Refer_TagName = "General.ProduceDocumentDetail" });
                else idAssign = 80;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 81, Refer_Title = "کالای تولید شده", Refer_TagName = "General.ProducedProduct" });
                else idAssign = 81;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 82, Refer_Title = "حداقل و حد اکثر نقطه سفارش", Refer_TagName = "General.MinMaxOrderProduct" });
                else idAssign = 82;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 83, Refer_Title = "دفتر روزنامه در سطح کل", Refer_TagName = "General.JournalTajmie" });
                else idAssign = 83;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 84, Refer_Title = "کالاهای پیش فاکتور شده", Refer_TagName = "General.Cardex-ProformaInvoice" });
                else idAssign = 84;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 85, Refer_Title = "چاپ چک خودمان", Refer_TagName = "General.PrintOwnerChequ" });
                else idAssign = 85;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report {Refer_ID = idAssign = 86, Refer_Title = "آمار کالاهای ارزی", Refer_TagName = "General.CurrencyOrderAmarProduct"});
                else idAssign = 86;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 87, Refer_Title = "کالای قابل تولید", Refer_TagName = "General.CanProduceProduct" });
                else idAssign = 87;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 88, Refer_Title = "دفتر خرید/فروش تجمیعی", Refer_TagName = "General.SaleTajmiei" });
                else idAssign = 88;
                // IDs 89 to 95 use tag names that begin with Opening, and some of these contain
                // spaces. They pass through unchanged, like every other tag.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 89, Refer_Title = "افتتاحیه - سند مانده حساب و اشخاص", Refer_TagName = "Opening-AccountBalancesDocument And Individual" });
                else idAssign = 89;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 90, Refer_Title = "افتتاحیه - سند کالا", Refer_TagName = "Opening-ProductDocument" });
                else idAssign = 90;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 91, Refer_Title = "افتتاحیه - سند صندوق و بانک", Refer_TagName = "Opening-Cash And Bank Document" });
                else idAssign = 91;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 92, Refer_Title = "افتتاحیه - سند چک های مشتری", Refer_TagName = "Opening-CustomerCheque Document" });
                else idAssign = 92;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 93, Refer_Title = "افتتاحیه - سند چک های خودمان", Refer_TagName = "Opening-OwnerCheque Document" });
                else idAssign = 93;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 94, Refer_Title = "افتتاحیه - سند چک های به حساب گذاشته شده", Refer_TagName = "Opening-Made To Account Cheque Document" });
                else idAssign = 94;
                // With _maxReferID = 94 this test reads 94 <= 94 and passes, so entries 89 to 94
                // are skipped and rows 95 to 167 are added.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 95, Refer_Title = "افتتاحیه", Refer_TagName = "Opening" });
                else idAssign = 95;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 96, Refer_Title = "دفتر کل تراز", Refer_TagName = "General.TotalAllDocument" });
                else idAssign =96;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 97, Refer_Title = "پیش بینی تولید", Refer_TagName = "General.EstimateProduce" });
                else idAssign = 97;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 98, Refer_Title = "کاردکس کالای ارزی", Refer_TagName = "General.CurrencyOrderProductCardex" });
                else idAssign = 98;
                // ID 99 is unused, so entry 100 compares with 98. With _maxReferID = 98, the first
                // row added is 100.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report {Refer_ID = idAssign = 100, Refer_Title = "کاردکس انبار کالا", Refer_TagName = "General.StoragrProductCardex"});
                else idAssign = 100;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report {Refer_ID = idAssign = 101, Refer_Title = "لیست کالا", Refer_TagName = "General.ProductList"});
                else idAssign = 101;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report {Refer_ID = idAssign = 102, Refer_Title = "لیست اشخاص", Refer_TagName = "General.CustomerList"});
                else idAssign = 102;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 103, Refer_Title = "دسته چک", Refer_TagName = "General.GroupCheque" });
                else idAssign = 103;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 104, Refer_Title = "تراز سود و زیان", Refer_TagName = "General.BalanceProfitLoss" });
                else idAssign = 104;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 105, Refer_Title = "موجودی انبار", Refer_TagName = "General.Inventory" });
                else idAssign = 105;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 106, Refer_Title = "مانده حساب ماهیانه اشخاص", Refer_TagName = "General.CustomersMonthlyRemain" });
                else idAssign = 106;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 107, Refer_Title = "نسبت نقدینگی", Refer_TagName = "General.LiquidityRatio" });
                else idAssign = 107;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 108, Refer_Title = "نسبت فعالیت", Refer_TagName = "General.ActivityRatio" });
                else idAssign = 108;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 109, Refer_Title = "نسبت اهرمی", Refer_TagName = "General.LiquidityRatio" });
                else idAssign = 109;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 110, Refer_Title = "نسبت سودآوری", Refer_TagName = "General.ProfitabilityRatio" });
                else idAssign = 110;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 111, Refer_Title = "فاکتور خرید پیش فرض", Refer_TagName = "General.FactorDefaultBuy" });
                else idAssign = 111;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 112, Refer_Title = "صورت وضعیت کاربران", Refer_TagName = "General.BankAccountsBankStatement" });
                else idAssign = 112;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 113, Refer_Title = "فاکتور برگشت از خرید پیش فرض", Refer_TagName = "General.FactorDefaultReturnBuy" });
                else idAssign = 113;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 114, Refer_Title = "فاکتور برگشت از فروش پیش فرض", Refer_TagName = "General.FactorDefaultReturnSell" });
                else idAssign = 114;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 115, Refer_Title = "فاکتور پیش فاکتور پیش فرض", Refer_TagName = "General.FactorDefaultPishFactor" });
                else idAssign = 115;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 116, Refer_Title = "حواله خروج پیش فرض", Refer_TagName = "General.HavaleDefaultExit" });
                else idAssign = 116;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 117, Refer_Title = "پرداخت پیش فرض", Refer_TagName = "General.PaymentDefault" });
                else idAssign = 117;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 118, Refer_Title = "بهای تمام شده کالای فروش رفته", Refer_TagName = "General.TarazProductSale" });
                else idAssign = 118;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 119, Refer_Title = "نمراتور", Refer_TagName = "General.Numerator" });
                else idAssign = 119;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 120, Refer_Title = "اعلام پاس", Refer_TagName = "General.PassCheque" });
                else idAssign = 120;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 121, Refer_Title = "آمار کالا بر اساس انبار", Refer_TagName = "General.AmarProductStorage" });
                else idAssign = 121;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 122, Refer_Title = "نقطه سفارش بر اساس انبار", Refer_TagName = "General.OrderPointWithStorage" });
                else idAssign = 122;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 123, Refer_Title = "دفتر اسناد برگشتی", Refer_TagName = "General.ReturnDaftarCheque" });
                else idAssign = 123;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 124, Refer_Title = "گزارش تماس مشتریان", Refer_TagName = "General.ReportContactCRM" });
                else idAssign = 124;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 125, Refer_Title = "تعیین قیمت فروش", Refer_TagName = "General.SetPriceList" });
                else idAssign = 125;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 126, Refer_Title = "پایش کالا با صفات", Refer_TagName = "General.MonitoringAttributeProduct" });
                else idAssign = 126;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 127, Refer_Title = "اقساط", Refer_TagName = "General.Installment" });
                else idAssign = 127;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 128, Refer_Title = "تعیین نقطه سفارش", Refer_TagName = "General.SetOrderPoint" });
                else idAssign = 128;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 129, Refer_Title = "لیست قیمت های خرید", Refer_TagName = "General.ListFeeBuy" });
                else idAssign = 129;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 130, Refer_Title = "قیمت خرید", Refer_TagName = "General.FeeBuyAnyCustomer" });
                else idAssign = 130;
                // A _maxReferID in the middle of the list, such as 130, skips IDs 1 to 130. Entry
                // 130 tests 130 <= 129 and fails; entry 131 tests 130 <= 130 and passes, and every
                // entry from 131 to 167 follows.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 131, Refer_Title = "صفات کالا در سفارش تولید", Refer_TagName = "General.FixedAttInProduce" });
                else idAssign = 131;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 132, Refer_Title = "دفتر کل تجمیعی", Refer_TagName = "General.GroupedRozname" });
                else idAssign = 132;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 133, Refer_Title = "موجودی بر اساس همه انبارها", Refer_TagName = "General.PrintAllStorage" });
                else idAssign = 133;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 134, Refer_Title = "دفتر فروش تجمیعی 2", Refer_TagName = "Main.ReportSaleAggregation" });
                else idAssign = 134;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 135, Refer_Title = "نمراتورهای چاپ شده", Refer_TagName = "General.SearchNumeratorPrint"});
                else idAssign = 135;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 136, Refer_Title = "عملکرد سریال فنی", Refer_TagName = "General.SearchStatusSerial"});
                else idAssign = 136;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 137, Refer_Title = "نمراتورهای چاپ شده ولی استفاده نشده", Refer_TagName = "General.Numerator DoNotUse"});
                else idAssign = 137;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 138, Refer_Title = "صفات ثابت کالا", Refer_TagName = "Main.ReportProductAttribute"});
                else idAssign = 138;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 139, Refer_Title = "تراز کالا", Refer_TagName = "General.BalanceProduct" });
                else idAssign = 139;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 140, Refer_Title = "اقساط پرداخت نشده", Refer_TagName = "General.InstallmentNoPay"});
                else idAssign = 140;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 141, Refer_Title = "نقطه سفارش کالا براساس گروه انبار", Refer_TagName = "General.MaxOrderProduct" });
                else idAssign = 141;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 142, Refer_Title = "گزارش سوددهی اشخاص", Refer_TagName = "General.BenefitCustomers1" });
                else idAssign = 142;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 143, Refer_Title = "گزارش صورت وضعیت بانک- اسناد دریافتی", Refer_TagName = "General.BankRemain"});
                else idAssign = 143;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 144, Refer_Title = "گزارش سریال های تولید شده", Refer_TagName = "General.ProducedProductSerials"});
                else idAssign = 144;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 145, Refer_Title = "گزارش آمار سوددهی کالا به تفکیک اشخاص", Refer_TagName = "General.BenefitCustomerProducts"});
                else idAssign = 145;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 146, Refer_Title = "لیست تجمیعی جابه جایی کالا", Refer_TagName = "General.TajmieRelocations"});
                else idAssign = 146;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 147, Refer_Title = "نقطه سفارش کالا براساس انبار", Refer_TagName = "General.OrderPointStorage"});
                else idAssign = 147;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 148, Refer_Title = "سفارش تولید", Refer_TagName = "General.OrderProduce"});
                else idAssign = 148;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 149, Refer_Title = "دفتر روزنامه-امور تولید", Refer_TagName = "General.JournalProduced"});
                else idAssign = 149;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 150, Refer_Title = "مشاهده طلب/بدهی کالا(انبارداری)", Refer_TagName = "General.TalabBedehiKalaStorage" });
                else idAssign = 150;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 151, Refer_Title = "گزارش کاردکس خلاصه شده با جزییات", Refer_TagName = "General.MasterDetailCardex"});
                else idAssign = 151;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 152, Refer_Title = "دفتر روزنامه تفضیلی ارزی", Refer_TagName = "General.CurrenctJournalTafzili"});
                else idAssign = 152;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 153, Refer_Title = " انبارگردانی", Refer_TagName = "General.ManageStorage"});
                else idAssign = 153;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 154, Refer_Title = " نسبت فروش به برگشت از فروش", Refer_TagName = "General.RatioSaleToReturnSale"});
                else idAssign = 154;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 155, Refer_Title = " آمارکالا به ازای هرانبار-انبارداری", Refer_TagName = "General.ucAmarKalaPerStorage"});
                else idAssign = 155;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 156, Refer_Title = "مانده حساب به همراه زیرگروه ها", Refer_TagName = "General.CustomerRemainWithSubGroup"});
                else idAssign = 156;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 157, Refer_Title = "درصد ویزیتور کالاها", Refer_TagName = "General.SetVisitorPercentPerProduct"});
                else idAssign = 157;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 158, Refer_Title = "کارت هدیه", Refer_TagName = "General.PrintGiftCards"});
                else idAssign = 158;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 159, Refer_Title = "تحویل چک ها", Refer_TagName = "General.DeliveryGheque"});
                else idAssign = 159;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 160, Refer_Title = "گزارش تحویل چک ها", Refer_TagName = "General.ReportDeliveryCheque"});
                else idAssign = 160;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 161, Refer_Title = "گزارش چک های امانی", Refer_TagName = "General.ReportBorrowedCheque" });
                else idAssign = 161;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 162, Refer_Title = "آمار ریز بسته بندی", Refer_TagName = "General.ReportProductPacking" });
                else idAssign = 162;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 163, Refer_Title = "کالاهای قابل تولید در سفارش تولید", Refer_TagName = "General.ReportProductCanProduce" });
                else idAssign = 163;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 164, Refer_Title = "گزارش کالاهای قابل تولید", Refer_TagName = "General.ReportProductsCanProduce" });
                else idAssign = 164;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 165, Refer_Title = "تراز کلاسیک", Refer_TagName = "General.Gartevel6Taraz" });
                else idAssign = 165;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 166, Refer_Title = "تعیین حاشیه سود", Refer_TagName = "General.ProductProfit" });
                else idAssign = 166;
                // Last general entry. After this step idAssign is 167, whichever branch ran. With
                // _maxReferID = 167 or more, this test and all before it fail, items stays empty,
                // and the method returns before any database work. A new entry belongs after this
                // one, with an ID above 167 and the same number in both its add and its else, so
                // that entries added later keep comparing against the right value.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 167, Refer_Title = "مرور حساب ها", Refer_TagName = "General.ReviewAcccounts" });
                else idAssign = 167;
            }

            // In this branch idAssign is set to 1000 first, so the first payroll test compares
            // the maximum against 1000, the number before the first payroll entry. With
            // _maxReferID = 0, all three of 1001, 1002 and 1003 are added. With _maxReferID =
            // 1001, 1001 is skipped and 1002 and 1003 are added.
            if (isPayRoll)
            {
                // The reset matters because the general block did not run in this call, so
                // idAssign still holds 0. With _maxReferID = 500 and the reset, the test 500 <=
                // 1000 passes and all three rows are added. Without the reset, the first test
                // would read 500 <= 0 and fail, and row 1001 would be left out.
                idAssign = 1000;
                // A _maxReferID taken from the range of the general list, such as 167, is still at
                // most 1000, so this step and both that follow add their rows.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 1001, Refer_Title = "حقوق دستمزد - پرداخت بانکی", Refer_TagName = "Payroll.BankPayBills" });
                else idAssign = 1001;
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 1002, Refer_Title = "حقوق دستمزد - تسویه پرسنل", Refer_TagName = "Payroll.Clearcycle" });
                else idAssign = 1002;
                // With _maxReferID = 1002, the first two tests (1002 <= 1000 and 1002 <= 1001)
                // fail and only this one passes (1002 <= 1002), so only row 1003 is inserted. At
                // 1003 or above, no payroll row is inserted.
                if (_maxReferID <= idAssign) items.Add(new Refer_Report { Refer_ID = idAssign = 1003, Refer_Title = "حقوق دستمزد - تسویه دوره ای", Refer_TagName = "Payroll.ClearCycle" });
                else idAssign = 1003;

            }

            // Skips all database work when no entry was kept. This happens when _maxReferID
            // reaches or passes the last ID of the chosen list: 167 for the general list, 1003 for
            // payroll. In that case FileAttachDataBaseGartevel keeps whatever value it had before
            // the call.
            if (items.Count <= 0) return;
            // The context is built on the caller's open connection and replaces any earlier value
            // of FileAttachDataBaseGartevel. The connection belongs to the caller and is not
            // closed here.
            FileAttachDataBaseGartevel = new Gartevel_dbAttachmentDataContext(_ConnectionAttach);
            // InsertAllOnSubmit only queues the rows on the context's Refer_Reports table, in list
            // order, each with the explicit Refer_ID set above. Nothing reaches the database until
            // SubmitChanges runs.
            FileAttachDataBaseGartevel.Refer_Reports.InsertAllOnSubmit(items);
            // SubmitChanges sends the queued inserts over _ConnectionAttach. Under LINQ to SQL,
            // when no transaction is already open, the inserts run inside one, so a failing insert
            // raises an exception and the batch is not committed. The exception is not caught here
            // and passes to the caller.
            FileAttachDataBaseGartevel.SubmitChanges();
        }
        #endregion

    }
}
