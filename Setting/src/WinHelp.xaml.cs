/*
 * Builds a per-user panel for binding letter shortcut keys to forms. On load it fills a key box
 * with the letters A to Z. It then fills five category combo boxes with only those entries whose
 * flag character is "1" in the current user's permission strings. It also rebuilds one UCshortkey
 * row for each shortcut already stored for that user. btnAdd_Click appends a row after checking
 * that neither the key nor the form code is already used, btnSave_Click writes each row back by
 * updating or inserting, and Remove_key drops a row and deletes its stored record, all through the
 * shared static data context and the user id in USID.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Setting
{
    /// <summary>
    /// Логика взаимодействия для WinHelp.xaml
    /// </summary>
    public partial class WinHelp : UserControl
    {
        /// <summary>
        /// Translator for every label and message text; each call passes a resource key together
        /// with a default text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();


        public WinHelp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears all merged dictionaries and then adds the single one at Name, so a second call
        /// swaps the dictionary rather than stacking a new one on top. Name may be a relative or an
        /// absolute URI. Nothing here catches errors, so a bad URI or an unloadable dictionary
        /// throws to the caller.
        /// </summary>
        public void Dictionary(string Name)
        {
            // Add the ResourceDictionary

            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }

        /// <summary>
        /// Each permission method catches its own errors, so a bad permission string only cuts its
        /// own list short and the saved shortcuts still load. An error in the key list or in the
        /// shortcut query skips every later step of this handler.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Codes 65 to 90 are the ASCII letters A to Z, which gives 26 key choices with 'A'
                // at index 0.
                for (int i = 65; i <= 90; i++)
                {
                    char character = (char)i;
                    cmbKey.Items.Add(character.ToString());
                }

                // Preselects 'A', so cmbKey.SelectedItem is already set when btnAdd_Click compares
                // it against the existing rows.
                cmbKey.SelectedIndex = 0;

                // Each of these five calls fetches the user's row again and fills a different
                // combo box, so their order does not change the result.
                chechPermission_clock();
                chechPermission_Personals();            
                chechPermission_Report();
                chechPermission_Settings();
                chechPermission_Standard();

                System.Collections.Generic.List<AccountingDataContext.PayRollKeyAccess> q;

                // Every stored shortcut of the current user. A non-numeric USID makes
                // Convert.ToInt32 throw into this method's catch, and an empty result leaves the
                // panel with no rows.
                q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollKeyAccesses
                     where w.User_ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID)
                     select w).ToList();

                if (q.Count > 0)
                {
                    foreach (var item in q)
                    {
                        // Each row is built with this control passed in. The stored key name is
                        // assigned as the selected item of the row's own key box, and the form
                        // name is shown as stored.
                        UCshortkey shortkey = new UCshortkey(this);
                        shortkey.cmbKey.SelectedItem = item.Key_Name;
                        shortkey.lblFrm.Content = item.Form_name;
                        // The form code in Tag is the row's identity: btnAdd_Click checks it for
                        // duplicates and btnSave_Click looks records up by it.
                        shortkey.lblFrm.Tag = item.Form_Code;

                        stpKey.Children.Add(shortkey);
                    }
                }
            }
            catch (Exception error)
            {
                // Concatenating the exception calls its ToString, so the box shows the type,
                // message and stack trace.
                MessageBox.Show("" + error);
            }
        }

        /// <summary>
        /// Reads ALLUSERS_CLOCK as a string of one-character flags, where only "1" grants an entry,
        /// and adds one Label to cmbClock per granted position. Each Tag is 'A' plus the position
        /// plus one, so position 0 gives A1 and position 13 gives A14. Positions 1 and 6 are never
        /// read, so no A2 or A7 entry is ever added.
        /// </summary>
        private void chechPermission_clock()
        {
            try
            {
                var q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollAllUsers
                         where w.ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID)
                         select w).FirstOrDefault();

                // With no row for this user, cmbClock stays empty.
                if (q == null) return;

                // The checks up to position 13 call Substring without a length test, so a string
                // shorter than 14 characters, or a null string, throws. The catch then shows the
                // error, and any labels added before the throw stay in the list.
                string all = q.ALLUSERS_CLOCK;


                // Example: a string starting "1011" adds A1, skips position 1, and then adds A3
                // and A4.
                if (all.Substring(0, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.AllPersonnel", "تمام پرسنل");
                    lbl.Tag = "A1";

                    cmbClock.Items.Add(lbl);
                }
                // Position 1 is skipped, and positions 2 to 5 map to A3 to A6.
                if (all.Substring(2, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Leave", "مرخصی");
                    lbl.Tag = "A3";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(3, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Encouragement", "تشویق");
                    lbl.Tag = "A4";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(4, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Reprimand", "توبیخ");
                    lbl.Tag = "A5";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(5, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Mission", "مأموریت");
                    lbl.Tag = "A6";

                    cmbClock.Items.Add(lbl);
                }
                // Position 6 is skipped, and positions 7 to 13 map to A8 to A14.
                if (all.Substring(7, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.RegistrationLoan", "ثبت وام");
                    lbl.Tag = "A8";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(8, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("Main.RegistrationPayment", "ثبت پرداختی");
                    lbl.Tag = "A9";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(9, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.Registration", "ثبت دریافتی");
                    lbl.Tag = "A10";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(10, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.DeviceReader", "تخلیه دستگاه");
                    lbl.Tag = "A11";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(11, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.CardexMonth", "کاردکس ماهیانه");
                    lbl.Tag = "A12";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(12, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.DeviceInfo", "اطلاعات دستگاه");
                    lbl.Tag = "A13";

                    cmbClock.Items.Add(lbl);
                }
                if (all.Substring(13, 1) == "1")
                {
                    Label lbl= new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.OverTimePermission", "مجوز اضافه کاری");
                    lbl.Tag = "A14";

                    cmbClock.Items.Add(lbl);
                }
                // Position 14 is the manual overtime flag. A shorter string leaves A15 out.
                if (all.Length > 14 && all.Substring(14, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.ManualOverTime", "اضافه کاری دستی");
                    lbl.Tag = "A15";

                    cmbClock.Items.Add(lbl);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }

        }

        /// <summary>
        /// Same pattern as the clock list, applied to ALLUSERS_PERSONAL. Only positions 0 and 1 are
        /// read, giving B1 and B2 in cmbPersonals. A string shorter than two characters throws at
        /// the second check, after B1 may already have been added.
        /// </summary>
        private void chechPermission_Personals()
        {

            try
            {
                var q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollAllUsers
                         where w.ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID)
                         select w).FirstOrDefault();

                if (q == null) return;

                // A null ALLUSERS_PERSONAL throws at the first Substring and ends in the catch
                // with an empty list.
                string all = q.ALLUSERS_PERSONAL;

                if (all.Substring(0, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("Message.Record", "ثبت");
                    lbl.Tag = "B1";

                    cmbPersonals.Items.Add(lbl);
                }

                if (all.Substring(1, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Edit", "ویرایش");
                    lbl.Tag = "B2";

                    cmbPersonals.Items.Add(lbl);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }
        }

        /// <summary>
        /// Same pattern for ALLUSERS_STANDARD. Positions 0 to 6 map in order to C1 to C7 with no
        /// gaps, so the string needs at least seven characters to pass every check.
        /// </summary>
        private void chechPermission_Standard()
        {
            try
            {
                var q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollAllUsers
                         where w.ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID)
                         select w).FirstOrDefault();

                // No matching user row leaves cmbStandard empty.
                if (q == null) return;

                string all = q.ALLUSERS_STANDARD;

                if (all.Substring(0, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.GeneralProvisions", "احکام عمومی");
                    lbl.Tag = "C1";

                    cmbStandard.Items.Add(lbl);
                }

                if (all.Substring(1, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.PrivateRulings", "احکام خصوصی");
                    lbl.Tag = "C2";

                    cmbStandard.Items.Add(lbl);
                }


                if (all.Substring(2, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.GeneralShift", "شیفت کاری عمومی");
                    lbl.Tag = "C3";

                    cmbStandard.Items.Add(lbl);
                }
                if (all.Substring(3, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.PrivateShift", "شیفت کاری خصوصی");
                    lbl.Tag = "C4";

                    cmbStandard.Items.Add(lbl);
                }
                if(all.Substring(4, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Holyday", "تعطیلات");
                    lbl.Tag = "C5";

                    cmbStandard.Items.Add(lbl);
                }
                if (all.Substring(5, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.GeneralSchedule", "زمانبندی عمومی");
                    lbl.Tag = "C6";

                    cmbStandard.Items.Add(lbl);
                }
                if (all.Substring(6, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.PrivateSchedule", "زمانبندی خصوصی");
                    lbl.Tag = "C7";

                    cmbStandard.Items.Add(lbl);
                }


            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }

        }

        /// <summary>
        /// Fills cmbReport from ALLUSERS_REPORT, which must hold at least 25 characters because
        /// position 24 is read. A shorter string throws at that check, after D1 and D2 have already
        /// been added, and no later report entry appears. Position 6 is never read. Positions 0 to
        /// 12 use position plus one as the tag number, but position 13 gives D15 and position 24
        /// gives D14.
        /// </summary>
        private void chechPermission_Report()
        {
            try
            {
                var q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollAllUsers
                         where w.ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID)
                         select w).FirstOrDefault();

                // No matching user row leaves cmbReport empty.
                if (q == null) return;

                string all = q.ALLUSERS_REPORT;

                if (all.Substring(0, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.Personnel", "پرسنل");
                    lbl.Tag = "D1";

                    cmbReport.Items.Add(lbl);
                }

                if (all.Substring(1, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Leave", "مرخصی");
                    lbl.Tag = "D2";

                    cmbReport.Items.Add(lbl);
                }

                // This check runs out of position order, so when granted, D14 is listed right
                // after D2 and before D3.
                if (all.Substring(24, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.LeaveABreakdown", "مرخصی تفکیکی");
                    lbl.Tag = "D14";

                    cmbReport.Items.Add(lbl);
                }

                if (all.Substring(2, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.Reproach", "توبیخی");
                    lbl.Tag = "D3";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(3, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.Hortatory", "تشویقی");
                    lbl.Tag = "D4";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(4, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Mission", "مأموریت");
                    lbl.Tag = "D5";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(5, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.EnterExit", "ورود و خروج");
                    lbl.Tag = "D6";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(7, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Leagal", "احکام حقوقی");
                    lbl.Tag = "D8";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(8, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.Financial", "مالی");
                    lbl.Tag = "D9";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(9, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Loan", "وام");
                    lbl.Tag = "D10";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(10, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.AccountPeople", "صورتحساب");
                    lbl.Tag = "D11";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(11, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.Peacockery", "فیش");
                    lbl.Tag = "D12";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(12, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.InsuranceFile", "فایل بیمه");
                    lbl.Tag = "D13";

                    cmbReport.Items.Add(lbl);
                }
                // From this position on, the tag numbers no longer equal the position plus one:
                // position 13 is tagged D15.
                if (all.Substring(13, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Chart", "نمودار");
                    lbl.Tag = "D15";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(14, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.FigurePersons", "نمودار اشخاص");
                    lbl.Tag = "D16";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(15, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.FileTax", "فایل مالیات");
                    lbl.Tag = "D16";

                    cmbReport.Items.Add(lbl);
                }
                // Positions 16 to 23 map back to position plus one, from D17 up to D24.
                if (all.Substring(16, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("Message.Settlement", "تسویه");
                    lbl.Tag = "D17";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(17, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.PayRollBillList", "لیست فیش");
                    lbl.Tag = "D18";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(18, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.OverTimePermission", "مجوز اضافه کاری");
                    lbl.Tag = "D19";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(19, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage(Lang.ChangLanguage("General.ManualOverTime", "اضافه کاری دستی"));
                    lbl.Tag = "D20";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(20, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.TheStaff", "وضعیت کارکنان");
                    lbl.Tag = "D21";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(21, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.EmployeClearingLast", "تسویه پایان کار");
                    lbl.Tag = "D22";

                    cmbReport.Items.Add(lbl);
                }

                if (all.Substring(22, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.ListEmployeAndTarkkar", "لیست استخدام و ترک کار");
                    lbl.Tag = "D23";

                    cmbReport.Items.Add(lbl);
                }
                if (all.Substring(23, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.BankFiles", "فایل بانک");
                    lbl.Tag = "D24";

                    cmbReport.Items.Add(lbl);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }
        }

        /// <summary>
        /// Same pattern for ALLUSERS_SETTING_SYS, where positions 0 to 10 map to E1 to E11. The
        /// string needs at least eleven characters to pass every check.
        /// </summary>
        private void chechPermission_Settings()
        {
            try
            {
                var q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollAllUsers
                         where w.ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID)
                         select w).FirstOrDefault();

                if (q == null) return;

                string all = q.ALLUSERS_SETTING_SYS;

                // E1 and E2, like E6 to E11, depend only on their flag.
                if (all.Substring(0, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.UserType", "کاربر");
                    lbl.Tag = "E1";
                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(1, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.System", "سیستم");
                    lbl.Tag = "E2";
                    cmbSetting.Items.Add(lbl);
                }
                // Positions 2 to 4 also require the user name to equal "admin" ignoring case, so a
                // set flag adds nothing for any other user. Because && skips the right side when
                // the flag is not "1", a null ALLUSERS_USERNAME only throws when the flag is set.
                if (all.Substring(2, 1) == "1" && q.ALLUSERS_USERNAME.ToLower() == "admin")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.Standardization", "استاندارد سازی");
                    lbl.Tag = "E3";
                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(3, 1) == "1" && q.ALLUSERS_USERNAME.ToLower() == "admin")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Company", "شرکت");
                    lbl.Tag = "E4";

                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(4, 1) == "1" && q.ALLUSERS_USERNAME.ToLower() == "admin")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Boss", "هیئت رئیسه");
                    lbl.Tag = "E5";

                    cmbSetting.Items.Add(lbl);
                }
                // From position 5 on, the admin check no longer applies.
                if (all.Substring(5, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Backup", "پشتیبان");
                    lbl.Tag = "E6";

                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(6, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.Recover", "بازیابی");
                    lbl.Tag = "E7";

                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(7, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.NewYear", "سال کاری جدید");
                    lbl.Tag = "E8";

                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(8, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("PayRoll.FileYearsOfWork", "فایل سال کاری");
                    lbl.Tag = "E9";

                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(9, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.ShortcutKey", "کلیدهای میانبر");
                    lbl.Tag = "E10";

                    cmbSetting.Items.Add(lbl);
                }
                if (all.Substring(10, 1) == "1")
                {
                    Label lbl = new System.Windows.Controls.Label();
                    lbl.Content = Lang.ChangLanguage("General.FirstDocument", "سند افتتاحیه");
                    lbl.Tag = "E11";

                    cmbSetting.Items.Add(lbl);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }
        }

        /// <summary>
        /// Adds a shortcut row built from the current key and form choice. The selected cmbFrm item
        /// must be a ComboBoxItem whose Content is a StackPanel holding a ComboBox of tagged Labels
        /// at index 0 and a group Label at index 1. Any other shape makes the casts yield null,
        /// which throws into the catch.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool ok = true;

                // No group has been chosen in cmbFrm.
                if (cmbFrm.SelectedItem == null)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseChooseForm", "لطفاً نام فرم را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // A group is chosen, but no form inside it is selected.
                if ((((cmbFrm.SelectedItem as ComboBoxItem).Content as StackPanel).Children[0] as ComboBox).SelectedItem == null)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseSelectTheExactForm", "لطفاً نام دقیق فرم را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // Rejects the choice if any existing row already uses the same letter or the same
                // form Tag. Either match returns before a row is added.
                foreach (var item in stpKey.Children)
                {
                    // A null child ends the method without adding a row.
                    if (item == null) return;
                    if (item is UCshortkey)
                    {
                        // Keys are compared as strings, so an existing row on 'C' blocks choosing
                        // 'C' again.
                        if ((item as UCshortkey).cmbKey.SelectedItem.ToString() == cmbKey.SelectedItem.ToString())
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.keyIsAlreadyChooseAnotherKey", "این کلید قبلاً انتخاب شده است. لطفاً کلید دیگری انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            ok = false;
                            return;
                        }
                        // Form identity is the Tag code, such as A3 or D14, not the label text.
                        if ((item as UCshortkey).lblFrm.Tag.ToString() == ((((cmbFrm.SelectedItem as ComboBoxItem).Content as StackPanel).Children[0] as ComboBox).SelectedItem as Label).Tag.ToString())
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.ThisFormHasAlreadySelectedChooseAnotherForm", "این فرم قبلاً انتخاب شده است. لطفاً فرم دیگری انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            ok = false;
                            return;
                        }
                        else
                        {
                            ok = true;
                        }
                    }
                }

                // Reached only when the loop found no duplicate, since every duplicate branch
                // returns early.
                if (ok)
                {
                    UCshortkey shortkey = new UCshortkey(this);
                    // Copies the index rather than the item, so the result is the same letter only
                    // while the row's key box lists the same letters in the same order as cmbKey.
                    shortkey.cmbKey.SelectedIndex = cmbKey.SelectedIndex;
                    // The display text is the form followed by its group: for example, a form
                    // label "Leave" in a group label "Reports" shows as "Leave << Reports".
                    shortkey.lblFrm.Content = ((((cmbFrm.SelectedItem as ComboBoxItem).Content as StackPanel).Children[0] as ComboBox).SelectedItem as Label).Content + " << " + (((cmbFrm.SelectedItem as ComboBoxItem).Content as StackPanel).Children[1] as System.Windows.Controls.Label).Content;
                    // This Tag becomes the Form_Code that btnSave_Click stores and uses to find
                    // existing records.
                    shortkey.lblFrm.Tag = ((((cmbFrm.SelectedItem as ComboBoxItem).Content as StackPanel).Children[0] as ComboBox).SelectedItem as Label).Tag;

                    stpKey.Children.Add(shortkey);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }
        }

        /// <summary>
        /// Writes the rows in panel order. If this user already has a record for a row's form code,
        /// only its key is updated; otherwise a new record is inserted. SubmitChanges runs after
        /// each row, so rows saved before a failure stay saved even though the catch then shows an
        /// error instead of the success message.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This second data context is never used. All queries and submits go through the
                // shared gartevel_dbGartevel7.
                Gartevel_dbGartevel7 gartevel_dbGartevel = new Gartevel_dbGartevel7();

                foreach (var item in stpKey.Children)
                {
                    // A fresh entity for each child, inserted only when no matching record exists.
                    AccountingDataContext.PayRollKeyAccess pay = new AccountingDataContext.PayRollKeyAccess();
                    // A null child ends the save at this point, without the success message.
                    if (item == null) return;

                    if (item is UCshortkey)
                    {
                        // A row with no key selected also ends the whole save here, after the
                        // earlier rows were already submitted.
                        if ((item as UCshortkey).cmbKey.SelectedItem == null) return;
                        // Matches on user and form code only, so an existing record keeps its old
                        // Form_name and only its Key_Name changes.
                        var q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollKeyAccesses
                                 where w.User_ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID) && w.Form_Code == (item as UCshortkey).lblFrm.Tag.ToString()
                                 select w).FirstOrDefault();

                        if (q != null)
                        {
                            q.Key_Name = (item as UCshortkey).cmbKey.SelectedItem.ToString();
                            // The update is submitted immediately rather than once at the end.
                            DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
                        }
                        else if (q == null)
                        {                           
                            // Form_name stores the display text, such as "Leave << Reports", which
                            // Remove_key later matches exactly.
                            pay.Key_Name = (item as UCshortkey).cmbKey.SelectedItem.ToString();
                            pay.Form_name = (item as UCshortkey).lblFrm.Content.ToString();
                            pay.Form_Code = (item as UCshortkey).lblFrm.Tag.ToString();
                            pay.User_ID = Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID);
                            DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollKeyAccesses.InsertOnSubmit(pay);
                            DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();                            
                        }
                    }
                }

                // Shown only once every child has been processed without an early return or an
                // exception.
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.YourChangesHaveBeenSavedSuccessfully", "تغييرات شما با موفقيت ذخيره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }
        }

        /// <summary>
        /// Removes the given row from the panel, then deletes the first record of this user whose
        /// Form_name and Form_Code equal the row's label text and Tag. If no record matches, for
        /// example for a row added but never saved, only the on-screen row goes. The delete is
        /// submitted at once, separately from btnSave_Click.
        /// </summary>
        public void Remove_key(UCshortkey ucremove)
        {
            try
            {
                // The row leaves the panel first, so it is gone even if the query or the delete
                // then fails.
                stpKey.Children.Remove(ucremove);

                var q = (from w in DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollKeyAccesses
                         where w.User_ID == Convert.ToInt32(DataBase.ClassDataBaseGartevel7.USID) && w.Form_name == ucremove.lblFrm.Content && w.Form_Code == ucremove.lblFrm.Tag
                         select w).FirstOrDefault();
                // No stored record for this row, so there is nothing to delete.
                if (q == null) return;

                DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollKeyAccesses.DeleteOnSubmit(q);
                DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.SubmitChanges();
            }
            catch (Exception error)
            {
                MessageBox.Show("" + error);
            }
        }
    }
}
