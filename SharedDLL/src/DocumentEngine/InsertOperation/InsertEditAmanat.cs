/*
 * Inserts and updates AmanatKala records, and inserts or replaces AmanatKalaRange rows, with LINQ
 * to SQL. Each public method opens its own data context from DatabaseContext, makes its change,
 * calls SubmitChanges and disposes the context, so calls share no state and need no set order.
 * Failures go to ClassExceptions.exeption and end as a 0 result, or simply end the call for the
 * void method.
 */
using System;
using System.Linq;
using AccountingDataContext;
using System.Transactions;
using System.Windows;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.ChequAvrage;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditAmanat
    {

        /// <summary>
        /// Returns the new record ID, 0 for a null record or on failure. _USID is not used.
        /// </summary>
        public int SaveAmanat(AmanatKala amanat, int _USID)
        {
            int _ReturnModel = 0;
            try
            {
                // If the returned context is not an AccountingDataContextDataContext, the as cast
                // gives null; a non-null record then hits a null member access, and the catch
                // turns that into 0.
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    if (amanat != null)
                    {
                        // InsertOnSubmit only queues the row, and the database-generated ID is
                        // read after SubmitChanges has written it, so reading amanat.ID any
                        // earlier would not give the new value.
                        dbCon.AmanatKalas.InsertOnSubmit(amanat);
                        dbCon.SubmitChanges();
                        _ReturnModel = amanat.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

                _ReturnModel = 0;
            }

            return _ReturnModel;
        }

        /// <summary>
        /// Marks the record's status true; an unknown ID fails and is only reported.
        /// </summary>
        public void EditAmanatStatus(int id)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    AmanatKala _AmanatKala = dbCon.AmanatKalas.FirstOrDefault(y => y.ID == id);
                    _AmanatKala.AmanatKala_Status = true;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the highest ID, not a count, or 0 when the table is empty or on failure.
        /// </summary>
        public int GetLastBillNumber()
        {
            int _ReturnValue = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Any() guards the next query, whose FirstOrDefault would be null on an empty
                    // table and make .ID throw; with IDs 3, 7 and 12 present, for example, the
                    // result is 12.
                    if (dbCon.AmanatKalas.Any())
                    {
                        Int32 ReturnValue = dbCon.AmanatKalas.OrderByDescending(y => y.ID).FirstOrDefault().ID;
                        _ReturnValue = ReturnValue;
                    }
                    else
                    {
                        _ReturnValue = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _ReturnValue = 0;
            }
            return _ReturnValue;
        }

        /// <summary>
        /// Overwrites the start date, customer, product and guaranty text of the record with ID
        /// amanatid, and leaves the status flag as it is.
        /// </summary>
        public int EditAmanat(int amanatid, int customerid, int productid, DateTime exitDate, DateTime exitTime, string Warranty)
        {
            int _ret = 0;

            try
            {
                using (var dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // An unknown ID gives null here, so the first assignment below throws and the
                    // method returns 0 with nothing saved.
                    AmanatKala _AmanatKala = dbCon.AmanatKalas.FirstOrDefault(y => y.ID == amanatid);
                    // Rebuilding from the parts drops sub-second precision; exitTime is not used.
                    DateTime dt = new DateTime(exitDate.Year, exitDate.Month, exitDate.Day, exitDate.Hour, exitDate.Minute, exitDate.Second);
                    _AmanatKala.AmanatKala_DatetimeStart = dt;
                    _AmanatKala.AmanatKala_CustomerId = customerid;
                    _AmanatKala.AmanatKala_ProductId = productid;
                    _AmanatKala.AmanatKala_GuarantyCertificate = Warranty;
                    dbCon.SubmitChanges();
                    // An update keeps the key, so on success this equals amanatid.
                    _ret = _AmanatKala.ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                _ret = 0;
            }

            return _ret;
        }

        /// <summary>
        /// An edit inserts the new range and deletes the old one in one submit; if the old one is
        /// missing, nothing is saved and 0 is returned.
        /// </summary>
        public int insertAmanatKalaRange(AmanatKalaRange _AmanatKalaRange, int? _editId = null)
        {
            int _ReturnModel = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // For an edit, the new row gets a fresh id, so the caller gets back a
                    // different ID than _editId, and the old row is removed rather than flagged.
                    if (_editId != null)
                    {
                        AmanatKalaRange _AmanatKalaRange_prev = dbCon.AmanatKalaRanges.Where(w => w.id == _editId).FirstOrDefault();
                        if (_AmanatKalaRange_prev != null)
                        {
                            // Both changes are queued before one SubmitChanges, so LINQ to SQL
                            // writes them in a single transaction and a failed insert leaves the
                            // old range in place.
                            dbCon.AmanatKalaRanges.InsertOnSubmit(_AmanatKalaRange);
                            dbCon.AmanatKalaRanges.DeleteOnSubmit(_AmanatKalaRange_prev);
                            dbCon.SubmitChanges();
                            _ReturnModel = _AmanatKalaRange.id;
                        }
                        
                    }
                    else
                    {
                        // Without an edit ID this is a plain insert, and its generated id is
                        // returned.
                        dbCon.AmanatKalaRanges.InsertOnSubmit(_AmanatKalaRange);
                        dbCon.SubmitChanges();
                        _ReturnModel = _AmanatKalaRange.id;
                    }




                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

                _ReturnModel = 0;
            }

            return _ReturnModel;
        }
    }
}
