/*
 * Records stock movement documents (Havale rows with HavaleDetail lines), reverses them, and keeps
 * the per-product, per-store counts in StoreProductAnbardari in step with them. Saving queues the
 * header, one detail per input line and a count change for each line. Deleting flags the header as
 * recycled and applies the opposite count change. Editing runs a delete and then a save, and
 * repoints Factor and FactorDetail rows from the old ids to the new ones. Relocations move a
 * line's count from its store to its FinalStoreID and, when user option 473 is on, also write a
 * Relocation Factor through GetEnterExitProductLoad. Entry points either work on a caller's data
 * context and leave commits to it, or open their own context, usually inside a TransactionScope
 * that is completed only after every SubmitChanges has run.
 */
using SharedDLL.GartevelMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.TranslateLanguage.Classes;
using System.Transactions;
using AccountingDataContext;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    /// Holds no state besides the language helper, so each call works only through the data context
    /// it is given or the one it opens.
    /// </summary>
    public class InsertEditHavaleAndStore
    {
          /// <summary>
          /// Supplies the two warning texts in EditHavale, looked up by key with a literal default
          /// passed beside each key.
          /// </summary>
          csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Returns -1 when the header has no customer, 0 when any step throws (the exception is
        /// logged), and otherwise the new Havale_ID. _Typeproducefactormanaul picks which
        /// HavaleFactorProduce link is added: 2 links to the factor, and 4 or 5 link to the produce
        /// record. When dbConNew is given, commit and rollback belong to the caller.
        /// </summary>
        public int SaveHavale(AccountingDataContext.Havale _Havale, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstHavaleDetail, bool isFactorfinish = false, int _Typeproducefactormanaul = 1, AccountingDataContextDataContext dbConNew = null)
        {
            // Assigned only after the last SubmitChanges, so every failure path after the customer
            // check returns 0.
            int Havale_ID = 0;
            // Checked before any database work, so -1 means nothing was queued or written.
            if (_Havale.Havale_CustomerID == null)
                return -1;
            try
            {
                // With a caller's context there is no TransactionScope here: the two SubmitChanges
                // calls below run in whatever transaction the caller has, and the first one has
                // already been sent if the second fails.
                if (dbConNew != null)
                {
                    // The next number is one past the largest FishID among live Havales with the
                    // same ReferID; recycled headers don't count. Example: live numbers 5 and 7
                    // give 8; with no rows, Max yields null and ?? 0 makes the next number 1.
                    decimal MaxFishId = dbConNew.Havales.Where(w => (w.Havale_Recycle == false || w.Havale_Recycle == null) && w.Havale_ReferID == _Havale.Havale_ReferID).Max(m => m.Havale_FishID) ?? 0;

                    // With option 512 on, a FishID already on the header is kept and only a null
                    // one gets the computed number; with it off, the computed number always
                    // overwrites it.
                    if (new ClassUserOptions().CheckOption_BooleanValue(512, dbConNew))
                        _Havale.Havale_FishID = _Havale.Havale_FishID ?? (MaxFishId + 1);
                    else
                    {
                        _Havale.Havale_FishID = MaxFishId + 1;

                    }


                    // Queues the header, its detail lines, their serials and the store count
                    // changes in dbConNew without submitting.
                    SaveBaseHavale(dbConNew, _Havale, lstHavaleDetail);
                    // This submit writes the header before the link rows are built, because those
                    // rows read _Havale.Havale_ID.
                    dbConNew.SubmitChanges();
                    // The type-2 link needs a positive FactorID, isFactorfinish true and mode 2; a
                    // null FactorID fails the > test. The single & between bools still gives a
                    // plain logical and.
                    if (_Havale.Havale_FactorID > 0 & isFactorfinish && _Typeproducefactormanaul == 2)
                    {
                        HavaleFactorProduce HavaleFactorProduce = new HavaleFactorProduce();
                        HavaleFactorProduce.HavaleFactorProduce_FactorID = _Havale.Havale_FactorID;
                        HavaleFactorProduce.HavaleFactorProduce_HavaleID = _Havale.Havale_ID;
                        HavaleFactorProduce.HavaleFactorProduce_Type = 2;
                        dbConNew.HavaleFactorProduces.InsertOnSubmit(HavaleFactorProduce);
                    }
                    // Modes 4 and 5 store the mode itself as the link type and point at the
                    // header's ProduceID rather than at a factor.
                    if (_Typeproducefactormanaul == 4 | _Typeproducefactormanaul == 5)
                    {
                        HavaleFactorProduce HavaleFactorProduce = new HavaleFactorProduce();
                        HavaleFactorProduce.HavaleFactorProduce_ProduceID = _Havale.Havale_ProduceID;
                        HavaleFactorProduce.HavaleFactorProduce_HavaleID = _Havale.Havale_ID;
                        HavaleFactorProduce.HavaleFactorProduce_Type = _Typeproducefactormanaul;
                        dbConNew.HavaleFactorProduces.InsertOnSubmit(HavaleFactorProduce);
                    }
                    dbConNew.SubmitChanges();
                    Havale_ID = _Havale.Havale_ID;
                }
                else
                {
                    // Own context and TransactionScope: Complete runs only after both submits, so
                    // an exception from either leaves the scope uncompleted and nothing from this
                    // call is kept.
                    using (var _SaleDB = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                    {
                        using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                        {
                            // Same numbering rule as above, computed inside the transaction on
                            // this call's context.
                            decimal MaxFishId =_SaleDB.Havales.Where(w => (w.Havale_Recycle == false || w.Havale_Recycle == null) && w.Havale_ReferID == _Havale.Havale_ReferID).Max(m => m.Havale_FishID) ?? 0;

                            if (new ClassUserOptions().CheckOption_BooleanValue(512,_SaleDB))
                                _Havale.Havale_FishID = _Havale.Havale_FishID ?? (MaxFishId + 1 );
                            else
                            {
                                _Havale.Havale_FishID = MaxFishId + 1;

                            }
                            SaveBaseHavale(_SaleDB, _Havale, lstHavaleDetail);
                            _SaleDB.SubmitChanges();
                            if (_Havale.Havale_FactorID > 0 & isFactorfinish && _Typeproducefactormanaul == 2)
                            {
                                HavaleFactorProduce HavaleFactorProduce = new HavaleFactorProduce();
                                HavaleFactorProduce.HavaleFactorProduce_FactorID = _Havale.Havale_FactorID;
                                HavaleFactorProduce.HavaleFactorProduce_HavaleID = _Havale.Havale_ID;
                                HavaleFactorProduce.HavaleFactorProduce_Type = 2;
                                _SaleDB.HavaleFactorProduces.InsertOnSubmit(HavaleFactorProduce);
                            }
                            if (_Typeproducefactormanaul == 4 | _Typeproducefactormanaul == 5)
                            {
                                HavaleFactorProduce HavaleFactorProduce = new HavaleFactorProduce();
                                HavaleFactorProduce.HavaleFactorProduce_ProduceID = _Havale.Havale_ProduceID;
                                HavaleFactorProduce.HavaleFactorProduce_HavaleID = _Havale.Havale_ID;
                                HavaleFactorProduce.HavaleFactorProduce_Type = _Typeproducefactormanaul;
                                _SaleDB.HavaleFactorProduces.InsertOnSubmit(HavaleFactorProduce);
                            }
                            _SaleDB.SubmitChanges();
                            scope.Complete();
                            Havale_ID = _Havale.Havale_ID;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Logs the exception and turns it into a 0 result instead of rethrowing.
                ClassExceptions.exeption(ex);
                Havale_ID = 0;
            }
            return Havale_ID;
        }

        /// <summary>
        /// Soft-deletes a Havale and undoes its stock effect. Links of type 4 and 5 to this header
        /// are removed. With _IsHavaleFinishCancel, the type-2 link found by the header's FactorID
        /// is removed too. The first live Factor pointing at the header gets Factor_HavaleID 0.
        /// Returns the header id, or 0 after a logged exception.
        /// </summary>
        public int DeleteHavale(AccountingDataContext.Havale havale, bool _IsHavaleFinishCancel = false, AccountingDataContextDataContext dbConNew = null)
        {
            int idhavale = 0;
            try
            {
                // Without a caller's context this branch opens its own and uses no
                // TransactionScope, so the delete and the factor unlink are two separate commits.
                if (dbConNew == null)
                {
                    using (var db = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                    {


                        // Only production links (types 4 and 5) are matched by HavaleID; the
                        // type-2 factor link is keyed by FactorID and handled by the flag below.
                        List<HavaleFactorProduce> lst = db.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_HavaleID == havale.Havale_ID && (w.HavaleFactorProduce_Type == 4 | w.HavaleFactorProduce_Type == 5)).ToList();
                        if (lst != null && lst.Count > 0)
                        {
                            db.HavaleFactorProduces.DeleteAllOnSubmit(lst);


                        }
                        if (_IsHavaleFinishCancel)
                        {
                            HavaleFactorProduce HavaleFactorProduce = db.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_FactorID == havale.Havale_FactorID && w.HavaleFactorProduce_Type == 2).FirstOrDefault();
                            db.HavaleFactorProduces.DeleteOnSubmit(HavaleFactorProduce);
                        }

                        // Flags the header, reverses counts and handles serials; none of it
                        // reaches the database until the next line.
                        DeleteBaseHavale(db, havale);
                        db.SubmitChanges();
                        idhavale = havale.Havale_ID;
                        // idhavale is read from the object passed in, so a header that was never
                        // saved has id 0 and skips the factor lookup.
                        if (idhavale > 0)
                        {
                            // Only the first live Factor that points at the header is unlinked, by
                            // setting its Factor_HavaleID to 0.
                            AccountingDataContext.Factor factor = db.Factors.Where(p => p.Factor_HavaleID == idhavale && ( p.Factor_Recycle == false || p.Factor_Recycle == null)).FirstOrDefault();
                            if (factor != null)
                            {
                                factor.Factor_HavaleID = 0;
                                db.SubmitChanges();
                            }
                        }
                    }
                }
                else
                {
                    // Same steps as the branch above, on the caller's context, whose commit and
                    // rollback stay with the caller.
                    List<HavaleFactorProduce> lst = dbConNew.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_HavaleID == havale.Havale_ID && (w.HavaleFactorProduce_Type == 4 | w.HavaleFactorProduce_Type == 5)).ToList();
                    if (lst != null)
                    {
                        dbConNew.HavaleFactorProduces.DeleteAllOnSubmit(lst);


                    }
                    if (_IsHavaleFinishCancel)
                    {
                        HavaleFactorProduce HavaleFactorProduce = dbConNew.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_FactorID == havale.Havale_FactorID && w.HavaleFactorProduce_Type == 2).FirstOrDefault();
                        dbConNew.HavaleFactorProduces.DeleteOnSubmit(HavaleFactorProduce);
                    }
                    DeleteBaseHavale(dbConNew, havale);
                    dbConNew.SubmitChanges();
                    idhavale = havale.Havale_ID;
                    if (idhavale > 0)
                    {
                        AccountingDataContext.Factor factor = dbConNew.Factors.Where(p => p.Factor_HavaleID == idhavale && (p.Factor_Recycle == false || p.Factor_Recycle == null)).FirstOrDefault();
                        if (factor != null)
                        {
                            factor.Factor_HavaleID = 0;
                            dbConNew.SubmitChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                idhavale = 0;
            }
            return idhavale;
        }

        /// <summary>
        /// Queues the reversal of a saved Havale without submitting. It flags the header as
        /// recycled with user and time, gives back or takes away each line's count, deletes its
        /// ProductSerialAnbardari rows and flags its serials as recycled. Errors are logged and
        /// rethrown so the caller's catch sees them.
        /// </summary>
        public void DeleteBaseHavale(AccountingDataContextDataContext dbCon, AccountingDataContext.Havale _Havale)
        {
            try
            {
                // Reloaded by id through dbCon so the changes are tracked by this context rather
                // than made on the caller's object.
                AccountingDataContext.Havale havaleRecycle = dbCon.Havales.Where(w => w.Havale_ID == _Havale.Havale_ID).FirstOrDefault();

                havaleRecycle.Havale_Recycle = true;
                havaleRecycle.Havale_RecycleUSID = SharedClassStatic.USID;
                havaleRecycle.Havale_RecycleDateSet = DateTime.Now;
                bool Operation;
                // The sign is the opposite of SaveBaseHavale's. A LoadFactor header added its
                // counts when saved, so they are subtracted here, and headers with any other
                // reference get their counts added back. Example: a LoadFactor line of 3 raised a
                // count from 10 to 13; deleting it brings the count back to 10.
                if (havaleRecycle.Havale_ReferID == (int)enmReferences.LoadFactor)
                    Operation = true;
                else
                    Operation = false;
                List<HavaleDetail> lstHavaledetail = dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleID == _Havale.Havale_ID).ToList();
                foreach (HavaleDetail item in lstHavaledetail)
                {
                    // Matches the store row the same way SaveBaseHavale does, with a null store
                    // compared as 0, so the row changed at save time is the one found here.
                    StoreProductAnbardari objStore = dbCon.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == item.HavaleDetail_ProductID
                        && (w.StoreProduct_StorageID ?? 0) == (item.HavaleDetail_StoreID ?? 0)).FirstOrDefault();

                    objStore.StoreProduct_Count = Operation == false ?
                        (objStore.StoreProduct_Count + item.HavaleDetail_Count) :
                        (objStore.StoreProduct_Count - item.HavaleDetail_Count);
                    objStore.StoreProduct_USID = SharedClassStatic.USID;
                    objStore.StoreProduct_DateSet = DateTime.Now;

                }
                // Rows in ProductSerialAnbardari are removed outright, while the ProductSerial
                // rows below are only flagged as recycled.
                List<ProductSerialAnbardari> lstDeltetedSerial = dbCon.ProductSerialAnbardaris.Where(w => w.ProductSerial_HavaleID == havaleRecycle.Havale_ID).ToList();
                
               
                dbCon.ProductSerialAnbardaris.DeleteAllOnSubmit(lstDeltetedSerial);
                // Walks the header's loaded details. For each detail that has serials, every
                // ProductSerial whose StorageSerial_StorageDetailID equals the detail id is
                // flagged.
                foreach (HavaleDetail havalePre in havaleRecycle.HavaleDetails)
                {

                    foreach (ProductSerial item in havalePre.ProductSerials)
                    {
                        List<ProductSerial> lstSerial = dbCon.ProductSerials.Where(w => w.StorageSerial_StorageDetailID == havalePre.HavaleDetail_ID).ToList();

                        foreach (ProductSerial productSerial in lstSerial)
                        {
                            productSerial.ProductSerial_Recycle = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                throw;
            }
        }



        /// <summary>
        /// Writes one audit entry for an edited header through ClassSettings.SaveLog. The log id
        /// depends on ReferID and on whether the header has a Factor. LoadFactor without one gives
        /// 347, ReturnSale with one gives 348, and ReturnSale without one gives 353. Any other
        /// combination gives 0 and nothing is written. Returns false only if logging throws.
        /// </summary>
        public bool EditLog(AccountingDataContext.Havale _Havale, AccountingDataContextDataContext dbCon)
        {
            try
            {
                int referId;

                if (_Havale.Havale_ReferID == (int)enmReferences.LoadFactor && _Havale.Factor == null)
                    referId = 347;
                else if (_Havale.Havale_ReferID == (int)enmReferences.ReturnSale && _Havale.Factor != null)
                    referId = 348;
                else if (_Havale.Havale_ReferID == (int)enmReferences.ReturnSale && _Havale.Factor == null)
                    referId = 353;
                else if (_Havale.Havale_ReferID == (int)enmReferences.ReturnSale && _Havale.Factor != null)
                    referId = 354;
                else
                    referId = 0;

                if (referId > 0)
                    new ClassSettings().SaveLog(referId, _Havale.Havale_ID, null, null, null, null, dbCon, "");

                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
        /// <summary>
        /// Replaces _Havale_Pre with _Havale. It deletes the old header through DeleteHavale, saves
        /// the new one through SaveBaseHavale, and then repoints rows that referred to the old ids.
        /// Returns the new id, or 0 when production exists on the old header or when the delete
        /// returns 0.
        /// </summary>
        public int EditHavale(AccountingDataContext.Havale _Havale, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstHavaleDetail, int? EditID, AccountingDataContext.Havale _Havale_Pre, bool _IsHavaleFinishCancel = false, AccountingDataContextDataContext dbConNew = null)
        {
            int Havale_ID = 0;
            try
            {

                if (dbConNew != null)
                {

                    // On the caller's context, DeleteHavale submits its changes before the
                    // production check below runs.
                    int checkICanEdit = DeleteHavale(_Havale_Pre, _IsHavaleFinishCancel, dbConNew);
                    // A live ProduceDocHeader that names the old header blocks the edit with a
                    // warning and a 0 result.
                    bool anyProduct = dbConNew.ProduceDocHeaders.Any(w => w.ProduceDocHeader_HavaleID == _Havale_Pre.Havale_ID && (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null));
                    if (anyProduct)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheRowCanNotDeletedToDeleteMustFactor", "از روی این کالا ، تولید کالا ثبت شده و قابل حذف نیست"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        return 0;
                    }
                    // Null-checked because the same link may already have been removed by
                    // DeleteHavale.
                    if (_IsHavaleFinishCancel)
                    {
                        HavaleFactorProduce HavaleFactorProduce = dbConNew.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_FactorID == _Havale_Pre.Havale_FactorID && w.HavaleFactorProduce_Type == 2).FirstOrDefault();
                        if (HavaleFactorProduce != null)
                            dbConNew.HavaleFactorProduces.DeleteOnSubmit(HavaleFactorProduce);
                    }
                    // checkICanEdit is the old header id when the delete went through and 0 when
                    // it failed.
                    if (checkICanEdit > 0)
                    {
                        // Logged against the old header, whose ReferID and Factor choose the log
                        // id.
                        EditLog(_Havale_Pre, dbConNew);
                        SaveBaseHavale(dbConNew, _Havale, lstHavaleDetail);
                        Havale_ID = _Havale.Havale_ID;

                        // Submitted before relinking so the new header and detail ids exist for
                        // the updates below.
                        dbConNew.SubmitChanges();
                        // Every live Factor whose Factor_HavaleID equals EditID is moved to the
                        // new header. A null EditID throws here and falls into the catch.
                        List<Factor> lstfactor = dbConNew.Factors.Where(w => w.Factor_HavaleID == EditID.Value
                            && (w.Factor_Recycle == false || w.Factor_Recycle == null)).ToList();
                        if (lstfactor.Count > 0)
                        {
                            foreach (Factor Factor in lstfactor)
                            {
                                Factor.Factor_HavaleID = _Havale.Havale_ID;
                            }
                        }

                        // HavaleDetail_EditID holds the old detail id that SaveBaseHavale copied
                        // from the input line. Lines on live factors that point at that old detail
                        // are moved to the new detail. Example: old detail 40 replaced by new
                        // detail 55 changes FactorDetail_HavaleDetailID from 40 to 55.
                        foreach (HavaleDetail item in _Havale.HavaleDetails)
                        {
                            if (item.HavaleDetail_EditID > 0)
                            {
                                List<FactorDetail> lstFactorDetail = dbConNew.FactorDetails.Where(w => w.FactorDetail_HavaleDetailID == item.HavaleDetail_EditID 
                                    && (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)).ToList();
                                if (lstFactorDetail.Count > 0)
                                {
                                    foreach (FactorDetail Factor in lstFactorDetail)
                                    {
                                        Factor.FactorDetail_HavaleDetailID = item.HavaleDetail_ID;
                                    }
                                }

                            }
                        }
                        // A header with a ProduceID gets a fresh production link, type 4 for
                        // LoadFactor and 5 otherwise, because DeleteHavale removed the links of
                        // types 4 and 5.
                        if (_Havale.Havale_ProduceID > 0)
                        {
                            HavaleFactorProduce HavaleFactorProduce = new HavaleFactorProduce();
                            HavaleFactorProduce.HavaleFactorProduce_ProduceID = _Havale.Havale_ProduceID;
                            HavaleFactorProduce.HavaleFactorProduce_HavaleID = _Havale.Havale_ID;
                            HavaleFactorProduce.HavaleFactorProduce_Type = _Havale.Havale_ReferID == (int)enmReferences.LoadFactor ? 4 : 5;
                            dbConNew.HavaleFactorProduces.InsertOnSubmit(HavaleFactorProduce);
                        }
                        dbConNew.SubmitChanges();
                        Havale_ID = _Havale.Havale_ID;
                    }
                    else
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show("حذف انجام نشده است", "", System.Windows.MessageBoxButton.OK);
                    }

                }
                else
                {
                    // Own context without a TransactionScope: the delete, which runs in its own
                    // context, the first save and the relinking are separate commits.
                    using (var dbCon = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                    {
                        bool anyProduct = dbCon.ProduceDocHeaders.Any(w => w.ProduceDocHeader_HavaleID == _Havale_Pre.Havale_ID && (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null));
                        if (anyProduct)
                        {
                            GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheRowCanNotDeletedToDeleteMustFactor", "از روی این کالا ، تولید کالا ثبت شده و قابل حذف نیست"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                            return 0;
                        }
                        // This call opens its own context. The delete is therefore committed
                        // independently of dbCon, after the production check above.
                        int checkICanEdit = DeleteHavale(_Havale_Pre);
                        if (_IsHavaleFinishCancel)
                        {
                            HavaleFactorProduce HavaleFactorProduce = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_FactorID == _Havale_Pre.Havale_FactorID && w.HavaleFactorProduce_Type == 2).FirstOrDefault();
                            if (HavaleFactorProduce != null)
                                dbCon.HavaleFactorProduces.DeleteOnSubmit(HavaleFactorProduce);
                        }
                        if (checkICanEdit > 0)
                        {
                            EditLog(_Havale_Pre, dbCon);
                            SaveBaseHavale(dbCon, _Havale, lstHavaleDetail);
                            Havale_ID = _Havale.Havale_ID;

                            dbCon.SubmitChanges();
                            List<Factor> lstfactor = dbCon.Factors.Where(w => w.Factor_HavaleID == EditID.Value
                                && (w.Factor_Recycle == false || w.Factor_Recycle == null)).ToList();
                            if (lstfactor.Count > 0)
                            {
                                foreach (Factor Factor in lstfactor)
                                {
                                    Factor.Factor_HavaleID = _Havale.Havale_ID;
                                }
                            }

                            foreach (HavaleDetail item in _Havale.HavaleDetails)
                            {
                                if (item.HavaleDetail_EditID > 0)
                                {
                                    List<FactorDetail> lstFactorDetail = dbCon.FactorDetails.Where(w => w.FactorDetail_HavaleDetailID == item.HavaleDetail_EditID 
                                        && (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)).ToList();
                                    if (lstFactorDetail.Count > 0)
                                    {
                                        foreach (FactorDetail Factor in lstFactorDetail)
                                        {
                                            Factor.FactorDetail_HavaleDetailID = item.HavaleDetail_ID;
                                        }
                                    }

                                }
                            }
                            // Instead of adding a production link as the caller-context branch
                            // does, this branch takes a type-2 link for the old FactorID and
                            // points it at the new header.
                            HavaleFactorProduce havalefactorproduce = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_FactorID == _Havale_Pre.Havale_FactorID && w.HavaleFactorProduce_Type == 2).FirstOrDefault();
                            if (havalefactorproduce != null)
                            {
                                havalefactorproduce.HavaleFactorProduce_HavaleID = _Havale.Havale_ID;
                            }
                            dbCon.SubmitChanges();
                            Havale_ID = _Havale.Havale_ID;

                        }
                        else
                        {
                            GartevelMessageBox.csGartevelMessageBox.Show("حذف انجام نشده است", "", System.Windows.MessageBoxButton.OK);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Havale_ID;
        }

        /// <summary>
        /// Queues a new header and one HavaleDetail per input line, and adjusts each line's
        /// StoreProductAnbardari count, without submitting. LoadFactor headers add the line count
        /// and any other ReferID subtracts it; DeleteBaseHavale applies the opposite. The caller's
        /// SubmitChanges writes everything at once.
        /// </summary>
        public void SaveBaseHavale(AccountingDataContextDataContext dbCon, AccountingDataContext.Havale _Havale, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> _HavaleDetail)
        {
            // Each detail below is attached through its Havale reference, which is what fills its
            // HavaleDetail_HavaleID on submit.
            dbCon.Havales.InsertOnSubmit(_Havale);
            foreach (SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail item in _HavaleDetail)
            {

                bool Operation;
                if (_Havale.Havale_ReferID == (int)enmReferences.LoadFactor)
                    Operation = false;
                else
                    Operation = true;

                // A store row created earlier in this same call is not yet in the database, so the
                // lookup falls back to the pending inserts in the change set. Example: two
                // LoadFactor lines for product 7 in store 2, counts 3 and 4, with no row yet. The
                // first line creates a row at 3, and the second finds it among the inserts and
                // raises it to 7 instead of adding a second row. A null store matches 0.
                StoreProductAnbardari objStore = dbCon.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == item.FactorDetail_ProductID && (w.StoreProduct_StorageID ?? 0) == (item.FactorDetail_StoreID ?? 0)).FirstOrDefault()
                    ?? dbCon.GetChangeSet().Inserts.OfType<StoreProductAnbardari>().FirstOrDefault(w => w.StoreProduct_ProductID == item.FactorDetail_ProductID && (w.StoreProduct_StorageID ?? 0) == (item.FactorDetail_StoreID ?? 0));
                if (objStore == null)
                {
                    objStore = new StoreProductAnbardari();
                    objStore.StoreProduct_ProductID = item.FactorDetail_ProductID;
                    objStore.StoreProduct_StorageID = item.FactorDetail_StoreID;
                    // A new row starts at the signed line count, as if from zero: 5 for a
                    // LoadFactor line of 5, otherwise -5.
                    objStore.StoreProduct_Count = Operation == false ? item.FactorDetail_Count : -item.FactorDetail_Count;
                    objStore.StoreProduct_USID = SharedClassStatic.USID;
                    objStore.StoreProduct_DateSet =DateTime.Now;

                    dbCon.StoreProductAnbardaris.InsertOnSubmit(objStore);
                }
                else
                {
                    objStore.StoreProduct_Count = Operation == false ?
                        (objStore.StoreProduct_Count + item.FactorDetail_Count) :
                        (objStore.StoreProduct_Count - item.FactorDetail_Count);
                    objStore.StoreProduct_USID = SharedClassStatic.USID;

                    objStore.StoreProduct_DateSet = DateTime.Now;
                }
                AccountingDataContext.HavaleDetail havaldetail = new AccountingDataContext.HavaleDetail();
                havaldetail.Havale = _Havale;
                havaldetail.HavaleDetail_Count = item.FactorDetail_Count;
                havaldetail.HavaleDetail_Description = item.FactorDetail_Description;
                havaldetail.HavaleDetail_ExpireDate = item.ExpireDate;
                havaldetail.HavaleDetail_Fee = item.FactorDetail_Fee;
                havaldetail.HavaleDetail_ProductID = item.FactorDetail_ProductID;
                havaldetail.HavaleDetail_ProduceID = item.FactorDetail_ProduceID;
                havaldetail.HavaleDetail_ReferIDDetail = null;
                havaldetail.HavaleDetail_StoreID = item.FactorDetail_StoreID;
                havaldetail.HavaleDetail_TotalAmount = item.FactorDetail_TotalAmount;
                havaldetail.HavaleDetail_FactorDetailID = item.FactorDetail_ID;
                // The old detail id is kept in HavaleDetail_EditID so EditHavale can repoint
                // factor lines to the new detail; a null id, or one of 0 or less, is stored as
                // null.
                havaldetail.HavaleDetail_EditID = item.HavaleDetailID > 0 ? item.HavaleDetailID : null;
                // Serials get the header's ReferID, or LoadFactor when that is null, and the
                // header date, or now when that is null.
                if (item.lstSerial != null && item.lstSerial.Count > 0)
                    SaveProductSerial(item.lstSerial, _Havale.Havale_ReferID ?? (int)enmReferences.LoadFactor, _Havale.Havale_Date ?? DateTime.Now, havaldetail, dbCon);
                dbCon.HavaleDetails.InsertOnSubmit(havaldetail);

            }
        }

        /// <summary>
        /// Queues one ProductSerial per input serial, tied to the detail through its HavaleDetail
        /// reference so the detail id is set on submit. The expiry field receives factorDate rather
        /// than a per-serial date. Exceptions are logged and not rethrown, so the caller carries on
        /// and the detail itself is still queued.
        /// </summary>
        public void SaveProductSerial(List<csProductSerial> lstSerial, int ReferID, DateTime factorDate, AccountingDataContext.HavaleDetail ProduceRow, AccountingDataContextDataContext DbCon)
        {
            try
            {



                List<ProductSerial> lstSerialEntity = lstSerial.Select(s => new ProductSerial()
                {
                    HavaleDetail = ProduceRow,
                    ProductSerial_ID = s.SerialID,
                    ProductSerial_ReferID = ReferID,
                    ProductSerial_Serial = s.Serial,
                    ProductSerial_ExpireDate = factorDate,
                    ProductSerial_Recycle = false,
                    ProductSerial_ProductID = s.ProductID,
                    ProductSerial_DateSet = DateTime.Now,
                }).ToList();
                DbCon.ProductSerials.InsertAllOnSubmit(lstSerialEntity);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Saves a relocation in its own context and TransactionScope. SaveRelocationBase moves the
        /// counts and queues the header and lines, and with option 473 on, an accounting Factor is
        /// also written. pageNumber returns that Factor's number, or 0 when the option is off.
        /// Returns the new header id, or 0 when the accounting step returns 0 or anything throws,
        /// in which case the scope is left uncompleted.
        /// </summary>
        public int SaveRelocation(AccountingDataContext.Havale havaleL, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetail, DateTime dtpdate, int PishProduceID, out decimal pageNumber)
        {
            int Havale_ID = 0;
            pageNumber = 0;
            try
            {
                using (var dbCon = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {

                        // Starts positive so the save goes ahead when the accounting step is
                        // skipped; only that step's result can stop it.
                        int checkiCanSave = 10;
                
                        SaveRelocationBase(dbCon, havaleL, lstDetail);
                        // Submitted first so havaleL.Havale_ID is known for the option check and
                        // for the Factor's link to the header.
                        dbCon.SubmitChanges();
                        if (new ClassUserOptions().CheckOption_BooleanValue(473,dbCon) && havaleL.Havale_ID > 0)
                        {
                            checkiCanSave = 0;
                            checkiCanSave = Save_Realocation_toDB(lstDetail, dtpdate, havaleL.Havale_Description, havaleL.Havale_ID,out pageNumber, dbCon,havaleL.Havale_FishID);

                            // The number is appended after the first submit, so the change reaches
                            // the database only through the SubmitChanges below. With "#.##", 125
                            // formats as "125" and 125.5 as "125.5".
                            havaleL.Havale_Description += string.Format(" به شماره حسابداری {0}",pageNumber.ToString("#.##"));
                        }

                        if (checkiCanSave > 0)
                        {
                            dbCon.SubmitChanges();

                            // A PishProduceID with no matching row throws on the assignment. That
                            // lands in the catch before Complete, so the whole relocation is
                            // rolled back and 0 is returned.
                            if (PishProduceID > 0)
                            {
                                PishProduceDetail pishprodude = dbCon.PishProduceDetails.Where(w => w.PishProduceDetail_ID == PishProduceID).FirstOrDefault();
                                pishprodude.PishProduceDetail_RelocationID = havaleL.Havale_ID;
                                dbCon.SubmitChanges();
                            }
                            scope.Complete();
                            Havale_ID = havaleL.Havale_ID;
                        }
                        else
                        {
                            Havale_ID = 0;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Havale_ID;
        }

        /// <summary>
        /// For each line, takes the count from the source store, adds it to FinalStoreID, and then
        /// queues a Relocation detail. The header is never passed to InsertOnSubmit here; it
        /// reaches the context through each detail's Havale reference. Errors are logged and
        /// rethrown.
        /// </summary>
        public int SaveRelocationBase(AccountingDataContextDataContext dbCon, AccountingDataContext.Havale havaleL, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDeatail)
        {
            int IdHavale = 0;
            try
            {
                foreach (SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail item in lstDeatail)
                {
                    // UpdateStoreProduct submits the whole context when it has to create a store
                    // row, so the header and earlier queued lines can be written partway through
                    // this loop; SaveRelocation and EditRelocation call this inside a
                    // TransactionScope.
                    UpdateStoreProduct(dbCon, true, item.FactorDetail_ProductID, item.FactorDetail_StoreID, item.FactorDetail_Count, SharedClassStatic.USID, DateTime.Now);
                    UpdateStoreProduct(dbCon, false, item.FactorDetail_ProductID, item.FinalStoreID, item.FactorDetail_Count, SharedClassStatic.USID, DateTime.Now);

                    SaveHavaleDetail(dbCon, havaleL, (int)enmReferences.Relocation, item, null);

                }
                IdHavale = havaleL.Havale_ID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                throw;

            }
            return IdHavale;
        }
        /// <summary>
        /// Builds a Relocation Factor for a saved relocation header and hands it, with the lines,
        /// to GetEnterExitProductLoad.SaveRelocation, returning what that call returns;
        /// SaveRelocation treats a positive value as success. FishID comes out as the number from
        /// Relocation_Factor, which is also the Factor's number.
        /// </summary>
        public int Save_Realocation_toDB(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetail, DateTime ActionDate, string description, int _havaleid, out decimal FishID, AccountingDataContextDataContext dbCon = null, decimal? HavaleMum = 0)
        {




            FishID = new GetEnterExitProductLoad().Relocation_Factor(dbCon);


            AccountingDataContext.Factor _Factor = new AccountingDataContext.Factor();
            _Factor.Factor_ReferID = (int)enmReferences.Relocation;
            _Factor.Factor_USID = SharedClassStatic.USID;
            // Only the date part of ActionDate is kept.
            _Factor.Factor_FactorDate = ActionDate.Date;
            _Factor.Factor_Description = description;
            _Factor.Factor_DateSet = DateTime.Now;
            _Factor.Factor_FactorNum = FishID;
            _Factor.Factor_HavaleID = _havaleid;
            _Factor.Factor_Recycle = false;
            _Factor.Factor_RecycleUSID = null;
            _Factor.Factor_EditID = null;
            _Factor.Factor_CompanyID = SharedClassStatic.CompanyID;
            // This overwrites the description set above, so the description argument doesn't reach
            // the row. Example: HavaleMum 42 gives the literal followed by "42". A null HavaleMum
            // throws on .Value.
            _Factor.Factor_Description = "شماره انبارداری "+HavaleMum.Value.ToString("#.##"); 


            int idfactor = new GetEnterExitProductLoad().SaveRelocation(_Factor, lstDetail, dbCon);


            return idfactor;
        }

        /// <summary>
        /// Builds one Relocation detail from an input line, with FinalStoreID set, and queues it
        /// with its serials. A store id of 0 is stored as null. HavaleDetail_FactorDetailID
        /// receives the input's HavaleDetailID, where SaveBaseHavale uses FactorDetail_ID. Errors
        /// are logged and not rethrown.
        /// </summary>
        private int SaveHavaleDetail(AccountingDataContextDataContext DbCon, AccountingDataContext.Havale _havale, int? ReferID, SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail _FactorDetail, decimal? _currencyAmout, int _currencyID = 1)
        {
            int _havaleDetailID = 0;
            try
            {
                AccountingDataContext.HavaleDetail havaldetail = new AccountingDataContext.HavaleDetail();
                havaldetail.Havale = _havale;
                havaldetail.HavaleDetail_ReferIDDetail = ReferID;
                havaldetail.HavaleDetail_ProductID = _FactorDetail.FactorDetail_ProductID;
                havaldetail.HavaleDetail_StoreID = _FactorDetail.FactorDetail_StoreID == 0 ? null : _FactorDetail.FactorDetail_StoreID;
                havaldetail.HavaleDetail_FinalStoreID = _FactorDetail.FinalStoreID;
                havaldetail.HavaleDetail_Count = _FactorDetail.FactorDetail_Count;
                havaldetail.HavaleDetail_Description = _FactorDetail.FactorDetail_Description;
                havaldetail.HavaleDetail_ExpireDate = _FactorDetail.ExpireDate;
                havaldetail.HavaleDetail_Fee = _FactorDetail.FactorDetail_Fee;
                havaldetail.HavaleDetail_TotalAmount = _FactorDetail.FactorDetail_TotalAmount;
                havaldetail.HavaleDetail_FactorDetailID = _FactorDetail.HavaleDetailID;
                if (_FactorDetail.lstSerial != null && _FactorDetail.lstSerial.Count > 0)
                    SaveProductSerial(_FactorDetail.lstSerial, ReferID ?? (int)enmReferences.Relocation, _FactorDetail.FactorDate ?? DateTime.Now, havaldetail, DbCon);

                DbCon.HavaleDetails.InsertOnSubmit(havaldetail);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _havaleDetailID;
        }

        /// <summary>
        /// Adds Count to the row for ProductID and StoreID when Sale is false and subtracts it when
        /// Sale is true. Example: Sale true and Count 4 on a row at 10 gives 6; with no row, one is
        /// created at -4. Creating a row submits the context at once, so the next lookup for the
        /// same pair finds it in the database. Errors are logged and rethrown.
        /// </summary>
        public void UpdateStoreProduct(AccountingDataContextDataContext DbCon, bool Sale, int? ProductID, int? StoreID,
            decimal? Count, int? USID, DateTime? Dateset)
        {
            try
            {
                int _StorageProductID = 0;

                // Matches the ids as passed, without the mapping of a null store to 0 that
                // SaveBaseHavale applies.
                StoreProductAnbardari objStore = DbCon.StoreProductAnbardaris.Where(w => w.StoreProduct_ProductID == ProductID && w.StoreProduct_StorageID == StoreID).FirstOrDefault();
                if (objStore == null)
                {

                    objStore = new StoreProductAnbardari();
                    objStore.StoreProduct_ProductID = ProductID;
                    objStore.StoreProduct_StorageID = StoreID;
                    objStore.StoreProduct_Count = !Sale ? Count : -Count;
                    objStore.StoreProduct_USID = USID;
                    objStore.StoreProduct_DateSet = Dateset;
                    DbCon.StoreProductAnbardaris.InsertOnSubmit(objStore);
                    DbCon.SubmitChanges();
                    _StorageProductID = objStore.StoreProduct_ID;

                }
                else
                {
                    objStore.StoreProduct_Count =
                        !Sale ? (objStore.StoreProduct_Count + Count) :
                        (objStore.StoreProduct_Count - Count);
                    objStore.StoreProduct_USID = USID;
                    objStore.StoreProduct_DateSet = Dateset;
                    _StorageProductID = objStore.StoreProduct_ID;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                throw;
            }

        }

        /// <summary>
        /// Replaces a relocation inside one TransactionScope. It rejects a previous header that is
        /// already recycled, reverses the live one, applies the new lines and, with option 473 on,
        /// edits the accounting Factor. message gets text with the Factor number only when that
        /// edit returns a positive result. Returns the new header id, or 0 on rejection, failed
        /// reversal or exception.
        /// </summary>
        public int EditRelocation(AccountingDataContext.Havale havalePrev, AccountingDataContext.Havale havalenew, List<csStoreProduct> lstStore, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetail, out string message)
        {

            int Havale_ID = 0;
            message = "";
            try
            {
                using (var dbCon = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // A recycled row with the previous id means another edit already replaced
                        // it; returning here disposes the scope uncompleted.
                        Havale havale = dbCon.Havales.Where(w => w.Havale_Recycle == true && w.Havale_ID == havalePrev.Havale_ID).FirstOrDefault();
                        if (havale != null)
                        {
                            new winGartevelMessageBox("فاکتور مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");


                            return 0;


                        }


                        // The live row is reloaded through dbCon so the recycle flags set by
                        // DeleteRelocationbase are tracked by this context. If no live row is
                        // found, the reversal throws internally and returns false.
                        havalePrev = dbCon.Havales.Where(w => w.Havale_ID == havalePrev.Havale_ID && (w.Havale_Recycle == null || w.Havale_Recycle == false)).FirstOrDefault();
                        bool IfCanEdit = DeleteRelocationbase(dbCon, havalePrev, lstStore, lstDetail);
                        SaveRelocationBase(dbCon, havalenew, lstDetail);

                        // The new transfer was queued before this check. The scope is completed
                        // only when the reversal succeeded, so otherwise nothing is saved.
                        if (IfCanEdit)
                        {

                            dbCon.SubmitChanges();
                            // The accounting edit's result only decides the message; the scope
                            // completes either way.
                            if (new ClassUserOptions().CheckOption_BooleanValue(473,dbCon) && havalenew.Havale_ID>0)
                            {
                                decimal pageNumber = new decimal();
                                int resualt = Edit_Realocation_toDB(lstDetail, havalenew.Havale_Date ?? DateTime.Now,
                                                                                        havalenew.Havale_Description, havalePrev.Havale_ID, havalenew.Havale_ID, dbCon,out pageNumber);
                                if (resualt > 0)
                                    message = String.Format("عملیات جابجایی حسابداری  با شماره برگه  {0} با موفقیت انجام شد \n  ",((int)pageNumber).ToString("D0"));

                            }
                           
                            scope.Complete();

                            Havale_ID = havalenew.Havale_ID;
                        }
                        else
                        {
                            GartevelMessageBox.csGartevelMessageBox.Show("خطا در حذف فاکتور", "توجه", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return Havale_ID;


            }
            return Havale_ID;
        }

        /// <summary>
        /// Finds the live Relocation Factor linked to the previous header and keeps its number in
        /// FishIDDb. It then passes that Factor, a new Factor and the lines to
        /// GetEnterExitProductLoad.EditRelocation. The new Factor reuses the number, links to the
        /// new header and records the old Factor id in Factor_EditID. If no Factor matches, the
        /// dereference throws and the method returns 0 with FishIDDb 0.
        /// </summary>
        public int Edit_Realocation_toDB(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetailDb, DateTime ActionDateDb, string descriptionDb, int havaleIdPrev, int havaleIdNewv, AccountingDataContextDataContext dbCon, out decimal FishIDDb)
        {

            FishIDDb = 0;
            try
            {
                AccountingDataContext.Factor _Factor = new AccountingDataContext.Factor();
                _Factor = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == (int)enmReferences.Relocation && w.Factor_HavaleID == havaleIdPrev).FirstOrDefault();
                FishIDDb = _Factor.Factor_FactorNum ?? 0;

                // Null product and store ids become 0; storeID1 takes the line's source store and
                // StoreID2 its FinalStoreID.
                List<csStoreProduct> lstStore = lstDetailDb.Select(s => new csStoreProduct()
                {
                    Count = s.FactorDetail_Count,
                    ProductID = s.FactorDetail_ProductID ?? 0,
                    storeID1 = s.FactorDetail_StoreID ?? 0,
                    StoreID2 = s.FinalStoreID ?? 0
                }).ToList();
                decimal FishID = _Factor.Factor_FactorNum ?? 0;
                AccountingDataContext.Factor _Factor1 = new AccountingDataContext.Factor();
                _Factor1.Factor_ReferID = (int)enmReferences.Relocation;
                _Factor1.Factor_USID = SharedClassStatic.USID;
                _Factor1.Factor_FactorDate = ActionDateDb;
                _Factor1.Factor_Description = "";
                _Factor1.Factor_DateSet = DateTime.Now;
                _Factor1.Factor_HavaleID = havaleIdNewv;
                _Factor1.Factor_FactorNum = FishID;
                _Factor1.Factor_Recycle = false;
                // Recycle is false while RecycleUSID and RecycleDateSet are still filled with the
                // current user and time.
                _Factor1.Factor_RecycleUSID = SharedClassStatic.USID;
                _Factor1.Factor_RecycleDateSet = DateTime.Now;
                _Factor1.Factor_EditID = _Factor.Factor_ID;
                _Factor1.Factor_CompanyID = SharedClassStatic.CompanyID;

                int resualt = new GetEnterExitProductLoad().EditRelocation(_Factor, _Factor1, lstStore, lstDetailDb, dbCon);
                return resualt;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;

            }


        }

        /// <summary>
        /// Reverses a saved relocation. It flags the header as recycled, puts each line's count
        /// back in its source store, takes it out of FinalStoreID, submits, and then flags the
        /// serials. Example: a move of 4 from store 1 to store 2 changed them by -4 and +4; this
        /// applies +4 and -4. Returns false instead of throwing, including when UpdateStoreProduct
        /// rethrows.
        /// </summary>
        public bool DeleteRelocationbase(AccountingDataContextDataContext dbCon, AccountingDataContext.Havale havalePrev, List<csStoreProduct> lstStore, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDeatail)
        {
            try
            {
                havalePrev.Havale_Recycle = true;
                havalePrev.Havale_RecycleUSID = SharedClassStatic.USID;
                havalePrev.Havale_RecycleDateSet = DateTime.Now;

                List<HavaleDetail> lstHavaledetail = dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleID == havalePrev.Havale_ID).ToList();
                foreach (HavaleDetail item in lstHavaledetail)
                {
                    UpdateStoreProduct(dbCon, false, item.HavaleDetail_ProductID, item.HavaleDetail_StoreID ?? 0, item.HavaleDetail_Count, SharedClassStatic.USID, DateTime.Now);
                    UpdateStoreProduct(dbCon, true, item.HavaleDetail_ProductID, item.HavaleDetail_FinalStoreID, item.HavaleDetail_Count, SharedClassStatic.USID, DateTime.Now);

                }
                // Submitted before the serials are handled; the serial flags themselves wait for
                // the caller's next SubmitChanges.
                dbCon.SubmitChanges();
                DeleteProductSerial(havalePrev.Havale_ID, dbCon);
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;

            }
        }
        /// <summary>
        /// Flags every ProductSerial on the header's lines as recycled, with user and time. For
        /// each such serial it also flags the first live Guaranty that has no FactorDetailID.
        /// Nothing is submitted; errors are logged and not rethrown.
        /// </summary>
        public void DeleteProductSerial(int HavaleID, AccountingDataContextDataContext dbCon)
        {
            try
            {
                // Serials are matched on their note line's note id, so the id passed here is the
                // transfer note id.
                List<ProductSerial> lstSerial = dbCon.ProductSerials.Where(w => w.HavaleDetail.HavaleDetail_HavaleID == HavaleID).ToList();
                foreach (ProductSerial item in lstSerial)
                {
                    item.ProductSerial_Recycle = true;
                    item.ProductSerial_RecycleDateSet = DateTime.Now;
                    item.ProductSerial_RecycleUSID = SharedClassStatic.USID;
                    if (item.Guaranties != null && item.Guaranties.Any())
                    {
                        Guaranty resultGut = item.Guaranties.Where(w => w.Guaranty_FactorDetailID == null && (w.Guaranty_Recycle == false || w.Guaranty_Recycle == null)).FirstOrDefault();
                        if (resultGut != null)
                        {
                            resultGut.Guaranty_Recycle = true;
                            resultGut.Guaranty_RecycleDate = DateTime.Now;
                            resultGut.Guaranty_RecycleUSID = SharedClassStatic.USID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        

        /// <summary>
        /// Deletes a relocation by id in its own TransactionScope. It reverses the relocation,
        /// clears the PishProduceDetail link and, with option 473 on, deletes the accounting
        /// Factor. Returns true only after the commit; a missing header, a failed reversal or an
        /// exception gives false. message is filled only when the accounting delete reports
        /// success.
        /// </summary>
        public bool DeleteRelocation(int havalePrevID, List<csStoreProduct> lstStore, List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDeatail, out string message)
        {
            message = "";
            try
            {
                using (var dbCon = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        AccountingDataContext.Havale havalePrev = dbCon.Havales.Where(w => w.Havale_ID == havalePrevID).FirstOrDefault();
                        if (havalePrev != null)
                        {
                            bool IfCanEdit = DeleteRelocationbase(dbCon, havalePrev, lstStore, lstDeatail);
                            if (IfCanEdit)
                            {
                                // Only the first PishProduceDetail pointing at this header has its
                                // link reset to 0.
                                PishProduceDetail pishprodude = dbCon.PishProduceDetails.Where(p => p.PishProduceDetail_RelocationID == havalePrevID).FirstOrDefault();
                                if (pishprodude != null)
                                {
                                    pishprodude.PishProduceDetail_RelocationID = 0;
                                }
                                if (new ClassUserOptions().CheckOption_BooleanValue(473,dbCon) && IfCanEdit)
                                {
                                    decimal pageNumber = new decimal();
                                    if (Delete_Realocation_toDB(lstDeatail, havalePrevID, dbCon,out pageNumber))
                                        message = String.Format("عملیات حذف جابجایی حسابداری  با شماره برگه  {0} با موفقیت انجام شد \n  ", ((int)pageNumber).ToString("D0"));

                                }

                                // One submit writes the serial flags, the link reset and anything
                                // the accounting delete queued, before Complete.
                                dbCon.SubmitChanges();
                                scope.Complete();
                                return true;

                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;

            }
            return false;
        }
        /// <summary>
        /// Returns what the relocation loader reports. A missing live document throws on the
        /// dereference and gives false.
        /// </summary>
        public bool Delete_Realocation_toDB(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetailDb, int havaleIdPrev, AccountingDataContextDataContext dbCon, out decimal FishIDDb)
        {
            FishIDDb = 0;
            try
            {
                AccountingDataContext.Factor _Factor = new AccountingDataContext.Factor();
                _Factor = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == (int)enmReferences.Relocation && w.Factor_HavaleID == havaleIdPrev).FirstOrDefault();

                FishIDDb = _Factor.Factor_FactorNum ?? 0;
                List<csStoreProduct> lstStore = lstDetailDb.Select(s => new csStoreProduct()
                {
                    Count = s.FactorDetail_Count,
                    ProductID = s.FactorDetail_ProductID ?? 0,
                    storeID1 = s.FactorDetail_StoreID ?? 0,
                    StoreID2 = s.FinalStoreID ?? 0
                }).ToList();

                bool resualt = new GetEnterExitProductLoad().DeleteRelocation(_Factor.Factor_ID, lstStore, lstDetailDb, dbCon);
                return resualt;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;

            }


        }

        /// <summary>
        /// Moves every live Factor from the previous header id to the new header. It also moves
        /// every line on a live factor from a detail's HavaleDetail_EditID to that detail's new id,
        /// the same relinking EditHavale does inline. Errors are logged and not rethrown; nothing
        /// is submitted.
        /// </summary>
        private void UpdateHavaleidInFactors(int idHavalePrev, AccountingDataContext.Havale newhavale, AccountingDataContextDataContext dbCon)
        {
            try
            {
                List<Factor> lstfactor = dbCon.Factors.Where(w => w.Factor_HavaleID == idHavalePrev
                    && (w.Factor_Recycle == false || w.Factor_Recycle == null)).ToList();
                if (lstfactor.Count > 0)
                {
                    foreach (Factor Factor in lstfactor)
                    {
                        Factor.Factor_HavaleID = newhavale.Havale_ID;
                    }
                }

                foreach (HavaleDetail item in newhavale.HavaleDetails)
                {
                    if (item.HavaleDetail_EditID > 0)
                    {
                        List<FactorDetail> lstFactorDetail = dbCon.FactorDetails.Where(w => w.FactorDetail_HavaleDetailID == item.HavaleDetail_EditID 
                            && (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)).ToList();
                        if (lstFactorDetail.Count > 0)
                        {
                            foreach (FactorDetail Factor in lstFactorDetail)
                            {
                                Factor.FactorDetail_HavaleDetailID = item.HavaleDetail_ID;
                            }
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Queues deletion of every ProductSerialAnbardari row for the header, the same step
        /// DeleteBaseHavale takes, without submitting; errors are logged and not rethrown.
        /// </summary>
        public void DeleteSerialHavale(int HavaleID, AccountingDataContextDataContext dbCon)
        {
            try
            {
                List<ProductSerialAnbardari> lstDeltetedSerial = dbCon.ProductSerialAnbardaris.Where(w => w.ProductSerial_HavaleID == HavaleID).ToList();
                dbCon.ProductSerialAnbardaris.DeleteAllOnSubmit(lstDeltetedSerial);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds one detail from separate values and queues it. Unlike the other overload, it sets
        /// no FinalStoreID, handles no serials and touches no store counts.
        /// </summary>
        private void SaveHavaleDetail(AccountingDataContext.Havale havale, int? ReferDetail, int ProductID, int? StoreID, decimal Count, string Desc, DateTime? ExpireDate, decimal Fee,
                decimal TotalAmount, int? FactorDetailID, int? EditIDDetail, AccountingDataContextDataContext dbCon)
        {
            try
            {
                AccountingDataContext.HavaleDetail HavaleDetail = new AccountingDataContext.HavaleDetail();
                HavaleDetail.Havale = havale;
                HavaleDetail.HavaleDetail_Count = Count;
                HavaleDetail.HavaleDetail_Description = Desc;
                HavaleDetail.HavaleDetail_ExpireDate = ExpireDate;
                HavaleDetail.HavaleDetail_Fee = Fee;
                HavaleDetail.HavaleDetail_ProductID = ProductID;
                HavaleDetail.HavaleDetail_ReferIDDetail = ReferDetail;
                HavaleDetail.HavaleDetail_StoreID = StoreID;
                HavaleDetail.HavaleDetail_TotalAmount = TotalAmount;
                HavaleDetail.HavaleDetail_FactorDetailID = FactorDetailID;
                HavaleDetail.HavaleDetail_EditID = EditIDDetail;


                dbCon.HavaleDetails.InsertOnSubmit(HavaleDetail);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Same counting as UpdateStoreProduct, with Exit in place of Sale, but a new row is only
        /// queued, not submitted, and errors are logged without being rethrown. A pending insert
        /// isn't seen by the query, so a second call for the same new product and store before a
        /// submit queues a second row.
        /// </summary>
        public void UpdateStoreProductAnbar(bool Exit, int? ProductID, int? StoreID,
            decimal? Count, int? USID, DateTime? Dateset, AccountingDataContextDataContext dbCon)
        {
            try
            {

                StoreProductAnbardari objStore = dbCon.StoreProductAnbardaris.Where
                    (w => w.StoreProduct_ProductID == ProductID && w.StoreProduct_StorageID == StoreID).FirstOrDefault();
                if (objStore == null)
                {
                    objStore = new StoreProductAnbardari();
                    objStore.StoreProduct_ProductID = ProductID;
                    objStore.StoreProduct_StorageID = StoreID;
                    objStore.StoreProduct_Count = !Exit ? Count : -Count;
                    objStore.StoreProduct_USID = USID;
                    objStore.StoreProduct_DateSet = Dateset;
                    dbCon.StoreProductAnbardaris.InsertOnSubmit(objStore);
                }
                else
                {
                    objStore.StoreProduct_Count =
                        !Exit ? (objStore.StoreProduct_Count + Count) :
                        (objStore.StoreProduct_Count - Count);
                    objStore.StoreProduct_USID = USID;
                    objStore.StoreProduct_DateSet = Dateset;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Pairs a previous header id with a new detail row.
        /// </summary>
        public class UpdateHav
        {
            public int idhavalePrev { set; get; }
            public AccountingDataContext.HavaleDetail newhavDetail { get; set; }
        }
    }
}
