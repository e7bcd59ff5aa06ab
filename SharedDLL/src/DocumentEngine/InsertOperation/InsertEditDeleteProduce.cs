/*
 * Writes production data through LINQ to SQL: runs with their accounting document, stock, serials,
 * attributes and slips, plus formulas, layouts, line production, orders and priorities. The run
 * saves sum the caller's csProduceDetail rows into debit and credit lines for the shared doc
 * engine, while SaveProduceDetail writes each row and moves stock. Methods ending in Base work on
 * a context the caller passes in, and the public wrappers own that context and the final submit.
 * Edits of runs, orders and formulas soft-delete the old record and save a new one; run and order
 * edits do both inside one TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Transactions;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Data.Linq;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.classes;
using csTagEnum = SharedDLL.fld_ControlClass.classes.TagType;
using SharedDLL.fld_ControlClass.fld_Store;
using SharedDLL.fld_ControlClass;
using System.Linq;
using SharedDLL.DatabaseContext;
using System.Windows.Controls;
using System.ComponentModel.Design;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    /// <summary>
    /// Records, edits and deletes production runs (with their accounting document, stock, serials,
    /// attributes and optional slips), production formulas, multi-stage layouts, line production,
    /// production orders and their priorities. Every public method catches its own exceptions and
    /// reports failure through its return value.
    /// </summary>
    public class InsertEditDeleteProduce
    {
        /// <summary>
        /// Source of the user-facing texts: each ChangLanguage call below passes a resource key
        /// together with a literal text. The result feeds the message boxes and the description
        /// handed to doc.Insert.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// One document engine instance is shared by every call on this object.
        /// </summary>
        private DocumentEngin1 doc = new DocumentEngin1();
        #region Save Produce Document
        /// <summary>
        /// Saves a new production run. Returns (manual code, value from doc.Insert), or (0, 0) on
        /// any failure. When the "connect sales after produce" option is on, it also writes one
        /// slip for consumed rows and one for finished rows. Whatever path returns without reaching
        /// Complete() rolls back the whole run.
        /// </summary>
        public Tuple<decimal, decimal> SaveProduceDocument(AccountingDataContext.ProduceDocHeader _Prho, List<csProduceDetail> psubptod, decimal _DoCodeManually, List<csConsumeProduceCount> prdQTY, int documentTypeID = (int)AccountingDocumentType.TemporaryDocument,int _PishProduceID=0)
        {
            // dc1 becomes the stored manual code and dc2 the doc.Insert result. Both start at 0,
            // so an exception before the success branch hands the caller (0, 0).
            decimal dc1 = 0;
            decimal dc2 = 0;
            try
            {

                // The context opens its connection on first use, and its first query runs inside
                // the scope below. So the reads and every SubmitChanges of this run join one
                // ambient transaction.
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Created with default options, so the ambient transaction is Serializable and
                    // times out after one minute. The per-row submits, the document insert and
                    // both slips must all finish inside that window.
                    using (TransactionScope tranScop = new TransactionScope())
                    {

                        // The duplicate check and the replacement number come from a separate
                        // helper, outside dbCon. A taken manual code is swapped for a fresh one
                        // before numbering below.
                        bool isDuplicated = new csGetProduceOperation().GetRepeatCode(_DoCodeManually); if (isDuplicated) { _DoCodeManually = new csGetProduceOperation().GetProduceNumber(); }

                        #region Get Coding
                        // Shared by both summed lines. A configured coding of 5 would go on the
                        // consume debit line and on the finished credit line, while producer lines
                        // keep their own coding.
                        long Coding = 0;

                        // Config row 28 gives the coding for the summed consume and finished
                        // lines. It stays 0 when the config is unset.
                        var configs = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == 28).FirstOrDefault();
                        // Only a positive configured value replaces the default. A null, zero or
                        // negative coding leaves 0 on the summed lines.
                        if (configs.CodeConfig_Coding != null && configs.CodeConfig_Coding > 0)
                        {
                            Coding = configs.CodeConfig_Coding.Value;
                        }

                        #endregion

                        #region Rows For Send To DocEngin
                        // Rowsbed collects debit lines and Rowsbes credit lines, and both lists go
                        // to doc.Insert as built. Either can stay empty, for example when no
                        // consume row has a positive Bed amount.
                        var Rowsbed = new List<RowDoc>();
                        var Rowsbes = new List<RowDoc>();
                        // All consumed rows collapse into one debit line, rounded per row before
                        // summing. Example: 10.006 + 2.334 gives 10.01 + 2.33 = 12.34. Rounding is
                        // to even at the midpoint, so 2.345 becomes 2.34.
                        if (psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).ToList().Count > 0)
                        {
                            Rowsbed.Add(new RowDoc()
                            {
                                CodingID = Coding,
                                DebtorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).Sum(w => Math.Round(w.ProduceDetail_TotalAmountBed, 2))
                            });
                        }
                        // All finished rows collapse into one credit line, rounded the same way as
                        // the debit line.
                        if (psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).ToList().Count > 0)
                        {
                            Rowsbes.Add(new RowDoc()
                            {
                                CodingID = Coding,
                                CreditorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).Sum(w => Math.Round(w.ProduceDetail_TotalAmountBes, 2))
                            });
                        }
                        // Producer rows are not summed. Each one becomes its own line carrying its
                        // own coding and customer.
                        foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Producer).ToList())
                        {
                            Rowsbes.Add(new RowDoc()
                            {
                                CodingID = item.ProduceDetail_Coding,
                                Customer_ID = item.ProduceDetail_ProductAndCustomerID,
                                CreditorAmount = item.ProduceDetail_TotalAmountBes
                            });
                        }
                        // A producer row with both amounts positive adds one credit line and one
                        // debit line. Producer amounts are not rounded here, unlike the summed
                        // lines, although SaveProduceDetail later rounds the same list in place
                        // before storing it.
                        foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Producer).ToList())
                        {
                            Rowsbed.Add(new RowDoc()
                            {
                                CodingID = item.ProduceDetail_Coding,
                                Customer_ID = item.ProduceDetail_ProductAndCustomerID,
                                DebtorAmount = item.ProduceDetail_TotalAmountBed
                            });
                        }
                        #endregion

                        // Manual numbering. If the last active code is 41: an input of 0 gives 42,
                        // and an input of 50 keeps 50. With no active run, the input is used, or 1
                        // when it is 0.
                        decimal _lastCode = GetLastProducManullCode(dbCon);
                        // A 0 from GetLastProducManullCode covers both "no active run" and a
                        // failed query, and in either case the else branch applies.
                        if (_lastCode > 0)
                        {
                            if (_DoCodeManually == 0)
                            {
                                // The header and the local variable both take the next number. The
                                // header value is what doc.Insert, BillNumber and dc1 read later.
                                _Prho.ProduceDocHeader_CodeDocManually = _lastCode + 1;
                                _DoCodeManually = _lastCode + 1;
                            }
                            else
                            {
                                _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                            }
                        }
                        else
                        {
                            _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually > 0 ? _DoCodeManually : 1;
                        }
                        // The header is only queued here. It gets its ID at the SubmitChanges
                        // after SaveProduceDetail.
                        dbCon.ProduceDocHeaders.InsertOnSubmit(_Prho);
                        // BillNumber carries the manual code chosen above.
                        AccountingDataContext.AccountingDocument Accmain = new AccountingDataContext.AccountingDocument()
                        {
                            AccountingDocument_USID = _Prho.ProduceDocHeader_USID ?? SharedClassStatic.USID,
                            AccountingDocument_ReferID = (int)SearchReferIDType.ProduceDoc,
                            AccountingDocument_DocumentType = documentTypeID > 0 ? documentTypeID : (int)AccountingDocumentType.TemporaryDocument,
                            AccountingDocument_DateDoc = _Prho.ProduceDocHeader_Date,
                            AccountingDocument_DateSet = _Prho.ProduceDocHeader_DateSet,
                            AccountingDocument_Recycle = false,
                            AccountingDocument_BillNumber = _Prho.ProduceDocHeader_CodeDocManually

                        };
                        // Detail rows, stock updates, attributes and serials are queued on the
                        // same context.
                        SaveProduceDetail(dbCon, psubptod, _Prho);
                        // Submitting here assigns ProduceDocHeader_ID, which the slips, the havale
                        // links and AccountingDocument_Number below all need.
                        dbCon.SubmitChanges();
                        // The manual code must print as a whole number. int.Parse of its text in
                        // the call below throws on text such as 12.5, and the catch then returns
                        // (0, 0) with the scope rolled back.
                        int ldocid2;
                        // A positive return counts as success. ldocid2 receives the new document
                        // id, and both must be positive before the transaction completes.
                        dc2 = doc.Insert(Accmain, Rowsbed, Rowsbes, (int)SearchReferIDType.ProduceDoc, int.Parse(_Prho.ProduceDocHeader_CodeDocManually.ToString()), 0, _Prho.ProduceDocHeader_Date.Value, DateTime.Now, "" + Lang.ChangLanguage("Fixed.Tolid", "تولید") + " به شرح " + (_Prho.ProduceDocHeader_Description), out ldocid2, null, documentTypeID, dbCon);
                        // Uses the header ID generated by the submit above.
                        Accmain.AccountingDocument_Number = _Prho.ProduceDocHeader_ID;
                        // A dc2 that is not positive skips the slips, the links and Complete().
                        // The header, details and stock moves submitted above then roll back when
                        // the scope is disposed.
                        if (dc2 > 0)
                        {

                            // The two slips are written only when this user option is on.
                            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.UsedSalesConnectingToafterproduct, dbCon))
                            {
                                // Read once here for the check. Each slip below reads the same
                                // option again to get its own customer.
                                var DefaultCustomer = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_DefaultCustomer((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.SalesDefaultCustomer, dbCon);
                                // Without a default customer the slip cannot be written. Returning
                                // here leaves the scope incomplete, so the header and document
                                // inserted above roll back.
                                if (DefaultCustomer == 0)
                                {
                                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.For", "ابتدا مشتری پیش فرض را از قسمت تنظیمات انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    return new Tuple<decimal, decimal>(0, 0);
                                }


                                // Producer rows are left out because they are customers, not
                                // stock. Document_ID carries the row type so the list can be split
                                // between the two slips.
                                var list_ClassFactorDetail = new List<ClassFactorDetail>();
                                // FactorDetail_TotalAmount takes the Bed amount when it is
                                // positive and the Bes amount otherwise, so a row with Bed 0 and
                                // Bes 250 carries 250. SaveProduceDetail already ran, so these
                                // amounts are rounded.
                                list_ClassFactorDetail = psubptod.Where(w => w.ProduceDetail_ProductAndCustomerType != (int)ProduceDocDetailType.Producer).Select(pr => new ClassFactorDetail()
                                {
                                    FactorDetail_ProductCode = pr.ProduceDetail_ProductAndCustomerCode,
                                    FactorDetail_ProductID = pr.ProduceDetail_ProductAndCustomerID,
                                    DisplayCount = pr.ProduceDetail_Count,
                                    FactorDetail_Count = pr.ProduceDetail_Count,
                                    FactorDetail_Description = pr.ProduceDetail_Description,
                                    ExpireDate = pr.ExpireDate,
                                    FactorDetail_Fee = pr.ProduceDetail_Fee,
                                    FactorDetail_ProduceID = _Prho.ProduceDocHeader_ID,
                                    FactorDetail_StoreID = pr.ProduceDetail_StoreID,
                                    FactorDetail_TotalAmount = pr.ProduceDetail_TotalAmountBed > 0 ? pr.ProduceDetail_TotalAmountBed : pr.ProduceDetail_TotalAmountBes,
                                    lstSerial = pr.lstSerial,
                                    Document_ID = pr.ProduceDetail_ProductAndCustomerType,
                                }).ToList();
                                // Slip numbers are counted per refer type, so the consume and
                                // finished slips each follow their own sequence. If 17 is the
                                // highest active consume slip, this one becomes 18, whatever the
                                // finished slips hold.
                                var fishid = GetFishID(dbCon, (int)SearchReferIDType.HavaleProduce);
                                // GetFishID returns 0 only when its query threw. Returning here
                                // rolls the whole run back.
                                if (fishid == 0) { return new Tuple<decimal, decimal>(0, 0); }
                                // The consume slip is tied to the run through Havale_ProduceID
                                // plus its refer type. DeleteDocumentProduce and
                                // EditProduceDocument use those same keys to find it again. It
                                // carries no invoice and uses the default customer.
                                AccountingDataContext.Havale havale = new AccountingDataContext.Havale();
                                havale.Havale_CompanyID = SharedClassStatic.CompanyID;
                                havale.Havale_CustomerID = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_DefaultCustomer((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.SalesDefaultCustomer, dbCon);
                                havale.Havale_Date = _Prho.ProduceDocHeader_Date;
                                havale.Havale_DateSet = DateTime.Now;
                                havale.Havale_Description = _Prho.ProduceDocHeader_Description;
                                havale.Havale_FactorID = null;
                                havale.Havale_ProduceID = _Prho.ProduceDocHeader_ID;
                                havale.Havale_FishID = fishid;
                                havale.Havale_Recycle = false;
                                havale.Havale_ReferID = (int)SearchReferIDType.HavaleProduce;
                                havale.Havale_isTransfer = false;
                                havale.Havale_isReturn = false;
                                havale.Havale_USID = SharedClassStatic.USID;
                                // Only Consume rows go on this slip.
                                var HavaleID = new InsertEditHavaleAndStore().SaveHavale(havale, list_ClassFactorDetail.Where(w => w.Document_ID == (int)ProduceDocDetailType.Consume).ToList(), false, (int)HavaleProduceType.True, dbCon);


                                //حواله

                                var fishidh = GetFishID(dbCon, (int)SearchReferIDType.HavalehProduce);
                                // Same failure rule as the first slip.
                                if (fishidh == 0) { return new Tuple<decimal, decimal>(0, 0); }
                                // The finished slip is built like the first one, but with the
                                // HavalehProduce refer type and its own slip number from the
                                // second GetFishID call.
                                AccountingDataContext.Havale havaleh = new AccountingDataContext.Havale();
                                havaleh.Havale_CompanyID = SharedClassStatic.CompanyID;
                                havaleh.Havale_CustomerID = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_DefaultCustomer((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.SalesDefaultCustomer, dbCon);
                                havaleh.Havale_Date = _Prho.ProduceDocHeader_Date;
                                havaleh.Havale_DateSet = DateTime.Now;
                                havaleh.Havale_Description = _Prho.ProduceDocHeader_Description;
                                havaleh.Havale_FactorID = null;
                                havaleh.Havale_ProduceID = _Prho.ProduceDocHeader_ID;
                                havaleh.Havale_FishID = fishidh;
                                havaleh.Havale_Recycle = false;
                                havaleh.Havale_ReferID = (int)SearchReferIDType.HavalehProduce;
                                havaleh.Havale_isTransfer = false;
                                havale.Havale_isReturn = false;
                                havaleh.Havale_USID = SharedClassStatic.USID;
                                // Only Finished rows go on this second slip.
                                var HavalehID = new InsertEditHavaleAndStore().SaveHavale(havaleh, list_ClassFactorDetail.Where(w => w.Document_ID == (int)ProduceDocDetailType.Finished).ToList(), false, (int)HavalehProduceType.True, dbCon);
                            }




                            // The accounting document ID exists only after doc.Insert, so the
                            // header is updated afterwards.
                            _Prho.ProduceDocHeader_AccountingDocId = Accmain.AccountingDocument_ID;
                            dbCon.SubmitChanges();


                            // When the run was started from a havale, that havale's rows for the
                            // first consumed product are stamped with this run's ID.
                            if (_Prho.ProduceDocHeader_HavaleID != null && _Prho.ProduceDocHeader_HavaleID > 0)
                            {
                                // Only the first Consume row's product is used. With no Consume
                                // row, FirstOrDefault yields the default value of the ID's type,
                                // no havale row matches, and nothing is stamped.
                                var productid = psubptod.Where(w => w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).Select(w => w.ProduceDetail_ProductAndCustomerID).FirstOrDefault();
                                // The query is deferred and runs when the loop enumerates it. It
                                // does not filter on ProduceID, so matching rows stamped by an
                                // earlier run are stamped again with this run.
                                var havaleDetailFormolRest = dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleID == _Prho.ProduceDocHeader_HavaleID && w.HavaleDetail_ProductID == productid);
                                foreach (var item in havaleDetailFormolRest)
                                {
                                    item.HavaleDetail_ProduceID = _Prho.ProduceDocHeader_ID;
                                    
                                }
                                // Submitted before the check below. That check queries the
                                // database, which would otherwise still show these rows as
                                // unlinked.
                                dbCon.SubmitChanges();





                                // Once no row of the havale is left without a run, a type 3 link
                                // is written. DeleteDocumentProduce removes the same type 3 link.
                                var havaleDetailUnlinked = dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleID == _Prho.ProduceDocHeader_HavaleID && (w.HavaleDetail_ProduceID == null || w.HavaleDetail_ProduceID == 0)).ToList();
                                // Null and 0 both count as unlinked, which matches the 0 that
                                // DeleteDocumentProduce writes back. Example: a havale with three
                                // rows, two stamped by earlier runs and the third by this run, has
                                // none unlinked and gets the link.
                                if (havaleDetailUnlinked.Count == 0)
                                {
                                    AccountingDataContext.HavaleFactorProduce havpro2 = new AccountingDataContext.HavaleFactorProduce()
                                    {
                                        HavaleFactorProduce_HavaleID = _Prho.ProduceDocHeader_HavaleID,
                                        HavaleFactorProduce_ProduceID = _Prho.ProduceDocHeader_ID,
                                        HavaleFactorProduce_Type = 3

                                    };

                                    dbCon.HavaleFactorProduces.InsertOnSubmit(havpro2);

                                    // Written at once, inside the same transaction as the run that
                                    // completed the havale.
                                    dbCon.SubmitChanges();
                                }

                            }




                            // This is the only place the transaction completes. Any other path
                            // rolls back.
                            if (_Prho.ProduceDocHeader_ID > 0 && ldocid2 > 0)
                            {
                                dbCon.SubmitChanges();

                                #region Edit PishProduce Detail

                                // An order detail can point at two runs. The first run fills
                                // ProduceID and a second run fills ProduceID2.
                                if (_PishProduceID > 0)
                                {
                                    var pishproproduce = dbCon.PishProduceDetails.Where(p => p.PishProduceDetail_ID == _PishProduceID).FirstOrDefault();
                                    // Example: an order detail whose ProduceID is 12 gets this run
                                    // in ProduceID2, and one whose ProduceID is 0 or null gets it
                                    // in ProduceID. A third run overwrites ProduceID2.
                                    if (pishproproduce.PishProduceDetail_ProduceID > 0)
                                        pishproproduce.PishProduceDetail_ProduceID2 = _Prho.ProduceDocHeader_ID; else
                                        pishproproduce.PishProduceDetail_ProduceID = _Prho.ProduceDocHeader_ID;
                                   

                                    dbCon.SubmitChanges();
                                }

                                #endregion


                                // Complete() must follow every SubmitChanges in the scope.
                                // Anything submitted after it would not be part of the commit.
                                tranScop.Complete();


                                // dc1 reports the code actually stored. It can differ from the
                                // caller's input after a duplicate swap, or when 0 was passed and
                                // the next number was taken.
                                dc1 = _Prho.ProduceDocHeader_CodeDocManually != null ? (decimal)_Prho.ProduceDocHeader_CodeDocManually : 0;

                            }
                            else
                            {
                                // The header ID or the document ID is missing, so both results are
                                // zeroed and the scope is disposed without Complete().
                                dc1 = 0;
                                dc2 = 0;
                            }

                        }
                        else
                        {
                            // doc.Insert did not report success, so both results are zeroed and
                            // nothing is committed.
                            dc1 = 0;
                            dc2 = 0;
                        }


                    }

                }
                // Runs after the transaction scope is disposed, so it is outside the transaction.
                // It is skipped when an early return or an exception happened first. The date
                // argument is one hundred years ahead.
                SharedClassStatic.gartevel_dbGartevel7_Shared.sp_UpdateProductLastFee(DateTime.Now.AddYears(100), _Prho.ProduceDocHeader_ID, false);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. By now the scope has been disposed, so an
                // exception thrown inside it rolls the run back, and dc1 and dc2 keep the values
                // they held when it was thrown.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return new Tuple<decimal, decimal>(dc1, dc2);
        }



        /// <summary>
        /// Next slip number for a refer type: the highest among non-recycled slips plus 1 (highest
        /// 17 gives 18), or 1 when there are none. A result of 0 means the query threw.
        /// </summary>
        private decimal GetFishID(AccountingDataContext.AccountingDataContextDataContext dbCon, int referid)
        {
            // Stays 0 when the query throws, and every caller treats that 0 as failure.
            decimal fishid = 0;

            try
            {
                // Recycled slips are ignored, so if a recycled slip held the top number, that
                // number can be handed out again. Max over the nullable column yields null when no
                // slip matches, which is the empty case below.
                var qFishID = dbCon.Havales.Where(w => (w.Havale_Recycle == false || w.Havale_Recycle == null)
                && w.Havale_ReferID == referid).Max(m => m.Havale_FishID);

                if (qFishID != null)
                {
                    fishid = qFishID.Value + 1;
                }
                else
                {
                    fishid = 1;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The 0 return is the only failure signal.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return fishid;
        }

        /// <summary>
        /// Highest manual code among non-recycled runs, or 0 when there are none or on error. When
        /// dbCon is null, it opens and disposes its own context.
        /// </summary>
        public decimal GetLastProducManullCode(AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            // Stays 0 for an empty table, when every active code is null, and on error.
            decimal _lastCode = 0;
            try
            {
                // The using statement assigns the parameter itself, so the context opened here is
                // disposed when the block ends, and the caller's reference is not involved.
                if (dbCon == null)
                {
                    using (dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // Any is checked first so that Max runs only on a non-empty set. The ?? 0
                        // still covers a set whose codes are all null.
                        if (dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null).Any())
                        {
                            _lastCode = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null).Max(p => p.ProduceDocHeader_CodeDocManually) ?? 0;
                        }
                    }
                }
                else
                {
                    // On the caller's context the query runs inside the caller's transaction. It
                    // sees what the caller has already submitted, such as a run recycled moments
                    // earlier by an edit.
                    if (dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null).Any())
                    {
                        _lastCode = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null).Max(p => p.ProduceDocHeader_CodeDocManually) ?? 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The caller gets 0, which the numbering treats the same as
                // an empty table.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return _lastCode;

        }
        /// <summary>
        /// Writes one detail row per input and moves stock for non-producer rows. It changes the
        /// caller's list in place: amounts are rounded to 2 places, and a fee of 0 becomes 1.
        /// </summary>
        private void SaveProduceDetail(AccountingDataContext.AccountingDataContextDataContext dbCon, List<csProduceDetail> psubptod, AccountingDataContext.ProduceDocHeader _Prho)
        {
            try
            {
                // One InsertEditFactor instance serves the stock update of every row.
                InsertEditFactor editIns = new InsertEditFactor();
                // Rows are handled in list order, and each iteration submits. If an exception hits
                // partway, earlier rows are already submitted inside the caller's transaction, and
                // the rethrow below lets the caller roll them back.
                for (int i = 0; i < psubptod.Count; i++)
                {
                    // Rounding happens before the row is built, so the stored amount, the Bed or
                    // Bes type and the stock flag all see rounded values. Example: Bed 0.004
                    // rounds to 0, so that row is typed Bes and passes true as the stock flag.
                    psubptod[i].ProduceDetail_TotalAmountBes = Math.Round(psubptod[i].ProduceDetail_TotalAmountBes, 2);
                    psubptod[i].ProduceDetail_TotalAmountBed = Math.Round(psubptod[i].ProduceDetail_TotalAmountBed, 2);
                    // A fee of 0 is stored as 1, not 0.
                    psubptod[i].ProduceDetail_Fee = psubptod[i].ProduceDetail_Fee == 0 ? 1 : Math.Round(psubptod[i].ProduceDetail_Fee, 2);
                    // The row attaches through the ProduceDocHeader association, so it is inserted
                    // with the header without an explicit InsertOnSubmit.
                    AccountingDataContext.ProduceDocDetail CurrentRow = new AccountingDataContext.ProduceDocDetail
                    {
                        ProduceDocHeader = _Prho,
                        ProduceDocDetail_ProductOrCustomerID = psubptod[i].ProduceDetail_ProductAndCustomerID,
                        ProduceDocDetail_Date = _Prho.ProduceDocHeader_Date,
                        ProduceDocDetail_DateSet = DateTime.Now,
                        ProduceDocDetail_Description = psubptod[i].ProduceDetail_Desc,
                        ProduceDocDetail_QTY = psubptod[i].ProduceDetail_Count,
                        ProduceDocDetail_TypeContent = psubptod[i].ProduceDetail_ProductAndCustomerType.Value,
                        ProduceDocDetail_TypeBedBes = psubptod[i].ProduceDetail_TotalAmountBed == 0 ? (int)GeneralEnumType.ProducBes : (int)GeneralEnumType.ProducBed,
                        ProduceDocDetail_Amount = psubptod[i].ProduceDetail_TotalAmountBes == 0 ? Math.Round(psubptod[i].ProduceDetail_TotalAmountBed, 2) : Math.Round(psubptod[i].ProduceDetail_TotalAmountBes, 2),
                        ProduceDocDetail_StoreId = psubptod[i].ProduceDetail_StoreID,
                        ProduceDocDetail_Recycle = false,
                        ProduceDocDetail_USID = _Prho.ProduceDocHeader_USID
                    };
                    // Submitting per row gives ProduceDocDetail_ID a value.
                    // SaveProductAttributeDynamic reads that ID, so this submit must come before
                    // it.
                    dbCon.SubmitChanges();

                    #region add ProduceDocDetailAttribute
                    // Attributes are written only for rows that carry some. They are linked
                    // through the row ID that the submit above produced.
                    if (psubptod[i].lstAttributeDynamic != null && psubptod[i].lstAttributeDynamic.Count > 0)
                    {
                        SaveProductAttributeDynamic(psubptod[i].lstAttributeDynamic, (int)SearchReferIDType.ProduceDocDetail, CurrentRow, dbCon);
                    }
                    #endregion
                    #region add ProductSerial
                    // Rows with no Bes amount use the ProduceDoc refer id, and all others use 49.
                    // The serial expire date is set to the run date, or to now when the run has no
                    // date.
                    if (psubptod[i].lstSerial != null && psubptod[i].lstSerial.Count > 0)
                        SaveProductSerial(psubptod[i].lstSerial, psubptod[i].ProduceDetail_TotalAmountBes == 0 ? (int)SearchReferIDType.ProduceDoc : 49, _Prho.ProduceDocHeader_Date ?? DateTime.Now, CurrentRow, dbCon);
                    #endregion

                    // Producer rows are customers and leave stock untouched.
                    if (psubptod[i].ProduceDetail_ProductAndCustomerType != (int)ProduceDocDetailType.Producer)
                    {
                        // Filled only by the lookup below. When it stays empty, the stock update
                        // receives the incoming attribute list instead, which may itself be null.
                        List<csDynamicAttributeProduct> DynamicAttribute = new List<csDynamicAttributeProduct>();
                        if (psubptod[i].lstAttributeDynamic != null && psubptod[i].lstAttributeDynamic.Count > 0)
                        {
                            foreach (var itematt in psubptod[i].lstAttributeDynamic)
                            {
                                // Attribute IDs are looked up only when the first entry lacks one.
                                // Otherwise the incoming list is passed through unchanged.
                                if (psubptod[i].lstAttributeDynamic.FirstOrDefault().AttributeID == 0)
                                {
                                    // One query runs per attribute value. If a value ID has no
                                    // match, queryatt is null, the property access throws, and the
                                    // catch below rethrows.
                                    var queryatt = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.AttributeVauleID).FirstOrDefault();
                                    DynamicAttribute.Add(new csDynamicAttributeProduct()
                                    {
                                        AttributeID = queryatt.AttributeVlue_Attribute_ID ?? 0,
                                        AttributeVauleID = itematt.AttributeVauleID
                                    });
                                }
                            }
                        }
                        // The flag is true for rows with no Bed amount. The count is the row's
                        // quantity in its own store.
                        editIns.UpdateStoreProduct(dbCon, psubptod[i].ProduceDetail_TotalAmountBed == 0, int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerID.ToString())
                            , psubptod[i].ProduceDetail_StoreID
                            , psubptod[i].ProduceDetail_Count,
                          _Prho.ProduceDocHeader_USID ?? SharedClassStatic.USID, DateTime.Now, DynamicAttribute != null && DynamicAttribute.Count > 0 ? DynamicAttribute : psubptod[i].lstAttributeDynamic
                            );
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other helpers here, this one rethrows after logging, so one failing
                // row aborts the whole save. SaveProduceDocument's catch then returns (0, 0), and
                // its scope rolls back.
                SharedDLL.ClassExceptions.exeption(ex, "");
                throw;
            }
        }

        /// <summary>
        /// Queues serials linked to the detail row. The caller must submit. The factor date is
        /// stored as the expire date.
        /// </summary>
        public void SaveProductSerial(List<csProductSerial> lstSerial, int ReferID, DateTime factorDate, AccountingDataContext.ProduceDocDetail ProduceRow, AccountingDataContext.AccountingDataContextDataContext DbCon)
        {
            try
            {
                // Each serial is linked through the ProduceDocDetail association, so the row's key
                // is filled in when both are submitted. ReferID is stored as given;
                // SaveProduceDetail passes either ProduceDoc or 49.
                var list_ProductSerial = lstSerial.Select(s => new AccountingDataContext.ProductSerial()
                {
                    ProduceDocDetail = ProduceRow,
                    ProductSerial_ID = s.SerialID,
                    ProductSerial_ReferID = ReferID,
                    ProductSerial_Serial = s.Serial,
                    ProductSerial_ExpireDate = factorDate,
                    ProductSerial_Recycle = false,
                    ProductSerial_ProductID = s.ProductID,
                    ProductSerial_DateSet = DateTime.Now
                }).ToList();

                // Queued only. Inside SaveProduceDetail they go out with the next row's submit, or
                // with the caller's submit for the last row.
                DbCon.ProductSerials.InsertAllOnSubmit(list_ProductSerial);
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a failed serial list does not stop the surrounding
                // save.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Queues attribute links for a document detail row. The row must already have its ID, and
        /// the caller must submit.
        /// </summary>
        public void SaveProductAttributeDynamic(List<csDynamicAttributeProduct> lstAttribute, int ReferID, AccountingDataContext.ProduceDocDetail FactorRow, AccountingDataContext.AccountingDataContextDataContext DbCon)
        {
            try
            {
                // The key is read from FactorRow.ProduceDocDetail_ID at this moment, not through
                // an association. A row that has not been submitted yet would give its default ID.
                var list_FactorAttributepro = lstAttribute.Select(s => new AccountingDataContext.ProduceDocDetailAttribute()
                {
                    ProduceDocDetailAttribute_FacrorDetailID = FactorRow.ProduceDocDetail_ID,
                    ProduceDocDetailAttribute_AttributeValueID = s.AttributeVauleID,
                    ProduceDocDetailAttribute_Recycle = false
                }).ToList();
                // Queued only. The caller's next submit writes these links.
                DbCon.ProduceDocDetailAttributes.InsertAllOnSubmit(list_FactorAttributepro);
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a failed attribute list does not stop the caller.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same as the previous method, but for formula detail rows.
        /// </summary>
        public void SaveProductAttributeDynamicFormul(List<csDynamicAttributeProduct> lstAttribute, int ReferID, AccountingDataContext.ProduceDetail FactorRow, AccountingDataContext.AccountingDataContextDataContext DbCon)
        {
            try
            {
                // The same rule applies to formula detail rows: ProduceDetail_ID must already be
                // set. SaveProduceSub and EditFormolProduce submit each row before calling this.
                var list_FactorAttributepro = lstAttribute.Select(s => new AccountingDataContext.ProduceDetailAttribute()
                {
                    ProduceDetailAttribute_FacrorDetailID = FactorRow.ProduceDetail_ID,
                    ProduceDetailAttribute_AttributeValueID = s.AttributeVauleID,
                    ProduceDetailAttribute_Recycle = false
                }).ToList();
                // Queued only. Both callers submit right after this call.
                DbCon.ProduceDetailAttributes.InsertAllOnSubmit(list_FactorAttributepro);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
        #region Save Produce
        /// <summary>
        /// Saves a production formula: a header, its input rows (with attributes), optional extra
        /// rows, and tags. There is no transaction scope, so rows submitted before an exception
        /// stay in the database.
        /// </summary>
        public bool SaveProduceSub(List<csProduceDetail> psubptod, string _Title, List<csProduceDetail> psproduc = null, List<csTag> TagList = null)
        {
            // Stays false until every submit below has returned.
            bool output = false;


            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {




                    // The formula header. Within this method ProduceHeader_Code is 0, and
                    // ProduceHeader_Date is the save time, not a run date.
                    AccountingDataContext.ProduceHeader ProduceH = new AccountingDataContext.ProduceHeader();


                    ProduceH.ProduceHeader_Code = 0;
                    // TypeMode Formul separates these headers from the MultiProduce headers that
                    // SaveMultiProduceSub writes to the same table.
                    ProduceH.ProduceHeader_TypeMode = (int)TipProduce.Formul;
                    ProduceH.ProduceHeader_Date = DateTime.Now;
                    ProduceH.ProduceHeader_DateSet = DateTime.Now;
                    ProduceH.ProduceHeader_Recycle = false;
                    ProduceH.ProduceHeader_Title = _Title;
                    ProduceH.ProduceHeader_USID = SharedClassStatic.USID;
                    dbCon.ProduceHeaders.InsertOnSubmit(ProduceH);

                    // Input rows are written one at a time with two submits each: the first gives
                    // the row its ID, and the second writes its attributes.
                    for (int i = 0; i < psubptod.Count; i++)
                    {
                        AccountingDataContext.ProduceDetail ProduceDetail = new AccountingDataContext.ProduceDetail();

                        // The association links the row to the header, so the first row's submit
                        // also writes the header and gives it its ID.
                        ProduceDetail.ProduceHeader = ProduceH;
                        ProduceDetail.ProduceDetail_Creditor = psubptod[i].ProduceDetail_TotalAmountBes;
                        ProduceDetail.ProduceDetail_DateSet = DateTime.Now;
                        ProduceDetail.ProduceDetail_Debtor = psubptod[i].ProduceDetail_TotalAmountBed;
                        ProduceDetail.ProduceDetail_fee = psubptod[i].ProduceDetail_Fee;
                        // Count passes through its text into a double. ToString and double.Parse
                        // both use the current culture, so the value comes back intact.
                        ProduceDetail.ProduceDetail_QTY = double.Parse(psubptod[i].ProduceDetail_Count.ToString());
                        ProduceDetail.ProduceDetail_Type = psubptod[i].ProduceDetail_ProductAndCustomerType;
                        ProduceDetail.ProduceDetail_Description = psubptod[i].ProduceDetail_Desc;
                        ProduceDetail.ProduceDetail_StoreID = psubptod[i].ProduceDetail_StoreID;
                        ProduceDetail.ProduceDetail_Recycle = false;
                        ProduceDetail.ProduceDetail_Order = psubptod[i].ProduceDetail_Order;
                        ProduceDetail.ProduceDetail_USID = SharedClassStatic.USID;
                        // The ID passes through its text into int.Parse. Empty or fractional text
                        // throws, and the catch ends the save with the rows already submitted left
                        // in place.
                        ProduceDetail.ProduceDetail_ProductOrCustomerID = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerID.ToString());

                        dbCon.ProduceDetails.InsertOnSubmit(ProduceDetail);
                        // The submit gives ProduceDetail_ID its value before attributes are
                        // attached to the row.
                        dbCon.SubmitChanges();

                        if (psubptod[i].lstAttributeDynamic != null && psubptod[i].lstAttributeDynamic.Count > 0) { SaveProductAttributeDynamicFormul(psubptod[i].lstAttributeDynamic, (int)SearchReferIDType.ProduceDocDetail, ProduceDetail, dbCon); }

                        // Writes this row's attribute links before the next row starts.
                        dbCon.SubmitChanges();
                    }

                    // psproduc is optional, and null skips the extra rows.
                    if (psproduc != null)
                    {
                        for (int j = 0; j < psproduc.Count; j++)
                        {
                            AccountingDataContext.ProduceDetail ProduceDetailb = new AccountingDataContext.ProduceDetail();

                            ProduceDetailb.ProduceHeader = ProduceH;
                            ProduceDetailb.ProduceDetail_Creditor = psproduc[j].ProduceDetail_TotalAmountBes;
                            ProduceDetailb.ProduceDetail_DateSet = DateTime.Now;
                            ProduceDetailb.ProduceDetail_Debtor = psproduc[j].ProduceDetail_TotalAmountBed;
                            ProduceDetailb.ProduceDetail_fee = psproduc[j].ProduceDetail_Fee;
                            ProduceDetailb.ProduceDetail_QTY = double.Parse(psproduc[j].ProduceDetail_Count.ToString());
                            ProduceDetailb.ProduceDetail_Type = psproduc[j].ProduceDetail_ProductAndCustomerType;
                            ProduceDetailb.ProduceDetail_Description = psproduc[j].ProduceDetail_Desc;
                            ProduceDetailb.ProduceDetail_StoreID = psproduc[j].ProduceDetail_StoreID;
                            ProduceDetailb.ProduceDetail_Recycle = false;
                            ProduceDetailb.ProduceDetail_Order = psproduc[j].ProduceDetail_Order;
                            ProduceDetailb.ProduceDetail_USID = SharedClassStatic.USID;
                            ProduceDetailb.ProduceDetail_ProductOrCustomerID = int.Parse(psproduc[j].ProduceDetail_ProductAndCustomerID.ToString());

                            // The extra rows carry no attributes, so they are submitted together
                            // at the end.
                            dbCon.ProduceDetails.InsertOnSubmit(ProduceDetailb);
                        }
                    }

                    // Writes the extra rows. When psubptod is empty, this is also the submit that
                    // writes the header.
                    dbCon.SubmitChanges();

                    // Tags are optional, and null skips them.
                    if (TagList != null)
                    {
                        foreach (csTag item in TagList)
                        {
                            AccountingDataContext.TagMap tagMap = new AccountingDataContext.TagMap();
                            // ProduceH.ID is known only after the submit above.
                            tagMap.TagMap_TableID = ProduceH.ID;
                            tagMap.TagMap_TagID = item.Tag_ID;
                            tagMap.TagMap_Type = (int)csTagEnum.Produce;
                            dbCon.TagMaps.InsertOnSubmit(tagMap);
                        }
                        // One submit writes all tag links.
                        dbCon.SubmitChanges();
                    }

                    output = true;


                }



            }
            catch (Exception ex)
            {
                // Logged. output is still false, and rows already submitted stay in the database.
                SharedDLL.ClassExceptions.exeption(ex, "");
                return output;
            }

            return output;


        }
        #endregion
        #region Save Multi Produce
        /// <summary>
        /// Saves a multi-stage layout. Each item becomes a formula header plus a positioned detail,
        /// and the parent to child links become navigation rows. Everything goes in one
        /// SubmitChanges, so LINQ resolves all keys in order.
        /// </summary>
        public void SaveMultiProduceSub(List<csListMultiProduc> Mp, string _titleMain)
        {
            // Each itemsetting holds one parent and child code pair. The second pass adds the two
            // detail objects for that pair.
            List<itemsetting> lstitemsetting = new List<itemsetting>();
            AccountingDataContext.MultiProduceHeader MultiProduceH;
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // First pass: collect each parent code and child code pair. The entity objects
                    // are filled in during the second pass.
                    for (int i = 0; i < Mp.Count; i++)
                    {
                        // ChildCodeItem must not be null. Example: item A with children B and C
                        // adds pairs (A, B) and (A, C), and an item with no children adds no pair.
                        if (Mp[i].ChildCodeItem.Count > 0)
                        {
                            for (int j = 0; j < Mp[i].ChildCodeItem.Count; j++)
                            {
                                itemsetting ct = new itemsetting();
                                // CodeItem is nullable and read through Value. An item without a
                                // code throws, and the catch ends the save before anything is
                                // submitted.
                                ct.codek = Mp[i].CodeItem.Value;
                                ct.codekch = Mp[i].ChildCodeItem[j].ChildCodeItem;
                                lstitemsetting.Add(ct);
                            }
                        }
                    }
                    // The header object is created even for an empty list, but it is queued only
                    // when the list has items.
                    MultiProduceH = new AccountingDataContext.MultiProduceHeader();
                    // With no items, no header is queued and nothing is submitted.
                    if (Mp.Count > 0)
                    {
                        MultiProduceH.MultiProduceHeader_DateSet = DateTime.Now;
                        MultiProduceH.MultiProduceHeader_Recycle = false;
                        MultiProduceH.MultiProduceHeader_RecycleDateSet = DateTime.Now;
                        MultiProduceH.MultiProduceHeader_Title = _titleMain;
                        MultiProduceH.MultiProduceHeader_USID = SharedClassStatic.USID;
                        dbCon.MultiProduceHeaders.InsertOnSubmit(MultiProduceH);
                    }




                    for (int i = 0; i < Mp.Count; i++)
                    {
                        // Every item gets its own formula header of type MultiProduce, titled with
                        // the item's title.
                        AccountingDataContext.ProduceHeader ProduceH = new AccountingDataContext.ProduceHeader();


                        ProduceH.ProduceHeader_Code = 0;
                        ProduceH.ProduceHeader_TypeMode = (int)TipProduce.MultiProduce;
                        ProduceH.ProduceHeader_Date = DateTime.Now;
                        ProduceH.ProduceHeader_DateSet = DateTime.Now;
                        ProduceH.ProduceHeader_Recycle = false;
                        ProduceH.ProduceHeader_Title = Mp[i].Titlemul;
                        ProduceH.ProduceHeader_USID = SharedClassStatic.USID;
                        dbCon.ProduceHeaders.InsertOnSubmit(ProduceH);
                        // The layout detail stores the item's left and top position. It joins the
                        // item's formula header to the layout header through its two associations.
                        AccountingDataContext.MultiProduceDetail mpDetail = new AccountingDataContext.MultiProduceDetail();
                        mpDetail.MultiProduceDetail_DateSet = DateTime.Now;
                        mpDetail.MultiProduceHeader = MultiProduceH;
                        mpDetail.MultiProduceDetail_Recycle = false;
                        mpDetail.MultiProduceDetail_Title = Mp[i].Titlemul;
                        mpDetail.MultiProduceDetail_USID = SharedClassStatic.USID;
                        mpDetail.MultiProduceDetail_Left = Mp[i].leftp;
                        mpDetail.MultiProduceDetail_Top = Mp[i].topp;
                        mpDetail.ProduceHeader = ProduceH;
                        dbCon.MultiProduceDetails.InsertOnSubmit(mpDetail);
                        Mp[i].ContentOfItem = MultiProduceH.MultiProduceHeader_ID.ToString();
                        // The detail just created is attached to every pair where this item is the
                        // parent, and to every pair where it is the child.
                        var CurrentFactrorDetailNanigation = lstitemsetting.Where(w => w.codek == Mp[i].CodeItem).ToList();
                        var CurrentFactrorDetailNanigationd = lstitemsetting.Where(w => w.codekch == Mp[i].CodeItem).ToList();
                        // Example with pairs (A, B) and (A, C): handling A sets cobj on both
                        // pairs, handling B sets cobjch on the first, and handling C sets cobjch
                        // on the second.
                        foreach (var item in CurrentFactrorDetailNanigationd)
                        {
                            item.cobjch = mpDetail;
                        }
                        foreach (var item in CurrentFactrorDetailNanigation)
                        {
                            item.cobj = mpDetail;
                        }

                        // obj must hold a List<csProduceDetail>; anything else makes the as cast
                        // yield null, and Count throws. Unlike formula rows, these rows carry no
                        // order and no attributes.
                        for (int j = 0; j < (Mp[i].obj as List<csProduceDetail>).Count; j++)
                        {

                            AccountingDataContext.ProduceDetail ProduceDetailb = new AccountingDataContext.ProduceDetail();
                            ProduceDetailb.ProduceHeader = ProduceH;
                            ProduceDetailb.ProduceDetail_ProductOrCustomerID = int.Parse((Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_ProductAndCustomerID.ToString());
                            ProduceDetailb.ProduceDetail_Creditor = (Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_TotalAmountBes;
                            ProduceDetailb.ProduceDetail_DateSet = DateTime.Now;
                            ProduceDetailb.ProduceDetail_Debtor = (Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_TotalAmountBed;
                            ProduceDetailb.ProduceDetail_fee = (Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_Fee;
                            ProduceDetailb.ProduceDetail_QTY = double.Parse((Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_Count.ToString());
                            ProduceDetailb.ProduceDetail_Type = (Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_ProductAndCustomerType;
                            ProduceDetailb.ProduceDetail_Description = (Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_Desc;
                            ProduceDetailb.ProduceDetail_StoreID = (Mp[i].obj as List<csProduceDetail>)[j].ProduceDetail_StoreID;
                            ProduceDetailb.ProduceDetail_Recycle = false;
                            ProduceDetailb.ProduceDetail_USID = SharedClassStatic.USID;


                            dbCon.ProduceDetails.InsertOnSubmit(ProduceDetailb);

                        }

                        // Navigation rows are queued only in the last iteration, when every pair
                        // has both of its details.
                        if (i == Mp.Count - 1)
                        {
                            // One navigation row is queued per pair. If a pair's parent or child
                            // code never appeared as an item, its object is still null here, and
                            // the row is queued with that null detail.
                            for (int ii = 0; ii < lstitemsetting.Count; ii++)
                            {
                                AccountingDataContext.MultiProduceNavigation fdtdNa = new AccountingDataContext.MultiProduceNavigation();
                                fdtdNa.MultiProduceNavigation_DateSet = DateTime.Now;
                                // MultiProduceDetail is the parent side of the pair and
                                // MultiProduceDetail1 is the child side.
                                fdtdNa.MultiProduceDetail = lstitemsetting[ii].cobj as AccountingDataContext.MultiProduceDetail;
                                fdtdNa.MultiProduceDetail1 = lstitemsetting[ii].cobjch as AccountingDataContext.MultiProduceDetail;
                                fdtdNa.MultiProduceHeader = MultiProduceH;
                                fdtdNa.MultiProduceNavigation_Recycle = false;
                                fdtdNa.MultiProduceNavigation_USID = SharedClassStatic.USID;
                                dbCon.MultiProduceNavigations.InsertOnSubmit(fdtdNa);
                            }
                        }


                    }
                    // Nothing is submitted for an empty list.
                    if (Mp.Count > 0)
                        dbCon.SubmitChanges();
                }



            }
            catch (Exception ex)
            {
                // Logged and swallowed. The method returns nothing, so the caller cannot tell that
                // the single submit failed.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Delete Produce Document
        /// <summary>
        /// Despite its name, this queues a new header, its details and stock moves, and a new
        /// accounting document, the same way as saving does. It returns (manual code, doc.Insert
        /// value), or (0, 0).
        /// </summary>
        public Tuple<decimal, decimal> DeleteProduceDocument(AccountingDataContext.ProduceDocHeader _Prho, List<csProduceDetail> psubptod, decimal _DoCodeManually, List<csConsumeProduceCount> prdQTY, int documentTypeID = (int)AccountingDocumentType.TemporaryDocument)
        {
            // Same meaning as in SaveProduceDocument: the stored code and the doc.Insert result,
            // or 0 on failure.
            decimal dc1 = 0;
            decimal dc2 = 0;

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // No duplicate code check runs here, unlike SaveProduceDocument. The given
                    // code goes straight into the numbering below.
                    using (TransactionScope tranScop = new TransactionScope())
                    {

                        #region Get Coding
                        long Coding = 0;

                        // Same config row as the save paths; when it is unset, the coding stays 0.
                        var configs = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == 28).FirstOrDefault();
                        if (configs.CodeConfig_Coding != null && configs.CodeConfig_Coding > 0)
                        {
                            Coding = configs.CodeConfig_Coding.Value;
                        }

                        #endregion

                        #region Rows For Send To DocEngin
                        var Rowsbed = new List<RowDoc>();
                        var Rowsbes = new List<RowDoc>();
                        // The sum is not rounded per row here. 10.006 + 2.334 gives 12.340, where
                        // SaveProduceDocument sends 12.34.
                        if (psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).ToList().Count > 0)
                        {
                            Rowsbed.Add(new RowDoc()
                            {
                                CodingID = Coding,
                                DebtorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).Sum(w => w.ProduceDetail_TotalAmountBed)
                            });
                        }
                        if (psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).ToList().Count > 0)
                        {
                            Rowsbes.Add(new RowDoc()
                            {
                                CodingID = Coding,
                                CreditorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).Sum(w => w.ProduceDetail_TotalAmountBes)
                            });
                        }
                        // Producer lines carry their coding and amount but no customer, unlike in
                        // SaveProduceDocument.
                        foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Producer).ToList())
                        {
                            Rowsbes.Add(new RowDoc()
                            {
                                CodingID = item.ProduceDetail_Coding,
                                CreditorAmount = item.ProduceDetail_TotalAmountBes

                            });
                        }
                        foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Producer).ToList())
                        {
                            Rowsbed.Add(new RowDoc()
                            {
                                CodingID = item.ProduceDetail_Coding,
                                DebtorAmount = item.ProduceDetail_TotalAmountBed
                            });
                        }
                        #endregion

                        #region حذف شماره دستی حسابداری
                        // Same numbering rule as SaveProduceDocument: with 41 as the last code and
                        // 0 as input, the run gets 42.
                        decimal _lastCode = GetLastProducManullCode(dbCon);
                        if (_lastCode > 0)
                        {
                            if (_DoCodeManually == 0)
                            {
                                _Prho.ProduceDocHeader_CodeDocManually = _lastCode + 1;
                                _DoCodeManually = _lastCode + 1;
                            }
                            else
                            {
                                _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                            }
                        }
                        else
                        {
                            _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually > 0 ? _DoCodeManually : 1;
                        }
                        #endregion




                        dbCon.ProduceDocHeaders.InsertOnSubmit(_Prho);
                        // In this path BillNumber is filled in after doc.Insert, not in the
                        // initializer.
                        AccountingDataContext.AccountingDocument Accmain = new AccountingDataContext.AccountingDocument()
                        {
                            AccountingDocument_USID = _Prho.ProduceDocHeader_USID ?? SharedClassStatic.USID,
                            AccountingDocument_ReferID = (int)SearchReferIDType.ProduceDoc,
                            AccountingDocument_DocumentType = documentTypeID > 0 ? documentTypeID : (int)AccountingDocumentType.TemporaryDocument,
                            AccountingDocument_DateDoc = _Prho.ProduceDocHeader_Date,
                            AccountingDocument_DateSet = _Prho.ProduceDocHeader_DateSet,
                            AccountingDocument_Recycle = false


                        };
                        // SaveProduceDetail's per-row submits write the header and its rows before
                        // doc.Insert runs.
                        SaveProduceDetail(dbCon, psubptod, _Prho);
                        int ldocid2;
                        // Passes 0 as the sixth argument and the same description text as the
                        // plain save.
                        dc2 = doc.Insert(Accmain, Rowsbed, Rowsbes, (int)SearchReferIDType.ProduceDoc, int.Parse(_Prho.ProduceDocHeader_CodeDocManually.ToString()), 0, _Prho.ProduceDocHeader_Date.Value, DateTime.Now, "" + Lang.ChangLanguage("Fixed.Tolid", "تولید") + " به شرح " + (_Prho.ProduceDocHeader_Description), out ldocid2, null, documentTypeID, dbCon);
                        // The accounting document's ID is read back from the object that
                        // doc.Insert received.
                        _Prho.ProduceDocHeader_AccountingDocId = Accmain.AccountingDocument_ID;
                        // The header ID is set at this point only because SaveProduceDetail
                        // already submitted the header. With an empty row list it is still 0 here.
                        Accmain.AccountingDocument_Number = _Prho.ProduceDocHeader_ID;
                        Accmain.AccountingDocument_BillNumber = _Prho.ProduceDocHeader_CodeDocManually;
                        // A single submit, after doc.Insert, writes the header, the details and
                        // the document links.
                        dbCon.SubmitChanges();

                        // Both the header ID and the new document ID must be positive before
                        // Complete(). Otherwise the whole insert rolls back when the scope is
                        // disposed.
                        if (_Prho.ProduceDocHeader_ID > 0 && ldocid2 > 0)
                        {

                            tranScop.Complete();


                            // dc1 is the stored manual code, as in SaveProduceDocument.
                            dc1 = _Prho.ProduceDocHeader_CodeDocManually != null ? (decimal)_Prho.ProduceDocHeader_CodeDocManually : 0;
                        }
                        else
                        {
                            dc1 = 0;
                            dc2 = 0;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The results keep the values they held when the exception
                // was thrown.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return new Tuple<decimal, decimal>(dc1, dc2);
        }

        #endregion
        /// <summary>
        /// Soft-deletes a formula and submits. Returns false when no active formula has that ID.
        /// </summary>
        public bool DeleteFormolProduce(int _ProduceID)
        {
            bool checkSave = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The Base method only queues the recycle flag and the tag deletes, and this
                    // wrapper owns the submit.
                    checkSave = DeleteFormolProduceBase(_ProduceID, dbCon);

                    // False means there is no active formula with that ID, and nothing is
                    // submitted.
                    if (checkSave)
                    {
                        dbCon.SubmitChanges();

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                checkSave = false;
            }
            return checkSave;
        }

        /// <summary>
        /// Marks the formula recycled and hard-deletes its tag links. It does not submit. Detail
        /// rows are left as they are.
        /// </summary>
        public bool DeleteFormolProduceBase(int _ProduceID, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            bool checkSave = false;
            try
            {
                // Recycled formulas are excluded, so a second delete of the same ID finds nothing
                // and returns false.
                var _ProdceH = dbCon.ProduceHeaders.Where(w => w.ID == _ProduceID && (w.ProduceHeader_Recycle == false || w.ProduceHeader_Recycle == null)).FirstOrDefault();
                if (_ProdceH != null)
                {
                    _ProdceH.ProduceHeader_Recycle = true;
                    _ProdceH.ProduceHeader_RecycleDateSet = DateTime.Now;
                    _ProdceH.ProduceHeader_RecycleUSID = SharedClassStatic.USID;

                    // Matched on the formula ID together with the Produce tag type. Tag links of
                    // other record types that share the same number are kept.
                    var lstlni = dbCon.TagMaps.Where(p => p.TagMap_TableID == _ProduceID && p.TagMap_Type == (int)csTagEnum.Produce).ToList();
                    foreach (var item in lstlni)
                    {
                        dbCon.TagMaps.DeleteOnSubmit(item);
                    }

                    checkSave = true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Logged. The false result tells the caller to skip its submit.
                checkSave = false;
            }
            return checkSave;
        }



        /// <summary>
        /// Sets the status and user of a production order. It uses the given context when one is
        /// passed, and otherwise opens its own. Returns false on error, including when the ID is
        /// not found.
        /// </summary>
        public bool SetPishProduce_Status(int pishProduceId, int Status, int UserId, AccountingDataContext.AccountingDataContextDataContext dbCon1 = null)
        {

            bool output = false;
            try
            {
                // On a context passed in, this submit also writes anything else the caller has
                // queued on it.
                if (dbCon1 != null)
                {
                    var query = dbCon1.PishProduces.Where(w => w.PishProduce_ID == pishProduceId).FirstOrDefault();
                    query.PishProduce_Status = Status;
                    query.PishProduce_USID = UserId;
                    dbCon1.SubmitChanges();
                    output = true;
                    return output;
                }
                else
                {
                    // Without a context passed in, one is opened here and disposed at the end.
                    using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        var query = dbCon.PishProduces.Where(w => w.PishProduce_ID == pishProduceId).FirstOrDefault();
                        query.PishProduce_Status = Status;
                        query.PishProduce_USID = UserId;
                        dbCon.SubmitChanges();
                        output = true;
                        return output;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                output = false;
            }
            return output;

        }

        #region Edit Produce
        /// <summary>
        /// Editing a formula recycles the old header and saves a new one, so the formula gets a new
        /// ID. Tags are re-created against the new ID.
        /// </summary>
        public bool EditFormolProduce(int _ProduceID, List<csProduceDetail> psubptod, string _Title, List<csProduceDetail> psproduc = null,
            List<csTag> TagList = null)
        {
            bool checkSave = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    
                        // The recycle flag and the tag deletes are only queued here. The first
                        // submit of the new formula below writes them together with it.
                        checkSave = DeleteFormolProduceBase(_ProduceID, dbCon);
                        // An ID that is missing or already recycled returns false, and nothing is
                        // written.
                        if (checkSave)
                        {
                            // The new header gets the same fields as in SaveProduceSub, so the
                            // edited formula is a full copy under a new ID.
                            AccountingDataContext.ProduceHeader ProduceH = new AccountingDataContext.ProduceHeader();

                            ProduceH.ProduceHeader_Code = 0;
                            ProduceH.ProduceHeader_TypeMode = (int)TipProduce.Formul;
                            ProduceH.ProduceHeader_Date = DateTime.Now;
                            ProduceH.ProduceHeader_DateSet = DateTime.Now;
                            ProduceH.ProduceHeader_Recycle = false;
                            ProduceH.ProduceHeader_Title = _Title;
                            ProduceH.ProduceHeader_USID = SharedClassStatic.USID;

                            dbCon.ProduceHeaders.InsertOnSubmit(ProduceH);


                            for (int i = 0; i < psubptod.Count; i++)
                            {
                                AccountingDataContext.ProduceDetail ProduceDetail = new AccountingDataContext.ProduceDetail();

                                ProduceDetail.ProduceHeader = ProduceH;
                                ProduceDetail.ProduceDetail_Creditor = psubptod[i].ProduceDetail_TotalAmountBes;
                                ProduceDetail.ProduceDetail_DateSet = DateTime.Now;
                                ProduceDetail.ProduceDetail_Debtor = psubptod[i].ProduceDetail_TotalAmountBed;
                                ProduceDetail.ProduceDetail_fee = psubptod[i].ProduceDetail_Fee;
                                ProduceDetail.ProduceDetail_QTY = double.Parse(psubptod[i].ProduceDetail_Count.ToString());
                                ProduceDetail.ProduceDetail_Type = psubptod[i].ProduceDetail_ProductAndCustomerType;
                                ProduceDetail.ProduceDetail_Description = psubptod[i].ProduceDetail_Desc;
                                ProduceDetail.ProduceDetail_StoreID = psubptod[i].ProduceDetail_StoreID;
                                ProduceDetail.ProduceDetail_Recycle = false;
                                ProduceDetail.ProduceDetail_Order = psubptod[i].ProduceDetail_Order;
                                ProduceDetail.ProduceDetail_USID = SharedClassStatic.USID;
                                ProduceDetail.ProduceDetail_ProductOrCustomerID = int.Parse(psubptod[i].ProduceDetail_ProductAndCustomerID.ToString());



                                dbCon.ProduceDetails.InsertOnSubmit(ProduceDetail);
                                // Gives the row its ID before its attributes are attached.
                                dbCon.SubmitChanges();

                                if (psubptod[i].lstAttributeDynamic != null && psubptod[i].lstAttributeDynamic.Count > 0) { SaveProductAttributeDynamicFormul(psubptod[i].lstAttributeDynamic, (int)SearchReferIDType.ProduceDocDetail, ProduceDetail, dbCon); }

                                // Writes the attribute links of this row.
                                dbCon.SubmitChanges();


                            }


                            if (psproduc != null)
                            {
                                for (int i = 0; i < psproduc.Count; i++)
                                {
                                    AccountingDataContext.ProduceDetail ProduceDetailb = new AccountingDataContext.ProduceDetail();

                                    ProduceDetailb.ProduceHeader = ProduceH;
                                    ProduceDetailb.ProduceDetail_Creditor = psproduc[i].ProduceDetail_TotalAmountBes;
                                    ProduceDetailb.ProduceDetail_DateSet = DateTime.Now;
                                    ProduceDetailb.ProduceDetail_Debtor = psproduc[i].ProduceDetail_TotalAmountBed;
                                    ProduceDetailb.ProduceDetail_fee = psproduc[i].ProduceDetail_Fee;
                                    ProduceDetailb.ProduceDetail_QTY = double.Parse(psproduc[i].ProduceDetail_Count.ToString());
                                    ProduceDetailb.ProduceDetail_Type = psproduc[i].ProduceDetail_ProductAndCustomerType;
                                    ProduceDetailb.ProduceDetail_Description = psproduc[i].ProduceDetail_Desc;
                                    ProduceDetailb.ProduceDetail_StoreID = psproduc[i].ProduceDetail_StoreID;
                                    ProduceDetailb.ProduceDetail_Recycle = false;
                                    ProduceDetailb.ProduceDetail_Order = psproduc[i].ProduceDetail_Order;
                                    ProduceDetailb.ProduceDetail_USID = SharedClassStatic.USID;
                                    ProduceDetailb.ProduceDetail_ProductOrCustomerID = int.Parse(psproduc[i].ProduceDetail_ProductAndCustomerID.ToString());



                                    dbCon.ProduceDetails.InsertOnSubmit(ProduceDetailb);
                                }

                            }
                            // Writes the extra rows. When psubptod is empty, this is the submit
                            // that writes the recycle flag and the new header.
                            dbCon.SubmitChanges();

                            if (TagList != null)
                            {
                                foreach (csTag item in TagList)
                                {
                                    AccountingDataContext.TagMap tagMap = new AccountingDataContext.TagMap();
                                    // Uses the new header's ID, so the tags follow the formula to
                                    // its new ID while the old ID's links are deleted.
                                    tagMap.TagMap_TableID = ProduceH.ID;
                                    tagMap.TagMap_TagID = item.Tag_ID;
                                    tagMap.TagMap_Type = (int)csTagEnum.Produce;
                                    dbCon.TagMaps.InsertOnSubmit(tagMap);
                                }
                                dbCon.SubmitChanges();
                            }

                            checkSave = true;
                        }
                   
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Logged, and false is returned. No transaction scope wraps this method, so
                // submits made before the exception stay written.
                checkSave = false;
            }
            return checkSave;

        }
        #endregion


        /// <summary>
        /// Soft-deletes a run: its header, details, serials and accounting document. It reverses
        /// coding balances and stock. It does not submit. Returns false when no active run matches.
        /// </summary>
        public bool DeleteDocumentProduceBase(int _ProduceID, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            bool checkSave = false;
            try
            {
                // Only an active run is found, so deleting an already deleted run returns false
                // and changes nothing.
                var Produce = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_ID == _ProduceID && (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null)).FirstOrDefault();
                if (Produce != null)
                {
                    // The active detail rows are loaded before any flag is set, and this list
                    // drives the stock reversal below.
                    var _pdd = dbCon.ProduceDocDetails.Where(w => w.ProduceDocDetail_DocHeaderId == _ProduceID && (w.ProduceDocDetail_Recycle == false || w.ProduceDocDetail_Recycle == null)).ToList();

                    // One InsertEditFactor instance serves all stock reversals.
                    InsertEditFactor editIns = new InsertEditFactor();

                    Produce.ProduceDocHeader_Recycle = true;
                    Produce.ProduceDocHeader_RecycleDateSet = DateTime.Now;
                    Produce.ProduceDocHeader_RecycleUSID = SharedClassStatic.USID;
                    foreach (AccountingDataContext.ProduceDocDetail item in _pdd)
                    {
                        item.ProduceDocDetail_Recycle = true;
                        item.ProduceDocDetail_RecycleDateSet = DateTime.Now;
                        item.ProduceDocDetail_RecycleUSID = SharedClassStatic.USID;
                    }



                    #region جدا کردن سریال
                    // The recycle flags set above are not yet submitted, so this query still finds
                    // the run and its serials.
                    var plst = from p in dbCon.ProduceDocHeaders
                               join d in dbCon.ProduceDocDetails on p.ProduceDocHeader_ID equals d.ProduceDocDetail_DocHeaderId
                               join s in dbCon.ProductSerials on d.ProduceDocDetail_ID equals s.ProductSerial_ProduceDetailID
                               where p.ProduceDocHeader_ID == _ProduceID && (p.ProduceDocHeader_Recycle == false || p.ProduceDocHeader_Recycle == null)
                               select new
                               {
                                   ps = s
                               };
                    foreach (var item in plst.ToList())
                    {
                        // Serials are only flagged recycled and stay linked to their detail row.
                        item.ps.ProductSerial_Recycle = true;

                    }
                    #endregion


                    // When no document matches, coding balances are left as they are and the run
                    // is still deleted.
                    var _Accounting = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == Produce.ProduceDocHeader_AccountingDocId).FirstOrDefault();
                    if (_Accounting != null)
                    {
                        // Detail lines are read whatever their own recycle flag, and this method
                        // does not flag them.
                        var _AccDetail = dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == Produce.ProduceDocHeader_AccountingDocId).ToList();
                        _Accounting.AccountingDocument_Recycle = true;
                        _Accounting.AccountingDocument_RecycleUSID = SharedClassStatic.USID;

                        _Accounting.AccountingDocument_RecycleDateSet = DateTime.Now;
                        #region آپدیت تسویه کدینگ
                        // Reverses each accounting line on its coding: debits are subtracted from
                        // Coding_Remained and credits are added back.
                        foreach (var item in _AccDetail)
                        {
                            // The coding is matched by its code and must be active. A line whose
                            // coding is missing or recycled is skipped.
                            var coding = dbCon.Codings.Where(w => w.Coding_Coding == item.AccountingDocDetail_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                            if (coding != null)
                            {
                                // Example: a line with debit 500 lowers Coding_Remained by 500,
                                // and a line with credit 300 and no debit raises it by 300. A line
                                // that holds both amounts has only its debit reversed.
                                if (item.AccountingDocDetail_DebtorAmount != null && item.AccountingDocDetail_DebtorAmount != 0)
                                {
                                    coding.Coding_Remained -= item.AccountingDocDetail_DebtorAmount ?? 0;
                                }
                                else
                                {
                                    if (item.AccountingDocDetail_CreditorAmount != null)
                                    {
                                        coding.Coding_Remained += item.AccountingDocDetail_CreditorAmount ?? 0;
                                    }
                                }
                            }
                        }

                        #endregion
                    }



                    // Also runs before submit, so it returns the same active rows as _pdd.
                    List<AccountingDataContext.ProduceDocDetail> lstproduceDetail = dbCon.ProduceDocDetails.Where(w => w.ProduceDocDetail_DocHeaderId == _ProduceID && (w.ProduceDocDetail_Recycle == false || w.ProduceDocDetail_Recycle == null)).ToList();
                    for (int j = 0; j < lstproduceDetail.Count; j++)

                    {
                        // Producer rows are customers and move no stock, as in the save. At save
                        // time the stock flag was true for rows with no Bed amount, which were
                        // stored as Bes. Here it is true for rows stored as Bed, so each row gets
                        // the opposite flag from its save.
                        if (!(_pdd[j].ProduceDocDetail_TypeContent == (int)ProduceDocDetailType.Producer))
                        {
                            List<csDynamicAttributeProduct> DynamicAttribute = new List<csDynamicAttributeProduct>();
                            // The attributes come from the row's stored
                            // ProduceDocDetailAttributes, and each value ID is looked up for its
                            // attribute ID. A value with no match makes queryatt null, and the
                            // access throws into the catch, which returns false.
                            foreach (var itematt in _pdd[j].ProduceDocDetailAttributes)
                            {
                                var queryatt = dbCon.AttributeValues.Where(w => w.AttributeVlue_ID == itematt.ProduceDocDetailAttribute_AttributeValueID).FirstOrDefault();
                                DynamicAttribute.Add(new csDynamicAttributeProduct()
                                {
                                    AttributeID = queryatt.AttributeVlue_Attribute_ID ?? 0,
                                    AttributeVauleID = itematt.ProduceDocDetailAttribute_AttributeValueID
                                });
                            }
                            // The flag is true for rows that were stored as Bed. Stock moves use
                            // the saved quantity, store and attributes.
                            editIns.UpdateStoreProduct(dbCon, _pdd[j].ProduceDocDetail_TypeBedBes == (int)GeneralEnumType.ProducBed ? true : false, int.Parse(_pdd[j].ProduceDocDetail_ProductOrCustomerID.ToString())
                            , _pdd[j].ProduceDocDetail_StoreId
                            , _pdd[j].ProduceDocDetail_QTY,
                          Produce.ProduceDocHeader_USID ?? SharedClassStatic.USID, DateTime.Now, DynamicAttribute
                            );
                        }
                    }
                    // True once every change is queued. The caller still has to submit.
                    checkSave = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // Logged. False makes callers skip their submit and leave their scope uncompleted.
                checkSave = false;
            }
            return checkSave;
        }

        /// <summary>
        /// Deletes a run inside a transaction. It unlinks the havale, deletes the linked slips when
        /// the option is on, soft-deletes the run, and clears production order references.
        /// </summary>
        public bool DeleteDocumentProduce(int _ProduceID,int _havaleID)
        {
            bool checkSave = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    using (TransactionScope tranScop = new TransactionScope())
                    {

                        // A havale ID of 0 or less skips the unlink.
                        if(_havaleID >0)
                        {
                            // Only rows of this havale that are stamped with this run are reset.
                            var havaleDetailRest = dbCon.HavaleDetails.Where(w => w.HavaleDetail_ProduceID == _ProduceID && w.HavaleDetail_HavaleID == _havaleID).ToList();
                            foreach (var item in havaleDetailRest)
                            {
                                // Unlinked rows get 0, not null.
                                item.HavaleDetail_ProduceID = 0;
                            }
                            // Removes the type 3 link that saving writes once every row of the
                            // havale is produced.
                            var hafpro = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_HavaleID == _havaleID && w.HavaleFactorProduce_Type == 3).FirstOrDefault();
                            // The type 3 link is removed whenever one exists for the havale.
                            if (hafpro != null)
                                dbCon.HavaleFactorProduces.DeleteOnSubmit(hafpro);
                        }

                        // The option is read at delete time. The slips are looked up by the run ID
                        // and the two refer types that SaveProduceDocument wrote.
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.UsedSalesConnectingToafterproduct, dbCon))
                        {
                            var _havalePro = dbCon.Havales.Where(w => w.Havale_ProduceID == _ProduceID && w.Havale_ReferID == (int)SearchReferIDType.HavaleProduce && (w.Havale_Recycle == false || w.Havale_Recycle == null)).FirstOrDefault();
                            int ldocid2 = new InsertEditHavaleAndStore().DeleteHavale(_havalePro, false, dbCon);

                            var _havalehPro = dbCon.Havales.Where(w => w.Havale_ProduceID == _ProduceID && w.Havale_ReferID == (int)SearchReferIDType.HavalehProduce && (w.Havale_Recycle == false || w.Havale_Recycle == null)).FirstOrDefault();
                            int ldocidh = new InsertEditHavaleAndStore().DeleteHavale(_havalehPro, false, dbCon);


                        }



                        // The run itself is soft-deleted after the slip steps, on the same
                        // context.
                        checkSave = DeleteDocumentProduceBase(_ProduceID, dbCon);
                        // When the base step fails, the method falls through without Complete(),
                        // so the havale unlink and the slip deletes roll back.
                        if (checkSave)
                        {

                            #region remove-proid-PishProduceDetail

                            // Order references are set to 0 in either slot, ProduceID or
                            // ProduceID2.
                            var pyproduce = dbCon.PishProduceDetails.Where(p => p.PishProduceDetail_ProduceID == _ProduceID).FirstOrDefault();
                            if (pyproduce != null)
                            {
                                pyproduce.PishProduceDetail_ProduceID = 0;
                            }

                            // The second slot is checked separately. Only the first match in each
                            // slot is reset.
                            var pyproduce2 = dbCon.PishProduceDetails.Where(p => p.PishProduceDetail_ProduceID2 == _ProduceID).FirstOrDefault();
                            if (pyproduce2 != null)
                            {
                                pyproduce2.PishProduceDetail_ProduceID2 = 0;
                            }


                            // This one submit writes what DeleteDocumentProduceBase queued,
                            // together with the havale unlink and the order resets.
                            dbCon.SubmitChanges();

                            #endregion


                            tranScop.Complete();

                            // Returning inside the using blocks disposes the completed scope,
                            // which commits.
                            return true;
                        }
                    }
                }

                // Reached only when the delete did not complete, because success returns from
                // inside the using block.
                SharedClassStatic.gartevel_dbGartevel7_Shared.sp_UpdateProductLastFee(DateTime.Now.AddYears(100), _ProduceID, false);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                checkSave = false;
            }
            return checkSave;
        }

        /// <summary>
        /// Edits a run by soft-deleting it and saving a new run in the same transaction. The run
        /// gets a new ID (Item3 of the result). Order links and slips move to the new run.
        /// </summary>
        public Tuple<decimal, decimal, int> EditProduceDocument(AccountingDataContext.ProduceDocHeader _Prho, List<csProduceDetail> psubptod, decimal _DoCodeManually, List<csConsumeProduceCount> prdQTY, int IDProduce, int documentTypeID = (int)AccountingDocumentType.TemporaryDocument)
        {
            decimal dc1 = 0;
            decimal dc2 = 0;
            bool checkSave = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Deleting the old run, saving the new one, repointing orders and editing
                    // slips all share this one scope. A failure in any of them undoes the rest.
                    using (TransactionScope tranScop = new TransactionScope())
                    {

                        // The recycle flags are submitted first, so the manual code lookup in the
                        // save step no longer counts the old run.
                        checkSave = DeleteDocumentProduceBase(IDProduce, dbCon); dbCon.SubmitChanges();
                        // A missing or already deleted run skips the save and falls through to the
                        // (0, 0, 0) result, with nothing committed.
                        if (checkSave)
                        {
                            // Runs on this context and scope. The old run ID is passed so that the
                            // new document refers back to the old one.
                            var resu = SaveProduceDocumentBase(dbCon, _Prho, psubptod, _DoCodeManually, prdQTY, documentTypeID, IDProduce);
                            //ویرایش تولید به تولید گروهی

                            var pishproducedetail = dbCon.PishProduceDetails.Where(p => p.PishProduceDetail_ProduceID == IDProduce);
                            // In each slot, only the first order detail that points at the old run
                            // is repointed.
                            if (pishproducedetail.Any())
                            {
                                // Order references to the old run are pointed at the new run ID.
                                pishproducedetail.FirstOrDefault().PishProduceDetail_ProduceID = resu.Item3;
                                dbCon.SubmitChanges();
                            }

                            var pishproducedetail2 = dbCon.PishProduceDetails.Where(p => p.PishProduceDetail_ProduceID2 == IDProduce);
                            if (pishproducedetail2.Any())
                            {
                                pishproducedetail2.FirstOrDefault().PishProduceDetail_ProduceID2 = resu.Item3;
                                dbCon.SubmitChanges();

                            }

                            #region
                            // The option is read at edit time. If it was turned on after the
                            // original save, the old run has no consume slip and the creation
                            // branch below runs.
                            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.UsedSalesConnectingToafterproduct, dbCon))
                            {
                                var havaleCheck = dbCon.Havales.Where(w => w.Havale_ProduceID == IDProduce && w.Havale_ReferID == (int)SearchReferIDType.HavaleProduce && (w.Havale_Recycle == false || w.Havale_Recycle == null)).FirstOrDefault();
                                // When the old run had no consume slip, the slips are created new,
                                // as in SaveProduceDocument. Otherwise the existing slips are
                                // edited and keep their numbers and customers.
                                if (havaleCheck == null)
                                {
                                    // Same default customer rule as the plain save. Returning here
                                    // leaves the scope uncompleted, which also undoes the delete
                                    // and the new save.
                                    var DefaultCustomer = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_DefaultCustomer((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.SalesDefaultCustomer, dbCon);
                                    if (DefaultCustomer == 0)
                                    {
                                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.For", "ابتدا مشتری پیش فرض را از قسمت تنظیمات انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                        return new Tuple<decimal, decimal, int>(0, 0, 0);
                                    }


                                    var list_ClassFactorDetail = new List<ClassFactorDetail>();
                                    // FactorDetail_ProduceID and Havale_ProduceID take the new
                                    // run's ID, which the save above set.
                                    list_ClassFactorDetail = psubptod.Where(w => w.ProduceDetail_ProductAndCustomerType != (int)ProduceDocDetailType.Producer).Select(pr => new ClassFactorDetail()
                                    {
                                        FactorDetail_ProductCode = pr.ProduceDetail_ProductAndCustomerCode,
                                        FactorDetail_ProductID = pr.ProduceDetail_ProductAndCustomerID,
                                        DisplayCount = pr.ProduceDetail_Count,
                                        FactorDetail_Count = pr.ProduceDetail_Count,
                                        FactorDetail_Description = pr.ProduceDetail_Description,
                                        ExpireDate = pr.ExpireDate,
                                        FactorDetail_Fee = pr.ProduceDetail_Fee,
                                        FactorDetail_ProduceID = _Prho.ProduceDocHeader_ID,
                                        FactorDetail_StoreID = pr.ProduceDetail_StoreID,
                                        FactorDetail_TotalAmount = pr.ProduceDetail_TotalAmountBed > 0 ? pr.ProduceDetail_TotalAmountBed : pr.ProduceDetail_TotalAmountBes,
                                        lstSerial = pr.lstSerial,
                                        Document_ID = pr.ProduceDetail_ProductAndCustomerType,
                                    }).ToList();


                                    // Same numbering and failure rule as in SaveProduceDocument.
                                    var fishid = GetFishID(dbCon, (int)SearchReferIDType.HavaleProduce);
                                    if (fishid == 0) { return new Tuple<decimal, decimal, int>(0, 0, 0); }
                                    AccountingDataContext.Havale havale = new AccountingDataContext.Havale();
                                    havale.Havale_CompanyID = SharedClassStatic.CompanyID;
                                    havale.Havale_CustomerID = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_DefaultCustomer((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.SalesDefaultCustomer, dbCon);
                                    havale.Havale_Date = _Prho.ProduceDocHeader_Date;
                                    havale.Havale_DateSet = DateTime.Now;
                                    havale.Havale_Description = _Prho.ProduceDocHeader_Description;
                                    havale.Havale_FactorID = null;
                                    havale.Havale_ProduceID = _Prho.ProduceDocHeader_ID;
                                    havale.Havale_FishID = fishid;
                                    havale.Havale_Recycle = false;
                                    havale.Havale_ReferID = (int)SearchReferIDType.HavaleProduce;
                                    havale.Havale_isTransfer = false;
                                    havale.Havale_isReturn = false;
                                    havale.Havale_USID = SharedClassStatic.USID;
                                    var HavaleID = new InsertEditHavaleAndStore().SaveHavale(havale, list_ClassFactorDetail.Where(w => w.Document_ID == (int)ProduceDocDetailType.Consume).ToList(), false, (int)HavaleProduceType.True, dbCon);


                                    //حواله

                                    var fishidh = GetFishID(dbCon, (int)SearchReferIDType.HavalehProduce);
                                    if (fishidh == 0) { return new Tuple<decimal, decimal, int>(0, 0, 0); }
                                    AccountingDataContext.Havale havaleh = new AccountingDataContext.Havale();
                                    havaleh.Havale_CompanyID = SharedClassStatic.CompanyID;
                                    havaleh.Havale_CustomerID = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_DefaultCustomer((int)SharedDLL.fld_ControlClass.classes.csUserOptionsEnum.SalesDefaultCustomer, dbCon);
                                    havaleh.Havale_Date = _Prho.ProduceDocHeader_Date;
                                    havaleh.Havale_DateSet = DateTime.Now;
                                    havaleh.Havale_Description = _Prho.ProduceDocHeader_Description;
                                    havaleh.Havale_FactorID = null;
                                    havaleh.Havale_ProduceID = _Prho.ProduceDocHeader_ID;
                                    havaleh.Havale_FishID = fishidh;
                                    havaleh.Havale_Recycle = false;
                                    havaleh.Havale_ReferID = (int)SearchReferIDType.HavalehProduce;
                                    havaleh.Havale_isTransfer = false;
                                    havale.Havale_isReturn = false;
                                    havaleh.Havale_USID = SharedClassStatic.USID;
                                    var HavalehID = new InsertEditHavaleAndStore().SaveHavale(havaleh, list_ClassFactorDetail.Where(w => w.Document_ID == (int)ProduceDocDetailType.Finished).ToList(), false, (int)HavalehProduceType.True, dbCon);

                                }
                                else
                                {
                                    // Existing slips are edited in place: the new slip objects
                                    // carry the old slip's ID as EditID, its slip number and its
                                    // customer.
                                    List<ClassFactorDetail> list_ClassFactorDetail = new List<ClassFactorDetail>();
                                    list_ClassFactorDetail = psubptod.Where(w => w.ProduceDetail_ProductAndCustomerType != (int)ProduceDocDetailType.Producer).Select(pr => new ClassFactorDetail()
                                    {
                                        FactorDetail_ProductCode = pr.ProduceDetail_ProductAndCustomerCode,
                                        FactorDetail_ProductID = pr.ProduceDetail_ProductAndCustomerID,
                                        DisplayCount = pr.ProduceDetail_Count,
                                        FactorDetail_Count = pr.ProduceDetail_Count,
                                        FactorDetail_Description = pr.ProduceDetail_Description,
                                        ExpireDate = pr.ExpireDate,
                                        FactorDetail_Fee = pr.ProduceDetail_Fee,
                                        FactorDetail_ProduceID = _Prho.ProduceDocHeader_ID,
                                        FactorDetail_StoreID = pr.ProduceDetail_StoreID,
                                        FactorDetail_TotalAmount = pr.ProduceDetail_TotalAmountBed > 0 ? pr.ProduceDetail_TotalAmountBed : pr.ProduceDetail_TotalAmountBes,
                                        lstSerial = pr.lstSerial,
                                        Document_ID = pr.ProduceDetail_ProductAndCustomerType,
                                    }).ToList();


                                    AccountingDataContext.Havale havale = new AccountingDataContext.Havale();
                                    havale.Havale_CompanyID = SharedClassStatic.CompanyID;
                                    havale.Havale_CustomerID = havaleCheck.Havale_CustomerID;
                                    // Edited slips take only the date part of the run date, while
                                    // newly created slips keep the full value.
                                    havale.Havale_Date = _Prho.ProduceDocHeader_Date.Value.Date;
                                    havale.Havale_DateSet = DateTime.Now;
                                    havale.Havale_Description = _Prho.ProduceDocHeader_Description;
                                    // EditID points the new consume slip at the old one.
                                    havale.Havale_EditID = havaleCheck.Havale_ID;
                                    havale.Havale_FactorID = null;
                                    havale.Havale_ProduceID = _Prho.ProduceDocHeader_ID;
                                    havale.Havale_FishID = havaleCheck.Havale_FishID;
                                    havale.Havale_Recycle = false;
                                    havale.Havale_ReferID = (int)SearchReferIDType.HavaleProduce;
                                    havale.Havale_isTransfer = false;
                                    havale.Havale_USID = SharedClassStatic.USID;
                                    // EditHavale receives the old slip's ID and its tracked
                                    // object, together with the new values and the Consume rows.
                                    var edi = new InsertEditHavaleAndStore().EditHavale(havale, list_ClassFactorDetail.Where(w => w.Document_ID == (int)ProduceDocDetailType.Consume).ToList(), havaleCheck.Havale_ID, havaleCheck, false, dbCon);


                                    // The finished slip is looked up by the old run ID. If only
                                    // the consume slip exists, havalehCheck is null, the property
                                    // access throws, and the catch leads to (0, 0, 0) with the
                                    // scope rolled back.
                                    var havalehCheck = dbCon.Havales.Where(w => w.Havale_ProduceID == IDProduce && w.Havale_ReferID == (int)SearchReferIDType.HavalehProduce && (w.Havale_Recycle == false || w.Havale_Recycle == null)).FirstOrDefault();
                                    AccountingDataContext.Havale havaleh = new AccountingDataContext.Havale();
                                    havaleh.Havale_CompanyID = SharedClassStatic.CompanyID;
                                    havaleh.Havale_CustomerID = havalehCheck.Havale_CustomerID;
                                    havaleh.Havale_Date = _Prho.ProduceDocHeader_Date.Value.Date;
                                    havaleh.Havale_DateSet = DateTime.Now;
                                    havaleh.Havale_Description = _Prho.ProduceDocHeader_Description;
                                    havaleh.Havale_EditID = havalehCheck.Havale_ID;
                                    havaleh.Havale_FactorID = null;
                                    havaleh.Havale_ProduceID = _Prho.ProduceDocHeader_ID;
                                    havaleh.Havale_FishID = havalehCheck.Havale_FishID;
                                    havaleh.Havale_Recycle = false;
                                    havaleh.Havale_ReferID = (int)SearchReferIDType.HavalehProduce;
                                    havaleh.Havale_isTransfer = false;
                                    havaleh.Havale_USID = SharedClassStatic.USID;
                                    var edih = new InsertEditHavaleAndStore().EditHavale(havaleh, list_ClassFactorDetail.Where(w => w.Document_ID == (int)ProduceDocDetailType.Finished).ToList(), havalehCheck.Havale_ID, havalehCheck, false, dbCon);

                                }

                            }
                            #endregion


                            // Commits only when both the manual code and the document value are
                            // positive. Otherwise the old run's soft-delete rolls back too.
                            if (resu.Item1 > 0 && resu.Item2 > 0)
                            {
                                dbCon.SubmitChanges();
                                tranScop.Complete();
                                checkSave = true;
                                // Returns the base result as it is: the manual code, the document
                                // value and the new run ID.
                                return resu;
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                // Logged, and control continues to the failure result below.
                SharedDLL.ClassExceptions.exeption(ex, "");

            }

            // Reached only on failure. Success returns at 1411.
            SharedClassStatic.gartevel_dbGartevel7_Shared.sp_UpdateProductLastFee(DateTime.Now.AddYears(100), _Prho.ProduceDocHeader_ID, false);
            // dc1 and dc2 are never assigned in this method, so every failure returns (0, 0, 0).
            return new Tuple<decimal, decimal, int>(dc1, dc2, 0);


        }


        /// <summary>
        /// Shared save path used by edit. It runs on the caller's context and transaction.
        /// RecycleID and oldbilnumb link the new accounting document to the old run's document.
        /// Returns (manual code, doc.Insert value, new header ID).
        /// </summary>
        private Tuple<decimal, decimal, int> SaveProduceDocumentBase(AccountingDataContext.AccountingDataContextDataContext dbCon, AccountingDataContext.ProduceDocHeader _Prho, List<csProduceDetail> psubptod, decimal _DoCodeManually, List<csConsumeProduceCount> prdQTY, int documentTypeID = (int)AccountingDocumentType.TemporaryDocument, int produceID = 0)
        {
            // Both stay 0 when the header ID or the document ID is missing.
            decimal dc1 = 0;
            decimal dc2 = 0;
            try
            {

                long Coding = 0;

                // Same config row as the other save paths.
                var configs = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == 28).FirstOrDefault();
                if (configs.CodeConfig_Coding != null && configs.CodeConfig_Coding > 0)
                {
                    Coding = configs.CodeConfig_Coding.Value;
                }

                #region Rows For Send To DocEngin
                var Rowsbed = new List<RowDoc>();
                var Rowsbes = new List<RowDoc>();
                // Summed without per-row rounding, as in DeleteProduceDocument.
                if (psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).ToList().Count > 0)
                {
                    Rowsbed.Add(new RowDoc()
                    {
                        CodingID = Coding,
                        DebtorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).Sum(w => w.ProduceDetail_TotalAmountBed)
                    });
                }
                if (psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).ToList().Count > 0)
                {
                    Rowsbes.Add(new RowDoc()
                    {
                        CodingID = Coding,
                        CreditorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).Sum(w => w.ProduceDetail_TotalAmountBes)
                    });
                }
                // Producer lines carry coding and customer, as in SaveProduceDocument.
                foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Producer).ToList())
                {
                    Rowsbes.Add(new RowDoc()
                    {
                        CodingID = item.ProduceDetail_Coding,
                        Customer_ID = item.ProduceDetail_ProductAndCustomerID,
                        CreditorAmount = item.ProduceDetail_TotalAmountBes

                    });
                }
                foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Producer).ToList())
                {
                    Rowsbed.Add(new RowDoc()
                    {
                        CodingID = item.ProduceDetail_Coding,
                        Customer_ID = item.ProduceDetail_ProductAndCustomerID,
                        DebtorAmount = item.ProduceDetail_TotalAmountBed
                    });
                }
                #endregion

                #region حذف شماره دستی حسابداری
                // The caller has already submitted the old run's recycle flag, so the old code no
                // longer counts. Example: with codes 40 and 41 active, editing run 41 with input 0
                // finds 40 as the last code, and the new run gets 41 again.
                decimal _lastCode = GetLastProducManullCode(dbCon);
                if (_lastCode > 0)
                {
                    if (_DoCodeManually == 0)
                    {
                        _Prho.ProduceDocHeader_CodeDocManually = _lastCode + 1;
                        _DoCodeManually = _lastCode + 1;
                    }
                    else
                    {
                        _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                    }
                }
                else
                {
                    _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually > 0 ? _DoCodeManually : 1;
                }
                #endregion




                // The header is queued here and written by the first per-row submit inside
                // SaveProduceDetail.
                dbCon.ProduceDocHeaders.InsertOnSubmit(_Prho);
                // RecycleID takes the accounting document ID of the run with produceID, which the
                // caller recycled just before.
                AccountingDataContext.AccountingDocument Accmain = new AccountingDataContext.AccountingDocument()
                {
                    AccountingDocument_USID = _Prho.ProduceDocHeader_USID ?? SharedClassStatic.USID,
                    AccountingDocument_ReferID = (int)SearchReferIDType.ProduceDoc,
                    AccountingDocument_DocumentType = documentTypeID > 0 ? documentTypeID : (int)AccountingDocumentType.TemporaryDocument,
                    AccountingDocument_DateDoc = _Prho.ProduceDocHeader_Date,
                    AccountingDocument_DateSet = _Prho.ProduceDocHeader_DateSet,
                    AccountingDocument_Recycle = false,
                    AccountingDocument_RecycleID = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_ID == produceID).FirstOrDefault().ProduceDocHeader_AccountingDocId
                };
                SaveProduceDetail(dbCon, psubptod, _Prho);

                // Stays 0 when produceID is 0, so the call then passes the same 0 as the plain
                // save.
                decimal? oldbilnumb = 0;
                if (produceID > 0)
                {
                    
                    // The old run's accounting document ID, read from its header.
                    var docId = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_ID == produceID).Select(w => w.ProduceDocHeader_AccountingDocId).FirstOrDefault();
                    // The old document's IDCode is passed to doc.Insert, where SaveProduceDocument
                    // passes 0.
                    oldbilnumb = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == docId).Select(w => w.AccountingDocument_IDCode).FirstOrDefault();
                }

                // Receives the new document ID from doc.Insert.
                int ldocid;
                dc2 = doc.Insert(Accmain, Rowsbed, Rowsbes, (int)SearchReferIDType.ProduceDoc, int.Parse(_Prho.ProduceDocHeader_CodeDocManually.ToString()), oldbilnumb, _Prho.ProduceDocHeader_Date.Value, DateTime.Now, "" + Lang.ChangLanguage("Fixed.Tolid", "تولید") + " به شرح " + (_Prho.ProduceDocHeader_Description), out ldocid, null, documentTypeID, dbCon);
                // The new header points at the new document.
                _Prho.ProduceDocHeader_AccountingDocId = Accmain.AccountingDocument_ID;
                Accmain.AccountingDocument_Number = _Prho.ProduceDocHeader_ID;
                Accmain.AccountingDocument_BillNumber = _Prho.ProduceDocHeader_CodeDocManually;
                // Writes the header's document link and the Number and BillNumber set above.
                dbCon.SubmitChanges();
                // Both IDs must be positive. Otherwise dc1 and dc2 are zeroed, and
                // EditProduceDocument then does not complete.
                if (_Prho.ProduceDocHeader_ID > 0 && ldocid > 0)
                {
                    dc1 = _Prho.ProduceDocHeader_CodeDocManually != null ? (decimal)_Prho.ProduceDocHeader_CodeDocManually : 0;
                }
                else
                {
                    dc1 = 0;
                    dc2 = 0;
                }



            }
            catch (Exception ex)
            {
                // Logged. The tuple below still carries the header ID, which is set if an earlier
                // submit wrote the header, so callers judge success by Item1 and Item2.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return new Tuple<decimal, decimal, int>(dc1, dc2, _Prho.ProduceDocHeader_ID);
        }





        #region Save Line/Produce
        /// <summary>
        /// Inserts a line production and its usage rows in one submit, and returns the new ID.
        /// Returns 0 on error.
        /// </summary>
        public int SaveLineProduceSub(AccountingDataContext.LineProduce lineProduce, List<AccountingDataContext.LineProduceUse> lstlinpuse)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {


                    // Any link between the usage rows and the line production comes from the
                    // objects passed in; this method sets none.
                    dbCon.LineProduces.InsertOnSubmit(lineProduce);
                    dbCon.LineProduceUses.InsertAllOnSubmit(lstlinpuse);
                    // One submit writes both and assigns LineProduce_ID.
                    dbCon.SubmitChanges();
                    return lineProduce.LineProduce_ID;
                }



            }
            catch (Exception ex)
            {
                // Logged, and the method returns 0.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return 0;


        }

        #endregion
        #region Save Produce LINE

        /// <summary>
        /// Produces from a line usage row. The header is built here, and the usage row is marked as
        /// produced and linked to the header. Producer rows get credit lines only, using the
        /// product code as coding.
        /// </summary>
        public void SaveProduceDocumentLine(List<csProduceDetail> psubptod, string _Title, DateTime _datetime, decimal _TotalAmount, decimal _DoCodeManually, int _CodeDocPerent, List<csConsumeProduceCount> prdQTY)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {


                    // In this path the scope below completes whether or not a usage row is found,
                    // and whatever doc.Insert returns.
                    using (TransactionScope tranScop = new TransactionScope())
                    {
                        bool isDuplicated = new csGetProduceOperation().GetRepeatCode(_DoCodeManually); if (isDuplicated) { _DoCodeManually = new csGetProduceOperation().GetProduceNumber(); }

                        #region Rows For Send To DocEngin
                        var Rowsbed = new List<RowDoc>();
                        var Rowsbes = new List<RowDoc>();

                        #region Get Coding
                        long Coding = 0;

                        var configs = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == 28).FirstOrDefault();
                        if (configs.CodeConfig_Coding != null && configs.CodeConfig_Coding > 0)
                        {
                            Coding = configs.CodeConfig_Coding.Value;
                        }

                        #endregion

                        // Consume and finished sums are not rounded per row here.
                        if (psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).ToList().Count > 0)
                        {
                            Rowsbed.Add(new RowDoc()
                            {
                                CodingID = Coding,
                                DebtorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBed > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Consume).Sum(w => w.ProduceDetail_TotalAmountBed)
                            });
                        }
                        if (psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).ToList().Count > 0)
                        {
                            Rowsbes.Add(new RowDoc()
                            {
                                CodingID = Coding,
                                CreditorAmount = psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Finished).Sum(w => w.ProduceDetail_TotalAmountBes)
                            });
                        }
                        // Producer rows add credit lines only, with the product and customer code
                        // as coding. A producer row's Bed amount is not sent to the document.
                        foreach (var item in psubptod.Where(w => w.ProduceDetail_TotalAmountBes > 0 && w.ProduceDetail_ProductAndCustomerType == (int)ProduceDocDetailType.Producer).ToList())
                        {
                            Rowsbes.Add(new RowDoc()
                            {
                                CodingID = item.ProduceDetail_ProductAndCustomerCode,
                                CreditorAmount = item.ProduceDetail_TotalAmountBes
                            });
                        }

                        #endregion


                        // Only an active usage row is accepted. When none matches, nothing is
                        // written and the scope still completes.
                        AccountingDataContext.LineProduceUse linhd = dbCon.LineProduceUses.Where(w => w.LineProduceUse_ID == _CodeDocPerent && w.LineProduceUse_Recycle == false).FirstOrDefault();
                        if (linhd != null)
                        {
                            // The header is built here from the title, date and total passed in,
                            // not supplied by the caller.
                            AccountingDataContext.ProduceDocHeader _Prho = new AccountingDataContext.ProduceDocHeader();
                            // Max returns null when there are no active runs. In that case the
                            // given manual code is used unchanged.
                            decimal? _lastCode = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null).Max(p => p.ProduceDocHeader_CodeDocManually);
                            if (_lastCode != null)
                            {
                                if (_DoCodeManually == 0)
                                {
                                    _Prho.ProduceDocHeader_CodeDocManually = _lastCode + 1;
                                    _DoCodeManually = _lastCode.Value + 1;
                                }
                                else
                                {
                                    _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                                }
                            }
                            else
                            {
                                // Unlike the other save paths, an input of 0 stays 0 here when no
                                // active run exists.
                                _Prho.ProduceDocHeader_CodeDocManually = _DoCodeManually;
                            }


                            _Prho.ProduceDocHeader_Date = _datetime;
                            _Prho.ProduceDocHeader_DateSet = DateTime.Now;
                            _Prho.ProduceDocHeader_Recycle = false;
                            _Prho.ProduceDocHeader_TotalAmount = _TotalAmount;
                            _Prho.ProduceDocHeader_Description = _Title;
                            _Prho.ProduceDocHeader_USID = SharedClassStatic.USID;
                            dbCon.ProduceDocHeaders.InsertOnSubmit(_Prho);
                            // Through the association, the usage row is linked to the new header
                            // and takes the produce status when the header is written.
                            linhd.LineProduceUse_Status = (int)DataGererateType.OperationTypeProduce;
                            linhd.ProduceDocHeader = _Prho;

                            // The per-row submits inside SaveProduceDetail write the header and
                            // the usage row changes first.
                            SaveProduceDetail(dbCon, psubptod, _Prho);
                            // Writes the serials and attributes still queued from the last row.
                            dbCon.SubmitChanges();
                            int ldocid = 0;
                            // Always a temporary document in this path, since the method takes no
                            // document type.
                            AccountingDataContext.AccountingDocument Accmain = new AccountingDataContext.AccountingDocument()
                            {
                                AccountingDocument_USID = _Prho.ProduceDocHeader_USID ?? SharedClassStatic.USID,
                                AccountingDocument_ReferID = (int)SearchReferIDType.ProduceDoc,
                                AccountingDocument_DocumentType = (int)AccountingDocumentType.TemporaryDocument,
                                AccountingDocument_DateDoc = _Prho.ProduceDocHeader_Date,
                                AccountingDocument_DateSet = _Prho.ProduceDocHeader_DateSet,
                                AccountingDocument_Recycle = false
                            };

                            
                                // Passes 0 as the sixth argument and the run's title in the
                                // description.
                                decimal ldDoccode = doc.Insert(Accmain, Rowsbed, Rowsbes, (int)SearchReferIDType.ProduceDoc, int.Parse(_Prho.ProduceDocHeader_CodeDocManually.ToString()), 0, _Prho.ProduceDocHeader_Date.Value, DateTime.Now, "" + Lang.ChangLanguage("Fixed.Tolid", "تولید") + " به شرح " + (_Prho.ProduceDocHeader_Description), out ldocid, null, (int)AccountingDocumentType.TemporaryDocument, dbCon);
                                // The new header takes the document ID from the out parameter.
                                _Prho.ProduceDocHeader_AccountingDocId = ldocid;

                            // Finds the run by its manual code and sets its accounting document
                            // ID.
                            var query = dbCon.ProduceDocHeaders.Where(w => w.ProduceDocHeader_CodeDocManually == _DoCodeManually && (w.ProduceDocHeader_Recycle == false || w.ProduceDocHeader_Recycle == null)).FirstOrDefault();
                            if (query!=null)
                            {
                                query.ProduceDocHeader_AccountingDocId = ldocid; 
                            }
                            // Writes the document link before the scope completes.
                            dbCon.SubmitChanges();

                        }
                        tranScop.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged, and nothing is returned. An exception inside the scope leaves it
                // uncompleted, so the whole line production rolls back.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Save PishProduce
        /// <summary>
        /// Saves a production order and submits. Returns the new ID, or 0 after showing a message.
        /// </summary>
        public int SavePishProduce(AccountingDataContext.PishProduce _pishproduce, List<ClassFactorDetail> lstDeatail, DateTime ClearingDate)
        {
            int output = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {


                    // The Base method submits once per detail, so a positive result means the
                    // order and at least one detail are written.
                    if (SavePishProduceBase(_pishproduce, lstDeatail, ClearingDate, dbCon) > 0)
                    {
                        dbCon.SubmitChanges();
                        // The order ID was assigned by the first detail's submit.
                        output = _pishproduce.PishProduce_ID;
                    }
                    else
                    {
                        // The message is shown from this data method, and 0 is returned.
                        csGartevelMessageBox.Show("خطا در اضافه کردن پیش تولید", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                        output = 0;

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                output = 0;
            }
            return output;
        }

        /// <summary>
        /// Queues the order and its details. It submits once per detail. It returns the order ID
        /// only after at least one detail is saved, so an empty list returns 0 and callers treat
        /// that as failure.
        /// </summary>
        public int SavePishProduceBase(AccountingDataContext.PishProduce _pishproduce, List<ClassFactorDetail> lstDeatail, DateTime ClearingDate, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            int output = 0;
            try
            {
                // The order is queued here and written by the first detail's submit, through the
                // PishProduce association on each detail.
                dbCon.PishProduces.InsertOnSubmit(_pishproduce);

                // Every detail uses currency 1 with a price of 1.
                int _CurrencyPrice = 1;

                foreach (var item in lstDeatail)
                {
                    AccountingDataContext.PishProduceDetail _pishProdeatil = new AccountingDataContext.PishProduceDetail();
                    _pishProdeatil.PishProduce = _pishproduce;
                    _pishProdeatil.PishProduceDetail_ReferFactoDetailID = item.FactorDetail_ReferFactoDetailID;
                    _pishProdeatil.PishProduceDetail_ProductID = item.FactorDetail_ProductID;
                    _pishProdeatil.PishProduceDetail_ProductUnit = item.FactorDetail_ProductUnit;
                    _pishProdeatil.PishProduceDetail_Count = item.FactorDetail_Count;
                    _pishProdeatil.PishProduceDetail_ClearingDuration = item.FactorDetail_ClearingDuration;
                    _pishProdeatil.PishProduceDetail_DisplayFee = item.FactorDetail_Fee;
                    _pishProdeatil.PishProduceDetail_DisplayCount = item.DisplayCount;
                    _pishProdeatil.PishProduceDetail_Description = item.FactorDetail_Description;
                    _pishProdeatil.PishProduceDetail_ExpireDate = item.ExpireDate;
                    // Every detail is stored with currency ID 1.
                    _pishProdeatil.PishProduceDetail_CurrencyID = 1;
                    _pishProdeatil.PishProduceDetail_CurrencyPrice = _CurrencyPrice;
                    _pishProdeatil.PishProduceDetail_RequestCount = item.RequestCount;
                    dbCon.PishProduceDetails.InsertOnSubmit(_pishProdeatil);
                    // Submitting per detail gives the order its ID on the first pass.
                    dbCon.SubmitChanges();
                    output = _pishproduce.PishProduce_ID;
                }
            }
            catch (Exception ex)
            {
                // Logged. output keeps the ID set by an earlier detail, so a failure after the
                // first detail still returns a positive ID with only part of the list written.
                SharedDLL.ClassExceptions.exeption(ex, "");

            }

            return output;
        }
        #endregion

        #region SavePriorityProduce

        /// <summary>
        /// Inserts a new priority when the ID is null. Otherwise it updates only the title and
        /// order of the existing one. Returns -1 on error.
        /// </summary>
        public int SavePriorityProduce(AccountingDataContext.PishProducePriority priorityproduce, int? priorityproduce_Id, string priorityproduce_Title)
        {
            int PriorityProduceID = -1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    
                    // A null ID inserts the object passed in as a new priority.
                    if (priorityproduce_Id == null)
                    {
                        dbCon.PishProducePriorities.InsertOnSubmit(priorityproduce);
                        dbCon.SubmitChanges();
                        PriorityProduceID = priorityproduce.PishProducePriority_ID;
                    }
                    else
                    {
                        // An unknown ID leaves queryEdit null. The assignment then throws, and -1
                        // is returned.
                        var queryEdit = dbCon.PishProducePriorities.Where(w => w.PishProducePriority_ID == priorityproduce_Id).FirstOrDefault();
                        // Title and order are copied from the object passed in onto the stored
                        // row.
                        queryEdit.PishProducePriority_Title = priorityproduce.PishProducePriority_Title;
                        queryEdit.PishProducePriority_Order = priorityproduce.PishProducePriority_Order;
                        dbCon.SubmitChanges();
                        PriorityProduceID = queryEdit.PishProducePriority_ID;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return PriorityProduceID;

        }

        #endregion
        #region Delete Priority Produce
        /// <summary>
        /// Soft-deletes a production priority after checking that no active order uses it, and
        /// returns the priority's ID on success.
        /// </summary>
        public int DeletePriorityProduce(int PriorityProduceID)
        {
            int output = -1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // A priority used by any active production order cannot be deleted, and -1 is
                    // returned. A missing ID also returns -1.
                    var check = dbCon.PishProduces.Where(w => w.PishProduce_Priority == PriorityProduceID && (w.PishProduce_Recycle == false || w.PishProduce_Recycle == null)).Any();

                    if (check == true)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseFillInTheBlankFields", "این گروه حساب قبلاً مورد استفاده قرار گرفته و قابل حذف نمی باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return -1;
                    }
                    else
                    {
                        // The lookup ignores the recycle flag, so deleting an already deleted
                        // priority flags it again and returns its ID.
                        var query = dbCon.PishProducePriorities.Where(w => w.PishProducePriority_ID == PriorityProduceID).FirstOrDefault();
                        if (query != null)
                        {
                            query.PishProducePriority_Recycle = true;
                            query.PishProducePriority_RecycleDateset = DateTime.Now;
                            query.PishProducePriority_RecycleUSID = SharedClassStatic.USID;
                            output = query.PishProducePriority_ID;
                            dbCon.SubmitChanges();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return output;
        }

        #endregion

        /// <summary>
        /// Edits an order by recycling it and saving a new one in one transaction. If the old order
        /// is already recycled, another user edited it first: the old ID is returned and nothing is
        /// written.
        /// </summary>
        public int EditPishProduce(AccountingDataContext.PishProduce _pishproduce, List<ClassFactorDetail> lstDeatail, DateTime ClearingDate, AccountingDataContext.PishProduce _pishproduceEdit)
        {

            // Stays 0 on every failure path. Success sets it to the new order's ID.
            int result = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    using (TransactionScope tran = new TransactionScope())
                    {
                        // Only a recycled order matches here, and that is the sign of an earlier
                        // concurrent edit.
                        var _chesck = dbCon.PishProduces.Where(w => w.PishProduce_Recycle == true && w.PishProduce_ID == _pishproduceEdit.PishProduce_ID).FirstOrDefault();
                        if (_chesck != null)
                        {
                            new winGartevelMessageBox("سفارش تولید مورد نظر شما قبلا توسط شخص دیگری ویرایش گردیده است");
                            return _pishproduceEdit.PishProduce_ID;
                        }
                        else
                        {

                            // The old order is flagged recycled but not submitted.
                            // SavePishProduceBase's per-detail submits write that flag along with
                            // the new order.
                            if (DeletePishProduceBase(_pishproduceEdit, dbCon))
                            {
                                if (SavePishProduceBase(_pishproduce, lstDeatail, ClearingDate, dbCon) > 0)
                                {
                                    dbCon.SubmitChanges();
                                    result = _pishproduce.PishProduce_ID;
                                    // Completes only after both steps succeed, so a failed save
                                    // also undoes the recycle flag.
                                    tran.Complete();
                                }
                                else
                                {
                                    // Without Complete(), the recycle flag and any detail already
                                    // submitted roll back.
                                    csGartevelMessageBox.Show("خطا در ویرایش کردن سفارش تولید", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    result = 0;

                                }
                            }
                            else
                            {
                                csGartevelMessageBox.Show("خطا در اضافه کردن سفارش تولید", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                                result = 0;

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                result = 0;
            }
            return result;


        }





        /// <summary>
        /// Soft-deletes a production order header through DeletePishProduceBase and submits. It
        /// shows a message and returns false when that step fails.
        /// </summary>
        public bool DeletePishProduce(AccountingDataContext.PishProduce pishProduce)
        {
            bool output = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (DeletePishProduceBase(pishProduce, dbCon))
                    {
                        dbCon.SubmitChanges();
                        output = true;
                    }
                    else
                    {
                        csGartevelMessageBox.Show("خطا در حذف پیش فاکتور", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                        output = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                output = false;
            }
            return output;
        }
        /// <summary>
        /// Soft-deletes the order header only. It does not submit, and its details are not touched.
        /// </summary>
        private bool DeletePishProduceBase(AccountingDataContext.PishProduce pishProduce, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            bool output = false;
            try
            {
                // A missing ID leaves query null. The assignment throws, and false is returned
                // after logging.
                var query = dbCon.PishProduces.Where(w => w.PishProduce_ID == pishProduce.PishProduce_ID).FirstOrDefault();
                query.PishProduce_Recycle = true;
                query.PishProduce_RecycleUSID = SharedClassStatic.USID;
                query.PishProduce_RecycleDateSet = DateTime.Now;
                output = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return output;
        }




    }
}
