/*
 * Builds a payroll bill window for one person and a date range, in one of two ways: it opens an
 * existing bill for removal, or it starts a new bill. The constructor stores the dates, IDs and
 * flags in fields, then reads system settings, the person's legal status row and insurance row. If
 * an existing bill ID is given, it loads that bill and switches the action list to removal.
 * Otherwise it fills the loan and rebuke/encouragement grids, calculates and sums the bill. The
 * fill methods read startDate, enddate and personalID, so the constructor must set these before
 * calling them.
 */
using AsanControls;
using DataBase;
using MoreLinq;
using Report.Class;
using Report.FolderReportUserControls;
using SharedDLL.Properties;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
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
        /// فرمت فیش حقوقی 26 روزه
        /// </summary>
        /// <param name="_flagisForlag">فیش قرار داد نفتی</param>
        /// <param name="datestartv">تاریخ شروع فیش</param>
        /// <param name="dateEndtv">تاریخ پایان فیش</param>
        /// <param name="_flagTypeEdite">فلگ اصلی یا نهایی</param>
        /// <param name="_idEdite">فلگ فیش اصلی</param>
        /// <param name="_personalIdset">آی دی پرسنلی پرسنل</param>
        public WinNewCyclicBill(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
        {
            // This one context serves only the constructor's own lookups; each helper method opens
            // its own.
            using (var db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {
                //قالب جدید فیش حقوقی 26 روزه

                startDate = datestartv.Value;
                // Both dates are set before any helper runs, because dtgRebukpersuadefill filters
                // records by them.
                enddate = dateEndtv.Value;
                // InitializeComponent must run before btnSavePrint or dtgRebukAndPersuade are
                // touched below.
                InitializeComponent();
                idEdite = _idEdite;

                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;

                // The decimal ID is cast to int, which drops any fraction, so 12.7 becomes 12.
                personalID = (int)_personalIdset;
                // A Recycle value of false or null both count as active; the
                // ShowRemainInSaderShodeh lookup later searches this in-memory list.
                lstSettingSystem = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null).ToList();
                // hok stays null when the person has no active legal status row.
                hok = db.PayRollLegalStatusPrivates.FirstOrDefault(w => (w.PERSONALID == personalID) && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null));

                qbimehPrivate = db.PayRollBIMEHPRIVATEs.FirstOrDefault(w => w.PERSONALID == personalID);

                // The month comes from the start date only, so a range that crosses months uses
                // the start month.
                monthindex = pCal.GetMonth(startDate);
                Namemonth = GetMonthname(monthindex);
                // A positive idEdite opens a saved bill; the default 0 builds a new one.
                if (idEdite > 0)
                {
                    // If no bill has this ID, nothing else in this branch runs.
                    var billForlog = db.PayRollBills.FirstOrDefault(w => w.ID == idEdite);
                    if (billForlog != null)
                    {

                        // Here the person comes from the saved bill's PERSONALID, not from the
                        // constructor argument.
                        person = db.PayRollPersonals.FirstOrDefault(w => w.PERSONALID == billForlog.PERSONALID);

                        // billIdDel keeps the loaded bill's ID, and billState is set to 1 on this
                        // path only.
                        billIdDel = billForlog.ID;
                        billState = 1;
                        // The action list is cleared and given one selected entry, so removal is
                        // its only choice.
                        btnSavePrint.Items.Clear();
                        btnSavePrint.Items.Add(lang.ChangLanguage(" PayRoll.RemoveTheJack", "حذف فیش"));
                        btnSavePrint.SelectedIndex = 0;

                        // This is true only when an active setting with this name exists and its
                        // flag is true; a missing setting or a null flag gives false.
                        ShowRemainInSaderShodeh = lstSettingSystem.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "ShowRemainInSaderShodeh" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)) == null ? false : lstSettingSystem.FirstOrDefault(w => w.SETTINGSYSTEM_ENGLISHNAME == "ShowRemainInSaderShodeh" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).SETTINGSYSTEM_FLAG == true ? true : false;

                        Sadershodeh();
                    }
                }
                else
                {
                    person = db.PayRollPersonals.FirstOrDefault(w => w.PERSONALID == personalID);

                    // Both grids are filled before CalculateBill, and Loaded_flag is set before
                    // GetSumtxt_in_Form.
                    dtgloanfill();
                    dtgRebukpersuadefill();
                    CalculateBill();

                    Loaded_flag = true;
                    GetSumtxt_in_Form();
                }

            }
        }
        /// <summary>
        /// Follows person to customer to coding and stores the coding's remaining balance; a
        /// missing coding or null balance gives 0. If an exception is thrown, it is logged and
        /// advancedSum keeps its old value.
        /// </summary>
        void SetAdvancedAmount()
        {
            try
            {
                using (var db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    var per = db.PayRollPersonals.FirstOrDefault(w => w.PERSONALID == personalID);
                    AccountingDataContext.Customer CustomerCoding = new DataBase.GetFromDatabase.GetPayRollCodingBillSave().GetCustomer(per.Customer_ID);
                    AccountingDataContext.Coding remainCoding = new DataBase.GetFromDatabase.GetPayRollCodingBillSave().GetCodingRemain(CustomerCoding.Customer_Coding);
                    advancedSum = remainCoding?.Coding_Remained ?? 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void dtgRebukpersuadefill()
        {
            try
            {
                using (var db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // This setting decides whether the detail grid is shown at all.
                    PayRollSettingSystem Settingsystem = (from w in db.PayRollSettingSystems where w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null) select w).FirstOrDefault();
                    // The range compares dates only and includes both ends, so a record at any
                    // time on the end day counts.
                    List<PayRollEncourageAndRebuke> dtg = (from w in db.PayRollEncourageAndRebukes
                                                           where w.PERSONALID == personalID &&
                                                           ((w.ENCOURAGEANDREBUKE_DATE.Value.Date >= startDate.Date) && (w.ENCOURAGEANDREBUKE_DATE.Value.Date <= enddate.Date)) &&
                                                           (w.ENCOURAGEANDREBUKE_Recycle == false || w.ENCOURAGEANDREBUKE_Recycle == null)
                                                           select w).ToList();
                    // The print list and both totals are reset only when records exist; with none,
                    // they keep any earlier values.
                    if (dtg.Count > 0)
                    {
                        listrebukApersuadPrint = new List<Report.Class.ClassRebukPersuadePrintcs>();
                        tashvigh = 0;
                        tobikh = 0;
                        foreach (var item in dtg)
                        {
                            ClassRebukPersuadePrintcs itemrebukapersua = new ClassRebukPersuadePrintcs();
                            itemrebukapersua.PERSONALID = item.PERSONALID.Value;
                            itemrebukapersua.IDRebAndPers = item.ID;
                            itemrebukapersua.Sharh = item.ENCOURAGEANDREBUKE_DESCRIPTION;
                            itemrebukapersua.Datetrandp = item.ENCOURAGEANDREBUKE_DATE.Value.Date;
                            // A true type adds the amount to tashvigh, and a false type adds it to
                            // tobikh.
                            if (item.ENCOURAGEANDREBUKE_TYPE.Value)
                            {
                                itemrebukapersua.TypeR = "تشویق";
                                tashvigh += item.ENCOURAGEANDREBUKE_AMOUNT.Value;
                            }
                            else
                            {
                                itemrebukapersua.TypeR = "توبیخ";
                                tobikh += item.ENCOURAGEANDREBUKE_AMOUNT.Value;
                            }
                            // Only the print copy is converted to double; the totals keep the
                            // original amount type.
                            itemrebukapersua.Amount = (double)item.ENCOURAGEANDREBUKE_AMOUNT.Value;
                            listrebukApersuadPrint.Add(itemrebukapersua);
                        }
                        // The grid shows the entity rows, while listrebukApersuadPrint is a
                        // separate list for printing.
                        dtgRebukAndPersuade.ItemsSource = dtg;
                    }
                    else
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }
                    // This hides the grid even when records exist, if the setting is missing or
                    // its flag is false; a null flag leaves the grid as it is.
                    if (Settingsystem == null || Settingsystem.SETTINGSYSTEM_FLAG == false)
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                // When an error is logged, the grid and totals keep whatever state they had
                // reached.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
