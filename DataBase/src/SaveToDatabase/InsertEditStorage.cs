/*
 * Saves storage records and retires them by marking them recycled instead of removing the row.
 * SaveStorage handles both insert and edit. It rejects a name already held by another non-recycled
 * storage, then checks the group number, and reports each problem as a negative code.
 * DeleteStorage first asks RepositoryService for Bongah details, then looks for active Factor,
 * PishFactor and Havale details, and flags the storage as recycled only when none use it. Recycled
 * storages are ignored by SaveStorage's name check, so their names can be reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Windows;
using SharedDLL.Model.Bongah;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace DataBase.SaveToDatabase
{
    public class InsertEditStorage
    {
        /// <summary>
        /// Returns the storage ID on success, -3 for a duplicate name, -2 when Storage_GroupNumber
        /// is outside 0 to 4, and -1 on an exception. A null _storId selects insert. _EditStatus
        /// only decides whether _storId is excluded from the name check. For example, editing
        /// storage 5 with its unchanged name returns -3 if _EditStatus is false.
        /// </summary>
        public int SaveStorage(AccountingDataContext.Storage _Store, int? _storId, bool _EditStatus)
        {
            int id = -1;
            try
            {
                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Names are compared in memory after ToList, using C# ordinal, case-sensitive
                    // equality. So "Main" and "main" do not clash.
                    var storeList = context.Storages.Where(a => a.Storage_Receyle == false || a.Storage_Receyle == null).ToList();
                    if (_EditStatus)
                        storeList = storeList.Where(a => a.Storage_ID != _storId).ToList();
                    foreach (var item in storeList)
                    {
                        if (item.Storage_Name == _Store.Storage_Name)
                            return -3;
                    }



                    if (_storId == null)
                    {
                        // The range check runs before InsertOnSubmit, so an out-of-range group
                        // writes nothing.
                        if (_Store.Storage_GroupNumber > 4 || _Store.Storage_GroupNumber < 0)
                            return -2;

                        // The caller's own entity is inserted, and its Storage_ID is read back
                        // after SubmitChanges.
                        context.Storages.InsertOnSubmit(_Store);
                        context.SubmitChanges();
                        id = _Store.Storage_ID;

                    }
                    else
                    {
                        // Only a non-recycled storage can be edited. The listed fields are copied
                        // from _Store and the date, user and recycle flag are reset. All other
                        // columns keep their stored values.
                        Storage store = context.Storages.Where(w => w.Storage_ID == _storId && (w.Storage_Receyle == null || w.Storage_Receyle == false)).FirstOrDefault();
                        store.Storage_Address = _Store.Storage_Address;
                        store.Storage_Name = _Store.Storage_Name;
                        store.Storage_Response = _Store.Storage_Response;
                        store.Storage_Fax = _Store.Storage_Fax;
                        store.Storage_Tell = _Store.Storage_Tell;
                        store.Storage_Description = _Store.Storage_Description;
                        store.Storage_DateSet = DateTime.Now;
                        store.Storage_USID = ClassDataBaseAsan7.USID;
                        store.Storage_Receyle = false;

                        store.Storage_IncreaseNumberRealocationWithHavaleOut = _Store.Storage_IncreaseNumberRealocationWithHavaleOut;
                        store.Storage_GroupNumber = _Store.Storage_GroupNumber;
                        // This check runs after the field copies but before SubmitChanges.
                        // Returning -2 here disposes the context without submitting, so the
                        // database stays unchanged.
                        if (_Store.Storage_GroupNumber > 4 || _Store.Storage_GroupNumber < 0)
                            return -2;

                        context.SubmitChanges();
                        id = store.Storage_ID;
                    }
                }

            }
            catch (Exception exx)
            {
                SharedDLL.ClassExceptions.exeption(exx);
                id = -1;
            }

            return id;
        }

        #region DeleteStorage
        /// <summary>
        /// Returns the storage ID after marking it recycled. It returns 0 when the storage is still
        /// referenced or an exception occurs.
        /// </summary>
        public int DeleteStorage(int _storeid)
        {
            int IDretuen = -1;
            try
            {
                RepositoryService repo = new RepositoryService();
                // Any Bongah detail for the storage blocks the delete before the data context is
                // opened.
                List<BonghahDetail> bonghahDetail = repo.GetBongahDetail(_storeid);
                if (bonghahDetail.Count > 0)
                {
                    return IDretuen = 0;
                }
                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Each query looks for non-recycled documents whose details use this storage.
                    // Factor and Havale details match on either the store or the final store,
                    // while PishFactor details match on the store only. Only whether each list is
                    // empty affects the result.
                    var factor = context.FactorDetails.Join(context.Factors, fd => fd.FactorDetail_FactorID, f => f.Factor_ID, (fd, f) => new { fd, f })
                              .Where(h => (h.fd.FactorDetail_StoreID == _storeid || (h.fd.Factor_FinalStoreID == _storeid)) && (h.f.Factor_Recycle == false || h.f.Factor_Recycle == null))
                              .Select(h => h.f.Factor_FactorNum)
                              .ToList();

                    var pishFactor = context.PishFactors.Join(context.PishFactorDeatails, pf => pf.PishFactor_ID, pfd => pfd.PishFactorDetail_PishFactorID, (pf, pfd) => new { pf, pfd })
                              .Where(h => (h.pf.PishFactor_Recycle == false || h.pf.PishFactor_Recycle == null) && h.pfd.PishFactorDetail_StoreID == _storeid)
                              .Select(h => h.pf.PishFactor_FactorNum)
                              .ToList();


                    var havaleStore = context.HavaleDetails.Join(context.Havales, hd => hd.HavaleDetail_HavaleID, h => h.Havale_ID, (hd, h) => new { hd, h })
                              .Where(h => (h.hd.HavaleDetail_StoreID == _storeid || h.hd.HavaleDetail_FinalStoreID == _storeid) && (h.h.Havale_Recycle == false || h.h.Havale_Recycle == null))
                              .Select(h => h.h.Havale_FishID)
                              .ToList();




                    // This is a soft delete: the row stays, with the recycle flag, date and user
                    // ID set.
                    if (factor.Count == 0 && pishFactor.Count == 0 && havaleStore.Count == 0)
                    {
                        Storage store = context.Storages.Where(c => c.Storage_ID == _storeid).FirstOrDefault();
                        store.Storage_Receyle = true;
                        store.Storage_RceyleDate = DateTime.Now;
                        store.Storage_ReceyleUserId = ClassDataBaseAsan7.USID; ;
                        context.SubmitChanges();
                        IDretuen = store.Storage_ID;
                    }
                    else
                    {
                        return IDretuen = 0;
                    }
                }
            }
            catch (Exception exx)
            {
                SharedDLL.ClassExceptions.exeption(exx);
                IDretuen = 0;
            }
            return IDretuen;
        }
        #endregion

    }

}
