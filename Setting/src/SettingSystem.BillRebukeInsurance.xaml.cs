/*
 * Saves payroll system settings taken from checkboxes, keeping a history of each setting instead
 * of overwriting it. Each save handler opens its own data context and looks up the active row for
 * one fixed English setting name. It marks that row recycled and inserts a new row holding the
 * checkbox value, the setting code and a link back to the retired row, and one SubmitChanges
 * writes both. Six of the nine save handlers also write SaveLog entries that tell a first setting
 * from a replacement, one handler only opens a conversion dialog, and every handler sends its
 * errors to the shared exception reporter instead of rethrowing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using System.Data.Linq;
using SharedDLL.GartevelMessageBox;

namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSystem.xaml
    /// </summary>
    public partial class SettingSystem : UserControl
    {
        #region SaveData
        /// <summary>
        /// Stores the value of chkThursdayOverTimeEff as a new active ThursdayEffecencyOvertimeFlag
        /// row under code 1002, retiring whichever row held the setting before.
        /// </summary>
        private void btnThursdayOverTimeEff_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // The context lives only for this click. It tracks both the change to o and the
                // new row, and SubmitChanges sends them together, so both must happen inside this
                // using block.
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString)) 
                {
                    // A null Recycle is treated like false, so such rows count as active and get
                    // retired too. FirstOrDefault takes a single match, so if several active rows
                    // share the name, only that one is retired by this click.
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayEffecencyOvertimeFlag" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        // The old row is not deleted. Setting Recycle hides it from the active-row
                        // query, while its date and user fields keep the change history.
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        // ClassDataBaseGartevel7.USID records who retired the row.
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        // Log 1641 records the retirement under the old row's ID, which is already
                        // known, so it can run before SubmitChanges; it is written before the
                        // submit is attempted.
                        new ClassSettings().SaveLog(1641, o.ID, null, null, null, null, null);
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    // IsChecked is a bool?, so a three-state checkbox left indeterminate stores
                    // null rather than false.
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkThursdayOverTimeEff.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1002;
                    // RecycleID chains the new row to the one it replaces, and 0 marks the first
                    // row for this setting name. Example: if the active row had ID 40, the new row
                    // gets RecycleID 40 and row 40 is flagged recycled in the same submit.
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "ThursdayEffecencyOvertimeFlag";
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME =Lang.ChangLanguage("PayRoll.WithChoiceLawProvisionsIncludedTheWorkingActivated", "با انتخاب این گزینه  در احکام حقوقی ساعت اصافه کاری موثر پنجشنبه فعال می گردد");
                    // InsertOnSubmit only queues the row; nothing reaches the database until
                    // SubmitChanges.
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    // One SubmitChanges sends both the update to the old row and the insert, and
                    // LINQ to SQL wraps them in one transaction by default, so a failure leaves
                    // neither change saved.
                    db.SubmitChanges();
                    // The success message is shown before the follow-up logging, so the user has
                    // already seen it if a SaveLog call then throws into the catch below.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    // 1642 logs a replacement and 1640 a first insert. Both use the new row's ID,
                    // read after SubmitChanges, which is when LINQ to SQL writes back a key
                    // generated by the database.
                    if (o != null)
                    {
                        new ClassSettings().SaveLog(1642, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failed SubmitChanges, is passed to the shared handler
                // and the click ends there. If the failure came before the message box, no success
                // message appears.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same retire-and-insert steps as the Thursday overtime handler, for the
        /// billChangeManually setting under code 1001 with chkBillManualChange as its value.
        /// </summary>
        private void btnBillManualChange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString)) 
                {
                    // The lookup is by English name, not by code, so this string and the one
                    // assigned to the new row must stay identical, or the next save would not find
                    // this row to retire it.
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "billChangeManually" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, o.ID, null, null, null, null, null);
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkBillManualChange.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1001;
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "billChangeManually";
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    // The stored PERSIANNAME is the string Lang.ChangLanguage returns for this key
                    // and fallback, not necessarily the fallback literal itself.
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectThisOptionDisableTheTextJack", "با انتخاب این گزینه تکست باکس فیش غیر فعال می گردد");
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (o!=null)
                    {
                        new ClassSettings().SaveLog(1642,MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640,MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Retire-and-insert for the RebukAndPersuadeDetailInbill setting, code 1006, with its
        /// value taken from chkrebukAndReword.
        /// </summary>
        private void btnrebukAndReword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString)) 
                {
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, o.ID, null, null, null, null, null);
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkrebukAndReword.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1006;
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "RebukAndPersuadeDetailInbill";
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectThisOptionRebukeAndEncourageJackAppearsFine", "با انتخاب این گزینه ریز توبیخ و تشویق در فیش ظاهر می گردد");

                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    // The logging below runs only if this submit succeeds; a throw here skips both
                    // the message and the 1640/1642 log, though the 1641 log above has already
                    // run.
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (o != null)
                    {
                        new ClassSettings().SaveLog(1642, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Retire-and-insert for the AbsentOverTimeDiffrence setting, code 1009, with its value
        /// taken from chkOverAbsentDiffrence.
        /// </summary>
        private void btnOverAbsentDiffrence_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString)) 
                {
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentOverTimeDiffrence" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, o.ID, null, null, null, null, null);
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkOverAbsentDiffrence.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1009;
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "AbsentOverTimeDiffrence";
                    // As in the other handlers, RecycleID is set from o whether or not o was
                    // found, so a missing previous row gives 0 rather than leaving the field
                    // unset.
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME =Lang.ChangLanguage("PayRoll.SelectThisOptionDifferenceEachHourOvertimeAbsenteeism", "با انتخاب این گزینه ساعت اضافه کاری و غیبت در صورت تفاوت از همدیگر کسر می گردد");
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (o != null)
                    {
                        new ClassSettings().SaveLog(1642, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the ThursdayWorkingMode setting, code 1003, from chkThursdayFillDay. It also makes
        /// stpManualTh and rdoMidThursday visible.
        /// </summary>
        private void btnMidThursday_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString)) 
                {
                    // The two controls are shown inside the try before any query runs, so they
                    // stay visible even when the save below fails.
                    stpManualTh.Visibility = Visibility.Visible;
                    rdoMidThursday.Visibility =Visibility.Visible;
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, o.ID, null, null, null, null, null);
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkThursdayFillDay.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1003;
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "ThursdayWorkingMode";
                    // This is the only handler here that assigns SHARH, setting it to an empty
                    // string; the others leave it unassigned.
                    MyPayRollSettingSystem.SETTINGSYSTEM_SHARH = "";
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME = Lang.ChangLanguage("PayRoll.SelectThisOptionWorkThursdayChargedFullDay", "با انتخاب این گزینه روز کار پنجشنبه بصورت روز کامل محاسبه می شود");
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (o != null)
                    {
                        new ClassSettings().SaveLog(1642, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Retire-and-insert for the PayDeductInsurancePerDayWorking setting, code 1016, with its
        /// value taken from chkPayDeductInsurancePerDayWorking.
        /// </summary>
        private void btnPayDeductInsurancePerDayWorking_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString)) 
                {
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayDeductInsurancePerDayWorking" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                        new ClassSettings().SaveLog(1641, o.ID, null, null, null, null, null);
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkPayDeductInsurancePerDayWorking.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1016;
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "PayDeductInsurancePerDayWorking";
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    // No PERSIANNAME is assigned before the insert here, so that column gets
                    // whatever the new entity holds by default.
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                    if (o != null)
                    {
                        new ClassSettings().SaveLog(1642, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                    else
                    {
                        new ClassSettings().SaveLog(1640, MyPayRollSettingSystem.ID, null, null, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Opens the payroll conversion window modally. ShowDialog blocks this handler until the
        /// window closes, and this handler itself saves nothing.
        /// </summary>
        private void btnConvert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A fresh window is created on each click, so no state carries over from an
                // earlier opening.
                SettingPayroll.WinConvertPayRoll    p=new SettingPayroll.WinConvertPayRoll();
                p.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Retire-and-insert for the CyclicInOutDeviceSet setting, code 1017, with its value taken
        /// from chkCyclicInOutDeviceSet. Unlike the handlers above, it writes no SaveLog entries,
        /// and its Persian name is a fixed literal rather than a Lang lookup.
        /// </summary>
        private void btnCyclicInOutDeviceSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "CyclicInOutDeviceSet" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        // The old row is retired here without a 1641 log entry.
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkCyclicInOutDeviceSet.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1017;
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "CyclicInOutDeviceSet";
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME = "ذخیره و نمایش در اطلاعات گردشی دستگاه بصورت عادی یک روزه";
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    // With no logging, SubmitChanges and the message are the last steps. The link
                    // between old and new rows is kept by the Recycle fields and the new row's
                    // RecycleID.
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Retire-and-insert for the JazbRozkarkard setting, code 1018, with its value taken from
        /// chkJazbRozkarkard. It follows the same unlogged pattern as the CyclicInOutDeviceSet
        /// handler.
        /// </summary>
        private void btnJazbRozkarkard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "JazbRozkarkard" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkJazbRozkarkard.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1018;
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "JazbRozkarkard";
                    // This literal is stored as-is, so it does not change with the language
                    // selection that Lang.ChangLanguage applies in the other handlers.
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME = "حق جذب به تعداد روز کارکرد محاسبه گردد";
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Retire-and-insert for the REmainLeavAllBill setting, code 1019, with its value taken
        /// from chkREmainLeavAllBill. It is also unlogged and uses a literal Persian name.
        /// </summary>
        private void btnREmainLeavAllBill_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(DataBase.ClassDataBaseGartevel7.ConnectionString))
                {
                    // Note the mixed case in REmainLeavAllBill. The query compares this exact
                    // string, so any row saved under a differently spelled name would not be found
                    // and retired.
                    PayRollSettingSystem o = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "REmainLeavAllBill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    if (o != null)
                    {
                        o.SETTINGSYSTEM_Recycle = true;
                        o.SETTINGSYSTEM_RecycleDateSet = DateTime.Now;
                        o.SETTINGSYSTEM_RecycleUSID = ClassDataBaseGartevel7.USID;
                    }

                    PayRollSettingSystem MyPayRollSettingSystem = new PayRollSettingSystem();
                    MyPayRollSettingSystem.SETTINGSYSTEM_FLAG = chkREmainLeavAllBill.IsChecked;
                    MyPayRollSettingSystem.SETTINGSYSTEM_Code = 1019;
                    MyPayRollSettingSystem.SETTINGSYSTEM_ENGLISHNAME = "REmainLeavAllBill";
                    MyPayRollSettingSystem.SETTINGSYSTEM_PERSIANNAME = "نمایش مانده مرخصی کل در فیش حقوقی تا اخرین فیش";
                    if (o != null)
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = o.ID;
                    else
                    {
                        MyPayRollSettingSystem.SETTINGSYSTEM_RecycleID = 0;
                    }
                    db.PayRollSettingSystems.InsertOnSubmit(MyPayRollSettingSystem);
                    db.SubmitChanges();
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                }
            }
            catch (Exception ex)
            {
                // As in every handler here, the exception is reported and swallowed, so callers of
                // the click never see it.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }




    }


    
 
}
