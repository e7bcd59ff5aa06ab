/*
 * Per-user settings and lookups for the accounting database, kept in SQL tables through LINQ to
 * SQL. Each method opens its own context through GetContaxt().GetContaxta(1, ""), except that
 * SaveLog and SaveGenralSetting reuse a context the caller passes in. Grid layouts are stored as
 * one row per column, keyed by grid refer id, user and header text. They are read back by matching
 * that header text, so saving and loading must see the same headers and the same user id. Every
 * method except SaveLog reports exceptions to ClassExceptions.exeption and returns its starting
 * value; SaveLog drops them silently.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace DataBase
{
    public class ClassSettings
    {
        /// <summary>
        /// The enum values (Definite 0, Permenent 1, Temporary 2) are not the stored status codes.
        /// CheckDocumentStatus turns stored 2 into Definite and stored 1 into Permenent. Aliases
        /// share the underlying value, so comparisons such as Daeim == Permenent hold.
        /// </summary>
        public enum DocumentStatus
        {
            /// <summary>
            /// Being zero, Definite is also default(DocumentStatus). CheckDocumentStatus therefore
            /// sets Temporary explicitly rather than relying on the default.
            /// </summary>
            Definite = 0,
            Permenent,
            Temporary,

            // The other names the forms use for the same three states: a confirmed document is
            // Definite (stored status 2), a permanent one (دائم) is Permenent (stored 1), and
            // a temporary or unconfirmed one (موقت) is Temporary, as ucEditAccountingDocument
            // maps AccountingDocument_DefinateStatus 2, 1 and anything else.
            IsConform = Definite,
            Permanent = Permenent,
            Daeim = Permenent,
            Daemi = Permenent,
            Movaghat = Temporary,
            Tempory = Temporary,
            IsNotConform = Temporary,
            Definitive = Definite,
            Dynamic = Permenent,
            Flot = Temporary,

            // The edit screens' names: Fix, Exit and Approved (and AccountApproved, ucEditPay's
            // state before a load) are the final (قطعی) Definite state; Draft is the other blocking state
            // winEditRecive checks beside Approved, the permanent one; Receive, ucEditRecive's
            // state before a load, is the temporary one.
            Fix = Definite,
            Exit = Definite,
            Approved = Definite,
            AccountApproved = Definite,
            Draft = Permenent,
            Receive = Temporary
        }

        /// <summary>
        /// Kind of change an edit-log entry records, as callers number it: 1 is an insert
        /// (0 none, 2 edit, 3 delete, per UcAllPersonalCycle).
        /// </summary>
        public enum EnumTypeOfOperation
        {
            Insert = 1
        }

        /// <summary>
        /// ذخیره سازی نوار ابزار کاربر
        /// </summary>
        /// <param name="lstColumns">لیست ستون های یک گرید</param>
        /// <param name="ReferID">کد مربوط به فرم یا هر چهار تا عدد متفاوت</param>
        public int SaveSettingsDataGrid(List<DataGridColumn> lstColumns, int ReferID)
        {
            // Holds the number of saved rows being replaced, not the number written. It stays 0 on
            // a first save or when an exception occurs.
            int Result = 0;
            try
            {
                // If the returned context is not this type, the as-cast gives null, the first
                // query throws, and the catch ends the save with nothing written.
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Rows are matched on SharedClassStatic.USID, while LoadSettingsDataGrid
                    // filters on ClassDataBaseAsan7.USID. Both must hold the same user for a saved
                    // layout to load back.
                    var GridSettingList = dbCon.GridSettings.Where(w => w.GridSettings_ReferID == ReferID && w.GridSettings_USID == SharedClassStatic.USID).ToList();
                    // The delete and the inserts are only queued here and go to the database in
                    // the single SubmitChanges below. A failure there leaves the old rows in
                    // place.
                    if (GridSettingList.Count > 0)
                        dbCon.GridSettings.DeleteAllOnSubmit(GridSettingList);
                    foreach (var item in lstColumns)
                    {
                        AccountingDataContext.GridSetting Set = new AccountingDataContext.GridSetting();
                        // The header text is the key LoadSettingsDataGrid matches on. A header
                        // whose text changes will not find its row again, and a null header throws
                        // and abandons the whole save.
                        Set.GridSettings_ColumnName = item.Header.ToString();
                        Set.GridSettings_DateSet = DateTime.Now;
                        Set.GridSettings_Index = item.DisplayIndex;
                        Set.GridSettings_ReferID = ReferID;
                        Set.GridSettings_USID = SharedClassStatic.USID;
                        // Both Hidden and Collapsed are stored as not visible, and loading
                        // restores either as Collapsed.
                        Set.GridSettings_Visible = item.Visibility == System.Windows.Visibility.Visible ? true : false;
                        // The rendered width is stored, so a star or auto width comes back from
                        // LoadSettingsDataGrid as a fixed pixel width.
                        Set.GridSettings_With = item.ActualWidth;
                        dbCon.GridSettings.InsertOnSubmit(Set);
                    }
                    // Counted before submitting. For example, 8 old rows replaced by 10 columns
                    // returns 8.
                    Result = GridSettingList.Count;
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Result;
        }


        /// <summary>
        /// گرفتن یک تنظیم عمومی از دیتابیس
        /// </summary>
        /// <param name="code">کد تنظیم عمومی</param>
        public AccountingDataContext.SettingsGeneral GetGeneralSetting(int code)
        {
            // FirstOrDefault overwrites this empty entity, so a missing setting returns null. Only
            // an exception leaves the empty object in place.
            AccountingDataContext.SettingsGeneral Result = new AccountingDataContext.SettingsGeneral();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Filtered by the current user as well as the code, unlike IsMoshareKati,
                    // which reads code 442 for any user.
                    Result = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == code && w.SettingsGeneral_USID == SharedClassStatic.USID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Result;
        }
        /// <summary>
        /// Replaces the current user's stored layout for one grid with the given entity rows,
        /// taking the refer id from the first row. An empty list makes FirstOrDefault return null,
        /// so building the query throws and nothing is changed. The new rows keep whatever user id
        /// they carry, while the delete targets SharedClassStatic.USID.
        /// </summary>
        public void SaveSettingsDataGridDefault(List<AccountingDataContext.GridSetting> lstColumns)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The query is not materialised here; DeleteAllOnSubmit runs it when it
                    // enumerates the result.
                    var GridSettingList = dbCon.GridSettings.Where(w => w.GridSettings_ReferID == lstColumns.FirstOrDefault().GridSettings_ReferID && w.GridSettings_USID == SharedClassStatic.USID);
                    dbCon.GridSettings.DeleteAllOnSubmit(GridSettingList);
                    dbCon.GridSettings.InsertAllOnSubmit(lstColumns);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// بازیابی نوار ابزار کاربر
        /// </summary>
        /// <param name="lstColumns">لیست ستون های یک گرید</param>
        /// <param name="ReferID">کد مربوط به فرم یا هر چهار تا عدد متفاوت</param> 
        public int LoadSettingsDataGrid(List<DataGridColumn> lstColumns, int ReferID, bool isPreviewFactor = false)
        {
            // Returns how many rows were stored for this grid and user. A result of 0 means every
            // column kept its current layout.
            int Result = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Filters on ClassDataBaseAsan7.USID, whereas SaveSettingsDataGrid writes with
                    // SharedClassStatic.USID.
                    var GridSettingList = dbCon.GridSettings.Where(w => w.GridSettings_ReferID == ReferID && w.GridSettings_USID == ClassDataBaseAsan7.USID).ToList();
                    if (GridSettingList.Count > 0)
                    {
                        foreach (var item in lstColumns)
                        {
                            // Matched on header text. A column with no stored row is left
                            // unchanged, and if two rows share a header, the first one returned
                            // wins.
                            var LoadGridSetttings = GridSettingList.Where(w => w.GridSettings_ColumnName == item.Header.ToString()).FirstOrDefault();
                            if (LoadGridSetttings != null)
                            {
                                // A stored row without an index moves the column to position 0.
                                int Index = LoadGridSetttings.GridSettings_Index ?? 0;
                                // Only an explicit true shows the column; false or null collapse
                                // it.
                                item.Visibility = LoadGridSetttings.GridSettings_Visible == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                                // Preview mode forces these five columns, identified by
                                // HeaderStringFormat, to Hidden, which keeps their space, whatever
                                // was saved. Because this runs inside the stored-row check, a
                                // column without a stored row is not affected.
                                if(isPreviewFactor)
                                {
                                    if (item.HeaderStringFormat == "General.AverageFeeBuy" || item.HeaderStringFormat == "General.LastFeeBuy" || item.HeaderStringFormat == "General.SerialTechnical" || item.HeaderStringFormat == "General.ProductPicture" || item.HeaderStringFormat == "General.Plus")
                                        item.Visibility = System.Windows.Visibility.Hidden;
                                }

                                // Columns are placed in list order, and the DataGrid shifts the
                                // other columns' indexes on each assignment. An index outside 0 to
                                // count−1 throws, the catch stops the loop, and later columns keep
                                // their old layout.
                                item.DisplayIndex = Index;
                                // A stored row without a width sets the width to 0.
                                item.Width = LoadGridSetttings.GridSettings_With ?? 0;
                            }
                        }
                    }
                    
                    Result = GridSettingList.Count;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Result;
        }

        /// <summary>
        /// Appends one event-log row stamped with the current user and local time. When dbCon1 is
        /// given, SubmitChanges on it also commits any other changes the caller has pending on that
        /// context. Otherwise a fresh context is used. The catch below swallows every exception
        /// without reporting it, so a failed log write never reaches the caller.
        /// </summary>
        public void SaveLog(int EventID, int Number = 0, decimal? FishID = null, int? Number2 = null, DateTime? StartDate = null, DateTime? EndDate = null, AccountingDataContext.AccountingDataContextDataContext dbCon1 = null)
        {
            try
            {
                // Both branches build the same row; they differ only in which context inserts and
                // submits it.
                if (dbCon1 != null)
                {
                    AccountingDataContext.EventLog Log = new AccountingDataContext.EventLog();
                    Log.EventLog_EventID = EventID;
                    Log.EventLog_Number = Number;
                    Log.EventLog_USID = ClassDataBaseAsan7.USID;
                    Log.EventLog_DateTime = DateTime.Now;
                    Log.EventLog_StartDate = StartDate;
                    Log.EventLog_EndDate = EndDate;
                    Log.EventLog_Number2 = Number2;
                    Log.EventLog_FishID = FishID;
                    dbCon1.EventLogs.InsertOnSubmit(Log);
                    dbCon1.SubmitChanges();
                }
                else
                {
                    using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        AccountingDataContext.EventLog Log = new AccountingDataContext.EventLog();
                        Log.EventLog_EventID = EventID;
                        Log.EventLog_Number = Number;
                        Log.EventLog_USID = ClassDataBaseAsan7.USID;
                        Log.EventLog_DateTime = DateTime.Now;
                        Log.EventLog_StartDate = StartDate;
                        Log.EventLog_EndDate = EndDate;
                        Log.EventLog_Number2 = Number2;
                        Log.EventLog_FishID = FishID;
                        dbCon.EventLogs.InsertOnSubmit(Log);
                        dbCon.SubmitChanges();
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Returns true only when the general setting with code 442 exists and its bool value is
        /// true; a missing row, a null value or an exception give false. No user filter is applied,
        /// so the first row with that code, from any user, decides.
        /// </summary>
        public bool IsMoshareKati()
        {
            bool IsMoshareKati = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.SettingsGeneral Setting = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 442).FirstOrDefault();
                    if (Setting != null)
                    {
                        if (Setting.SettingsGeneral_boolValue == true)
                        {
                            IsMoshareKati = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return IsMoshareKati;
        }
        /// <summary>
        /// بررسی مجوز کاربر
        /// </summary>
        /// <param name="_USID">کد کاربر</param>
        /// <param name="Eventid">کد فرم موجود در جدول رخدادها</param>
        /// <returns>آیا مجوز دسترسی دارد یا خیر</returns>
        public static bool CheckAccessUser(int Eventid, int? _USID = null)
        {
            // Stays false if the lookup throws, so an error denies access.
            bool AccessUser = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (_USID == null)
                    {
                        // With no user given, the check runs for ClassDataBaseAsan7.USID.
                        _USID = ClassDataBaseAsan7.USID;
                    }
                    // An AccessUsers row for this user and event marks the event as blocked. For
                    // example, if a row exists for user 5 and event 30, CheckAccessUser(30, 5)
                    // returns false.
                    AccountingDataContext.AccessUser AU = dbCon.AccessUsers.Where(w => w.AccessUsers_USID == _USID && w.AccessUsers_EventID == Eventid).FirstOrDefault();
                    if (AU == null)
                    {
                        // No row means the user is allowed.
                        AccessUser = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return AccessUser;
        }

        /// <summary>
        /// ثبت تنظیمات اصلی برنامه
        /// </summary>
        /// <param name="sName">بودن تنظیم اصلی</param>
        /// <param name="sDecimalValue">مقدار اعشاری</param>
        /// <param name="sIntValue">مقدار عدد صحیح</param>
        /// <param name="sStringValue">مقدار متنی</param>
        /// <param name="sDescriptin">توضیحات</param>
        /// <param name="sBoolValue">مقدار بولین</param>
        /// <param name="sCode">کد تنظیمات اصلی برنامه</param>
        /// <param name="sUSID">کاربر ثبت کننده</param>
        public bool SaveGenralSetting(decimal sDecimalValue, int sIntValue, string sStringValue, string sName, string sDescriptin, bool sBoolValue, int sCode, int? sUSID, AccountingDataContext.AccountingDataContextDataContext dbCon1 = null)
        {
            // Becomes true only after SubmitChanges returns. Any exception sets it back to false.
            bool result = false;
            try
            {
                // With a caller's context, SubmitChanges also commits whatever else that context
                // has pending.
                if (dbCon1 != null)
                {
                    // Works as an upsert keyed by user and code: insert when no row matches,
                    // otherwise overwrite every field of the first match.
                    AccountingDataContext.SettingsGeneral sg = dbCon1.SettingsGenerals.Where(w => w.SettingsGeneral_USID == sUSID && w.SettingsGeneral_Code == sCode).FirstOrDefault();
                    if (sg == null)
                    {
                        AccountingDataContext.SettingsGeneral SettingNew = new AccountingDataContext.SettingsGeneral();
                        SettingNew.SettingsGeneral_Description = sDescriptin;
                        SettingNew.SettingsGeneral_Name = sName;
                        SettingNew.SettingsGeneral_StringValue = sStringValue;
                        SettingNew.SettingsGeneral_intValue = sIntValue;
                        SettingNew.SettingsGeneral_DecimalValue = sDecimalValue;
                        SettingNew.SettingsGeneral_Code = sCode;
                        SettingNew.SettingsGeneral_boolValue = sBoolValue;
                        SettingNew.SettingsGeneral_USID = sUSID;
                        SettingNew.SettingsGeneral_DateSet = DateTime.Now;
                        dbCon1.SettingsGenerals.InsertOnSubmit(SettingNew);
                    }
                    else
                    {
                        sg.SettingsGeneral_Description = sDescriptin;
                        sg.SettingsGeneral_Name = sName;
                        sg.SettingsGeneral_StringValue = sStringValue;
                        sg.SettingsGeneral_intValue = sIntValue;
                        sg.SettingsGeneral_DecimalValue = sDecimalValue;
                        // Code and user are rewritten with the values the row was found by, so
                        // they stay the same.
                        sg.SettingsGeneral_Code = sCode;
                        sg.SettingsGeneral_boolValue = sBoolValue;
                        sg.SettingsGeneral_USID = sUSID;
                        sg.SettingsGeneral_DateSet = DateTime.Now;
                    }
                    dbCon1.SubmitChanges();
                    result = true;
                }
                else
                {
                    // This branch repeats the upsert above on a context opened only for this call.
                    using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        AccountingDataContext.SettingsGeneral sg = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_USID == sUSID && w.SettingsGeneral_Code == sCode).FirstOrDefault();
                        if (sg == null)
                        {
                            AccountingDataContext.SettingsGeneral SettingNew = new AccountingDataContext.SettingsGeneral();
                            SettingNew.SettingsGeneral_Description = sDescriptin;
                            SettingNew.SettingsGeneral_Name = sName;
                            SettingNew.SettingsGeneral_StringValue = sStringValue;
                            SettingNew.SettingsGeneral_intValue = sIntValue;
                            SettingNew.SettingsGeneral_DecimalValue = sDecimalValue;
                            SettingNew.SettingsGeneral_Code = sCode;
                            SettingNew.SettingsGeneral_boolValue = sBoolValue;
                            SettingNew.SettingsGeneral_USID = sUSID;
                            SettingNew.SettingsGeneral_DateSet = DateTime.Now;
                            dbCon.SettingsGenerals.InsertOnSubmit(SettingNew);
                        }
                        else
                        {
                            sg.SettingsGeneral_Description = sDescriptin;
                            sg.SettingsGeneral_Name = sName;
                            sg.SettingsGeneral_StringValue = sStringValue;
                            sg.SettingsGeneral_intValue = sIntValue;
                            sg.SettingsGeneral_DecimalValue = sDecimalValue;
                            sg.SettingsGeneral_Code = sCode;
                            sg.SettingsGeneral_boolValue = sBoolValue;
                            sg.SettingsGeneral_USID = sUSID;
                            sg.SettingsGeneral_DateSet = DateTime.Now;
                        }
                        dbCon.SubmitChanges();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// حذف تنظیمات عمومی
        /// </summary>
        public bool DeleteGenralSetting()
        {
            // Only an exception produces false.
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Deletes at most one row: the first of the current user's settings with code
                    // 447 or 2000. If both codes exist, one remains until another call. The result
                    // is true even when nothing matched.
                    AccountingDataContext.SettingsGeneral SettingGEN = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_USID == SharedClassStatic.USID && (w.SettingsGeneral_Code == 447 || w.SettingsGeneral_Code == 2000)).FirstOrDefault();
                    if (SettingGEN != null)
                    {
                        dbCon.SettingsGenerals.DeleteOnSubmit(SettingGEN);
                        dbCon.SubmitChanges();
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// بازیابی وضعیت سند مالی از دیتابیس
        /// </summary>
        /// <param name="OperationID">شماره سند</param>
        /// <param name="Refer">کد ارجاع سند که از جدول انواع عملیات مالی دربافت می شود</param>
        /// <param name="DocumentIDCode">شماره مرجع سند</param>
        public DocumentStatus CheckDocumentStatus(int OperationID, int Refer, out decimal DocumentIDCode)
        {
            // Starts as Temporary, which is returned when no document matches, when its stored
            // status is neither 1 nor 2, or when the lookup throws. DocumentIDCode stays 0 in each
            // of these cases.
            DocumentStatus Status = DocumentStatus.Temporary;
            DocumentIDCode = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The document is found by number and refer id only, with no user filter; if
                    // several match, the first returned is used.
                    AccountingDataContext.AccountingDocument doc = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_Number == OperationID && w.AccountingDocument_ReferID == Refer).FirstOrDefault();

                    // Stored status 2 gives Definite and stored 1 gives Permenent, each also
                    // returning the document's IDCode. For example, a document with status 1 and
                    // IDCode 57 returns Permenent with DocumentIDCode 57.
                    if (doc != null && doc.AccountingDocument_DefinateStatus == 2)
                    {
                        Status = DocumentStatus.Definite;
                        // A null IDCode is returned as 0.
                        DocumentIDCode = doc.AccountingDocument_IDCode ?? 0;
                    }
                    else if (doc != null && doc.AccountingDocument_DefinateStatus == 1)
                    {
                        Status = DocumentStatus.Permenent;
                        DocumentIDCode = doc.AccountingDocument_IDCode ?? 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return Status;
        }
        /// <summary>
        /// Adds a new row for the current user on every call. Rows already stored for the same user
        /// or control are left as they are.
        /// </summary>
        public void SaveMainPageSetting(string Position, double Height, double Width, string UCName, int OrderPos, bool isEnable = true)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.MainPageSetting save = new AccountingDataContext.MainPageSetting();
                    save.Position = Position;
                    save.Height = Height;
                    save.Width = Width;
                    save.ContentUC = UCName;
                    save.OrderPosition = OrderPos;
                    save.isEnable = isEnable;
                    save.User_ID = ClassDataBaseAsan7.USID;
                    dbCon.MainPageSettings.InsertOnSubmit(save);
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }
        }
        /// <summary>
        /// بررسی مجوز کاربر در تهیه و صدور منوهای برنامه. در این متد مجوز غیر ضروری نیز در نظر گرفته می شود تا از آمدن دوباره همان مجوز خودداری شود.
        /// </summary>
        /// <param name="_USID">کد کاربر</param>
        /// <param name="Eventid">کد فرم موجود در جدول رخدادها</param>
        /// <returns>آیا مجوز دسترسی دارد یا خیر</returns>
        public static bool CheckAccessUserToMenues(int Eventid, int? _USID = null)
        {
            // Runs the same lookup and rule as CheckAccessUser. For the same event and user, both
            // return the same answer: allowed only when no AccessUsers row exists, and false on an
            // exception.
            bool AccessUser = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (_USID == null)
                    {
                        _USID = ClassDataBaseAsan7.USID;
                    }
                    AccountingDataContext.AccessUser AU = dbCon.AccessUsers.Where(w => w.AccessUsers_USID == _USID && w.AccessUsers_EventID == Eventid).FirstOrDefault();
                    if (AU == null)
                    {
                        AccessUser = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return AccessUser;
        }
    }
}
