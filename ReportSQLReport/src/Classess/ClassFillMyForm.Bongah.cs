using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Loads one warehouse slip with its lines: by its ID when BongahID is above 0, otherwise by
        /// its page number within the given refer. The header comes from the slip list
        /// (ReportHavaleBongah), the driver's national code and mobile from the driver row, and each
        /// line's product, unit and store names from the accounting tables. Returns null when no
        /// slip matches or the load fails (the error is logged).
        /// </summary>
        public csBongahHeader FillBongah(int USID, int BongahID, decimal? PageNumber = null, int? ReferID = null)
        {
            csBongahHeader header = null;
            try
            {
                int rowCount;
                header = ReportHavaleBongah(USID, null, null, null, null, BongahID > 0 ? null : ReferID, out rowCount)
                    .FirstOrDefault(p => BongahID > 0 ? p.ID == BongahID : p.BonghahPageNum == PageNumber);
                if (header == null)
                    return null;

                using (BongahDataContext bongahDb = new BongahDataContext())
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (header.CarDriverID != null)
                    {
                        CarDriver driver = bongahDb.CarDriver.FirstOrDefault(d => d.CarDriverID == header.CarDriverID);
                        if (driver != null)
                        {
                            header.CarDriverNationalCode = driver.NationalCode;
                            header.CarDriverMobile = driver.CellPhone;
                        }
                    }

                    int id = header.ID ?? 0;
                    List<BonghahDetail> details = bongahDb.BongahDetail.Where(d => d.BongahDetail_BongahID == id).OrderBy(d => d.BonghahDetail_ID).ToList();
                    List<int> productIds = details.Select(d => d.BonghahDetail_ProductID).Distinct().ToList();
                    List<AccountingDataContext.Product> products = db.Products.Where(p => productIds.Contains(p.Product_ID)).ToList();
                    List<AccountingDataContext.Storage> storages = db.Storages.ToList();

                    header.BongahDetail = details.Select(d =>
                    {
                        AccountingDataContext.Product product = products.FirstOrDefault(p => p.Product_ID == d.BonghahDetail_ProductID);
                        return new csBongahDetail
                        {
                            DetailID = d.BonghahDetail_ID,
                            BonghahID = d.BongahDetail_BongahID,
                            ProductID = d.BonghahDetail_ProductID,
                            ProductName = product?.Product_Name,
                            ProductShortName = product?.Product_ShortName,
                            ProductCode = product?.Product_Code,
                            ProductType = product?.Product_Type,
                            StoreID = d.BonghahDetail_StoreID,
                            StoreName = storages.FirstOrDefault(s => s.Storage_ID == d.BonghahDetail_StoreID)?.Storage_Name,
                            Count = d.BonghahDetail_Count,
                            FeeAmount = d.BonghahDetail_FeeAmount ?? 0,
                            TotalAmount = d.BonghahDetail_TotalAmount ?? 0,
                            DetailDescription = d.BonghahDetail_Description,
                            unit1 = product?.Product_UnitFirst_ID ?? 0,
                            unit2 = product?.Product_UnitSecond ?? 0,
                            unit3 = product?.Product_UnitThird ?? 0
                        };
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return header;
        }

        /// <summary>
        /// Loads the slip of a name-change transfer. A transfer is stored as a slip row whose
        /// transfer customer (TransferID, TransferName) is set, so it loads as any slip: by id when
        /// BongahID is above 0, otherwise the outgoing half (refer 38) whose page number is
        /// fishNumber.
        /// </summary>
        public csBongahHeader FillBongahTransfer(int USID, int BongahID, decimal? fishNumber = null)
        {
            return FillBongah(USID, BongahID, BongahID > 0 ? null : fishNumber, 38);
        }
    }
}
