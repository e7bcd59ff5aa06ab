using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// What the bongah slip screen (ucHavaleBongah) and the bongah transfer screen (ucTransferBongah) share
    /// when they save: the check of the product rows, the detail rows saved and the agency's storage coding.
    /// </summary>
    internal static class csBongahSlip
    {
        /// <summary>
        /// CodeConfig row of the agency's storage income coding ("انبارداری بنگاه"), the coding
        /// InsertEditBongah credits with the slip amount.
        /// </summary>
        private const int CodeConfigBongah = 31;

        /// <summary>
        /// A row with a product, a store on every product row and a count above zero are needed; returns the
        /// message (in the screen's language Lang) of the first missing one, or "" when the rows (those with a product) can be saved.
        /// </summary>
        internal static string CheckRows(List<csBongahDetail> rows, csLanguageManage Lang)
        {
            if (rows.Count == 0)
                return Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord", "هیچ کالایی برای ثبت انتخاب نگردیده است");
            if (rows.Any(w => w.StoreID == null || w.StoreID == 0))
                return Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید");
            if (rows.Any(w => w.Count <= 0))
                return Lang.ChangLanguage("Message.AllRowCountUpZero", "کالایی با مقدار صفر نمی توانید ذخیره کنید");
            return "";
        }

        /// <summary>
        /// The detail rows saved for the grid rows with a product (the count in the product's base unit).
        /// </summary>
        internal static List<BonghahDetail> GetDetails(List<csBongahDetail> rows)
        {
            return rows.Select(w => new BonghahDetail
            {
                BonghahDetail_ProductID = w.ProductID,
                BonghahDetail_StoreID = w.StoreID ?? 0,
                BonghahDetail_Count = (int)Math.Round(w.Count),
                BonghahDetail_Description = w.DetailDescription,
                BonghahDetail_FeeAmount = w.FeeAmount,
                BonghahDetail_TotalAmount = w.TotalAmount
            }).ToList();
        }

        /// <summary>
        /// The agency's storage coding from CodeConfig row 31 (0 when it is not set).
        /// </summary>
        internal static long GetCodingBongah(AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            return dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == CodeConfigBongah).Select(w => w.CodeConfig_Coding).FirstOrDefault() ?? 0;
        }
    }
}
