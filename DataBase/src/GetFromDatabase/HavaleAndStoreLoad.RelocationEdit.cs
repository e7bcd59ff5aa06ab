using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Loads a saved store relocation voucher (Havale refer 38) and its lines for the edit screen.
        /// A nonzero _idHavale wins over _Number (a relocation fish number that is not recycled).
        /// The ref values take the voucher's date, description, number text, number and entity.
        /// Returns an empty list when no voucher matches, and null when the user is barred from its
        /// customer or loading fails.
        /// </summary>
        public List<ClassFactorDetail> RelocationEdit_Load(int _idHavale, string _Number, List<int> _lstNoAccessCustomerID,
            ref DateTime? _Date, ref string _Description, ref string _txtNumber, ref decimal? _Fish, ref Havale _havalePrev)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    Havale havale = null;
                    decimal Num;
                    if (_idHavale != 0)
                        havale = dbCon.Havales.Where(w => w.Havale_ID == _idHavale).FirstOrDefault();
                    else if (_Number != "" && Decimal.TryParse(_Number, out Num))
                        havale = dbCon.Havales.Where(w => w.Havale_FishID == Num && w.Havale_ReferID == 38
                                                         && (w.Havale_Recycle == false || w.Havale_Recycle == null)).FirstOrDefault();

                    if (havale == null)
                        return new List<ClassFactorDetail>();

                    if (_lstNoAccessCustomerID != null && _lstNoAccessCustomerID.Contains(havale.Havale_CustomerID ?? 0))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return null;
                    }

                    _Date = havale.Havale_Date;
                    _Description = havale.Havale_Description;
                    _txtNumber = (havale.Havale_FishID ?? 0).ToString("0.##");
                    _Fish = havale.Havale_FishID;
                    _havalePrev = havale;

                    return HavaleDetailRows(dbCon, havale.Havale_ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// The lines of a voucher for the transfer screens: one ClassFactorDetail per HavaleDetail,
        /// with the source and final store names.
        /// </summary>
        private List<ClassFactorDetail> HavaleDetailRows(AccountingDataContextDataContext dbCon, int havaleId)
        {
            var storages = dbCon.Storages.ToList();
            return dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleID == havaleId).ToList()
                .Select(hd => new ClassFactorDetail
            {
                HavaleDetailID = hd.HavaleDetail_ID,
                FactorDetail_ProductID = hd.HavaleDetail_ProductID ?? 0,
                FactorDetail_ProductCode = hd.Product != null ? hd.Product.Product_Code : null,
                FactorDetail_ProductName = hd.Product != null ? hd.Product.Product_Name : "",
                FactorDetail_Count = hd.HavaleDetail_Count ?? 0,
                DisplayCount = hd.HavaleDetail_Count ?? 0,
                FactorDetail_Fee = hd.HavaleDetail_Fee ?? 0,
                FactorDetail_TotalAmount = hd.HavaleDetail_TotalAmount,
                FactorDetail_StoreID = hd.HavaleDetail_StoreID,
                FactorDetail_StoreName = storages.Where(s => s.Storage_ID == hd.HavaleDetail_StoreID).Select(s => s.Storage_Name).FirstOrDefault(),
                FinalStoreID = hd.HavaleDetail_FinalStoreID,
                FinalStoreName = storages.Where(s => s.Storage_ID == hd.HavaleDetail_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault(),
                FactorDetail_Description = hd.HavaleDetail_Description,
                ExpireDate = hd.HavaleDetail_ExpireDate,
                visible = Visibility.Collapsed
            }).ToList();
        }

        /// <summary>
        /// The lines of a store voucher for its edit screen (empty when it has none, null when
        /// loading fails).
        /// </summary>
        public List<ClassFactorDetail> Load_Havale_List_Havale_Edit(int _HavaleID)
        {
            try
            {
                using (var dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return HavaleDetailRows(dbCon, _HavaleID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }
    }
}
