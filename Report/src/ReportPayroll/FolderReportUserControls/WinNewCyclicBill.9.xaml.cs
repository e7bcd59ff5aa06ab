/*
 * Builds accounting document rows for one person over a date range and opens a detail form when a
 * row is edited. The parameterized constructor stores the person, loads the person record and puts
 * the dates into static start and end. It then calls fillList, which fetches daily working-state
 * entries through getMonthlyState and hands the dated ones to getlList. getlList builds one debit
 * or credit row per configured code and writes them into the window's tableRow. buildSetting then
 * shows a DocForm prefilled with zero-amount rows; a positive credit typed into it opens
 * FrmBill123_withCodeConfig, whose sendEvent reruns fillList and refreshes the table. The fields
 * lstp, BillCycle and ClsDetail1 to ClsDetail3 are overwritten on every pass.
 */
using Report.Class;
using ReportPayroll.Class;
using Stimulsoft.Base;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;

namespace ReportPayroll.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinNewCyclicBill.xaml
    /// </summary>
    public partial class WinNewCyclicBill : Window
    {
        /// <summary>
        /// Key for every lookup here: the person record, the working-state list, the summaries and
        /// the detail form. It stays 0 with the parameterless constructor.
        /// </summary>
        private int personalid = 0;
        /// <summary>
        /// Replaced in the parameterized constructor by the database row for personalid, or by null
        /// when no row matches.
        /// </summary>
        AccountingDataContext.PayRollPersonal pers = new AccountingDataContext.PayRollPersonal();

        /// <summary>
        /// Working-state entries from the last fillList. fillList replaces the list, and
        /// Customization and TotalByType each filter it again before counting it.
        /// </summary>
        List<ClassCalculatepersonimOut> lstp = new List<ClassCalculatepersonimOut>();
        /// <summary>
        /// Per-day summaries, rebuilt from scratch in every code block of getlList, so after
        /// getlList it holds only the last block's result.
        /// </summary>
        List<ClassBillDetailcycle> BillCycle = new List<ClassBillDetailcycle>();

        List<profilecycle> Procycle = new List<profilecycle>();
        /// <summary>
        /// Parsed from the constructor's text argument and passed to getlList as freeRow.
        /// </summary>
        int leaveRowCount = 0;
        PersianCalendar ptc = new PersianCalendar();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        int M1 = 0; string S1 = "";
        int M2 = 0; string S2 = "";
        int M3 = 0; string S3 = "";

        /// <summary>
        /// Whole-range summaries. getlList writes ClsDetail1 in the 506, 535 and 502 blocks,
        /// ClsDetail2 in the 532, 504 and 505 blocks, and ClsDetail3 in the 536 and 503 blocks.
        /// Each block overwrites what the previous block with the same field left.
        /// </summary>
        ClassBillDetailcycle ClsDetail1 = new ClassBillDetailcycle();
        ClassBillDetailcycle ClsDetail2 = new ClassBillDetailcycle();
        ClassBillDetailcycle ClsDetail3 = new ClassBillDetailcycle();

        /// <summary>
        /// Runs fillList with personalid 0 and whatever the static start, end and M hold at that
        /// moment, and does not call buildSetting.
        /// </summary>
        public WinNewCyclicBill()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            fillList();
        }
        /// <summary>
        /// Throws if _personalid is null. An empty _leaveRowCount keeps the row count at 0, and any
        /// other non-numeric text makes int.Parse throw. buildSetting runs last, after this
        /// window's own controls exist and the list is filled.
        /// </summary>
        public WinNewCyclicBill(int? _personalid, DateTime? firstDate, DateTime? lastDate, string _leaveRowCount)
        {
            // The context is used only to load pers. It is disposed when the constructor returns,
            // while the window stays open.
            using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                if (_leaveRowCount != "")
                    leaveRowCount = int.Parse(_leaveRowCount);

                // start and end are static, so they must be set before fillList reads them. They
                // are read again by the row edit handlers and are shared with every other instance
                // of this window.
                start = firstDate;
                end = lastDate;
                personalid = _personalid.Value;
                pers = db.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                InitializeComponent();
                new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
                fillList();
                buildSetting();
            }
        }

        /// <summary>
        /// Offers a document of zero-amount rows for the configured codes in a modal DocForm. The
        /// PayFromBill setting wins over overInBon, so when both exist only the first branch runs.
        /// When neither exists, a message is shown and this window stays open.
        /// </summary>
        public void buildSetting()
        {
            using (Asan_dbAsan7 ad = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                // Only SETTINGSYSTEM_ENGLISHNAME and SETTINGSYSTEM_COLOR of these setting rows are
                // used below.
                List<AccountingDataContext.PayRollSettingSystem> sets = ad.PayRollSettingSystems.ToList();
                // The nine code ids come back in the order the source returns them, not in the
                // order written here, and a missing id simply gives one row fewer. Each row's main
                // and detail codes come from the config's MainCodeConfig_ID1 and SubCodeConfig_ID1
                // accounts.
                List<AccountingDataContext.CodeConfig> lastCodeConfigs = SharedDLL.Classes.ClassBase.acc.CodeConfigs.Where(w => w.CodeConfig_ID == 506 || w.CodeConfig_ID == 504 || w.CodeConfig_ID == 502 || w.CodeConfig_ID == 501 || w.CodeConfig_ID == 536 || w.CodeConfig_ID == 535 || w.CodeConfig_ID == 505 || w.CodeConfig_ID == 503 || w.CodeConfig_ID == 532).ToList();
                // Any setting with this English name qualifies. The FirstOrDefault for the color
                // below cannot return null, because Any has just found a match.
                if (sets.Any(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayFromBill"))
                {
                    List<SharedDLL.DocumentEngine.RowDoc> rows = new List<SharedDLL.DocumentEngine.RowDoc>();
                    for (int i = 0; i < lastCodeConfigs.Count; i++)
                    {
                        AccountingDataContext.CodeConfig item = lastCodeConfigs[i];
                        // DocRow and DocRow_ID are the 1-based position in the list, so four
                        // configs give rows 1 to 4. Both amounts start at 0, so the detail form
                        // opens only after a credit above 0 is typed into a row.
                        rows.Add(new SharedDLL.DocumentEngine.RowDoc()
                        {
                            DocRow = i + 1,
                            Code = item.CodeConfig_SanaCode,
                            MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(item.MainCodeConfig_ID1).CODE_TAFSILI,
                            DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(item.SubCodeConfig_ID1).CODE_TAFSILI,
                            DocRow_ID = (short?)(i + 1),
                            CreditorAmount = new decimal?(0),
                            DebtorAmount = new decimal?(0),
                            DocRow_RowDescription = item.CodeConfig_ShortName,
                        });
                    }
                    // Arguments are the title, the current user, the current fiscal year, a brush
                    // made from the setting's hex color, and this window as owner.
                    SharedDLL.DocumentEngine.DocForm form = new SharedDLL.DocumentEngine.DocForm(
                        "حقوق نوبتی",
                        SharedDLL.Classes.ClassBase.CurUser.User_ID,
                        SharedDLL.Classes.ClassBase.CurFiscalYear.fiscalYear_ID,
                        SharedDLL.WPF.Classes.ClassColorWPF.brushFromHex(sets.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayFromBill").SETTINGSYSTEM_COLOR), this)
                    {
                        // These nested initializers set DocDate on the form's existing Header and
                        // Rows on its existing tableRow rather than replacing those objects. Rows
                        // receives a copy of the local list.
                        Header =
                        {
                            DocDate = DateTime.Now
                        },
                        tableRow = { Rows = rows.ToList() }
                    };
                    // Subscribed before ShowDialog, so that row edits made while the dialog is
                    // open reach RowChangedEvents_afterRowEdit.
                    form.tableRow.Settings.EventsSetting.RowChangedEvents.afterRowEdit += RowChangedEvents_afterRowEdit;
                    form.ShowDialog();
                    // Pressing OK leaves this window open. Any other way of closing the dialog
                    // closes this window too.
                    if (form.isPressOk)
                        return;
                    Close();
                    return;
                }
                // Same steps as the PayFromBill branch, but it builds at most seven rows and uses
                // First instead of FirstOrDefault for the color lookup.
                if (sets.Any(w => w.SETTINGSYSTEM_ENGLISHNAME == "overInBon"))
                {
                    List<SharedDLL.DocumentEngine.RowDoc> rows = new List<SharedDLL.DocumentEngine.RowDoc>();
                    // Takes the first seven configurations, or all of them when fewer of the nine
                    // IDs exist.
                    for (int i = 0; i < Math.Min(7, lastCodeConfigs.Count); i++)
                        rows.Add(new SharedDLL.DocumentEngine.RowDoc()
                        {
                            DocRow = i + 1,
                            Code = lastCodeConfigs[i].CodeConfig_SanaCode,
                            MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(lastCodeConfigs[i].MainCodeConfig_ID1).CODE_TAFSILI,
                            DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(lastCodeConfigs[i].SubCodeConfig_ID1).CODE_TAFSILI,
                            DocRow_ID = (short?)(i + 1),
                            CreditorAmount = new decimal?(0),
                            DebtorAmount = new decimal?(0),
                            DocRow_RowDescription = lastCodeConfigs[i].CodeConfig_ShortName,
                        });
                    SharedDLL.DocumentEngine.DocForm form = new SharedDLL.DocumentEngine.DocForm(
                        "حقوق نوبتی",
                        SharedDLL.Classes.ClassBase.CurUser.User_ID,
                        SharedDLL.Classes.ClassBase.CurFiscalYear.fiscalYear_ID,
                        SharedDLL.WPF.Classes.ClassColorWPF.brushFromHex(sets.First(w => w.SETTINGSYSTEM_ENGLISHNAME == "overInBon").SETTINGSYSTEM_COLOR), this)
                    {
                        Header =
                        {
                            DocDate = DateTime.Now
                        },
                        tableRow = { Rows = rows.ToList() }
                    };
                    form.tableRow.Settings.EventsSetting.RowChangedEvents.afterRowEdit += RowChangedEvents_afterRowEdit;
                    form.ShowDialog();
                    if (form.isPressOk)
                        return;
                    Close();
                }
                else
                    SharedDLL.Classes.ClassBase.MessageShow(System.DateTime.Now, MessageBoxImage.Hand, "شما تنظیمات لازم را در مورد سند بدهکار بستانکاری به وسیله سند حسابداری نگیده اید", 10, 500, 10);
            }
        }

        /// <summary>
        /// Opens the detail form for an edited row only when the row carries a credit above 0; a
        /// null or zero credit does nothing. The form gets the row's tempRow_ID, the static start
        /// and end, and personalid. The casts throw if start, end or tempRow_ID is null.
        /// </summary>
        private void RowChangedEvents_afterRowEdit(object sender, SharedDLL.DocumentEngine.RowDoc item)
        {
            if (item.CreditorAmount.GetValueOrDefault() > 0M && item.CreditorAmount.HasValue)
            {
                var startdate = start;
                var enddate = end;
                FrmBill123_withCodeConfig datalForm = new FrmBill123_withCodeConfig((int)item.tempRow_ID, (DateTime)startdate, (DateTime)enddate, (int)this.personalid);
                datalForm.ShowInTaskbar = false;
                // sendEvent is wired before partBillCyclic and ShowDialog, so any send raised
                // during either call reruns fillList and refreshes this table while the form is
                // still open.
                datalForm.sendEvent += DatalForm_sendEvent;
                datalForm.partBillCyclic();
                datalForm.ShowDialog();
            }
        }

        /// <summary>
        /// Same steps as RowChangedEvents_afterRowEdit, but triggered by a debit below 0. A null
        /// DebtorAmount compares false, so no form opens.
        /// </summary>
        private void RowChangedEvents_afterRowEdit1(object sender, SharedDLL.DocumentEngine.RowDoc item)
        {
            if (item.DebtorAmount < 0 && item.DebtorAmount.HasValue)
            {
                var startdate = start;
                var enddate = end;
                FrmBill123_withCodeConfig datalForm = new FrmBill123_withCodeConfig((int)item.tempRow_ID, (DateTime)startdate, (DateTime)enddate, (int)this.personalid);
                datalForm.ShowInTaskbar = false;
                datalForm.sendEvent += DatalForm_sendEvent;
                datalForm.partBillCyclic();
                datalForm.ShowDialog();
            }
        }

        /// <summary>
        /// Same as RowChangedEvents_afterRowEdit1: opens the detail form only for a debit below 0.
        /// </summary>
        private void RowChangedEvents_afterRowEdit2(object sender, SharedDLL.DocumentEngine.RowDoc item)
        {
            if (item.DebtorAmount < 0 && item.DebtorAmount.HasValue)
            {
                var startdate = start;
                var enddate = end;
                FrmBill123_withCodeConfig datalForm = new FrmBill123_withCodeConfig((int)item.tempRow_ID, (DateTime)startdate, (DateTime)enddate, (int)this.personalid);
                datalForm.ShowInTaskbar = false;
                datalForm.sendEvent += DatalForm_sendEvent;
                datalForm.partBillCyclic();
                datalForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the detail form only for a debit above 0, with the same arguments and sendEvent
        /// wiring as the credit handler.
        /// </summary>
        private void RowChangedEvents_afterRowEdit3(object sender, SharedDLL.DocumentEngine.RowDoc item)
        {
            if (item.DebtorAmount > 0 && item.DebtorAmount.HasValue)
            {
                var startdate = start;
                var enddate = end;
                FrmBill123_withCodeConfig datalForm = new FrmBill123_withCodeConfig((int)item.tempRow_ID, (DateTime)startdate, (DateTime)enddate, (int)this.personalid);
                datalForm.ShowInTaskbar = false;
                datalForm.sendEvent += DatalForm_sendEvent;
                datalForm.partBillCyclic();
                datalForm.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads the working-state entries for personalid between start and end and rebuilds the
        /// table through getlList. Any exception, including one thrown inside getlList, is reported
        /// through ClassExceptions and not rethrown, so the table keeps whatever rows it had
        /// before.
        /// </summary>
        private void fillList()
        {
            try
            {
                lstp = new List<ClassCalculatepersonimOut>();

                Report.Class.getMonthlyState q = new Report.Class.getMonthlyState();
                // All eleven flags are passed as true, and the range is the static start to end.
                lstp = q.GetListWorkingState(personalid, start, end, true, true, true, true, true, true, true, true, true, true, true);
                // Drops entries of month M3. While M3 holds 0, as it is initialized here, only
                // entries whose Month_saber is 0 are removed.
                lstp = lstp.Where(w => w.Month_saber != M3).ToList();
                int month2Days = lstp.Where(w => w.Month_saber == M2).Count();
                // M.Value throws when the static M has no value, and the handler below catches
                // that. The count of entries in month M sets how many placeholders are added next.
                int month3Days = lstp.Where(w => w.Month_saber == M.Value).Count();
                // Each placeholder has only Month_saber set to M3 and no datetimeDay, so the
                // HasValue filter below keeps it out of getlList and only lstp holds it. For
                // example, 30 entries in month M add 30 placeholders.
                for (int l = 0; l < month3Days; l++)
                {
                    ClassCalculatepersonimOut p = new ClassCalculatepersonimOut();
                    p.Month_saber = M3;
                    lstp.Add(p);
                }
                // Only dated entries reach getlList. getlList reads First and Last, so an empty
                // result throws and lands in the handler.
                getlList(lstp.Where(w => w.datetimeDay.HasValue).ToList(), leaveRowCount);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds up to eight document rows, one for each of the codes 506, 532, 535, 504, 502,
        /// 505, 536 and 503 that exists in the configs, then makes them the table's rows. Every
        /// block repeats the same steps: per-day summaries, a whole-range summary, the person's day
        /// and hour amounts turned into rates, and one row carrying a rate as credit or debit. The
        /// blocks differ only in the code id, the ClsDetail field used, DocRow 1 or 2, and which
        /// rate goes to which side. lstallinout must be non-empty, and every entry must have a
        /// datetimeDay.
        /// </summary>
        public void getlList(List<ClassCalculatepersonimOut> lstallinout, int freeRow = 5)
        {
            List<ClassCalculatepersonimOut> lstpr = new List<ClassCalculatepersonimOut>();
            CalCulateBillDetail T = new CalCulateBillDetail();
            List<SharedDLL.DocumentEngine.RowDoc> rows = new List<SharedDLL.DocumentEngine.RowDoc>();
            decimal? amountForDay;
            decimal? amountForHour;
            // When code 506 is absent from the configs, the block is skipped and no row is added
            // for it.
            var type = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 506);
            SharedDLL.DocumentEngine.RowDoc docrow;
            if (type != null)
            {
                ClsDetail1 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                // Builds one summary per calendar day. Entries are grouped by date, and each group
                // is summarized with its first entry's datetimeDay as both start and end and 1 as
                // the last argument.
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail1 = new ClassBillDetailcycle();
                // The whole-range summary runs from the first to the last entry's date in list
                // order. Its last argument is the day summaries' SumRegularOvertime total in days;
                // for example, three days of 2 hours each give 6 hours, which is 0.25 days. A day
                // summary with a null SumRegularOvertime throws here.
                ClsDetail1 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));

                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                // For example, GetDayYear returning 360 gives daymonth 30 and hourMonth 210.
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                // Each rate divides the person's amount by hourMonth. For example, a
                // BillTypePersonal_Day of 2,100,000 over an hourMonth of 210 gives 10,000; adding
                // 0.4 of it gives 14,000, and Math.Round to 0 places keeps 14,000. A null amount
                // makes the rate null, and the (decimal) cast inside Math.Round then throws.
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                // Customization and TotalByType both return the summary passed in, so holiday is
                // ClsDetail1 itself. Both calls also filter lstp again.
                var Time40Persent = Customization(ClsDetail1);
                var holiday = TotalByType(ClsDetail1);
                // holiday.TimeSpan.Value throws if that TimeSpan is null.
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                // For example, 60 holiday minutes and 2 holiday days give 60 × 3 + (480 × 2 × 27)
                // / 10 = 180 + 2592 = 2772.
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 1;
                docrow.Code = type.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type.SubCodeConfig_ID1).CODE_TAFSILI;
                // DocRow_ID is one past the largest DocRow_ID in the window's table at this
                // moment. The rows built in this method only enter the table at its end.
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                // Code 506 takes the unrounded day rate as credit, with a zero debit.
                docrow.CreditorAmount = rowamountForDay;
                docrow.DebtorAmount = (decimal?)0;
                docrow.DocRow_RowDescription = type.CodeConfig_ShortName;
                rows.Add(docrow);
            }
            // Code 532 repeats the steps above with ClsDetail2 and puts the unrounded hour rate as
            // credit on DocRow 2.
            var type2 = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 532);
            if (type2 != null)
            {
                ClsDetail2 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail2 = new ClassBillDetailcycle();
                ClsDetail2 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));
                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                var Time40Persent = Customization(ClsDetail2);
                var holiday = TotalByType(ClsDetail2);
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 2;
                docrow.Code = type2.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type2.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type2.SubCodeConfig_ID1).CODE_TAFSILI;
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                docrow.CreditorAmount = rowamountForHour;
                docrow.DebtorAmount = (decimal?)0;
                docrow.DocRow_RowDescription = type2.CodeConfig_ShortName;
                rows.Add(docrow);
            }

            // Code 535 reuses ClsDetail1, overwriting the 506 summary, and puts the day rate as
            // debit on DocRow 1 with a zero credit.
            var type3 = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 535);
            if (type3 != null)
            {
                ClsDetail1 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail1 = new ClassBillDetailcycle();
                ClsDetail1 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));

                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                var Time40Persent = Customization(ClsDetail1);
                var holiday = TotalByType(ClsDetail1);
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 1;
                docrow.Code = type3.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type3.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type3.SubCodeConfig_ID1).CODE_TAFSILI;
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                docrow.CreditorAmount = (decimal?)0;
                docrow.DebtorAmount = (rowamountForDay);
                docrow.DocRow_RowDescription = type3.CodeConfig_ShortName;
                rows.Add(docrow);
            }
            // Code 504 reuses ClsDetail2 and puts the hour rate as debit on DocRow 2.
            var type4 = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 504);
            if (type4 != null)
            {
                ClsDetail2 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail2 = new ClassBillDetailcycle();
                ClsDetail2 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));
                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                var Time40Persent = Customization(ClsDetail2);
                var holiday = TotalByType(ClsDetail2);
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 2;
                docrow.Code = type4.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type4.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type4.SubCodeConfig_ID1).CODE_TAFSILI;
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                docrow.CreditorAmount = (decimal?)0;
                docrow.DebtorAmount = (rowamountForHour);
                docrow.DocRow_RowDescription = type4.CodeConfig_ShortName;
                rows.Add(docrow);
            }
            // Code 502 reuses ClsDetail1 and puts the day rate as credit on DocRow 1.
            var type5 = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 502);
            if (type5 != null)
            {
                ClsDetail1 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail1 = new ClassBillDetailcycle();
                ClsDetail1 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));

                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                var Time40Persent = Customization(ClsDetail1);
                var holiday = TotalByType(ClsDetail1);
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 1;
                docrow.Code = type5.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type5.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type5.SubCodeConfig_ID1).CODE_TAFSILI;
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                docrow.CreditorAmount = (rowamountForDay);
                docrow.DebtorAmount = (decimal?)0;
                docrow.DocRow_RowDescription = type5.CodeConfig_ShortName;
                rows.Add(docrow);
            }
            // Code 505 reuses ClsDetail2 and puts the hour rate as credit on DocRow 2.
            var type6 = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 505);
            if (type6 != null)
            {
                ClsDetail2 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail2 = new ClassBillDetailcycle();
                ClsDetail2 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));
                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                var Time40Persent = Customization(ClsDetail2);
                var holiday = TotalByType(ClsDetail2);
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 2;
                docrow.Code = type6.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type6.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type6.SubCodeConfig_ID1).CODE_TAFSILI;
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                docrow.CreditorAmount = (rowamountForHour);
                docrow.DebtorAmount = (decimal?)0;
                docrow.DocRow_RowDescription = type6.CodeConfig_ShortName;
                rows.Add(docrow);
            }

            // Code 536 uses ClsDetail3 and puts the day rate as debit on DocRow 1.
            var type7 = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 536);
            if (type7 != null)
            {
                ClsDetail3 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail3 = new ClassBillDetailcycle();
                ClsDetail3 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));

                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                var Time40Persent = Customization(ClsDetail3);
                var holiday = TotalByType(ClsDetail3);
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 1;
                docrow.Code = type7.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type7.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type7.SubCodeConfig_ID1).CODE_TAFSILI;
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                docrow.CreditorAmount = (decimal?)0;
                docrow.DebtorAmount = (rowamountForDay);
                docrow.DocRow_RowDescription = type7.CodeConfig_ShortName;
                rows.Add(docrow);
            }

            // Code 503 reuses ClsDetail3 and puts the hour rate as debit on DocRow 2.
            var type8 = SharedDLL.Classes.ClassBase.acc.CodeConfigs.FirstOrDefault(q => q.CodeConfig_ID == 503);
            if (type8 != null)
            {
                ClsDetail3 = new ClassBillDetailcycle();
                BillCycle = new List<ClassBillDetailcycle>();
                BillCycle = lstallinout.GroupBy(w => w.datetimeDay.Value.Date)
                    .Select(g => T.classRetBill(
                                g.ToList(),
                                personalid,
                                g.First().datetimeDay.Value,
                                g.First().datetimeDay.Value,
                                1
                                )).ToList();
                ClsDetail3 = new ClassBillDetailcycle();
                ClsDetail3 = T.classRetBill(
                    lstallinout.ToList(),
                    personalid,
                    lstallinout.First().datetimeDay.Value,
                    lstallinout.Last().datetimeDay.Value,
                    BillCycle.Sum(w => w.SumRegularOvertime.Value.TotalDays));
                DataBase.PayRollBillTypePersonal prop = null;
                Report.Class.CalGetFunctions calGetJoz = new Report.Class.CalGetFunctions();
                decimal DayYear = calGetJoz.GetDayYear();
                decimal daymonth = DayYear / 12;
                decimal hourMonth = daymonth * 7;
                prop = new CalGetFunctions().GetBillTypePersonalAmount(personalid);
                amountForDay = prop.BillTypePersonal_Day;
                amountForHour = prop.BillTypePersonal_Hour;
                var rowamountForDay = (amountForDay / hourMonth);
                var rowamountForDaypishfarz = rowamountForDay + (rowamountForDay * (decimal)0.4);
                var rowamountForDaywithroundy = Math.Round((decimal)rowamountForDaypishfarz, 0);
                var rowamountForHour = (amountForHour / hourMonth);
                var rowamountForHourpishfarz = rowamountForHour + (rowamountForHour * (decimal)0.4);
                var rowamountForHourwithroundy = Math.Round((decimal)rowamountForHourpishfarz, 0);
                var Time40Persent = Customization(ClsDetail3);
                var holiday = TotalByType(ClsDetail3);
                var holidayMinutes = holiday.TimeSpan.Value.TotalMinutes;
                var holidayDay = holiday.Day;
                var holidaybynamay = holidayMinutes * 3 + (480 * holidayDay * 27) / 10;
                docrow = new SharedDLL.DocumentEngine.RowDoc();
                docrow.DocRow = 2;
                docrow.Code = type8.CodeConfig_SanaCode;
                docrow.MainCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type8.MainCodeConfig_ID1).CODE_TAFSILI;
                docrow.DetailCode = SharedDLL.Classes.ClassBase.GLAccCls.GetGLAccountByID(type8.SubCodeConfig_ID1).CODE_TAFSILI;
                docrow.DocRow_ID = (short?)this.tableRow.ModelProperty.Max(q => q.DocRow_ID + 1);
                docrow.CreditorAmount = (decimal?)0;
                docrow.DebtorAmount = (rowamountForHour);
                docrow.DocRow_RowDescription = type8.CodeConfig_ShortName;
                rows.Add(docrow);
            }
            // The rows built above become the table's rows. This call then adds a single new
            // row to the form's table with the argument "0".
            this.tableRow.Rows = rows;
            this.tableRow.NewRow("0");
        }

        /// <summary>
        /// Raised by the detail form. It rebuilds the entries and rows from the database, then
        /// redraws the table so the new rows show.
        /// </summary>
        private void DatalForm_sendEvent(object sender, EventArgs e)
        {
            fillList();
            tableRow.Refresh();
        }

        #region functions
        /// <summary>
        /// Static, so every instance of this window shares one range. The constructor sets them,
        /// and fillList, the row edit handlers and Customization read them; a null value throws at
        /// the casts that read it.
        /// </summary>
        public static DateTime? start;
        public static DateTime? end;

        /// <summary>
        /// Static month number. fillList counts the entries of this month, and Customization and
        /// TotalByType pass it to MonthlyResult, or pass 0 when it has no value.
        /// </summary>
        public static int? M;
        /// <summary>
        /// Works out a chain of pay figures from the summary and returns Bill1 unchanged. It first
        /// filters the shared lstp of month M3 and uses the count of what remains as the number of
        /// days. When that count or the MonthlyResult count is 0, every figure is set to 0 and no
        /// division happens.
        /// </summary>
        ClassBillDetailcycle Customization(ClassBillDetailcycle Bill1)
        {
            lstp = lstp.Where(w => w.Month_saber != M3).ToList();
            // Throws if Bill1.SumRegularOvertime is null, before any of the checks below run.
            decimal DaysBill1 = Convert.ToDecimal(Bill1.SumRegularOvertime.Value.TotalDays);
            CalGetFunctions calGetJoz = new CalGetFunctions();
            decimal Janori = calGetJoz.GetJanori(personalid);
            decimal DayYear = calGetJoz.GetDayYear();
            // MonthDay is the filtered lstp count. It includes fillList's placeholders only if
            // their month is not M3.
            decimal MonthDay = lstp.Count;
            // (DateTime)start and (DateTime)end throw if either static value is null.
            MonthlyResult T = new MonthlyResult(personalid, new List<int>() { M.HasValue ? M.Value : 0 }, (DateTime)start, (DateTime)end);
            decimal totalHourMonth = T.obj.Count * 7;
            Person_Annual_Leave_Remaining obj = calGetJoz.GetPersonModavaNobati(personalid, start.Value);
            decimal HoghughesanatBill1;
            decimal AzaKaresKarkard;
            decimal MezdMashmol;
            decimal SumHours;
            decimal SumMinutes;
            decimal MizanMashmol;
            decimal D1;
            decimal F1;
            decimal G1;
            decimal? R4;
            bool HoghughesanatBill = false;
            // This guard prevents the Janori / MonthDay division below from dividing by zero.
            if (MonthDay == 0 || totalHourMonth == 0)
                HoghughesanatBill = false;
            else
                HoghughesanatBill = true;
            if (HoghughesanatBill == true)
            {
                // For example, a Janori of 3,000,000, a MonthDay of 30 and a DaysBill1 of 2 give
                // 200,000.
                if (MonthDay != 0)
                    HoghughesanatBill1 = ((Janori / MonthDay) * DaysBill1);
                else
                    HoghughesanatBill1 = 0;
                // Uses obj from GetPersonModavaNobati, not Bill1.obj. For example, with a 1-day
                // ModavaDay, 3,000,000 / 30 × 1 = 100,000, so MezdMashmol becomes 300,000.
                AzaKaresKarkard = obj.ModavaDay != null ? ((Janori / MonthDay) * (decimal)obj.ModavaDay.Value.TotalDays) : 0;
                MezdMashmol = HoghughesanatBill1 + AzaKaresKarkard;
                // SumHours counts days and hours only and drops the minutes, while SumMinutes
                // keeps them. For example, 2 days give 48 hours and 2,880 minutes.
                SumHours = Bill1.SumRegularOvertime != null ? (decimal)Bill1.SumRegularOvertime.Value.Days * 24 + Bill1.SumRegularOvertime.Value.Hours : 0;
                SumMinutes = Bill1.SumRegularOvertime != null ? (decimal)Bill1.SumRegularOvertime.Value.Days * 24 * 60 + Bill1.SumRegularOvertime.Value.Hours * 60 + Bill1.SumRegularOvertime.Value.Minutes : 0;
                // Bill1.obj.ModavaDay must have a value here. For example, (2,880 / 420 + 1) × 7
                // is about 55, so D1 is about 300,000 / 55 ≈ 5,454.55.
                MizanMashmol = ((SumMinutes / 420) + (decimal)Bill1.obj.ModavaDay.Value.TotalDays) * (decimal)7;
                if (MizanMashmol != 0)
                    D1 = (MezdMashmol / MizanMashmol);
                else
                    D1 = 0;
                // R4, R3, R5 and R17 are whole hours (days × 24 + hours) of four TimeSpan totals
                // of the summary; each is 0 when its TimeSpan is null.
                R4 = (Bill1.totalHours170To140 != null ? Bill1.totalHours170To140.Value.Days * 24 : 0) + (Bill1.totalHours170To140 != null ? Bill1.totalHours170To140.Value.Hours : 0);
                var R3 = (Bill1.totalHourHoliday != null ? Bill1.totalHourHoliday.Value.Days * 24 : 0) + (Bill1.totalHourHoliday != null ? Bill1.totalHourHoliday.Value.Hours : 0);
                var R5 = (Bill1.totalHourMorethenWorktime != null ? Bill1.totalHourMorethenWorktime.Value.Days * 24 : 0) + (Bill1.totalHourMorethenWorktime != null ? Bill1.totalHourMorethenWorktime.Value.Hours : 0);
                var R17 = (Bill1.totalHours140To115 != null ? Bill1.totalHours140To115.Value.Days * 24 : 0) + (Bill1.totalHours140To115 != null ? Bill1.totalHours140To115.Value.Hours : 0);
                // Subtracts those hours from SumHours before scaling. For example, 48 hours with
                // all four totals at 0 give (48 / 7 + 1) × 7 ≈ 55, so F1 ≈ 300,000 / 55 ≈
                // 5,454.55.
                var MIZAN_CAR = ((SumHours - R4 - R3 - R5 - R17) / 7 + (decimal)Bill1.obj.ModavaDay.Value.TotalDays) * (decimal)7;
                if (MIZAN_CAR != 0)
                    F1 = (MezdMashmol / MIZAN_CAR.Value);
                else
                    F1 = 0;
                // G1 is F1 raised by 40 percent; for example, an F1 of 5,000 gives 7,000.
                G1 = F1 * 1.4M;
            }
            else
            {
                HoghughesanatBill1 = 0;
                AzaKaresKarkard = 0;
                MezdMashmol = 0;
                SumHours = 0;
                SumMinutes = 0;
                MizanMashmol = 0;
                D1 = 0;
                R4 = 0;
                F1 = 0;
                G1 = 0;
            }
            var Hours7 = G1;
            return Bill1;
        }
        /// <summary>
        /// Repeats the steps of Customization line for line, including the filtering of lstp, and
        /// likewise returns Bill1 unchanged. getlList reads holiday time and days from this
        /// returned summary.
        /// </summary>
        ClassBillDetailcycle TotalByType(ClassBillDetailcycle Bill1)
        {
            // Each call filters the shared lstp again. Repeated calls with the same M3 remove
            // nothing more.
            lstp = lstp.Where(w => w.Month_saber != M3).ToList();
            decimal DaysBill1 = Convert.ToDecimal(Bill1.SumRegularOvertime.Value.TotalDays);
            CalGetFunctions calGetJoz = new CalGetFunctions();
            decimal Janori = calGetJoz.GetJanori(personalid);
            decimal DayYear = calGetJoz.GetDayYear();
            decimal MonthDay = lstp.Count;
            MonthlyResult T = new MonthlyResult(personalid, new List<int>() { M.HasValue ? M.Value : 0 }, (DateTime)start, (DateTime)end);
            // totalHourMonth feeds the zero guard, so a MonthlyResult with no entries sends every
            // figure to 0.
            decimal totalHourMonth = T.obj.Count * 7;
            Person_Annual_Leave_Remaining obj = calGetJoz.GetPersonModavaNobati(personalid, start.Value);
            decimal HoghughesanatBill1;
            decimal AzaKaresKarkard;
            decimal MezdMashmol;
            decimal SumHours;
            decimal SumMinutes;
            decimal MizanMashmol;
            decimal D1;
            decimal F1;
            decimal G1;
            decimal? R4;
            bool HoghughesanatBill = false;
            if (MonthDay == 0 || totalHourMonth == 0)
                HoghughesanatBill = false;
            else
                HoghughesanatBill = true;
            if (HoghughesanatBill == true)
            {
                if (MonthDay != 0)
                    HoghughesanatBill1 = ((Janori / MonthDay) * DaysBill1);
                else
                    HoghughesanatBill1 = 0;
                AzaKaresKarkard = obj.ModavaDay != null ? ((Janori / MonthDay) * (decimal)obj.ModavaDay.Value.TotalDays) : 0;
                MezdMashmol = HoghughesanatBill1 + AzaKaresKarkard;
                SumHours = Bill1.SumRegularOvertime != null ? (decimal)Bill1.SumRegularOvertime.Value.Days * 24 + Bill1.SumRegularOvertime.Value.Hours : 0;
                SumMinutes = Bill1.SumRegularOvertime != null ? (decimal)Bill1.SumRegularOvertime.Value.Days * 24 * 60 + Bill1.SumRegularOvertime.Value.Hours * 60 + Bill1.SumRegularOvertime.Value.Minutes : 0;
                // As in Customization, this line needs Bill1.obj.ModavaDay to have a value.
                MizanMashmol = ((SumMinutes / 420) + (decimal)Bill1.obj.ModavaDay.Value.TotalDays) * (decimal)7;
                if (MizanMashmol != 0)
                    D1 = (MezdMashmol / MizanMashmol);
                else
                    D1 = 0;
                R4 = (Bill1.totalHours170To140 != null ? Bill1.totalHours170To140.Value.Days * 24 : 0) + (Bill1.totalHours170To140 != null ? Bill1.totalHours170To140.Value.Hours : 0);
                var R3 = (Bill1.totalHourHoliday != null ? Bill1.totalHourHoliday.Value.Days * 24 : 0) + (Bill1.totalHourHoliday != null ? Bill1.totalHourHoliday.Value.Hours : 0);
                var R5 = (Bill1.totalHourMorethenWorktime != null ? Bill1.totalHourMorethenWorktime.Value.Days * 24 : 0) + (Bill1.totalHourMorethenWorktime != null ? Bill1.totalHourMorethenWorktime.Value.Hours : 0);
                var R17 = (Bill1.totalHours140To115 != null ? Bill1.totalHours140To115.Value.Days * 24 : 0) + (Bill1.totalHours140To115 != null ? Bill1.totalHours140To115.Value.Hours : 0);
                var MIZAN_CAR = ((SumHours - R4 - R3 - R5 - R17) / 7 + (decimal)Bill1.obj.ModavaDay.Value.TotalDays) * (decimal)7;
                if (MIZAN_CAR != 0)
                    F1 = (MezdMashmol / MIZAN_CAR.Value);
                else
                    F1 = 0;
                G1 = F1 * 1.4M;
            }
            else
            {
                HoghughesanatBill1 = 0;
                AzaKaresKarkard = 0;
                MezdMashmol = 0;
                SumHours = 0;
                SumMinutes = 0;
                MizanMashmol = 0;
                D1 = 0;
                R4 = 0;
                F1 = 0;
                G1 = 0;
            }
            var Hours7 = G1;
            return Bill1;
        }
        #endregion functions
    }
}
