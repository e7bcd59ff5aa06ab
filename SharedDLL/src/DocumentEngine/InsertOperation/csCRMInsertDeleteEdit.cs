/*
 * Adds, edits and deletes CRMcontact rows, each call using its own context from DatabaseContext
 * and no TransactionScope. Editing and deleting never remove rows. They set Recycled,
 * Recycle_DateTime and Recycle_USID on the existing contact, and an edit also inserts a
 * replacement whose RecycledID points at the old ID. Errors go to ClassExceptions.exeption, and
 * callers see 0 or false.
 */
using System;
using System.Data;
using System.Linq;
using AccountingDataContext;
using System.Transactions;
using System.Windows;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.ChequAvrage;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class csCRMInsertDeleteEdit
    {
        public int InsertContactCRM(CRMcontact _ContactCRM)
        {
            int _ReturnID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    _ReturnID = InsertBaseContactCRM(dbCon, _ContactCRM);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _ReturnID;
        }

        /// <summary>
        /// Submits immediately and returns the database-assigned ID, or 0 if the submit throws. A
        /// positive EditID links the new row to the recycled one through RecycledID.
        /// </summary>
        int InsertBaseContactCRM(AccountingDataContextDataContext dbCon, CRMcontact _ContactCRM, int EditID = 0)
        {
            int _ReturnID = 0;
            try
            {
                if (EditID > 0)
                {
                    _ContactCRM.RecycledID = EditID;
                }
                dbCon.CRMcontacts.InsertOnSubmit(_ContactCRM);
                dbCon.SubmitChanges();
                _ReturnID = _ContactCRM.ID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _ReturnID;
        }

        public int EditContactCRM(CRMcontact _ContactCRM, int EditID)
        {
            int _ReturnID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Only a contact that is not yet recycled can be edited. A missing or already
                    // recycled ID returns 0 without inserting anything.
                    CRMcontact _CRMcontactPrev = dbCon.CRMcontacts.Where(w => w.ID == EditID && (w.Recycled == null || w.Recycled == false)).FirstOrDefault();
                    if (_CRMcontactPrev != null)
                    {
                        _CRMcontactPrev.Recycled = true;
                        _CRMcontactPrev.Recycle_DateTime = DateTime.Now;
                        _CRMcontactPrev.Recycle_USID = SharedClassStatic.USID;

                        // EditID is passed, so RecycledID is set on the replacement row.
                        _ReturnID = InsertBaseContactCRM(dbCon, _ContactCRM, EditID);
                    }
                }
                return _ReturnID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return _ReturnID;
            }
        }
        public bool DeleteContactCRM(int CrmID)
        {
            bool _ReturnValue = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // There is no Recycled filter here. Deleting an already recycled contact
                    // overwrites its recycle time and user and still returns true.
                    CRMcontact _CRMcontactPrev = dbCon.CRMcontacts.Where(w => w.ID == CrmID).FirstOrDefault();
                    if (_CRMcontactPrev != null)
                    {
                        _CRMcontactPrev.Recycled = true;
                        _CRMcontactPrev.Recycle_DateTime = DateTime.Now;
                        _CRMcontactPrev.Recycle_USID = SharedClassStatic.USID;
                        dbCon.SubmitChanges();
                        _ReturnValue = true;
                    }
                }
                return _ReturnValue;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return _ReturnValue;
            }
        }
    }

    
}
