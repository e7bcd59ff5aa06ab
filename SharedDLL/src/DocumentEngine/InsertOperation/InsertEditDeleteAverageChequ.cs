/*
 * Saves a cheque-average header (RasChequ) together with its detail rows (RasChequDetail). Delete
 * marks the header as recycled, and edit recycles the old header and then inserts a new one. The
 * public methods each open their own context from DatabaseContext. InsertAverageChequ and
 * EditAverageChequ run inside a TransactionScope that is completed only when the insert returns a
 * positive ID, while DeleteAverageChequ uses no scope. Errors are passed to
 * ClassExceptions.exeption and reach the caller as 0 or false rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Transactions;
using System.Windows;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.ChequAvrage;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDeleteAverageChequ
    {
        public int InsertAverageChequ(RasChequ _AverageChequ,List<csChequAvrage> _ChequAvrage)
        {
            int _ReturnID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope _TransactionScope = new TransactionScope())
                    {
                        _ReturnID = InsertBaseAverageChequ(dbCon, _AverageChequ, _ChequAvrage);
                        // A zero ID means InsertBaseAverageChequ caught an error. Disposing the
                        // scope without Complete rolls back the header and any rows already
                        // submitted in it.
                        if (_ReturnID > 0)
                        {
                            _TransactionScope.Complete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _ReturnID;
        }

        /// <summary>
        /// EditID defaults to 0. Only a positive value is copied into RasChequ_RecycleID, linking
        /// the new header to the one it replaces.
        /// </summary>
        int InsertBaseAverageChequ(AccountingDataContextDataContext dbCon,RasChequ _AverageChequ, List<csChequAvrage> _ChequAvrage, int EditID = 0)
        {
            int _ReturnID = 0;
            try
            {
                if (EditID > 0)
                {
                    _AverageChequ.RasChequ_RecycleID = EditID;
                }
                dbCon.RasChequs.InsertOnSubmit(_AverageChequ);
                // The header is submitted on its own first, so the database assigns RasChequ_ID
                // before the detail rows need it. For example, if the header gets ID 42, every
                // detail row below is stored with RasChequDetail_RasChequID 42.
                dbCon.SubmitChanges();
                foreach (csChequAvrage _Item in _ChequAvrage)
                {
                    SaveAverageChequ(dbCon, _AverageChequ, _Item);
                }
                // This writes all detail rows queued by SaveAverageChequ. With an empty list only
                // the header exists, and its ID is still returned.
                dbCon.SubmitChanges();
                _ReturnID = _AverageChequ.RasChequ_ID;
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed and the ID is 0, so callers complete their
                // transaction only for a non-zero ID.
                ClassExceptions.exeption(ex, "");
            }
            return _ReturnID;
        }

        /// <summary>
        /// Copies serial, date, amount and average day from one csChequAvrage into a new detail row
        /// and only queues it. The write happens in the caller's SubmitChanges. The returned value
        /// stays 0, and the caller ignores it.
        /// </summary>
        int SaveAverageChequ(AccountingDataContextDataContext DbCon, RasChequ _RasChequ, csChequAvrage _ChequAvrage)
        {
            int _ReturnID = 0;
            try
            {
                RasChequDetail _rcd = new RasChequDetail();
                // This depends on RasChequ_ID having been filled by the earlier SubmitChanges in
                // InsertBaseAverageChequ.
                _rcd.RasChequDetail_RasChequID = _RasChequ.RasChequ_ID;
                _rcd.RasChequDetail__SerialChequ = _ChequAvrage.Serial;
                _rcd.RasChequDetail_DateChequ = _ChequAvrage.CalendarDate;
                _rcd.RasChequDetail_Amount = _ChequAvrage.Amount;
                _rcd.RasChequDetail_AverageDay = _ChequAvrage.AvrageDay;
                DbCon.RasChequDetails.InsertOnSubmit(_rcd);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _ReturnID;
        }

        /// <summary>
        /// Only a header whose recycle flag is false or null is found. Deleting the same ID a
        /// second time therefore shows the information message and returns false. Detail rows are
        /// left untouched, and no transaction wraps the update.
        /// </summary>
        public bool DeleteAverageChequ(int raschequID)
        {
            bool _ReturnValue = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    RasChequ RasChequPrev = dbCon.RasChequs.Where(w => w.RasChequ_ID == raschequID && (w.RasChequ_Recycle == false || w.RasChequ_Recycle == null )).FirstOrDefault();
                    if (RasChequPrev != null)
                    {
                        if (DeleteRasChequBase(RasChequPrev, dbCon) == true)
                        {
                            _ReturnValue = true;
                        }
                        else
                        {
                            csAsanMessageBox.Show("خطا در حذف", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                            _ReturnValue = false;
                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show("این سند قبلا ویرایش یا حذف شده است", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                        _ReturnValue = false;
                    }
                }
                return _ReturnValue;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Soft delete: the row stays in the table, flagged with the time and the user from
        /// SharedClassStatic.USID, and is submitted at once. When called from EditAverageChequ,
        /// this submit runs inside that method's TransactionScope, so it is undone if the later
        /// insert fails.
        /// </summary>
        public bool DeleteRasChequBase(RasChequ RasChequPrev,AccountingDataContextDataContext dbCon)
        {
            bool _ReturnValue = false;
            try
            {
              
                RasChequPrev.RasChequ_Recycle = true;
                RasChequPrev.RasChequ_RecycleDateSet = DateTime.Now;
                RasChequPrev.RasChequ_RecycleUSID = SharedClassStatic.USID;
                dbCon.SubmitChanges();
                _ReturnValue = true;
                

                return _ReturnValue;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the old header is found, recycled, and replaced by an insert that
        /// yields a positive ID. If the insert fails, no message is shown and the uncompleted scope
        /// rolls back the recycle flag.
        /// </summary>
        public bool EditAverageChequ(RasChequ _AverageChequ, List<csChequAvrage> _ChequAvrage, int raschequID)
        {
            bool _ReturnValue = false;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    using (TransactionScope _TransactionScope = new TransactionScope())
                    {
                        // Uses the same not-recycled filter as DeleteAverageChequ, so an already
                        // edited or deleted header cannot be edited again.
                        RasChequ RasChequPrev = dbCon.RasChequs.Where(w => w.RasChequ_ID == raschequID && (w.RasChequ_Recycle == false || w.RasChequ_Recycle == null)).FirstOrDefault();
                        if (RasChequPrev != null)
                        {
                            if (DeleteRasChequBase(RasChequPrev, dbCon) == true)
                            {
                                // EditID is not passed, so the new header carries no link to the
                                // recycled one; a return value of 0 means the insert failed.
                                if (InsertBaseAverageChequ(dbCon, _AverageChequ, _ChequAvrage) > 0)
                                {
                                    _TransactionScope.Complete();
                                    _ReturnValue = true;
                                }
                            }
                            else
                            {
                                csAsanMessageBox.Show("خطا در ویرایش", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                                _ReturnValue = false;
                            }
                        }
                        else
                        {
                            csAsanMessageBox.Show("این سند قبلا ویرایش یا حذف شده است", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                            _ReturnValue = false;
                        }
                    }
                    return _ReturnValue;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
    }
}
