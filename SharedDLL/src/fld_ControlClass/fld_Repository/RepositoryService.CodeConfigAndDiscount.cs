/*
 * Database lookups for this part of RepositoryService. They read code configuration by ID,
 * non-recycled bongah details for a store, and the non-recycled discount card of an invoice. Each
 * method that opens its own context disposes it before returning.
 */
using AccountingDataContext;
using Intek.PcPosLibrary;
using Microsoft.Win32;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.Model.Bongah;
using System.Collections.Generic;
using System.Dynamic;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace SharedDLL.fld_ControlClass.fld_Repository
{
   public sealed partial class RepositoryService
    {

        #region CodeConfig

        /// <summary>
        /// Runs on the caller's context, so it can share a unit of work; returns null when no row
        /// matches.
        /// </summary>
        public CodeConfig GetCodeConfig(int id,AccountingDataContextDataContext dbCon)
        {
            return (from p in dbCon.CodeConfigs
                    where p.CodeConfig_ID == id
                    select p).FirstOrDefault();
        }
        public CodeConfig GetCodeConfig(int id)
        {
            // Opens its own context and disposes it once the entity has been read.
            using (  AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                return GetCodeConfig(id,dbCon);
            }
        }
        #endregion  
        #region Bonghah
        public List<BonghahDetail> GetBongahDetail(int _storeId)
        {
            List<BonghahDetail> bonghahDetail = new List<BonghahDetail>();
            CarDriver bonghah = new CarDriver();
            using (BongahDataContext db = new BongahDataContext())
            {
                // A null recycle flag counts as not recycled, so both null and false rows are
                // returned for the store.
                bonghahDetail = db.BongahDetail.Where(a => (a.Bonghah.Bonghah_Recycle == false || a.Bonghah.Bonghah_Recycle == null) && a.BonghahDetail_StoreID == _storeId).ToList();
            }
            return bonghahDetail;
        }
        #endregion
        #region Discount
        public DiscountCard getDiscountCard(int _factorId)
        {
            using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // Here only an explicit false passes; a null recycle flag excludes the card.
                // Returns null if there is no match.
                return dbCon.DiscountCards.Where(a => a.DiscountCard_FactorID == _factorId && a.DiscountCard_Recycle == false).FirstOrDefault();

            }

        }


        #endregion
    }


   
}
