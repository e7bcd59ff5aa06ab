/*
 * Builds one page of serial-number rows for a product serial report by calling two stored
 * procedures through the shared data context. One returns the total number of rows matching the
 * filters and the other returns only the requested page. Both get the same five filters and the
 * user id from SharedClassStatic.USID, so the total and the page describe the same result set.
 * Each page row is flattened into a csSerialInfoNew, whose document number, document id, label and
 * date are chosen from the serial's ReferID. The second method only runs the
 * usp_Tarmim_Products_AVGFeeBuy stored procedure, passing nothing and reading no result.
 */
using AsanControls;
using DevExpress.Xpf.Grid;
using Stimulsoft.Report.Print;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {

        /// <summary>
        /// دریافت لیست سریال بر اساس ورودی های فرم سریال بر اساس محصول
        /// </summary>
        /// <param name="_ProductId">ورودی کد کالای انتخابی. 0 برای تمامی کالاها و -1 برای کالاهای انتخاب شده</param>
        /// <param name="_Serial">ورودی سریال بر اساس جستجو</param>
        /// <param name="_FactorNum">ورودی کد فاکتور بر اساس انتخاب کاربر</param>
        /// <param name="_ProduceNum">ورودی کد تولید بر اساس انتخاب کاربر</param>
        /// <param name="_HavaleNum">ورودی کد حواله بر اساس انتخاب کاربر</param>
        /// <param name="_StartPagt">شماره پیجی که نتایج باید از کدام سطر دیتا بیس مشخص می شوند</param>
        /// <param name="_PageCount">تعدادی که در هر پج نمایش داده می شود</param>
        /// <param name="RowCountAll">تعداد کل سطرهای مشخص شده در جدول که باید برای بر گشت باشد</param>
        public List<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew> GetSerialProductSelect(int? _User, int? _ProductId, string _Serial, decimal? _FactorNum, decimal? _ProduceNum, decimal? _HavaleNum, int? _StartPagt, int? _PageCount, out int RowCountAll)
        {
            List<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew> DetailsSerialIn = new List<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew>();
            RowCountAll = 0;
            // The count call gets no paging arguments, so RowCountAll covers every matching row
            // while the page call below returns at most one page.
            List<SharedDLL.sp_SerialProductSelectRowCountResult> ListSerialInfoRowCount = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_SerialProductSelectRowCount(SharedDLL.SharedClassStatic.USID, _ProductId, _Serial, _FactorNum, _ProduceNum, _HavaleNum).ToList();
            // Fetches only the requested page. ToList materializes it, so the Select below runs
            // over an in-memory list.
            List<SharedDLL.sp_SerialProductSelectResult> ListSerialInfo = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_SerialProductSelect(SharedDLL.SharedClassStatic.USID, _ProductId, _Serial, _FactorNum, _ProduceNum, _HavaleNum, _StartPagt, _PageCount).ToList();
            // Row numbers are local to the page: the closure increments row once per element as
            // ToList enumerates in order. A page of 3 rows gets 1, 2, 3 whatever _StartPagt is.
            int row = 1;
            // Only the first row of the count result is read, and a null CountAllRow becomes 0.
            RowCountAll = ListSerialInfoRowCount.FirstOrDefault().CountAllRow ?? 0;
            // FactorCode picks the document number by ReferID. The four invoice kinds and a
            // Transfer with Factor_ID > 0 use Factor_FactorNum, and the four stock-slip kinds and
            // a Transfer with Factor_ID == 0 use Havale_FishID. Any other row uses
            // ProduceDocHeader_CodeDocManually. Comparisons with a null Factor_ID are false, so a
            // Transfer with null Factor_ID matches neither Transfer test and takes the production
            // number. FactorID takes the first positive id among Factor_ID, ProduceDocHeader_ID
            // and Havale_ID; Factor_ID null and ProduceDocHeader_ID 7 gives 7. FactorRefer maps
            // each known ReferID to a fixed label, and unmatched values get the production label.
            DetailsSerialIn = ListSerialInfo.Select(f => new SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew
            {
                Row = row++,
                ID = f.ProductSerial_ID,
                SerialNo = f.ProductSerial_Serial,
                ProductCode = f.Product_Code ?? 0,
                ProductID = f.Product_ID ?? 0,
                FactorCode = (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.PurchaseInvoice ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.SellInvoice ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnSell ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnBuy) ? f.Factor_FactorNum :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.EnterStock ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.OutStock ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnEnter ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnOut ||
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.Transfer && f.Factor_ID == 0)) ? f.Havale_FishID :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.Transfer && f.Factor_ID > 0) ? f.Factor_FactorNum :
                              f.ProduceDocHeader_CodeDocManually,
                FactorID = (f.Factor_ID > 0) ? f.Factor_ID ?? 0 :
                           (f.ProduceDocHeader_ID > 0) ? f.ProduceDocHeader_ID ?? 0 :
                           f.Havale_ID ?? 0,
                FactorRefer = (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.PurchaseInvoice) ? ("فاکتور خرید") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.SellInvoice) ? ("فاکتور فروش") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnSell) ? ("فاکتور برگشت از فروش") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnBuy) ? ("فاکتور برگشت از خرید") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.EnterStock) ? ("حواله ورود") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.OutStock) ? ("حواله خروج") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnEnter) ? ("حواله برگشت از ورود") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnOut) ? ("حواله برگشت از خروج") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.Transfer) ? ("جابه جایی") :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.UseProduct) ? ("مصرف کالا") :
                              ("تولید کالا"),
                Date = (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.PurchaseInvoice ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.SellInvoice ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnSell ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnBuy ||
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.Transfer && f.Factor_ID > 0)) ? f.Factor_FactorDate :
                              (f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.EnterStock ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.OutStock ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnEnter ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.ReturnOut ||
                              f.ProductSerial_ReferID == (int)SharedDLL.Enumerations.ControlReferID.Transfer ||
                              f.Factor_ID == 0) ? f.Havale_Date :
                              f.ProduceDocHeader_Date,
                CustomerID = f.Customer_ID ?? 0,
                CustomerCode = f.Customer_CustomerCode ?? 0,
                CustomerName = f.Customer_Name + " " + f.Customer_family,
                ProductName = f.Product_Name,
                ReferID = f.ProductSerial_ReferID,
                FactorDetailId = f.ProductSerial_FactorDetailID,
                ProduceDetailId = f.ProductSerial_ProduceDetailID,
                fromHesabdari = (f.Factor_ID > 0) ? true : false,
            }).ToList();
            // Date uses Factor_FactorDate for the invoice kinds and for transfers with Factor_ID >
            // 0. It uses Havale_Date for the stock kinds, any other transfer or any row with
            // Factor_ID == 0, and ProduceDocHeader_Date otherwise. So a UseProduct row with
            // Factor_ID 0 takes Havale_Date, but with Factor_ID null it takes
            // ProduceDocHeader_Date. fromHesabdari is true only when Factor_ID > 0. CustomerName
            // joins name and family with a space, and null parts become empty strings.
            return DetailsSerialIn;
        }

        /// <summary>
        /// Runs the stored procedure on the shared data context without arguments and ignores any
        /// result.
        /// </summary>
        public void TarmimProducts_AVG_FeeBuy()
        {
            SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_Tarmim_Products_AVGFeeBuy();
        }

    }
}
