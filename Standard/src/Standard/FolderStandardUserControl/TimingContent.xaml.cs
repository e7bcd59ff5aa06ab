/*
 * A dialog that saves work timings for a set of dates, with up to two enter/exit shifts taken from
 * four time pickers. The constructor with arguments receives the dates, a mode and a personnel id.
 * Button_Click_1 then builds one row per date and inserts it through a LINQ to SQL context. The
 * row is a public timing when formflag is 1, or a timing for personalid when it is 2.
 * Button_Click_2 clears one picker, and Flag shows that a save went through.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using DevExpress.Xpf.Grid;
using SharedDLL;
using Standard.Class;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;


namespace Standard.FolderStandardUserControl
{
    public partial class TimingContent : Window
    {
        public string DataSource = "";
        public string ConnectionMain = "";
        public string ConnectionM = "";
        public string ConnectionS = "";
        public TimingContent()
        {
            InitializeComponent();
        }
        private Class.UCvacation ucvacation = new Class.UCvacation();
        /// <summary>
        /// These are the dates that each get their own timing row; all rows share the same
        /// description and shift times.
        /// </summary>
        private List<DateTime> datebutton;
        /// <summary>
        /// Chooses the target table: 1 writes PayRollTimingPublic rows and 2 writes
        /// PayRollTimingPrivate rows; any other value makes Button_Click_1 do nothing.
        /// </summary>
        private int formflag = 0;
        private int personalid = 0;
        /// <summary>
        /// Becomes true only after SubmitChanges returns; it stays false on a validation stop, an
        /// exception, or if the window is closed another way.
        /// </summary>
        public bool Flag = false;
        private double pp = 0;
        private double pp1 = 0;
        int checker = 0;
        /// <summary>
        /// Every user message is built with ChangLanguage, which is called with a key and Persian
        /// text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Each time picker starts at the current moment, so all four are non-null until one is
        /// cleared with Button_Click_2.
        /// </summary>
        public TimingContent(Class.UCvacation _usvacation, List<DateTime> _datebutton, int _formflag, int _personalid, double p, double p1)
        {
            InitializeComponent();
            datebutton = _datebutton;
            ucvacation = _usvacation;
            formflag = _formflag;
            pp = p;
            pp1 = p1;
            TpTimeEnterq.Value = DateTime.Now;
            TpTimeExitq.Value = DateTime.Now;
            TpTimeEnterq2.Value = DateTime.Now;
            TpTimeExitq2.Value = DateTime.Now;
            personalid = _personalid;


        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            #region
            if (formflag == 1)
            {
                try
                {
                    using (var db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                    {
                        // An empty description stops the public save before any row is queued.
                        if (txtholidaydescription.Text == "")
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterDescriptionOfTheTiming", "لطفا شرح زمانبندی را وارد فرمایید"), "", System.Windows.MessageBoxButton.OK);
                            return;
                        }
                        // If both entry pickers are empty, no rows are queued, yet the code below
                        // still submits, sets Flag and closes.
                        if (TpTimeEnterq.Value != null || TpTimeEnterq2.Value != null)
                        {

                            // A validation return inside this loop comes before SubmitChanges, so
                            // rows already queued for earlier dates are dropped with the disposed
                            // context.
                            foreach (var h in datebutton)
                            {
                                var cc = new PayRollTimingPublic();
                                cc.TIMINGPUBLIC_DATE = h.Date;
                                cc.TIMINGPUBLIC_DESCRIPTION = txtholidaydescription.Text;
                                if (TpTimeEnterq.Value != null && TpTimeExitq.Value != null)
                                {
                                    // The full DateTime values are compared, but only TimeOfDay is
                                    // stored; for example, enter 08:00 and exit 16:00 store
                                    // 08:00:00 and 16:00:00.
                                    if (TpTimeEnterq.Value < TpTimeExitq.Value)
                                    {
                                        cc.TIMINGPUBLIC_ENTER1 = TpTimeEnterq.Value.Value.TimeOfDay;
                                        cc.TIMINGPUBLIC_EXIT1 = TpTimeExitq.Value.Value.TimeOfDay;
                                    }
                                    else
                                    {
                                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheFirstEntryShouldLessTheFirstExit", "ورود اول باید کمتر از خروج اول باشد"), "", System.Windows.MessageBoxButton.OK);
                                        return;
                                    }
                                }
                                else
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseCheckYourEntryAndExitFirst", "لطفا ورود و خروج اول را بررسی کنید"), "", System.Windows.MessageBoxButton.OK);
                                    return;
                                }
                                // The second shift is optional; if either picker of the pair is
                                // empty, ENTER2 and EXIT2 are left unset on the row.
                                if (TpTimeEnterq2.Value != null && TpTimeExitq2.Value != null)
                                {
                                    cc.TIMINGPUBLIC_ENTER2 = TpTimeEnterq2.Value.Value.TimeOfDay;
                                    cc.TIMINGPUBLIC_EXIT2 = TpTimeExitq2.Value.Value.TimeOfDay;
                                }
                                // Each row is stamped with today's date and with the user id from
                                // ClassDataBaseAsan7.USID as text.
                                cc.DATESET = DateTime.Now.Date;
                                cc.USID = ClassDataBaseAsan7.USID.ToString();
                                db.PayRollTimingPublics.InsertOnSubmit(cc);
                            }

                        }
                        // The second shift is set on each date's row and checked once, outside the
                        // date loop.
                        if (TpTimeEnterq2.Value != null && TpTimeExitq2.Value != null)
                        {
                            // The second entry may not come before the first exit, though equal
                            // times pass; with a first exit at 12:00, a second entry at 11:30 is
                            // rejected and 12:00 is accepted.
                            if (TpTimeEnterq.Value != null && TpTimeEnterq2.Value != null && TpTimeEnterq2.Value < TpTimeExitq.Value)
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheSecondEntryShouldLargerFirstExit", "ورود دوم باید بزرگتر از خروج اول باشد"), "", System.Windows.MessageBoxButton.OK);
                                return;
                            }
                            // The second shift must end after it starts, so equal enter and exit
                            // times are rejected too.
                            if (TpTimeEnterq2.Value >= TpTimeExitq2.Value)
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheFirstEntryShouldLessTheFirstExit", "ورود اول باید کمتر از خروج اول باشد"), "", System.Windows.MessageBoxButton.OK);
                                return;
                            }
                        }

                        // All queued rows go to the database in one SubmitChanges call, which LINQ
                        // to SQL runs in a transaction, so every date is saved or none is.
                        db.SubmitChanges();
                        Flag = true;
                        this.Close();
                    }
                }
                catch (Exception exp)
                { MessageBox.Show(exp.Message + "\n timingpublic مشکل در ذخیره جدول"); }
            }
            #endregion

            #region personal
            if (formflag == 2)
            {
                try
                {
                    using (var db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                    {
                        if (TpTimeEnterq != null)
                        {
                            // Unlike the public branch, this path needs no description and checks
                            // no time order; it only requires the first enter and exit pickers to
                            // be set.
                            if (TpTimeEnterq.Value != null || TpTimeEnterq2.Value != null)
                            {
                                foreach (var h in datebutton)
                                {
                                    var cc = new PayRollTimingPrivate();
                                    cc.PERSONALID = personalid;
                                    cc.TIMINGPRIVATE_DATE = h.Date;
                                    cc.TIMINGPRIVATE_DESCRIPTION = txtholidaydescription.Text;
                                    if (TpTimeEnterq.Value != null && TpTimeExitq.Value != null)
                                    {
                                        cc.TIMINGPRIVATE_ENTER1 = TpTimeEnterq.Value.Value.TimeOfDay;
                                        cc.TIMINGPRIVATE_EXIT1 = TpTimeExitq.Value.Value.TimeOfDay;
                                    }
                                    else
                                    {
                                        csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseCheckYourEntryAndExitFirst", "لطفا ورود و خروج اول را بررسی کنید"), "", System.Windows.MessageBoxButton.OK);
                                        return;
                                    }
                                    if (TpTimeEnterq2.Value != null && TpTimeExitq2.Value != null)
                                    {
                                        cc.TIMINGPRIVATE_ENTER2 = TpTimeEnterq2.Value.Value.TimeOfDay;
                                        cc.TIMINGPRIVATE_EXIT2 = TpTimeExitq2.Value.Value.TimeOfDay;
                                    }
                                    cc.DATESET = DateTime.Now.Date;
                                    cc.USID = ClassDataBaseAsan7.USID.ToString();
                                    db.PayRollTimingPrivates.InsertOnSubmit(cc);
                                    // Here each row is submitted as soon as it is queued, rather
                                    // than in a single batch at the end.
                                    db.SubmitChanges();
                                    Flag = true;
                                    this.Close();
                                }
                            }
                            else
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterArrivalAndDepartureTimes", "لطفا ساعت های ورود و خروج را وارد فرمایید"), "", System.Windows.MessageBoxButton.OK);
                            }
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterDescriptionOfTheTiming", "لطفا شرح زمانبندی را وارد فرمایید"), "", System.Windows.MessageBoxButton.OK);
                        }
                    }
                }
                catch (Exception exp)
                { MessageBox.Show(exp.Message + "\n timingprivate مشکل در ذخیره جدول"); }
            }
            #endregion
        }

        /// <summary>
        /// Switches the Windows keyboard input language to the fa-IR culture's layout whenever the
        /// description box gains focus, using the WinForms InputLanguage API.
        /// </summary>
        private void txtholidaydescription_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.
                FromCulture(System.Globalization.CultureInfo.GetCultureInfo("fa-IR"));
        }
        /// <summary>
        /// Clears one time picker, chosen from the clicked button's name; any failure, such as no
        /// matching picker, is reported in a message box.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's name minus its first character must be a picker's name; for
                // example, a button named with one extra leading character before TpTimeExitq
                // clears TpTimeExitq.
                var name = (sender as Button).Name.ToString().Substring(1);
                (this.FindName(name) as Microsoft.Windows.Controls.TimePicker).Value = null;
            }
            catch (Exception tt)
            { MessageBox.Show(tt.Message + "TimePickerخطا در خذف محتوای "); }
        }

        private void Window_Loaded_2(object sender, RoutedEventArgs e)
        {


        }
    }

}
