/*
 * Writes rows of the SettingsGenerals table, the general settings kept per user, either for one
 * user (which may be null) or for a list of users. Each method opens its own data context and does
 * its deletes, inserts and updates inside one TransactionScope. It returns true only after the
 * scope is completed. Any exception is passed to ClassExceptions.exeption and becomes false. The
 * two methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Transactions;
using AccountingDataContext;
using SharedDLL;



namespace DataBase.SaveToDatabase
{
    public class InsertEditClassSettings
    {
        /// <summary>
        /// Replaces one user's setting in two steps. First it deletes the row that matches
        /// General_Code and sUSID. Then it inserts or updates the row that matches sCode and sUSID,
        /// writing all given values and the current time. Example: with General_Code and sCode both
        /// 12, the existing row is deleted and a fresh one is inserted in its place. When the two
        /// codes differ, the General_Code row disappears and the sCode row is written.
        /// </summary>
        public bool SaveGenralSettingCurrentUser(int General_Code, decimal sDecimalValue, int sIntValue, string sStringValue, string sName, string sDescriptin, bool sBoolValue, int sCode, int? sUSID)
        {
            bool result = false;

            try
            {

                using (AccountingDataContextDataContext qaccount = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The delete is submitted before the lookup below, so that lookup no longer
                    // sees the removed row. Both submits run inside this scope and are committed
                    // only when Complete is reached.
                    using (TransactionScope scop = new TransactionScope())
                    {
                        // object.Equals makes the comparison null-aware, so passing a null sUSID
                        // selects rows whose USID is null.
                        var qsave = qaccount.SettingsGenerals.FirstOrDefault(w => w.SettingsGeneral_Code == General_Code && object.Equals(w.SettingsGeneral_USID, sUSID));
                        if (qsave != null)
                        {
                            qaccount.SettingsGenerals.DeleteOnSubmit(qsave);
                            qaccount.SubmitChanges();

                        }

                        var qgeneral = qaccount.SettingsGenerals.FirstOrDefault(w => object.Equals(w.SettingsGeneral_USID, sUSID) && w.SettingsGeneral_Code == sCode);
                        if (qgeneral == null)
                        {
                            SettingsGeneral iinsert = new SettingsGeneral();
                            iinsert.SettingsGeneral_Description = sDescriptin;
                            iinsert.SettingsGeneral_Name = sName;
                            iinsert.SettingsGeneral_StringValue = sStringValue;
                            iinsert.SettingsGeneral_intValue = sIntValue;
                            iinsert.SettingsGeneral_DecimalValue = sDecimalValue;
                            iinsert.SettingsGeneral_Code = sCode;
                            iinsert.SettingsGeneral_boolValue = sBoolValue;
                            iinsert.SettingsGeneral_USID = sUSID;
                            iinsert.SettingsGeneral_DateSet = DateTime.Now;
                            qaccount.SettingsGenerals.InsertOnSubmit(iinsert);
                        }
                        else
                        {
                            qgeneral.SettingsGeneral_Description = sDescriptin;
                            qgeneral.SettingsGeneral_Name = sName;
                            qgeneral.SettingsGeneral_StringValue = sStringValue;
                            qgeneral.SettingsGeneral_intValue = sIntValue;
                            qgeneral.SettingsGeneral_DecimalValue = sDecimalValue;
                            // Code and USID are rewritten with the same values the row was found
                            // by, so only the data fields and DateSet actually change.
                            qgeneral.SettingsGeneral_Code = sCode;
                            qgeneral.SettingsGeneral_boolValue = sBoolValue;
                            qgeneral.SettingsGeneral_USID = sUSID;
                            qgeneral.SettingsGeneral_DateSet = DateTime.Now;
                        }
                        qaccount.SubmitChanges();
                        scop.Complete();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from either SubmitChanges, ends up here. The scope is
                // disposed without Complete, so nothing from this call is committed, and the
                // method returns false.
                ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Every row with SettingCode is deleted for all users, not only those in lstuser. Then one
        /// row with code sCode is inserted or updated for each user id, and a log entry of type 421
        /// is saved through the same context. Example: SettingCode 5, sCode 5 and lstuser [3, 7]
        /// leave exactly two code-5 rows, for users 3 and 7. An empty list only deletes and logs. A
        /// null list throws in the foreach, and the method returns false.
        /// </summary>
        public bool SaveGenralSettingAllUser(int SettingCode , decimal sDecimalValue, int sIntValue, string sStringValue, string sName, string sDescriptin, bool sBoolValue, int sCode , List<int> lstuser)
        {
            bool result = false;

            try
            {

                using (AccountingDataContextDataContext qaccount = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    using (TransactionScope scop = new TransactionScope())
                    {
                        //حذف رکوردهای گذشته
                        var qsave = qaccount.SettingsGenerals.Where(w => w.SettingsGeneral_Code == SettingCode).ToList();
                        if (qsave != null)
                        {
                            qaccount.SettingsGenerals.DeleteAllOnSubmit(qsave);
                            qaccount.SubmitChanges();

                        }
                        // Changes are submitted on each pass. A user id repeated in lstuser
                        // therefore finds the row inserted on its first pass and updates it
                        // instead of adding a second row.
                        foreach(int item in lstuser )
                        {

                           AccountingDataContext.SettingsGeneral qgeneral = qaccount.SettingsGenerals.FirstOrDefault(w => w.SettingsGeneral_USID == item && w.SettingsGeneral_Code == sCode);
                            if (qgeneral == null)
                            {
                                SettingsGeneral iinsert = new SettingsGeneral();
                                iinsert.SettingsGeneral_Description = sDescriptin;
                                iinsert.SettingsGeneral_Name = sName;
                                iinsert.SettingsGeneral_StringValue = sStringValue;
                                iinsert.SettingsGeneral_intValue = sIntValue;
                                iinsert.SettingsGeneral_DecimalValue = sDecimalValue;
                                iinsert.SettingsGeneral_Code = sCode;
                                iinsert.SettingsGeneral_boolValue = sBoolValue;
                                iinsert.SettingsGeneral_USID = item  ;
                                iinsert.SettingsGeneral_DateSet = DateTime.Now;
                                qaccount.SettingsGenerals.InsertOnSubmit(iinsert);
                            }
                            else
                            {
                                qgeneral.SettingsGeneral_Description = sDescriptin;
                                qgeneral.SettingsGeneral_Name = sName;
                                qgeneral.SettingsGeneral_StringValue = sStringValue;
                                qgeneral.SettingsGeneral_intValue = sIntValue;
                                qgeneral.SettingsGeneral_DecimalValue = sDecimalValue;
                                qgeneral.SettingsGeneral_Code = sCode;
                                qgeneral.SettingsGeneral_boolValue = sBoolValue;
                                qgeneral.SettingsGeneral_USID = item;
                                qgeneral.SettingsGeneral_DateSet = DateTime.Now;
                            }
                            qaccount.SubmitChanges();
                        }
                        // The log call gets the same context and runs inside the scope before
                        // Complete. If it throws, the scope is not completed and the method
                        // returns false.
                        new ClassSettings().SaveLog(421, sCode, null, null, null, null, qaccount);
                        scop.Complete();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;
        }
    }
}
