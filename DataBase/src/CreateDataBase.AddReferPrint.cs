/*
 * Adds the fixed catalogue of report and print entries (Refer_Report rows) to the attachment
 * database, but only the entries newer than the highest Refer_ID the caller says is already
 * stored. Each guarded block compares that maximum with its own threshold and adds one hard-coded
 * row. A fresh database therefore gets the whole catalogue, and an existing one gets only the tail
 * it lacks. The rows are gathered in a local list, then a data context over the supplied
 * connection queues them and submits them in one call. That context is also stored in the
 * FileAttachDataBaseGartevel field of the partial class, replacing whatever the field held before.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Sdk.Sfc;

namespace DataBase
{
    public partial class CreateDataBase
    {

        /// <summary>
        /// Works as an additive upgrade step and never reads the Refer_Reports table itself.
        /// Correctness therefore depends on _maxReferID matching what is actually stored: a smaller
        /// value may queue rows whose ids already exist, and a larger one leaves rows out. When
        /// IsExport is true, the list is still built but nothing is written, so the call has no
        /// lasting effect. _ConnectionAttach is only used when there is something to insert.
        /// </summary>
        public void UpdateAddReferPrint(int _maxReferID, SqlConnection _ConnectionAttach, bool IsExport = false)
        {
            // Collects the missing rows in ascending Refer_ID order, each one a new Refer_Report
            // instance created by this call. The list stays empty when _maxReferID is above the
            // last threshold of 1002. In that case the database step at the end is skipped.
            var Result1 = new List<Refer_Report>();
            // The checks are separate ifs, not an else-if chain, and their thresholds keep rising
            // from top to bottom. So once one block fires, every block after it fires too, and the
            // added rows always form a contiguous tail of the catalogue. Zero and any negative
            // number pass this first check. That is how an empty table, reported as maximum 0,
            // receives every row starting at id 1.
            if (_maxReferID <= 0)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 1,
                    Refer_Title = "فاکتور",
                    Refer_TagName = "General.Factor"
                });
            // Most blocks use threshold k to add id k+1. With _maxReferID 1, the block above is
            // skipped because 1 <= 0 is false. This block adds id 2, and the later blocks add id 3
            // onward.
            if (_maxReferID <= 1)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 2,
                    Refer_Title = "دریافت و پرداخت",
                    Refer_TagName = "General.ReceivePayment"
                });
            // Each block tests once and adds at most one row. The number of rows queued equals the
            // number of blocks whose threshold is at or above _maxReferID. For a maximum of 2,
            // only the first two blocks are left out.
            if (_maxReferID <= 2)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 3,
                    Refer_Title = "سند حسابداری",
                    Refer_TagName = "General.AccountingDocument"
                });
            if (_maxReferID <= 3)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 4,
                    Refer_Title = "دفتر کل",
                    Refer_TagName = "General.AllDocument"
                });
            if (_maxReferID <= 4)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 5,
                    Refer_Title = "گزارش امور بانک",
                    Refer_TagName = "Message.AccordingToTheBank"
                });

            // Worked case: a table whose highest id is 5 first matches here. The call adds id 6
            // and everything after it, and nothing from ids 1 to 5.
            if (_maxReferID <= 5)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 6,
                    Refer_Title = "دفتر خرید و فروش 2",
                    Refer_TagName = "DataBase.SalesOffice2"
                });
            if (_maxReferID <= 6)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 7,
                    Refer_Title = "دفتر خرید و فروش 1",
                    Refer_TagName = "DataBase.SalesOffice1"
                });
            if (_maxReferID <= 7)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 8,
                    Refer_Title = "کاردکس اشخاص",
                    Refer_TagName = "DataBase.IllegiblePersons"
                });
            if (_maxReferID <= 8)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 9,
                    Refer_Title = "دفتر صندوق",
                    Refer_TagName = "General.CashNote"
                });
            if (_maxReferID <= 9)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 10,
                    Refer_Title = "ریز عملکرد اشخاص",
                    Refer_TagName = "DataBase.FineIndividualPerformance"
                });
            if (_maxReferID <= 10)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 11,
                    Refer_Title = "دفتر تخفیفات",
                    Refer_TagName = "DataBase.DiscountsOffice"
                });
            if (_maxReferID <= 11)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 12,
                    Refer_Title = "لیست اسناد حسابداری",
                    Refer_TagName = "DataBase.ListOfAccountingDocuments"
                });
            // With a stored maximum of 12, this is the first block to fire, and ids 13 onward are
            // queued. The earlier twelve rows are untouched because their blocks test thresholds 0
            // through 11.
            if (_maxReferID <= 12)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 13,
                    Refer_Title = "دفتر اسناد",
                    Refer_TagName = "General.DocumentNote"
                });
            if (_maxReferID <= 13)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 14,
                    Refer_Title = "گزارش اسناد",
                    Refer_TagName = "General.DocReport"
                });
            if (_maxReferID <= 14)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 15,
                    Refer_Title = "دفتر اصلاحات عملیات بانکی",
                    Refer_TagName = "DataBase.OfficeBankingReform"
                });
            if (_maxReferID <= 15)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 16,
                    Refer_Title = "دفتر کلی اصلاحات",
                    Refer_TagName = "General.NoteAllRepair"
                });
            if (_maxReferID <= 16)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 17,
                    Refer_Title = "دفتر اصلاحات اقساط",
                    Refer_TagName = "DataBase.PaymentReformOfficeNote"
                });
            if (_maxReferID <= 17)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 18,
                    Refer_Title = "دفتر اصلاحات دریافت پرداخت",
                    Refer_TagName = "DataBase.OfficeReceivedPaymentReform"
                });
            if (_maxReferID <= 18)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 19,
                    Refer_Title = "دفتر اصلاحات انبارداری",
                    Refer_TagName = "General.NoteRepairStorage"
                });
            if (_maxReferID <= 19)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 20,
                    Refer_Title = "لیست حواله های انبارداری",
                    Refer_TagName = "DataBase.DraftListOfStorage"
                });
            if (_maxReferID <= 20)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 21,
                    Refer_Title = "حواله ورود و خروج",
                    Refer_TagName = "DataBase.ArrivalAndDepartureTransfers"
                });
            if (_maxReferID <= 21)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 22,
                    Refer_Title = "حواله جابجایی کالا",
                    Refer_TagName = "DataBase.TransfersMovementGoods"
                });
            if (_maxReferID <= 22)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 23,
                    Refer_Title = "دفتر اصلاحات فاکتور",
                    Refer_TagName = "DataBase.OfficeFactorCorrection"
                });
            if (_maxReferID <= 23)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 24,
                    Refer_Title = "لیست فاکتورها",
                    Refer_TagName = "DataBase.InvoicesList"
                });
            if (_maxReferID <= 24)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 25,
                    Refer_Title = "لیست اقساط",
                    Refer_TagName = "DataBase.InstallmentsList"
                });
            if (_maxReferID <= 25)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 26,
                    Refer_Title = "سند روزنامه",
                    Refer_TagName = "General.JournalDocument"
                });
            if (_maxReferID <= 26)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 27,
                    Refer_Title = "کاردکس کالا",
                    Refer_TagName = "General.ProductCardex"
                });
            if (_maxReferID <= 27)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 28,
                    Refer_Title = "لیست پیش فاکتورها و سفارشات",
                    Refer_TagName = "DataBase.ListInvoicesAndOrders"
                });
            // No block adds id 29: this threshold is 28 but the row it adds is 30. With
            // _maxReferID 28, this block adds 30 and the next adds 31. With _maxReferID 30, this
            // block is skipped and the chain starts at 31.
            if (_maxReferID <= 28)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 30,
                    Refer_Title = "گزارش امور ویزیتورها شخص به شخص",
                    Refer_TagName = "DataBase.ReportVisitorsFromPerson"
                });
            // The threshold here is 30, the id added by the previous block, which keeps the rule
            // that a stored maximum of n resumes at the next catalogue id after n.
            if (_maxReferID <= 30)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 31,
                    Refer_Title = "گزارش امور ویزیتورها فاکتور به فاکتور",
                    Refer_TagName = "DataBase.ReportVisitorsFactor"
                })
                ;
            // Id 32 is likewise not in the catalogue: threshold 31 adds 33. The following block
            // tests 33, so a database whose maximum is 33 resumes at 34.
            if (_maxReferID <= 31)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 33,
                    Refer_Title = "دفتر روزنامه 2",
                    Refer_TagName = "General.Journal2"
                })
                ;
            if (_maxReferID <= 33)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 34,
                    Refer_Title = "دفتر روزنامه 1",
                    Refer_TagName = "General.Journal2"
                })
                ;
            if (_maxReferID <= 34)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 35,
                    Refer_Title = "دفتر دریافتی و پرداختی",
                    Refer_TagName = "DataBase.OfficeReceiptsAndPayments"
                })
                ;
            if (_maxReferID <= 35)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 36,
                    Refer_Title = "دفتر اصلاحات اسناد حسابداری",
                    Refer_TagName = "DataBase.CorrectionsOfficeAccountingDocuments"
                });
            if (_maxReferID <= 36)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 37,
                    Refer_Title = "ریز ورود و خروج کالا",
                    Refer_TagName = "General.HavaleDetail"
                });
            if (_maxReferID <= 37)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 38,
                    Refer_Title = "لیست دریافت پرداختها",
                    Refer_TagName = "DataBase.GetPaidList"
                })
                ;
            // Id 39 is not in the catalogue: threshold 38 adds 40, and the next block tests 40. A
            // database whose maximum is 38 therefore gains 40, 41 and every later row in one call.
            if (_maxReferID <= 38)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 40,
                    Refer_Title = "آمار کالا",
                    Refer_TagName = "General.ProductAmare"
                });
            // Threshold 40 continues the chain after the skipped id. A stored maximum of 40 makes
            // this the first block to fire, adding 41 onward.
            if (_maxReferID <= 40)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 41,
                    Refer_Title = "ترازهای دو ستونی",
                    Refer_TagName = "DataBase.Taraz2Col"
                });
            if (_maxReferID <= 41)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 42,
                    Refer_Title = "ترازهای چهار ستونی",
                    Refer_TagName = "DataBase.Taraz4Col"
                });
            if (_maxReferID <= 42)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 43,
                    Refer_Title = "سود کالاها",
                    Refer_TagName = "General.ProfitsProduct"
                });
            if (_maxReferID <= 43)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 44,
                    Refer_Title = "سود اشخاص",
                    Refer_TagName = "General.BenefitCustomers"
                });
            if (_maxReferID <= 44)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 45,
                    Refer_Title = "لیست مانده حساب اشخاص",
                    Refer_TagName = "General.ListRemainCustomer"
                });
            if (_maxReferID <= 45)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 46,
                    Refer_Title = "لیست حساب اشخاص",
                    Refer_TagName = "General.PersonAccount"
                });
            if (_maxReferID <= 46)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 47,
                    Refer_Title = "لسیت مانده صندوقها",
                    Refer_TagName = "General.CashRemained"
                });
            if (_maxReferID <= 47)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 48,
                    Refer_Title = "گزارش صورت وضعیت بانکی",
                    Refer_TagName = "General.BankRemain"
                });
            if (_maxReferID <= 48)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 49,
                    Refer_Title = "عملیات بانکی",
                    Refer_TagName = "General.BankingOperations"
                });
            if (_maxReferID <= 49)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 50,
                    Refer_Title = "چک به حساب",
                    Refer_TagName = "General.CheckIntoAccount"
                });
            // Selection looks only at the threshold and never at the title or tag strings.
            // Changing the text of a row here does not change which databases receive it; it only
            // changes what gets written.
            if (_maxReferID <= 50)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 51,
                    Refer_Title = "جستجوی سریال کالا",
                    Refer_TagName = ""
                });
            if (_maxReferID <= 51)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 52,
                    Refer_Title = "لیست سریالهای کالا",
                    Refer_TagName = ""
                });
            if (_maxReferID <= 52)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 53,
                    Refer_Title = "راس گیری چک",
                    Refer_TagName = ""
                });
            if (_maxReferID <= 53)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 54,
                    Refer_Title = "گزارش امور ویزیتورها کالا به کالا",
                    Refer_TagName = ""
                });
            if (_maxReferID <= 54)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 55,
                    Refer_Title = "نمایش اسناد قطعی شده",
                    Refer_TagName = "General.CertainDocumentsShow"
                });
            if (_maxReferID <= 55)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 56,
                    Refer_Title = "بنگاه رسید کالا",
                    Refer_TagName = "General.CommodityReceive "
                });
            if (_maxReferID <= 56)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 57,
                    Refer_Title = "بنگاه ترخیص کالا",
                    Refer_TagName = "General.CommodityClearance"
                });
            if (_maxReferID <= 57)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 58,
                    Refer_Title = "بنگاه تغییر نام",
                    Refer_TagName = "General.CommodityRename",
                });
            if (_maxReferID <= 58)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 59,
                    Refer_Title = "کدینگ",
                    Refer_TagName = "General.Coding",
                });
            if (_maxReferID <= 59)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 60,
                    Refer_Title = "بنگاه مشاهده حواله",
                    Refer_TagName = "General.BongahReport",
                });
            if (_maxReferID <= 60)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 61,
                    Refer_Title = "بنگاه لیست اشخاص",
                    Refer_TagName = "General.Storage_ProductList",
                });
            if (_maxReferID <= 61)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 62,
                    Refer_Title = "بنگاه لیست کالا",
                    Refer_TagName = "General.Storage_CustomerList",
                });
            if (_maxReferID <= 62)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 63,
                    Refer_Title = "بنگاه کاردکس اشخاص",
                    Refer_TagName = "General.StorageCustomerCardex",
                });
            if (_maxReferID <= 63)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 64,
                    Refer_Title = "بنگاه کاردکس کالا",
                    Refer_TagName = "General.StorageProductCardex",
                });
            // Worked case: a maximum of 64 starts here. Ids 65 to 98 (34 rows), 100 to 167 (68
            // rows) and 1001 to 1003 (3 rows) are queued, 105 in total.
            if (_maxReferID <= 64)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 65,
                    Refer_Title = "موجودی انبار",
                    Refer_TagName = "General.Inventory",
                });
            if (_maxReferID <= 65)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 66,
                    Refer_Title = "چاپ لیبل کالا",
                    Refer_TagName = "General.ProductLablePrint",
                });
            if (_maxReferID <= 66)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 67,
                    Refer_Title = "بنگاه ریز عملکرد اشخاص",
                    Refer_TagName = "General.StorageOperationDetails",
                });
            if (_maxReferID <= 67)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 68,
                    Refer_Title = "انبارداری آمار کالا",
                    Refer_TagName = "General.StorageProductStatistic",
                });
            if (_maxReferID <= 68)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 69,
                    Refer_Title = "جا به جایی کالا بین انبارها",
                    Refer_TagName = "General.StorageProductDisplacement",
                });
            if (_maxReferID <= 69)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 70,
                    Refer_Title = "امور انبار ورود و خروج",
                    Refer_TagName = "General.StorageEnterExitOperation",
                });
            if (_maxReferID <= 70)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 71,
                    Refer_Title = "چک به حساب",
                    Refer_TagName = "General.CheckIntoAccount",
                });
            if (_maxReferID <= 71)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 72,
                    Refer_Title = "امانت - لیست کالاها",
                    Refer_TagName = "General.AmanatProductsList",
                });
            if (_maxReferID <= 72)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 73,
                    Refer_Title = "امانت - خروج کالا",
                    Refer_TagName = "General.AmanatExitProduct",
                });
            if (_maxReferID <= 73)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 74,
                    Refer_Title = "کاردکس اشخاص با مانده ماهیانه",
                    Refer_TagName = "General.CustomerCardexWithMonthRemain",
                });
            if (_maxReferID <= 74)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 75,
                    Refer_Title = "تراز کل",
                    Refer_TagName = "General.TotalBalance",
                });
            if (_maxReferID <= 75)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 76,
                    Refer_Title = "کارکرد کالا",
                    Refer_TagName = "General.ProductPerformance",
                });
            if (_maxReferID <= 76)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 77,
                    Refer_Title = "تراز کل - دوستونی",
                    Refer_TagName = "General.TotalBalanceTwoColumn",
                });
            if (_maxReferID <= 77)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 78,
                    Refer_Title = "تراز کل - چهارستونی",
                    Refer_TagName = "General.TotalBalanceFourColumn",
                });
            if (_maxReferID <= 78)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 79,
                    Refer_Title = "لیست سندهای تولید",
                    Refer_TagName = "General.ProduceDocumentsList",
                });
            if (_maxReferID <= 79)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 80,
                    Refer_Title = "جزئیات سند تولید",
                    Refer_TagName = "General.ProduceDocumentDetail",
                });
            if (_maxReferID <= 80)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 81,
                    Refer_Title = "کالای تولید شده",
                    Refer_TagName = "General.ProducedProduct",
                });
            if (_maxReferID <= 81)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 82,
                    Refer_Title = "حداقل و حد اکثر نقطه سفارش",
                    Refer_TagName = "General.MinMaxOrderProduct",
                });
            if (_maxReferID <= 82)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 83,
                    Refer_Title = "دفتر روزنامه در سطح کل",
                    Refer_TagName = "General.JournalTajmie",
                });
            // 083 is an ordinary decimal literal, because C# has no octal notation. This threshold
            // is 83, and the block adds 84 when the stored maximum is 83 or less.
            if (_maxReferID <= 083)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 84,
                    Refer_Title = "کالاهای پیش فاکتور شده",
                    Refer_TagName = "General.Cardex-ProformaInvoice",
                });
            if (_maxReferID <= 84)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 85,
                    Refer_Title = "چاپ چک خودمان",
                    Refer_TagName = "General.PrintOwnerChequ",
                });
            // The leading zeros in this and the following thresholds, up to 098, are also plain
            // decimal. 085 is 85, so the chain stays in step with the ids being added.
            if (_maxReferID <= 085)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 86,
                    Refer_Title = "آمار کالاهای ارزی",
                    Refer_TagName = "General.CurrencyOrderAmarProduct",
                });
            if (_maxReferID <= 086)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 87,
                    Refer_Title = "کالای قابل تولید",
                    Refer_TagName = "General.CanProduceProduct",
                });
            if (_maxReferID <= 087)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 88,
                    Refer_Title = "دفتر خرید/فروش تجمیعی",
                    Refer_TagName = "General.SaleTajmiei",
                });
            // The tags in this opening-balance group, ids 89 to 95, contain hyphens and spaces
            // instead of a dotted prefix. They are stored exactly as written, since nothing here
            // parses or checks them.
            if (_maxReferID <= 088)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 89,
                    Refer_Title = "افتتاحیه - سند مانده حساب و اشخاص",
                    Refer_TagName = "Opening-AccountBalancesDocument And Individual",
                });
            if (_maxReferID <= 089)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 90,
                    Refer_Title = "افتتاحیه - سند کالا",
                    Refer_TagName = "Opening-ProductDocument",
                });
            if (_maxReferID <= 090)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 91,
                    Refer_Title = "افتتاحیه - سند صندوق و بانک",
                    Refer_TagName = "Opening-Cash And Bank Document",
                });
            if (_maxReferID <= 091)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 92,
                    Refer_Title = "افتتاحیه - سند چک های مشتری",
                    Refer_TagName = "Opening-CustomerCheque Document",
                });
            if (_maxReferID <= 092)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 93,
                    Refer_Title = "افتتاحیه - سند چک های خودمان",
                    Refer_TagName = "Opening-OwnerCheque Document",
                });
            if (_maxReferID <= 093)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 94,
                    Refer_Title = "افتتاحیه - سند چک های به حساب گذاشته شده",
                    Refer_TagName = "Opening-Made To Account Cheque Document",
                });
            // With a maximum of 88, the call adds 89 through 95 for this group, together with
            // every row after it.
            if (_maxReferID <= 094)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 95,
                    Refer_Title = "افتتاحیه",
                    Refer_TagName = "Opening",
                });
            if (_maxReferID <= 095)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 96,
                    Refer_Title = "دفتر کل تراز",
                    Refer_TagName = "General.TotalAllDocument",
                });
            if (_maxReferID <= 096)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 97,
                    Refer_Title = "پیش بینی تولید",
                    Refer_TagName = "General.EstimateProduce",
                });
            if (_maxReferID <= 097)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 98,
                    Refer_Title = "کاردکس کالای ارزی",
                    Refer_TagName = "General.CurrencyOrderProductCardex",
                });
            // Id 99 is not in the catalogue: threshold 98 adds id 100, and the next block tests
            // 100. So a database whose maximum is 100 resumes at 101.
            if (_maxReferID <= 098)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 100,
                    Refer_Title = "کاردکس انبار کالا",
                    Refer_TagName = "General.StoragrProductCardex",
                });
            if (_maxReferID <= 100)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 101,
                    Refer_Title = "لیست کالا",
                    Refer_TagName = "General.ProductList",
                });
            if (_maxReferID <= 101)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 102,
                    Refer_Title = "لیست اشخاص",
                    Refer_TagName = "General.CustomerList",
                });
            if (_maxReferID <= 102)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 103,
                    Refer_Title = "دسته چک",
                    Refer_TagName = "General.GroupCheque",
                });
            if (_maxReferID <= 103)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 104,
                    Refer_Title = "تراز سود و زیان",
                    Refer_TagName = "General.BalanceProfitLoss",
                });
            if (_maxReferID <= 104)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 105,
                    Refer_Title = "موجودی انبار",
                    Refer_TagName = "General.BalanceProfitLoss",
                });
            if (_maxReferID <= 105)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 106,
                    Refer_Title = "مانده حساب ماهیانه اشخاص",
                    Refer_TagName = "General.CustomersMonthlyRemain",
                });
            if (_maxReferID <= 106)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 107,
                    Refer_Title = "نسبت نقدینگی",
                    Refer_TagName = "General.LiquidityRatio",
                });
            if (_maxReferID <= 107)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 108,
                    Refer_Title = "نسبت فعالیت",
                    Refer_TagName = "General.ActivityRatio",
                });
            if (_maxReferID <= 108)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 109,
                    Refer_Title = "نسبت اهرمی",
                    Refer_TagName = "General.LiquidityRatio",
                });
            if (_maxReferID <= 109)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 110,
                    Refer_Title = "نسبت سودآوری",
                    Refer_TagName = "General.ProfitabilityRatio",
                });

            // Worked case: a stored maximum of 110 makes every earlier block fail, for example 110
            // <= 109 is false. This block is the first to fire, adding 111 and the rest.
            if (_maxReferID <= 110)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 111,
                    Refer_Title = "فاکتور خرید پیش فرض",
                    Refer_TagName = "General.FactorDefaultBuy",
                });

            if (_maxReferID <= 111)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 112,
                    Refer_Title = "صورت وضعیت کاربران",
                    Refer_TagName = "General.BankAccountsBankStatement",
                });
            if (_maxReferID <= 112)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 113,
                    Refer_Title = "فاکتور برگشت از خرید پیش فرض",
                    Refer_TagName = "General.FactorDefaultReturnBuy",
                });
            if (_maxReferID <= 113)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 114,
                    Refer_Title = "فاکتور برکشت از فروش پیش فرض",
                    Refer_TagName = "General.FactorDefaultReturnSell",
                });
            if (_maxReferID <= 114)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 115,
                    Refer_Title = "فاکتور پیش فاکتور پیش فرض",
                    Refer_TagName = "General.FactorDefaultPishFactor",
                });
            if (_maxReferID <= 115)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 116,
                    Refer_Title = "حواله خروج پیش فرض",
                    Refer_TagName = "General.HavaleDefaultExit",
                });
            if (_maxReferID <= 116)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 117,
                    Refer_Title = "پرداخت پیش فرض",
                    Refer_TagName = "General.PaymentDefault",
                });
            if (_maxReferID <= 117)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 118,
                    Refer_Title = "بهای تمام شده کالای فروش رفته",
                    Refer_TagName = "General.TarazProductSale",
                });
            if (_maxReferID <= 118)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 119,
                    Refer_Title = "نمراتور",
                    Refer_TagName = "General.Numerator",
                });
            if (_maxReferID <= 119)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 120,
                    Refer_Title = "اعلام پاس",
                    Refer_TagName = "General.PassCheque",
                });
            if (_maxReferID <= 120)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 121,
                    Refer_Title = "آمار کالا بر اساس انبار",
                    Refer_TagName = "General.AmarProductStorage",
                });
            if (_maxReferID <= 121)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 122,
                    Refer_Title = "نقطه سفارش بر اساس انبار",
                    Refer_TagName = "General.OrderPointWithStorage",
                });

            // With a maximum of 122, ids 123 to 167 (45 rows) plus 1001 to 1003 are queued, 48
            // rows in all.
            if (_maxReferID <= 122)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 123,
                    Refer_Title = "دفتر اسناد برگشتی",
                    Refer_TagName = "General.ReturnDaftarCheque",
                });
            if (_maxReferID <= 123)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 124,
                    Refer_Title = "گزارش تماس مشتریان",
                    Refer_TagName = "General.ReportContactCRM",
                });
            if (_maxReferID <= 124)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 125,
                    Refer_Title = "تعیین قیمت فروش",
                    Refer_TagName = "General.SetPriceList",
                });
            if (_maxReferID <= 125)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 126,
                    Refer_Title = "پایش کالا با صفات",
                    Refer_TagName = "General.MonitoringAttributeProduct",
                });
            if (_maxReferID <= 126)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 127,
                    Refer_Title = "اقساط",
                    Refer_TagName = "General.Installment",
                });
            if (_maxReferID <= 127)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 128,
                    Refer_Title = "تعیین نقطه سفارش",
                    Refer_TagName = "General.SetOrderPoint",
                });
            if (_maxReferID <= 128)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 129,
                    Refer_Title = "لیست قیمت های خرید",
                    Refer_TagName = "General.ListFeeBuy",
                });
            if (_maxReferID <= 129)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 130,
                    Refer_Title = "قیمت خرید",
                    Refer_TagName = "General.FeeBuyAnyCustomer",
                });
            if (_maxReferID <= 130)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 131,
                    Refer_Title = "صفات کالا در سفارش تولید",
                    Refer_TagName = "General.FixedAttInProduce",
                });
            if (_maxReferID <= 131)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 132,
                    Refer_Title = "دفتر کل تجمیعی",
                    Refer_TagName = "General.GroupedRozname",
                });
            if (_maxReferID <= 132)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 133,
                    Refer_Title = "موجودی بر اساس همه انبارها",
                    Refer_TagName = "General.PrintAllStorage",
                });
            if (_maxReferID <= 133)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 134,
                    Refer_Title = "دفتر فروش تجمیعی 2",
                    Refer_TagName = "Main.ReportSaleAggregation",
                });
            if (_maxReferID <= 134)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 135,
                    Refer_Title = "نمراتورهای چاپ شده",
                    Refer_TagName = "General.SearchNumeratorPrint",
                });
            if (_maxReferID <= 135)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 136,
                    Refer_Title = "عملکرد سریال فنی",
                    Refer_TagName = "General.SearchStatusSerial",
                });
            if (_maxReferID <= 136)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 137,
                    Refer_Title = "نمراتورهای چاپ شده ولی استفاده نشده",
                    Refer_TagName = "General.Numerator DoNotUse",
                });
            if (_maxReferID <= 137)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 138,
                    Refer_Title = "صفات ثابت کالا",
                    Refer_TagName = "Main.ReportProductAttribute",
                });

            // With a maximum of 138, ids 139 to 167 (29 rows) and the three ids above 1000 are
            // queued, 32 rows.
            if (_maxReferID <= 138)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 139,
                    Refer_Title = "تراز کالا",
                    Refer_TagName = "General.BalanceProduct",
                });
            if (_maxReferID <= 139)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 140,
                    Refer_Title = "اقساط پرداخت نشده",
                    Refer_TagName = "General.InstallmentNoPay",
                });
            if (_maxReferID <= 140)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 141,
                    Refer_Title = "نقطه سفارش کالا براساس گروه انبار",
                    Refer_TagName = "General.MaxOrderProduct",
                });
            if (_maxReferID <= 141)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 142,
                    Refer_Title = "گزارش سوددهی اشخاص",
                    Refer_TagName = "General.BenefitCustomers1",
                });
            if (_maxReferID <= 142)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 143,
                    Refer_Title = "گزارش صورت وضعیت بانک- اسناد دریافتی",
                    Refer_TagName = "General.BankRemain",
                });

            if (_maxReferID <= 143)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 144,
                    Refer_Title = "گزارش سریال های تولید شده",
                    Refer_TagName = "General.ProducedProductSerials",
                });
            if (_maxReferID <= 144)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 145,
                    Refer_Title = "گزارش آمار سوددهی کالا به تفکیک اشخاص",
                    Refer_TagName = "General.BenefitCustomerProducts",
                });
            if (_maxReferID <= 145)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 146,
                    Refer_Title = "لیست تجمیعی جابه جایی کالا",
                    Refer_TagName = "General.TajmieRelocations",
                });
            if (_maxReferID <= 146)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 147,
                    Refer_Title = "نقطه سفارش کالا براساس انبار",
                    Refer_TagName = "General.OrderPointStorage",
                });

            // With a maximum of 147, ids 148 to 167 (20 rows) plus 1001 to 1003 give 23 queued
            // rows.
            if (_maxReferID <= 147)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 148,
                    Refer_Title = "سفارش تولید",
                    Refer_TagName = "General.OrderProduce",
                });
            if (_maxReferID <= 148)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 149,
                    Refer_Title = "دفتر روزنامه-امور تولید",
                    Refer_TagName = "General.JournalProduced",
                });
            if (_maxReferID <= 149)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 150,
                    Refer_Title = "مشاهده طلب/بدهی کالا(انبارداری)",
                    Refer_TagName = "General.TalabBedehiKalaStorage",
                });
            if (_maxReferID <= 150)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 151,
                    Refer_Title = "گزارش کاردکس خلاصه شده با جزییات",
                    Refer_TagName = "General.MasterDetailCardex",
                });
            if (_maxReferID <= 151)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 152,
                    Refer_Title = "دفتر روزنامه تفضیلی ارزی",
                    Refer_TagName = "General.CurrenctJournalTafzili",
                });
            if (_maxReferID <= 152)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 153,
                    Refer_Title = " انبارگردانی",
                    Refer_TagName = "General.ManageStorage",
                });
            if (_maxReferID <= 153)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 154,
                    Refer_Title = " نسبت فروش به برگشت از فروش",
                    Refer_TagName = "General.RatioSaleToReturnSale",
                });
            if (_maxReferID <= 154)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 155,
                    Refer_Title = " آمارکالا به ازای هرانبار-انبارداری",
                    Refer_TagName = "General.ucAmarKalaPerStorage",
                });
            if (_maxReferID <= 155)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 156,
                    Refer_Title = "مانده حساب به همراه زیرگروه ها",
                    Refer_TagName = "General.CustomerRemainWithSubGroup",
                });
            if (_maxReferID <= 156)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 157,
                    Refer_Title = "درصد ویزیتور کالاها",
                    Refer_TagName = "General.SetVisitorPercentPerProduct",
                });
            if (_maxReferID <= 157)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 158,
                    Refer_Title = "کارت هدیه",
                    Refer_TagName = "General.PrintGiftCards",
                });
            if (_maxReferID <= 158)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 159,
                    Refer_Title = "تحویل چک ها",
                    Refer_TagName = "General.DeliveryGheque",
                });
            if (_maxReferID <= 159)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 160,
                    Refer_Title = "گزارش تحویل چک ها",
                    Refer_TagName = "General.ReportDeliveryCheque",
                });
            if (_maxReferID <= 160)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 161,
                    Refer_Title = "گزارش چک های امانی",
                    Refer_TagName = "General.ReportBorrowedCheque",
                });
            if (_maxReferID <= 161)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 162,
                    Refer_Title = "آمار ریز بسته بندی",
                    Refer_TagName = "General.ReportProductPacking",
                });
            if (_maxReferID <= 162)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 163,
                    Refer_Title = "کالاهای قابل تولید در سفارش تولید",
                    Refer_TagName = "General.ReportProductCanProduce",
                });
            if (_maxReferID <= 163)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 164,
                    Refer_Title = "گزارش کالاهای قابل تولید",
                    Refer_TagName = "General.ReportProductsCanProduce",
                });
            // With a maximum of 164, this block and the two after it add 165, 166 and 167, and the
            // last three blocks add 1001 to 1003, six rows in all.
            if (_maxReferID <= 164)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 165,
                    Refer_Title = "تراز کلاسیک",
                    Refer_TagName = "General.Gartevel6Taraz",
                });
            if (_maxReferID <= 165)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 166,
                    Refer_Title = "تعیین حاشیه سود",
                    Refer_TagName = "General.ProductProfit",
                });
            if (_maxReferID <= 166)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 167,
                    Refer_Title = "مرور حساب ها",
                    Refer_TagName = "General.ReviewAcccounts",
                });

            // The id jumps from 167 to 1001 while the threshold stays 167. A database whose
            // maximum is 167 receives exactly three rows, 1001 to 1003. The next two blocks use
            // the new ids themselves as thresholds.
            if (_maxReferID <= 167)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 1001,
                    Refer_Title = "حقوق دستمزد - پرداخت بانکی",
                    Refer_TagName = "Payroll.BankPayBills",
                });
            // Threshold 1001: a stored maximum of 1001 adds only 1002 and 1003.
            if (_maxReferID <= 1001)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 1002,
                    Refer_Title = "حقوق دستمزد - تسویه پرسنل",
                    Refer_TagName = "Payroll.Clearcycle",
                });
            // This is the last block. A maximum of 1002 adds only 1003, and a maximum of 1003 or
            // more leaves Result1 empty, so the write below is skipped.
            if (_maxReferID <= 1002)
                Result1.Add(new Refer_Report()
                {
                    Refer_ID = 1003,
                    Refer_Title = "حقوق دستمزد - تسویه دوره ای",
                    Refer_TagName = "Payroll.ClearCycle",
                });

            // Both conditions must hold. An empty list means the stored catalogue already reaches
            // the last id, so no context is created and the connection is not touched. IsExport
            // true suppresses the write even when rows were built, and the list is then simply
            // dropped when the method returns.
            if (Result1.Count > 0 && IsExport == false)
            {
                // The class field is overwritten with a new context bound to _ConnectionAttach
                // each time rows are written. Any earlier context held in the field is replaced,
                // not reused.
                FileAttachDataBaseGartevel = new Gartevel_dbAttachmentDataContext(_ConnectionAttach);
                // InsertAllOnSubmit only queues the rows in the context's change tracking. Nothing
                // reaches the database until SubmitChanges is called on the next line.
                FileAttachDataBaseGartevel.Refer_Reports.InsertAllOnSubmit(Result1);
                // SubmitChanges sends the queued inserts over the attached connection. There is no
                // catch here, so any failure from the database propagates to the caller, and the
                // field set above still holds this context.
                FileAttachDataBaseGartevel.SubmitChanges();
            }
        }
    }
}
