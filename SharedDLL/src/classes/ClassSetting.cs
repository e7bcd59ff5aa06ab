/*
 * Reads and writes per-user settings rows, opening a fresh data context in each call and taking
 * the current user from SharedClassStatic.USID in many queries. Grid layouts round-trip between
 * WPF DataGrid columns and GridSettings rows keyed by ReferID and user, and are matched back by
 * header text. General settings are upserted by user and code. Other methods append event-log and
 * main-page rows, check a user's access table and map a document's stored status to
 * DocumentStatus. Every method passes caught exceptions to ClassExceptions.exeption, so a failure
 * shows only as a fallback return value or as nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace SharedDLL.classes
{
    public class ClassSettings
    {

        /// <summary>
        /// Default numbering gives Definite 0, Permenent 1 and Temporary 2, but CheckDocumentStatus
        /// maps stored 2 to Definite by literal, so only Permenent's number equals the stored code
        /// it is matched against.
        /// </summary>
        public enum DocumentStatus
        {
            Definite,
            Permenent,
            Temporary
        }
        /// <summary>
        /// Replaces the current user's layout rows for ReferID with one row per column, and the
        /// deletes and inserts go through a single SubmitChanges. It returns how many rows existed
        /// before the replace: a first save of five columns returns 0, and a later save returns 5.
        /// An exception before the count is taken leaves 0, but one thrown by SubmitChanges still
        /// returns the earlier count.
        /// </summary>
        public int SaveSettingsDataGrid(List<DataGridColumn> lstColumns, int ReferID)
        {
            int isSaved = 0;
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var sts = (from w in dbcon.GridSettings where w.GridSettings_ReferID == ReferID && w.GridSettings_USID == SharedClassStatic.USID select w).ToList();
                    if (sts.Count > 0)
                        dbcon.GridSettings.DeleteAllOnSubmit(sts);
                    foreach (DataGridColumn item in lstColumns)
                    {
                        var st = new GridSetting();
                        // LoadSettingsDataGrid matches rows by this header text, so a renamed
                        // header no longer finds its saved row, and a null Header throws and
                        // aborts the whole save.
                        st.GridSettings_ColumnName = item.Header.ToString();
                        st.GridSettings_DateSet = DateTime.Now;
                        st.GridSettings_Index = item.DisplayIndex;
                        st.GridSettings_ReferID = ReferID;
                        st.GridSettings_USID = SharedClassStatic.USID;
                        // Only Visible stores true, so Hidden and Collapsed columns are both saved
                        // as not visible.
                        st.GridSettings_Visible = (item.Visibility == System.Windows.Visibility.Visible) ? true : false;
                        st.GridSettings_With = item.ActualWidth;
                        dbcon.GridSettings.InsertOnSubmit(st);
                    }
                    isSaved = sts.Count;
                    dbcon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return isSaved;
        }
        /// <summary>
        /// Returns the current user's row for the code, or null when none exists, because
        /// FirstOrDefault overwrites the initial empty instance; that empty instance comes back
        /// only if the query throws.
        /// </summary>
        public SettingsGeneral GetGeneralSetting(int code)
        {
            SettingsGeneral st = new SettingsGeneral();
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    st = dbcon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == code && w.SettingsGeneral_USID == SharedClassStatic.USID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return st;
        }
        /// <summary>
        /// Deletes every GridSettings row, for all users, whose ReferID matches the first
        /// element's, then inserts the given rows as passed, all in one SubmitChanges. Only the
        /// first element's ReferID decides what gets deleted.
        /// </summary>
        public void SaveSettingsDataGridDefault(List<GridSetting> lstColumns)
        {
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var grids = dbcon.GridSettings.Where(w => w.GridSettings_ReferID == lstColumns.FirstOrDefault().GridSettings_ReferID);
                    dbcon.GridSettings.DeleteAllOnSubmit(grids);
                    dbcon.GridSettings.InsertAllOnSubmit(lstColumns);
                    dbcon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Applies the current user's saved layout to the given columns in place, matching each
        /// column to a row by header text; unmatched columns keep their settings, and with
        /// duplicate headers the first row wins. A null index or width becomes 0, and a null or
        /// false visible flag becomes Collapsed. Returns the stored row count, so 0 means no saved
        /// layout or a caught exception.
        /// </summary>
        public int LoadSettingsDataGrid(List<DataGridColumn> lstColumns, int ReferID)
        {
            int recordCount = 0;
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var sts = (from w in dbcon.GridSettings where w.GridSettings_ReferID == ReferID && w.GridSettings_USID == SharedClassStatic.USID select w).ToList();
                    if (sts.Count > 0)
                    {
                        foreach (var item in lstColumns)
                        {
                            var st = sts.Where(w => w.GridSettings_ColumnName == item.Header.ToString()).FirstOrDefault();
                            if (st != null)
                            {
                                item.DisplayIndex = st.GridSettings_Index ?? 0;
                                item.Width = st.GridSettings_With ?? 0;
                                item.Visibility = (st.GridSettings_Visible ?? false) == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                            }
                        }
                    }
                    recordCount = sts.Count;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return recordCount;
        }
        /// <summary>
        /// Appends one EventLog row stamped with the current user and local time. Without dbConNew
        /// it opens, submits and disposes its own context. With one, it calls that context's
        /// SubmitChanges, which also commits any other changes the caller has pending there, and it
        /// does not dispose that context.
        /// </summary>
        public void SaveLog(int EventID, int Number, decimal? FishID = null, int? Number2 = null, DateTime? StartDate = null, DateTime? EndDate = null, AccountingDataContextDataContext dbConNew = null ,string _Message = "")
        {
            try
            {
                if (dbConNew == null)
                {
                    using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                    {
                        var log = new EventLog();
                        log.EventLog_EventID = EventID;
                        log.EventLog_Number = Number;
                        log.EventLog_USID = SharedClassStatic.USID;
                        log.EventLog_DateTime = DateTime.Now;
                        log.EventLog_StartDate = StartDate;
                        log.EventLog_EndDate = EndDate;
                        log.EventLog_Number2 = Number2;
                        log.EventLog_FishID = FishID;
                        log.EventLog_Description = _Message;
                        dbcon.EventLogs.InsertOnSubmit(log);
                        dbcon.SubmitChanges();
                    }
                }
                else
                {
                    var log = new EventLog();
                    log.EventLog_EventID = EventID;
                    log.EventLog_Number = Number;
                    log.EventLog_USID = SharedClassStatic.USID;
                    log.EventLog_DateTime = DateTime.Now;
                    log.EventLog_StartDate = StartDate;
                    log.EventLog_EndDate = EndDate;
                    log.EventLog_Number2 = Number2;
                    log.EventLog_FishID = FishID;
                    log.EventLog_Description = _Message;
                    dbConNew.EventLogs.InsertOnSubmit(log);
                    dbConNew.SubmitChanges();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Returns true only when no AccessUsers row exists for the user and event, so a row here
        /// means a denial. A null _USID means the current user, and a caught exception returns
        /// false.
        /// </summary>
        public static bool CheckAccessUser(int Eventid, int? _USID = null)
        {
            var res = false;
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    if (_USID == null) _USID = SharedClassStatic.USID;

                    var Access = dbcon.AccessUsers.Where(w => w.AccessUsers_USID == _USID && w.AccessUsers_EventID == Eventid).FirstOrDefault();
                    if (Access == null) res = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return res;
        }
        /// <summary>
        /// Upserts the setting keyed by sUSID and sCode: it inserts a row when none matches,
        /// otherwise overwrites all values and the timestamp, then submits once. Unlike
        /// GetGeneralSetting, the user comes from sUSID, which may be null.
        /// </summary>
        public void SaveGenralSetting(decimal sDecimalValue, int sIntValue, string sStringValue, string sName, string sDescriptin, bool sBoolValue, int sCode, int? sUSID)
        {
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var IsExist = dbcon.SettingsGenerals.Where(w => w.SettingsGeneral_USID == sUSID && w.SettingsGeneral_Code == sCode).FirstOrDefault();
                    if (IsExist == null)
                    {
                        SettingsGeneral st = new SettingsGeneral();
                        st.SettingsGeneral_Description = sDescriptin;
                        st.SettingsGeneral_Name = sName;
                        st.SettingsGeneral_StringValue = sStringValue;
                        st.SettingsGeneral_intValue = sIntValue;
                        st.SettingsGeneral_DecimalValue = sDecimalValue;
                        st.SettingsGeneral_Code = sCode;
                        st.SettingsGeneral_boolValue = sBoolValue;
                        st.SettingsGeneral_USID = sUSID;
                        st.SettingsGeneral_DateSet = DateTime.Now;
                        dbcon.SettingsGenerals.InsertOnSubmit(st);
                    }
                    else
                    {
                        IsExist.SettingsGeneral_Description = sDescriptin;
                        IsExist.SettingsGeneral_Name = sName;
                        IsExist.SettingsGeneral_StringValue = sStringValue;
                        IsExist.SettingsGeneral_intValue = sIntValue;
                        IsExist.SettingsGeneral_DecimalValue = sDecimalValue;
                        IsExist.SettingsGeneral_Code = sCode;
                        IsExist.SettingsGeneral_boolValue = sBoolValue;
                        IsExist.SettingsGeneral_USID = sUSID;
                        IsExist.SettingsGeneral_DateSet = DateTime.Now;
                    }
                    dbcon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Maps the stored status of the document matched by number and ReferID: 2 gives Definite,
        /// 1 gives Permenent, and any other value, a missing document or an exception gives
        /// Temporary. DocumentIDCode is 0 unless the status is Definite or Permenent with a
        /// non-null IDCode; for example, status 1 with IDCode 57 returns Permenent and 57.
        /// </summary>
        public DocumentStatus CheckDocumentStatus(int OperationID, int Refer, out decimal DocumentIDCode)
        {
            DocumentStatus _result = DocumentStatus.Temporary;
            DocumentIDCode = 0;
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var _doc = dbcon.AccountingDocuments.Where(w => w.AccountingDocument_Number == OperationID && w.AccountingDocument_ReferID == Refer).FirstOrDefault();

                    if (_doc != null && _doc.AccountingDocument_DefinateStatus == 2)
                    {
                        _result = DocumentStatus.Definite;
                        DocumentIDCode = _doc.AccountingDocument_IDCode ?? 0;
                    }
                    else if (_doc != null && _doc.AccountingDocument_DefinateStatus == (int)DocumentStatus.Permenent)
                    {
                        _result = DocumentStatus.Permenent;
                        DocumentIDCode = _doc.AccountingDocument_IDCode ?? 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return _result;
        }
        /// <summary>
        /// Always inserts a new row for the current user and never looks for an existing row with
        /// the same position or control.
        /// </summary>
        public void SaveMainPageSetting(string Position, double Height, double Width, string UCName, int OrderPos, bool isEnable = true)
        {
            try
            {
                using (var dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var st = new MainPageSetting();
                    st.Position = Position;
                    st.Height = Height;
                    st.Width = Width;
                    st.ContentUC = UCName;
                    st.OrderPosition = OrderPos;
                    st.isEnable = isEnable;
                    st.User_ID = SharedClassStatic.USID;
                    dbcon.MainPageSettings.InsertOnSubmit(st);
                    dbcon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
    public class csSettingsProduct
    {
        public int? Row { get; set; }
        public string Description { get; set; }
        public bool? Active { get; set; }
        public int ID { get; set; }

    }
    public class csStoreProduct
    {
        public bool Exit { get; set; }
        public int storeID1 { get; set; }
        public int StoreID2 { get; set; }
        public int ProductID { get; set; }
        public decimal Count { get; set; }
    }
}
