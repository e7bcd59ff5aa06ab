/*
 * Records opening-balance rows for customers, products, bank and fixed-asset entries in
 * DefinitionBeginingDocuments, and cheques in ChequeBeginingDocuments. It also edits, soft-deletes
 * and re-tags those rows. Each public method opens its own data context and, except
 * SaveBeginingDocument, a TransactionScope, and commits only by calling Complete before the scope
 * is disposed. Private *Base helpers take the caller's context and do the soft delete inside the
 * caller's transaction. An edit is never an in-place update: the active row is marked Recycle =
 * true, a new row is inserted, and the new row's ID is returned. Rows whose Recycle is false or
 * null count as active, and every lookup filters on that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDeleteBeginingDocument
    {
        /// <summary>
        /// Builds one customer row per input entry that names a family or an account code, and
        /// inserts them all in one SubmitChanges. Returns true only when at least one row was
        /// written. Returns false for an empty or fully filtered list, and when an exception is
        /// caught and logged.
        /// </summary>
        public bool SaveBeginingDocumentCustomer(List<SharedDLL.fld_ControlClass.fld_AccountDocument.AccontCoding> lstDetailCustomer)
        {
            try
            {

                // The context is created before the scope, but its queries and SubmitChanges run
                // inside the scope, so they join the scope's transaction and are rolled back
                // unless Complete is reached.
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        List<AccountingDataContext.DefinitionBeginingDocument> lstList = new List<AccountingDataContext.DefinitionBeginingDocument>();

                        foreach (var customer in lstDetailCustomer)
                        {
                            // An entry is kept if either text is non-empty. For example, a null
                            // family with an account code present is saved, while a null family
                            // with an empty code is skipped.
                            if ((customer.CustomerFamily != null && customer.CustomerFamily != "") || (customer.CodingAccont != null && customer.CodingAccont != ""))
                            {
                                AccountingDataContext.DefinitionBeginingDocument row = new AccountingDataContext.DefinitionBeginingDocument();
                                row.DefinitionBeginingDocument_CustomerID = customer.CustomerID;
                                row.DefinitionBeginingDocument_Debtor = customer.DeptorAmount;
                                row.DefinitionBeginingDocument_Creditor = customer.CreditorAmount;
                                row.DefinitionBeginingDocument_Description = customer.Description;
                                // Rows written by this method are tagged Refer 1. The product
                                // methods tag theirs 2, so the two kinds share the table but can
                                // be told apart.
                                row.DefinitionBeginingDocument_Refer = 1;
                                lstList.Add(row);
                            }

                        }

                        // When nothing survived the filter, the method returns false without
                        // calling Complete. The scope then has no changes to commit.
                        if (lstList.Count > 0)
                        {
                            dbCon.DefinitionBeginingDocuments.InsertAllOnSubmit(lstList);
                            dbCon.SubmitChanges();
                            currentOpration.Complete();
                            return true;
                        }
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. Because Complete was not reached, the scope
                // rolls back every row of the batch.
                ClassExceptions.exeption(ex);
            }
            return false;
        }


        /// <summary>
        /// Replaces an active product row. It soft-deletes the old row and its serials through
        /// DeleteBeginingDocumentProductBase, then inserts a new row built from product. Returns
        /// the new row's ID on success and -1 if the soft delete did not return 1. Returns 0 when
        /// no active row has BeginingID or an exception was logged.
        /// </summary>
        public int EditBeginingDocumentProduct(int? BeginingID, SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail product)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        // This pre-check repeats the lookup done inside the Base helper. When it
                        // finds nothing, control leaves both using blocks without Complete and
                        // reaches return 0 below.
                        var rowEdit =
                            dbCon.DefinitionBeginingDocuments.Where(
                                w =>
                                w.DefinitionBeginingDocument_ID == BeginingID &&
                                (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)).FirstOrDefault();
                        if (rowEdit != null)
                        {
                            // The helper submits its Recycle changes on this same context. Those
                            // changes stay inside this scope and are undone if the insert below
                            // fails.
                            int result = DeleteBeginingDocumentProductBase(BeginingID, dbCon);
                            if (result == 1)
                            {
                                AccountingDataContext.DefinitionBeginingDocument row = new AccountingDataContext.DefinitionBeginingDocument();
                                row.DefinitionBeginingDocument_ProductID = product.FactorDetail_ProductID;
                                row.DefinitionBeginingDocument_FeeAmount = product.FactorDetail_Fee;
                                row.DefinitionBeginingDocument_TotalAmount = product.FactorDetail_TotalAmount;
                                row.DefinitionBeginingDocument_StoreID = product.FactorDetail_StoreID;
                                // This throws if selectUnit is null. The exception lands in the
                                // catch and the whole edit rolls back.
                                row.DefinitionBeginingDocument_UnitID = product.selectUnit.idUnit;
                                // The edit stores DisplayCount, while SaveBeginingDocumentProduct
                                // stores FactorDetail_Count. The serial ReferID below is still
                                // chosen from FactorDetail_Count.
                                row.DefinitionBeginingDocument_Count = product.DisplayCount;
                                row.DefinitionBeginingDocument_Refer = 2;
                                if (product.lstSerial != null && product.lstSerial.Count > 0)
                                {
                                    // Serials are queued before the row itself is queued. They
                                    // reference the row object, not its ID, so one SubmitChanges
                                    // writes both.
                                    SaveProductSerial(product.lstSerial, (product.FactorDetail_Count > 0 ? 1 : 2), DateTime.Now, row, dbCon);
                                }
                                dbCon.DefinitionBeginingDocuments.InsertOnSubmit(row);
                                dbCon.SubmitChanges();
                                currentOpration.Complete();
                                // The identity column is filled in on the row object by
                                // SubmitChanges. That is why the new ID can be read right after
                                // the submit.
                                return row.DefinitionBeginingDocument_ID;
                            }
                            // Leaving here without Complete discards any partial soft delete made
                            // by the helper.
                            return -1;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Same replace-by-soft-delete flow as the product edit, but for a customer row. The caller
        /// supplies the complete new DefinitionBeginingDocument entity. Return codes: new ID, -1 if
        /// the soft delete failed, 0 when no active row exists or on a logged exception.
        /// </summary>
        public int EditBeginingDocumentCustomer(int? BeginingID, AccountingDataContext.DefinitionBeginingDocument begining)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        var rowEdit =
                            dbCon.DefinitionBeginingDocuments.Where(
                                w =>
                                w.DefinitionBeginingDocument_ID == BeginingID &&
                                (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)).FirstOrDefault();
                        if (rowEdit != null)
                        {
                            // DeleteBeginingDocumentCustomerBase only flags the row. No serial
                            // rows are touched for customer entries.
                            int result = DeleteBeginingDocumentCustomerBase(BeginingID, dbCon);
                            if (result == 1)
                            {
                                // The passed entity is inserted as-is, so its ID must not match an
                                // existing row or SubmitChanges throws.
                                dbCon.DefinitionBeginingDocuments.InsertOnSubmit(begining);
                                dbCon.SubmitChanges();
                                currentOpration.Complete();
                                return begining.DefinitionBeginingDocument_ID;
                            }
                            return -1;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }


        /// <summary>
        /// Soft-deletes one active DefinitionBeginingDocument row on the caller's context and
        /// submits at once. The caller's TransactionScope decides whether that submit survives.
        /// Returns 1 when flagged, -1 when no active row matches, and 0 when an exception was
        /// logged. The bank and fixed-asset edits reuse this helper too.
        /// </summary>
        private int DeleteBeginingDocumentCustomerBase(int? BeginingID, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            try
            {
                var DocumntRow =
                            dbCon.DefinitionBeginingDocuments.Where(
                                w =>
                                w.DefinitionBeginingDocument_ID == BeginingID &&
                                (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)).FirstOrDefault();
                if (DocumntRow != null)
                {
                    // Recycle, RecycleDateSet and RecycleUSID are always set together, recording
                    // when and by which user the row was removed. The active-row filter then hides
                    // it from later lookups.
                    DocumntRow.DefinitionBeginingDocument_Recycle = true;
                    DocumntRow.DefinitionBeginingDocument_RecycleDateSet = DateTime.Now;
                    DocumntRow.DefinitionBeginingDocument_RecycleUSID = SharedClassStatic.USID;
                    dbCon.SubmitChanges();
                    return 1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            // Returning 0 rather than rethrowing means callers see a failure code. Every caller
            // treats anything but 1 (or anything not above 0) as failure and skips Complete.
            return 0;
        }

        /// <summary>
        /// Product version of the soft delete. It first flags the active SubSerialBegining rows
        /// whose SubSerialBegining_FactorDetailID equals BeginingID, then flags the document row
        /// itself. Both submits go through the caller's context and transaction. Return codes match
        /// the customer helper: 1, -1 or 0.
        /// </summary>
        private int DeleteBeginingDocumentProductBase(int? BeginingID, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            try
            {
                var DocumntRow =
                            dbCon.DefinitionBeginingDocuments.Where(
                                w => w.DefinitionBeginingDocument_ID == BeginingID &&
                                (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)).FirstOrDefault();
                if (DocumntRow != null)
                {
                    // ToList runs the query immediately. An empty result simply makes the loop
                    // below do nothing before the extra SubmitChanges.
                    List<AccountingDataContext.SubSerialBegining> lstSerailBeinging =
                        dbCon.SubSerialBeginings.Where(
                            w =>
                            w.SubSerialBegining_FactorDetailID == BeginingID &&
                            (w.SubSerialBegining_Recycle == false || w.SubSerialBegining_Recycle == null)).ToList();
                    if (lstSerailBeinging != null)
                    {
                        foreach (var Serail in lstSerailBeinging)
                        {
                            Serail.SubSerialBegining_Recycle = true;
                            Serail.SubSerialBegining_RecycleDateSet = DateTime.Now;
                            Serail.SubSerialBegining_RecycleUSID = SharedClassStatic.USID;
                        }
                        dbCon.SubmitChanges();
                    }
                    // The document row is flagged after its serials, so a failure between the two
                    // submits leaves the row active. The caller's scope then rolls back the serial
                    // changes as well.
                    DocumntRow.DefinitionBeginingDocument_Recycle = true;
                    DocumntRow.DefinitionBeginingDocument_RecycleDateSet = DateTime.Now;
                    DocumntRow.DefinitionBeginingDocument_RecycleUSID = SharedClassStatic.USID;
                    dbCon.SubmitChanges();
                    return 1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Public entry point for removing a product row with its serials in a single transaction.
        /// Returns 1 on success and -1 otherwise. Returns 0 only if an exception escapes before or
        /// after the helper runs.
        /// </summary>
        public int DeleteBeginingDocumentProduct(int BeginingID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        int result = DeleteBeginingDocumentProductBase(BeginingID, dbCon);
                        // The helper returns 0 after logging its own exception, and -1 when the
                        // row was not found. Both fall through to return -1, and both leave the
                        // scope uncompleted.
                        if (result > 0)
                        {
                            currentOpration.Complete();
                            return 1;
                        }
                        return -1;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Soft-deletes one active customer row. It does the same field updates as
        /// DeleteBeginingDocumentCustomerBase inline, then commits its own scope. Returns 1 when
        /// flagged, -1 when no active row has that ID, and 0 on a logged exception.
        /// </summary>
        public int DeleteBeginingDocumentCustomer(int BeginingID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        var DocumntRow =
                            dbCon.DefinitionBeginingDocuments.Where(
                                w =>
                                w.DefinitionBeginingDocument_ID == BeginingID &&
                                (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)).FirstOrDefault();
                        // A row that is already recycled is not found here. Deleting the same ID
                        // twice therefore returns 1 and then -1.
                        if (DocumntRow != null)
                        {
                            DocumntRow.DefinitionBeginingDocument_Recycle = true;
                            DocumntRow.DefinitionBeginingDocument_RecycleDateSet = DateTime.Now;
                            DocumntRow.DefinitionBeginingDocument_RecycleUSID = SharedClassStatic.USID;
                            dbCon.SubmitChanges();
                            currentOpration.Complete();
                            return 1;
                        }
                        return -1;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }





        /// <summary>
        /// Saves product opening rows with their serials in one transaction. Entries without a
        /// product name are skipped. Returns true when at least one row was inserted and false for
        /// an empty batch or a logged exception.
        /// </summary>
        public bool SaveBeginingDocumentProduct(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetailProduct)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        List<AccountingDataContext.DefinitionBeginingDocument> lstList = new List<AccountingDataContext.DefinitionBeginingDocument>();

                        foreach (var product in lstDetailProduct)
                        {
                            // Only the product name decides whether an entry is saved. An entry
                            // with an ID but an empty name is dropped.
                            if (product.FactorDetail_ProductName != null && product.FactorDetail_ProductName != "")
                            {
                                AccountingDataContext.DefinitionBeginingDocument row = new AccountingDataContext.DefinitionBeginingDocument();
                                row.DefinitionBeginingDocument_ProductID = product.FactorDetail_ProductID;
                                row.DefinitionBeginingDocument_FeeAmount = product.FactorDetail_Fee;
                                row.DefinitionBeginingDocument_TotalAmount = product.FactorDetail_TotalAmount;
                                // Count comes from FactorDetail_Count here, unlike the edit path,
                                // which uses DisplayCount.
                                row.DefinitionBeginingDocument_Count = product.FactorDetail_Count;
                                row.DefinitionBeginingDocument_StoreID = product.FactorDetail_StoreID;
                                row.DefinitionBeginingDocument_UnitID = product.selectUnit.idUnit;
                                row.DefinitionBeginingDocument_Refer = 2;
                                if (product.lstSerial != null && product.lstSerial.Count > 0)
                                {
                                    // ReferID is 1 for a positive count and 2 otherwise. For
                                    // example, a count of 4 gives 1, while 0 or -3 gives 2.
                                    SaveProductSerial(product.lstSerial, (product.FactorDetail_Count > 0 ? 1 : 2), DateTime.Now, row, dbCon);
                                }
                                // Rows are only collected here. InsertAllOnSubmit and a single
                                // SubmitChanges below write rows and queued serials together, so
                                // one failure rolls back the whole batch.
                                lstList.Add(row);
                            }
                        }

                        if (lstList.Count > 0)
                        {
                            dbCon.DefinitionBeginingDocuments.InsertAllOnSubmit(lstList);
                            dbCon.SubmitChanges();
                            currentOpration.Complete();
                            return true;
                        }
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }


        /// <summary>
        /// Variant of SaveBeginingDocumentProduct whose entries carry a product code instead of a
        /// resolved ID. Each code is resolved against active Products, and the unit comes from
        /// item.unit1 rather than selectUnit. Return values follow the same rules.
        /// </summary>
        public bool SaveBeginingDocumentProductAsan6(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstDetailProduct)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        List<AccountingDataContext.DefinitionBeginingDocument> lstList = new List<AccountingDataContext.DefinitionBeginingDocument>();

                        foreach (var item in lstDetailProduct)
                        {
                            // This query runs for every item, including ones skipped by the name
                            // check below. When no active product has the code, FirstOrDefault on
                            // an int yields 0, and that 0 is stored as the ProductID.
                            int ProductID = (from w in dbCon.Products where w.Product_Code == item.FactorDetail_ProductCode && (w.Product_Recycle == null || w.Product_Recycle == false) select w.Product_ID).FirstOrDefault();
                            if (item.FactorDetail_ProductName != null && item.FactorDetail_ProductName != "")
                            {
                                AccountingDataContext.DefinitionBeginingDocument row = new AccountingDataContext.DefinitionBeginingDocument();
                                row.DefinitionBeginingDocument_ProductID = ProductID;
                                row.DefinitionBeginingDocument_FeeAmount = item.FactorDetail_Fee;
                                row.DefinitionBeginingDocument_TotalAmount = item.FactorDetail_TotalAmount;
                                row.DefinitionBeginingDocument_Count = item.FactorDetail_Count;
                                row.DefinitionBeginingDocument_StoreID = item.FactorDetail_StoreID;
                                row.DefinitionBeginingDocument_UnitID = item.unit1;
                                row.DefinitionBeginingDocument_Refer = 2;
                                if (item.lstSerial != null && item.lstSerial.Count > 0)
                                {
                                    SaveProductSerial(item.lstSerial, (item.FactorDetail_Count > 0 ? 1 : 2), DateTime.Now, row, dbCon);
                                }
                                lstList.Add(row);
                            }
                        }

                        if (lstList.Count > 0)
                        {
                            dbCon.DefinitionBeginingDocuments.InsertAllOnSubmit(lstList);
                            dbCon.SubmitChanges();
                            currentOpration.Complete();
                            return true;
                        }
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }


        /// <summary>
        /// Inserts a bank opening row when IsSave is true, or otherwise replaces the active row
        /// BeginingID with DetailBank. Returns the inserted row's ID. Returns 0 when a replacement
        /// target is missing or an exception was logged, and -1 when the soft delete fails.
        /// </summary>
        public int SaveEditeginingDocumentBank(AccountingDataContext.DefinitionBeginingDocument DetailBank, bool IsSave, int BeginingID)
        {
            int result = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        // In save mode BeginingID is ignored. In edit mode it must name an active
                        // row, or nothing is written.
                        if (IsSave)
                        {
                            dbCon.DefinitionBeginingDocuments.InsertOnSubmit(DetailBank);
                            dbCon.SubmitChanges();
                            result = DetailBank.DefinitionBeginingDocument_ID;
                        }
                        else
                        {
                            // When this lookup finds nothing, result stays 0. The scope is still
                            // completed below, which commits nothing because no change was made.
                            AccountingDataContext.DefinitionBeginingDocument DocumntRow = dbCon.DefinitionBeginingDocuments.Where(w => w.DefinitionBeginingDocument_ID == BeginingID && (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)).FirstOrDefault();
                            if (DocumntRow != null)
                            {
                                // Bank rows are flagged with the customer helper, which only
                                // touches the document row, so no serials are involved.
                                int DeleteResult = DeleteBeginingDocumentCustomerBase(BeginingID, dbCon);
                                if (DeleteResult == 1)
                                {
                                    dbCon.DefinitionBeginingDocuments.InsertOnSubmit(DetailBank);
                                    dbCon.SubmitChanges();
                                    result = DetailBank.DefinitionBeginingDocument_ID;
                                }
                                else
                                {
                                    // Returning before Complete rolls back whatever the helper may
                                    // already have submitted.
                                    return -1;
                                }

                            }
                        }
                        currentOpration.Complete();
                        return result;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return result;
        }


        /// <summary>
        /// Inserts one cheque row per entry with Refer 20. There is no filtering, so an empty list
        /// still completes the scope and returns true. Returns false only when an exception was
        /// logged, in which case the whole batch rolls back.
        /// </summary>
        public bool SaveBeginingDocumentChequeCustomer(List<csListCheckDocument> lstDetailCheque)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {

                        List<AccountingDataContext.ChequeBeginingDocument> lstList = new List<AccountingDataContext.ChequeBeginingDocument>();
                        foreach (var customer in lstDetailCheque)
                        {
                            AccountingDataContext.ChequeBeginingDocument row = new AccountingDataContext.ChequeBeginingDocument();
                            row.ChequeBeginingDocument_Serial = customer.SerialID;
                            row.ChequeBeginingDocument_Amount = customer.Amount;
                            row.ChequeBeginingDocument_AllBankID = customer.BankID;
                            row.ChequeBeginingDocument_Branch = customer.BranchName;
                            row.ChequeBeginingDocument_CalenderDate = customer.CalendarDate;
                            row.ChequeBeginingDocument_Checking = customer.checking;
                            row.ChequeBeginingDocument_Decscription = customer.Description;
                            // RowID from the entry is stored in BackNumber. The bank goes to
                            // AllBankID together with the branch name, whereas the owner-cheque
                            // method uses BankID and stores no branch.
                            row.ChequeBeginingDocument_BackNumber = customer.RowID;
                            // Refer 20 marks these rows. SaveBeginingDocumentChequeVosoul later
                            // changes it to 23, and DeleteBeginingDocumentChequeVosoul sets it
                            // back to 20.
                            row.ChequeBeginingDocument_Refer = 20;
                            lstList.Add(row);
                        }
                        dbCon.ChequeBeginingDocuments.InsertAllOnSubmit(lstList);

                        dbCon.SubmitChanges();
                        currentOpration.Complete();
                        return true;


                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }

        /// <summary>
        /// Replaces an active cheque row. It soft-deletes the old row with
        /// DeleteBeginingDocumentchequeBase, then inserts the caller's new entity. Returns the new
        /// ID on success, -1 when the soft delete did not return 1, and 0 when no active row
        /// matches or an exception was logged.
        /// </summary>
        public int EditBeginingDocumentChequ(int? BeginingID, AccountingDataContext.ChequeBeginingDocument begining)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        var rowEdit =
                                dbCon.ChequeBeginingDocuments.Where(
                                w =>
                                w.ChequeBeginingDocument_ID == BeginingID &&
                                (w.ChequeBeginingDocument_Recycle == false || w.ChequeBeginingDocument_Recycle == null)).FirstOrDefault();
                        if (rowEdit != null)
                        {
                            int result = DeleteBeginingDocumentchequeBase(BeginingID, dbCon);
                            if (result == 1)
                            {
                                // The new entity is taken as the caller built it. Its Refer and
                                // bank fields are not copied from the old row.
                                dbCon.ChequeBeginingDocuments.InsertOnSubmit(begining);
                                dbCon.SubmitChanges();
                                currentOpration.Complete();
                                return begining.ChequeBeginingDocument_ID;
                            }
                            return -1;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Cheque counterpart of DeleteBeginingDocumentCustomerBase. It flags one active
        /// ChequeBeginingDocuments row on the caller's context and submits within the caller's
        /// transaction. Returns 1 when flagged, -1 when not found, and 0 on a logged exception.
        /// </summary>
        private int DeleteBeginingDocumentchequeBase(int? BeginingID, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            try
            {
                var DocumntRow =
                            dbCon.ChequeBeginingDocuments.Where(
                                w =>
                                w.ChequeBeginingDocument_ID == BeginingID &&
                                (w.ChequeBeginingDocument_Recycle == false || w.ChequeBeginingDocument_Recycle == null)).FirstOrDefault();
                if (DocumntRow != null)
                {
                    DocumntRow.ChequeBeginingDocument_Recycle = true;
                    // The cheque table's date column is RecycleDate, while the document table uses
                    // RecycleDateSet.
                    DocumntRow.ChequeBeginingDocument_RecycleDate = DateTime.Now;
                    DocumntRow.ChequeBeginingDocument_RecycleUSID = SharedClassStatic.USID;
                    dbCon.SubmitChanges();
                    return 1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Standalone soft delete of one active cheque row, done inline rather than through the
        /// Base helper, in its own transaction. Returns 1 when flagged, -1 when no active row has
        /// the ID, and 0 on a logged exception.
        /// </summary>
        public int DeleteBeginingDocumentCheque(int BeginingID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        var DocumntRow =
                                    dbCon.ChequeBeginingDocuments.Where(
                                        w =>
                                        w.ChequeBeginingDocument_ID == BeginingID &&
                                        (w.ChequeBeginingDocument_Recycle == false || w.ChequeBeginingDocument_Recycle == null)).FirstOrDefault();
                        if (DocumntRow != null)
                        {
                            DocumntRow.ChequeBeginingDocument_Recycle = true;
                            DocumntRow.ChequeBeginingDocument_RecycleDate = DateTime.Now;
                            DocumntRow.ChequeBeginingDocument_RecycleUSID = SharedClassStatic.USID;
                            dbCon.SubmitChanges();
                            currentOpration.Complete();
                            return 1;
                        }
                        return -1;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Inserts owner cheque rows tagged Refer 22, one per entry and with no filtering. An empty
        /// list still returns true. The bank is written to BankID, and no AllBankID or branch is
        /// stored.
        /// </summary>
        public bool SaveBeginingDocumentChequeOwner(List<csOwnerDocument> lstDetailCheque)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {

                        List<AccountingDataContext.ChequeBeginingDocument> lstList = new List<AccountingDataContext.ChequeBeginingDocument>();
                        foreach (var customer in lstDetailCheque)
                        {
                            AccountingDataContext.ChequeBeginingDocument row = new AccountingDataContext.ChequeBeginingDocument();
                            row.ChequeBeginingDocument_Serial = customer.SerialID;
                            row.ChequeBeginingDocument_Amount = customer.Amount;
                            row.ChequeBeginingDocument_BankID = customer.BankID;
                            row.ChequeBeginingDocument_CalenderDate = customer.DateClandar;
                            row.ChequeBeginingDocument_Checking = customer.Checking;
                            row.ChequeBeginingDocument_Decscription = customer.Description;
                            row.ChequeBeginingDocument_Refer = 22;
                            lstList.Add(row);
                        }
                        dbCon.ChequeBeginingDocuments.InsertAllOnSubmit(lstList);

                        dbCon.SubmitChanges();
                        currentOpration.Complete();
                        return true;


                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }

        /// <summary>
        /// Re-tags existing cheques rather than inserting rows. Each entry's CheckID2 selects an
        /// active cheque, which gets bankID as its receiving bank and Refer 23. One SubmitChanges
        /// then writes all entries inside the scope. Returns true after Complete and false when an
        /// exception was logged.
        /// </summary>
        public bool SaveBeginingDocumentChequeVosoul(List<csCustomerDocumnet> lstDetailCheque, int bankID)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {

                        List<AccountingDataContext.ChequeBeginingDocument> lstList = new List<AccountingDataContext.ChequeBeginingDocument>();
                        foreach (var customer in lstDetailCheque)
                        {
                            // The lookup has to find an active row. If it returns null, the
                            // property set below throws, the catch logs it, and the scope rolls
                            // back every entry updated so far.
                            AccountingDataContext.ChequeBeginingDocument row =
                                dbCon.ChequeBeginingDocuments.Where(
                                    w =>
                                    w.ChequeBeginingDocument_ID == customer.CheckID2 &&
                                    (w.ChequeBeginingDocument_Recycle == false || w.ChequeBeginingDocument_Recycle == null)).FirstOrDefault();

                            row.ChequeBeginingDocument_RecieveBankID = bankID;
                            row.ChequeBeginingDocument_Refer = 23;

                        }

                        // The rows are tracked by the context, so changing their properties is
                        // enough. No insert call is needed before this submit.
                        dbCon.SubmitChanges();
                        currentOpration.Complete();
                        return true;


                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }

        /// <summary>
        /// Reverses SaveBeginingDocumentChequeVosoul for one active cheque. It clears RecieveBankID
        /// and sets Refer back to 20, leaving the row active rather than recycled. Returns 1 when
        /// updated, -1 when no active row has the ID, and 0 on a logged exception.
        /// </summary>
        public int DeleteBeginingDocumentChequeVosoul(int BeginingID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        var DocumntRow =
                                    dbCon.ChequeBeginingDocuments.Where(
                                        w =>
                                        w.ChequeBeginingDocument_ID == BeginingID &&
                                        (w.ChequeBeginingDocument_Recycle == false || w.ChequeBeginingDocument_Recycle == null)).FirstOrDefault();
                        if (DocumntRow != null)
                        {
                            DocumntRow.ChequeBeginingDocument_RecieveBankID = null;
                            DocumntRow.ChequeBeginingDocument_Refer = 20;
                            dbCon.SubmitChanges();
                            currentOpration.Complete();
                            return 1;
                        }
                        return -1;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return 0;
        }

        /// <summary>
        /// Same insert-or-replace flow as SaveEditeginingDocumentBank, but it returns a status
        /// instead of the new ID. The values are 1 after an insert, 2 after a replacement, 0 when
        /// the replacement target is missing or an exception was logged, and -1 when the soft
        /// delete fails.
        /// </summary>
        public int SaveEditeginingDocumentFixAsset(AccountingDataContext.DefinitionBeginingDocument DetailBank, bool IsSave, int BeginingID)
        {
            int result = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        if (IsSave)
                        {
                            dbCon.DefinitionBeginingDocuments.InsertOnSubmit(DetailBank);
                            dbCon.SubmitChanges();
                            result = 1;
                        }
                        else
                        {
                            AccountingDataContext.DefinitionBeginingDocument DocumntRow = dbCon.DefinitionBeginingDocuments.Where(w => w.DefinitionBeginingDocument_ID == BeginingID && (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null)).FirstOrDefault();
                            if (DocumntRow != null)
                            {
                                // Fixed-asset rows are also flagged through the customer helper,
                                // so only the single document row is recycled.
                                int DeleteResult = DeleteBeginingDocumentCustomerBase(BeginingID, dbCon);
                                if (DeleteResult == 1)
                                {

                                    dbCon.DefinitionBeginingDocuments.InsertOnSubmit(DetailBank);
                                    dbCon.SubmitChanges();
                                    result = 2;
                                }
                                else
                                {
                                    return -1;
                                }

                            }
                        }
                        // Reached after an insert, after a replacement, or when the edit target
                        // was not found with result still 0. All three commit, and only the first
                        // two have written anything.
                        currentOpration.Complete();
                        return result;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return result;
        }


        /// <summary>
        /// Inserts a single document row without a TransactionScope, relying on the one
        /// SubmitChanges. Returns true on success and false when an exception was logged.
        /// </summary>
        public bool SaveBeginingDocument(AccountingDataContext.DefinitionBeginingDocument begining)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    dbCon.DefinitionBeginingDocuments.InsertOnSubmit(begining);
                    dbCon.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }

        /// <summary>
        /// Queues one SubSerialBegining per serial for a row, but does not submit. The caller's
        /// SubmitChanges writes them. Exceptions are logged and not rethrown, so the caller carries
        /// on and saves the row without its serials.
        /// </summary>
        public void SaveProductSerial(List<SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial> lstSerial, int ReferID, DateTime factorDate, AccountingDataContext.DefinitionBeginingDocument FactorRow, AccountingDataContext.AccountingDataContextDataContext DbCon)
        {
            try
            {
                // Each serial is linked through the DefinitionBeginingDocument association rather
                // than an ID, because FactorRow has no ID until it is inserted. LINQ to SQL fills
                // in the key during the caller's submit.
                List<AccountingDataContext.SubSerialBegining> lstSubSerial = lstSerial.Select(s => new
                    AccountingDataContext.SubSerialBegining
                {
                    DefinitionBeginingDocument = FactorRow,
                    SubSerialBegining_ReferID = ReferID,
                    SubSerialBegining_Serial = s.Serial,
                    SubSerialBegining_Recycle = false
                }).ToList();
                // This runs before the caller queues FactorRow, which is fine because nothing is
                // written until SubmitChanges orders the inserts.
                DbCon.SubSerialBeginings.InsertAllOnSubmit(lstSubSerial);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Inserts cheque entities that the caller has already built, with no mapping or Refer
        /// assignment here. The caller must set every field, Refer included. An empty list commits
        /// nothing and returns true, and an exception returns false with the batch rolled back.
        /// </summary>
        public bool SaveBeginingDocumentChequeCustomerAsan6(List<AccountingDataContext.ChequeBeginingDocument> lstDetailCheque)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {

                        dbCon.ChequeBeginingDocuments.InsertAllOnSubmit(lstDetailCheque);
                        dbCon.SubmitChanges();
                        currentOpration.Complete();
                        return true;


                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }


        /// <summary>
        /// Same body as SaveBeginingDocumentChequeCustomerAsan6. Owner and customer cheques differ
        /// only in the fields the caller set on each entity.
        /// </summary>
        public bool SaveBeginingDocumentChequeOwnerAsan6(List<AccountingDataContext.ChequeBeginingDocument> lstDetailCheque)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {
                        dbCon.ChequeBeginingDocuments.InsertAllOnSubmit(lstDetailCheque);
                        dbCon.SubmitChanges();
                        currentOpration.Complete();
                        return true;


                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }

        /// <summary>
        /// Same re-tagging as SaveBeginingDocumentChequeVosoul, except that cheques are looked up
        /// by CheckID instead of CheckID2. Each match gets bankID and Refer 23, all under one
        /// submit and scope.
        /// </summary>
        public bool SaveBeginingDocumentChequeVosoulAsan6(List<csCustomerDocumnet> lstDetailCheque, int bankID)
        {
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbCon =
                    (AccountingDataContext.AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().
                    GetContaxta(1, ""))
                {
                    using (TransactionScope currentOpration = new TransactionScope())
                    {

                        List<AccountingDataContext.ChequeBeginingDocument> lstList = new List<AccountingDataContext.ChequeBeginingDocument>();
                        foreach (var customer in lstDetailCheque)
                        {
                            // A missing or recycled cheque makes row null. The next line then
                            // throws, and the catch logs it and returns false with all updates
                            // rolled back.
                            AccountingDataContext.ChequeBeginingDocument row =
                                dbCon.ChequeBeginingDocuments.Where(
                                    w =>
                                    w.ChequeBeginingDocument_ID == customer.CheckID &&
                                    (w.ChequeBeginingDocument_Recycle == false || w.ChequeBeginingDocument_Recycle == null)).FirstOrDefault();

                            row.ChequeBeginingDocument_RecieveBankID = bankID;
                            row.ChequeBeginingDocument_Refer = 23;

                        }

                        dbCon.SubmitChanges();
                        currentOpration.Complete();
                        return true;


                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return false;
        }
    }
}
