/*
 * Holds shared helpers for the accounting data. Extension methods read the recycle flag of
 * customers, cheques and visitors, and check whether a cheque's serial exists. Plain property
 * classes carry user, visitor and access data. csSettDevGrid stores and restores per-user layouts
 * in the GridSettings table, keyed by an int ReferID together with SharedClassStatic.USID. Column
 * layouts and window sizes use that same key space, so a save of either kind replaces every row
 * under that ReferID. Each method opens and disposes its own data context, and reports exceptions
 * through ClassExceptions.exeption instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using AccountingDataContext;
using SharedDLL;

namespace SharedDLL.fld_Control.fld_OnDemandControl
{
    /// <summary>
    /// Each "alive" test treats a null recycle flag the same as false, so only an explicit true
    /// marks the record as recycled.
    /// </summary>
    public static class ControlValidation
    {
        public static bool is_Customer_alive(this Customer c)
        {
            return !(c.Customer_Recycle ?? false);
        }

        public static bool is_Check_alive(this Check c)
        {
            return !(c.Check_Recycle ?? false);
        }

        public static bool is_Visitor_alive(this Visitor c)
        {
            return !(c.Visitor_Recycle ?? false);
        }


        /// <summary>
        /// Opens a fresh context for each call. It returns true when the Checks table has any row
        /// whose Check_SerialID equals this cheque's, and false otherwise; no other column is
        /// looked at.
        /// </summary>
        public static bool is_check_Receivable(this Check c)
        {
            bool result = false;
            using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                result = db.Checks.Any(w => w.Check_SerialID == c.Check_SerialID  );
            }
            return result;
        }



    }



    /// <summary>
    /// Plain property bag with one property per access-rule field. Nothing here reads or checks the
    /// values.
    /// </summary>
    public class csAccessUsers
    {

        public int AccessUsers_Id { get; set; }
        public int AccessUsers_USID { get; set; }
        public int AccessUsers_EventID { get; set; }
        public string AccessUsers_KeyName { get; set; }
        public string AccessUsers_TabName { get; set; }
        public int AccessUsers_RegisteerUSID { get; set; }
        public DateTime AccessUsers_DateSet { get; set; }
        public bool AccessUsers_Recycle { get; set; }
        public int AccessUsers_RecycleUSID { get; set; }
        public int AccessUsers_NoAccessType { get; set; }
        public DateTime AccessUsers_RecycleDateset { get; set; }





    }

    public class csDatabaseUsefull
    {


    }

    /// <summary>
    /// Visitor data as plain properties. The nullable group, customer and percent fields allow them
    /// to be absent.
    /// </summary>
    public class csVisitor
    {
        public int Visitor_Id { get; set; }
        public int? Visitor_Group_ID { get; set; }
        public int? Visitor_CustomerID { get; set; }
        public string Visitor_Name { get; set; }
        public string Visitor_Family { get; set; }
        public string Visitor_Mobile { get; set; }
        public string Visitor_Tell { get; set; }
        public string Visitor_Address { get; set; }
        public double? Visitor_Sales_Percent { get; set; }
        public string Visitor_ReagentName { get; set; }
        public string Visitor_ReagentTell { get; set; }
        public string Visitor_SponsorName { get; set; }
        public string Visitor_SponsorTell { get; set; }
    }

    /// <summary>
    /// User data as plain properties. Users_IDLast and Users_Recycle are non-nullable, so they
    /// default to 0 and false when not set.
    /// </summary>
    public class csUser
    {
        public int Users_ID { get; set; }


        public int? Users_GroupID { get; set; }
        public int? Users_Company_ID { get; set; }
        public string Users_UserName { get; set; }
        public string Users_Name { get; set; }
        public string Users_Family { get; set; }
        public string Users_Email { get; set; }
        public string Users_Tell { get; set; }
        public string Users_Password { get; set; }
        public Nullable<bool> Users_Gender { get; set; }
        public Nullable<DateTime> Users_DateSet { get; set; }
        public Nullable<int> Users_USID { get; set; }

        public int Users_IDLast { get; set; }
        public bool Users_Recycle { get; set; }


    }

    public class csUnitProduct
    {

    }

    /// <summary>
    /// Saves and loads grid column layouts and window sizes in GridSettings, one set of rows per
    /// ReferID and SharedClassStatic.USID.
    /// </summary>
    public class csSettDevGrid
    {
        /// <summary>
        /// Every member has an explicit number, so the values stay fixed when members are added or
        /// reordered. Some members share a number: gsucSearchPeopel and gsSearchCardex are both 76,
        /// and gsucFactorGrid and gsPayInImportProduct are both 200. Members with the same number
        /// compare equal, and as keys they read and write the same rows.
        /// </summary>
        public enum GridSettingNumber
        {
            gsBuyFactor = 1,
            gsSaleFactor = 2,
            gsReturnBuyFactor = 31,
            gsReturnSaleFactor = 32,
            gsReportBankRemain = 77,
            gsReportDocumentCheck = 91,
            gsJournal = 51,
            gsReportProductCardex = 96,
            gsReportAmareProduct = 47,
            gsReportPersonAccount = 81,
            gsAllRecieve = 57,
            gsAllPay = 58,
            gsCustomerDocumnet = 103,
            gsSearcheAccountName = 104,
            gsSearchProduct = 89,
            gsSearchCustomer = 88,
            gsucSearchProduct = 75,
            gsucSearchPeopel = 76,
            gsReportBuy2 = 48,
            gsReportSale2 = 49,
            gsReportReturnBuy2 = 55,
            gsReportReturnSale2 = 56,
            gsucFactorGrid = 200,

            gsHavaleBongah = 84,
            gsTransferBongah = 85,

            gsEditFactor = 66,
            gsEditFactorReport = 65,
            gsEditPishFactor = 39,
            gsCashBankBeginingDocument = 72,

            /// <summary>
            /// Same number as gsucSearchPeopel above.
            /// </summary>
            gsSearchCardex = 76,
            gsRelocation = 105,
            gsEnterExitProduct = 106,
            gsOwnerDocumnet = 107,
            gsCheckDocumnet = 108,

            gsColumnCheckDoc = 109,
            gsProduceDocProduct = 110,
            gsProduceDocCustomer = 111,
            gsReportBankOperation = 112,
            gsReminderVacation = 113,

            gsReportShowFactor = 114,
            gsReportShowDocument = 115,
            gsReportShowPishFactor = 116,
            gsReportShowRecivePay = 117,
            gsReportBuy1 = 118,

            gsReportSale1 = 119,
            gsReportCashPay = 120,
            gsReportDocument = 121,
            gsReportAllDocument = 122,
            gsReportDocumentType = 123,
            gsReportAllPermanentsList = 124,

            gsReportHavale = 125,
            gsReportHavaleDetail = 126,
            gsReportCashRemain = 127,
            gsReportCardexPishFactor = 128,
            gsFloatCoding = 129,
            gsProductCardex = 130,
            gsProduce = 131,
            gsReportAggregation = 132,
            gsReportTarazDocument = 133,
            gsMonitorCustomer = 134,
            gsReportOwnerCheque = 135,
            gsReportClearingFactor = 136,
            gsProductProfit = 137,
            gsHaveleDetail = 138,
            gsHaveleDetailProductDate = 139,
            gsShowHavele = 140,
            gsAmarProductHavale = 141,
            gsHaveleTalabBedehi = 142,
            gsHaveleEslahat = 143,
            gsChequeOwner = 144,
            gsChequeInAccount = 145,
            gsReportCardexCustomer = 146,
            gsChequeOwnercol = 147,
            gsChequeInAccountcol = 148,
            gsReportBankUser = 149,
            gsReportCardexHavale = 150,
            gsReportDetailAcc = 151,
            gsReportProduceJournal = 152,
            gsSetFeeBuy = 153,
            gsPhoneBook = 154,
            gsSearchEditDocument = 155,
            gsSearchCurrencyOrder = 156,
            gsCurrencyOrderAmar = 157,
            gsGroupRozname = 158,
            gsShowOperationBuy = 159,
            gsShowOperationSale = 160,
            gsShowOperationReturnBuy = 161,
            gsShowOperationReturnSale = 162,
            gsShowOperationSaleAndReturn = 163,
            gsShowSelectProduct = 164,
            gsShowSelectCustomer = 165,
            gsSearchStorage = 166,
            gsSearchRemainInstallment = 167,
            gsMinMaxOrderPointStoreGroup = 168,
            gsWareHouse = 169,
            gsAmarKalaPerStorage = 170,
            gsSearchDriver = 171,
            gsEditPishProduce = 172,
            gsPishProduce = 173,
            gsFirstConfirmPishProduce = 174,
            gsReportEnterExitBongah = 175,
            gsReportProductCardexBongah = 176,
            gsReportCustomerCardexBongah = 177,
            gsReportDetailCardexBongah = 178,
            gsTaxAndComplication = 179,
            gsChangeFactorStatus = 180,
            gsVisitorPercentPerProduct = 181,
            gsReportLogCheque = 182,
            gsProductPackingCardex = 183,
            gsProductFlowAnbardari = 184,
            gsJournalAsnadPayReceive = 185,

            gsCanProducedProducts = 186,
            gsDetailCanProduceProduct = 187,
            gsPayrollSummeryBillList = 189,

            gsSetProfitForProducts = 190,
            gsReportBishBod = 191,
            gsReportContiner = 192,
            gsReportProductCanProduce = 193,
            gsReportAccountInCurrencyOrders = 194,
            gsRepBankHavaleInCurrencyOrd = 195,
            gsRepInsuranceInCurrencyOrd = 196,
            gsRepSummeryStatusInCurrrencyOrd = 197,
            gsReportCurrencyOrders = 198,
            gsReportTakhsisArz = 199,
            /// <summary>
            /// Same number as gsucFactorGrid above.
            /// </summary>
            gsPayInImportProduct = 200,
            gsPaySwift = 201,
            gsDaryafMojavezInImportProduct = 202,
            gsProductCostRiali = 203,
            gsDiscountedCard= 204,
            gsDiscountedUsedCar = 205,
            gsReportCommerceProduct = 206,



        }

        /// <summary>
        /// Grid-setting key of the journal report screen. No value is written down anywhere: the
        /// member takes the C# default numbering.
        /// </summary>
        public enum GridForSettingIndex
        {
            ucJournalSaleReport
        }

        /// <summary>
        /// Window-size keys of the cheque document windows: winOwnerDocument loads its size under 107
        /// and winCustomerDocumnet under 103.
        /// </summary>
        public enum ReportWindow
        {
            OwnerDocument = 107,
            CustomerDocument = 103
        }
        /// <summary>
        /// Replaces the stored layout for this ReferID and user with one row per column in
        /// lstGridColumn. The row holds the header text as its name, the visible index, the
        /// visibility and the width. LoadGridSetting later matches rows back to columns by that
        /// header text.
        /// </summary>
        public void SaveGridSetting(List<DevExpress.Xpf.Grid.GridColumn> lstGridColumn, int ReferID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var oldSetting = db.GridSettings.Where(w => w.GridSettings_ReferID == ReferID && w.GridSettings_USID == SharedClassStatic.USID).ToList();
                    // The deletes are only queued here. They go to the database together with the
                    // inserts in the single SubmitChanges below.
                    if (oldSetting.Count > 0)
                        db.GridSettings.DeleteAllOnSubmit(oldSetting);

                    List<AccountingDataContext.GridSetting> lst = new List<AccountingDataContext.GridSetting>();
                    foreach (DevExpress.Xpf.Grid.GridColumn item in lstGridColumn)
                    {
                        AccountingDataContext.GridSetting setting = new AccountingDataContext.GridSetting();
                        // A column with no header is stored under an empty name. LoadGridSetting
                        // matches it only if Header.ToString() returns an empty string, because a
                        // null header compares as null.
                        setting.GridSettings_ColumnName = item.Header != null ? item.Header.ToString() : "";

                        setting.GridSettings_DateSet = DateTime.Now;
                        setting.GridSettings_Index = item.VisibleIndex;
                        setting.GridSettings_ReferID = ReferID;
                        setting.GridSettings_USID = SharedClassStatic.USID;
                        setting.GridSettings_Visible = item.Visible;
                        // ActualWidth is NaN before a column has been measured, so 100 is stored
                        // in its place.
                        if (double.IsNaN(item.ActualWidth))
                            setting.GridSettings_With = 100;
                        else
                            setting.GridSettings_With = item.ActualWidth;

                        lst.Add(setting);


                    }
                    db.GridSettings.InsertAllOnSubmit(lst);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stores a window size as a single GridSettings row: the width goes in GridSettings_With
        /// and the height in GridSettings_Index. Like SaveGridSetting, it first removes every row
        /// under this ReferID and user, including any column rows.
        /// </summary>
        public void SaveGridSettingWindow(int winwidth, int winheght, int ReferID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var oldSetting = db.GridSettings.Where(w => w.GridSettings_ReferID == ReferID && w.GridSettings_USID == SharedClassStatic.USID).ToList();
                    if (oldSetting.Count > 0)
                        db.GridSettings.DeleteAllOnSubmit(oldSetting);

                    AccountingDataContext.GridSetting setting = new AccountingDataContext.GridSetting();
                    setting.GridSettings_ColumnName = "اندازه طول و عرض پنجره ها" ;

                    setting.GridSettings_DateSet = DateTime.Now;
                    setting.GridSettings_Index = winheght;
                    setting.GridSettings_ReferID = ReferID;
                    setting.GridSettings_USID = SharedClassStatic.USID;
                    setting.GridSettings_Visible = true;
                    setting.GridSettings_With = winwidth;


                    db.GridSettings.InsertOnSubmit(setting);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads a window size stored by SaveGridSettingWindow. If no row exists it returns
        /// mmainWidth and MainHeight instead. If the query throws, both outputs stay 0.
        /// </summary>
        public void LoadGridSettingWindow(int ReferID, int mmainWidth, int MainHeight,out int winwidth,out int winheght)
        {
            winwidth = 0;
            winheght = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {



                    // FirstOrDefault takes whichever matching row comes back first. It assumes the
                    // ReferID holds only the single window-size row.
                    var item = db.GridSettings.Where(w => w.GridSettings_ReferID == ReferID && w.GridSettings_USID == SharedClassStatic.USID).FirstOrDefault();

                    if (item != null)
                    {

                       
                        // Convert.ToInt32 rounds to the nearest even integer, so a stored 812.5
                        // gives 812 and 813.5 gives 814. A null width gives 0.
                        winwidth = Convert.ToInt32(item.GridSettings_With);
                        winheght =item.GridSettings_Index??0;


                    }
                    else
                    {

                        winwidth = mmainWidth;
                        winheght =MainHeight;
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Inserts the given rows exactly as built by the caller. It deletes nothing and sets no
        /// ReferID or user, so any existing rows for the same key remain beside the new ones.
        /// </summary>
        public void SaveSettingsDataGridDefault(List<AccountingDataContext.GridSetting> lstColumns)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    db.GridSettings.InsertAllOnSubmit(lstColumns);
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Applies stored settings to the matching columns and returns how many rows are stored for
        /// this ReferID and user. A column with no row keeps its current state. The count covers
        /// stored rows, not matched columns, and is 0 when nothing is stored or an exception
        /// occurs.
        /// </summary>
        public int LoadGridSetting(List<DevExpress.Xpf.Grid.GridColumn> lstGridColumn, int ReferID)
        {
            int Counter = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {

                    var oldSetting = db.GridSettings.Where(w => w.GridSettings_ReferID == ReferID && w.GridSettings_USID == SharedClassStatic.USID).ToList();
                    if (oldSetting.Count > 0)
                    {

                        foreach (var item in lstGridColumn)
                        {
                            // Columns are matched by header text. If several rows share a name,
                            // only the first one found is applied.
                            var tmp = oldSetting.Where(w => w.GridSettings_ColumnName == item.Header?.ToString()).FirstOrDefault();
                            if (tmp != null)
                            {

                                // Null fields fall back to index 0, width 100 and visible. The
                                // stored width is a double and is turned into a GridColumnWidth by
                                // explicit conversion.
                                item.VisibleIndex = tmp.GridSettings_Index ?? 0;
                                item.Width = (DevExpress.Xpf.Grid.GridColumnWidth)(tmp.GridSettings_With ?? 100);
                                item.Visible = tmp.GridSettings_Visible ?? true;

                            }
                        }
                    }
                    Counter = oldSetting.Count;

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return Counter;
        }



        /// <summary>
        /// Explicit values 1 to 41 with no gaps, numbered independently of GridSettingNumber.
        /// </summary>
        public enum SelectMarkReport
        {
            smAllOperations = 1,
            AllOperationsWithRemainMonthly = 2,
            CardexSellBuy = 3,
            CardexReceivePayment = 4,
            CardexBankOperation = 5,
            CardexDetailAllOperation = 6,
            CardexAllOpretion2 = 7,
            smCardexProduct = 8,
            smBuy1 = 9,
            smBuy2 = 10,
            smSale1 = 11,
            smSale2 = 12,
            smJournal1 = 13,
            smJournal2 = 14,
            smCash = 15,
            smCashRecieve = 16,
            smCashPay = 17,
            smReturnBuy = 18,
            smReturnSale = 19,
            smAllRecieve = 20,
            smAllPay = 21,
            smDiscount = 22,
            smDiscountRecieve = 23,
            smDiscountPay = 24,
            smDocuments = 25,
            smAllDocuments = 26,
            smShowAccountDoc = 27,
            smShowFactorBuy = 28,
            smShowPishFactor = 29,
            smShowRecievePay = 30,
            smReportOmorBank = 31,
            smCashArzi =32,
            smShowFactorSale=33,
            smShowFactorReturnBuy=34,
            smShowFactorReturnSale=35,
           smShowFactorBuyArzi=36,
           smShowFactorClearingDate = 37,
            smSearchCurrencyOrder = 38,
            smGroupCurrencyOrder = 39,
            smProductCardex = 40,
            smGroupCurrencyOrder2=41

        }

    }
}
