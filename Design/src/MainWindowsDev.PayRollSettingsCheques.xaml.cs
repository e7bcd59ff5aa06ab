/*
 * Opens payroll, report, settings, backup, instalment-sale and cheque forms inside the main window
 * from ribbon and menu clicks, and registers the payroll forms for permission checks. Most
 * handlers run the same steps: show the help button, set TitleForm and Header, sometimes call
 * OpenNewUc, build a new user control, pass it to openWindowModel, and then write a log through
 * ClassSettings.SaveLog with an id and 0. Header is the string that PermisionSet adds as FormName,
 * so the two must be spelled alike for a payroll form to match its entry. Titles are either fixed
 * text or come from Lang.ChangLanguage with a key and fallback text. Only some handlers wrap their
 * steps in try and pass exceptions to ClassExceptions.exeption.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        #region -------------------------> حقوق دستمزد
        private void RMIPayRollClearingList_Click(object sender, RoutedEventArgs e)
        {
            // Any exception while opening the form goes to ClassExceptions, so it does not leave
            // the click handler.
            try
            {
                // Every handler in this region except the tax file and shortcut handlers runs the
                // same steps in this order: help button, title, Header, OpenNewUc, create the
                // control, openWindowModel, SaveLog.
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "لیست تسویه کارکنان";
                // Header matches FormName 538 in PermisionSet, and the log id 1538 is 1000 plus
                // that IdForm.
                Header = "RMIPayRollClearingList";
                // OpenNewUc runs after Header and TitleForm are set and before the control is
                // built. Several handlers outside this region, such as the formula chart and
                // backup handlers, skip this call.
                OpenNewUc();
                // Each click builds a new control instance. This one comes from the ReportPayroll
                // namespace, while the other report handlers below use Report.
                ReportPayroll.ucListTasvieHesab itm = new ReportPayroll.ucListTasvieHesab();
                openWindowModel(itm);
                // SaveLog runs only after openWindowModel returns, so an exception while building
                // or opening the control skips the log and goes to the catch.
                new ClassSettings().SaveLog(1538, 0);
            }
            catch (Exception ex)
            {
                // The handler returns normally after this. TitleForm and Header keep the values
                // set above even when the form did not open.
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Pairs with IdForm 539 in PermisionSet: Header is its FormName, and the log id is 1539.
        /// </summary>
        private void RMIPayRollListEmployeAndTarkkar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "لیست استخدام و ترک کار";
                Header = "RMIPayRollListEmployeAndTarkkar";
                OpenNewUc();
                // Built with no arguments, unlike the insurance and tax reports below, which take
                // true.
                Report.UcListemployee itm = new Report.UcListemployee();
                openWindowModel(itm);
                new ClassSettings().SaveLog(1539, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// The Header spelling "RMIPayRolBankListFile", with a single l in PayRol, is repeated
        /// exactly as FormName 540. Changing one without the other breaks the match.
        /// </summary>
        private void RMIPayRolBankListFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "تهیه فایل پرداخت بانکی";
                Header = "RMIPayRolBankListFile";
                OpenNewUc();
                // ReportBankFile is built with no arguments and opened like the other reports in
                // this region.
                Report.ReportBankFile itm = new Report.ReportBankFile();
                openWindowModel(itm);
                // Logs the current time as the start date, as the other menu handlers do.
                new ClassSettings().SaveLog(1540, 0, StartDate: DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Pairs with IdForm 541: Header is its FormName, and the log id is 1541. Like the bank
        /// file handler, it also passes StartDate to SaveLog.
        /// </summary>
        private void RMIPayRollReportBill_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "صدور فیش حقوقی";
                Header = "RMIPayRollReportBill";
                OpenNewUc();
                // ReportPayStubs is created new on each click and handed straight to
                // openWindowModel.
                Report.ReportPayStubs itm = new Report.ReportPayStubs();
                openWindowModel(itm);
                // Logs the current time as the start date, as the bank file handler does.
                new ClassSettings().SaveLog(1541, 0, StartDate: DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// The method name ends in "Fileh", but the Header below is "RMIPayRollBimehFile", the
        /// FormName of IdForm 542, and the log id 1542 follows from it.
        /// </summary>
        private void RMIPayRollBimehFileh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same step order as the other payroll handlers, with the help button shown before
                // the title and Header.
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "تهیه فایل بیمه حقوق";
                // This string, not the method name, is the one that matches PermisionSet.
                Header = "RMIPayRollBimehFile";
                OpenNewUc();
                // ReportFile is built with true for the insurance file.
                Report.ReportFile itm = new Report.ReportFile(true);
                openWindowModel(itm);
                new ClassSettings().SaveLog(1542, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// This handler only opens the form. It keeps the previous title, Header and help button
        /// state and writes no log.
        /// </summary>
        private void RMIPayRollTaxFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // OpenNewUc still runs here, although the title and Header are not set first.
                OpenNewUc();
                // The tax report is built with true, as the insurance file report is.
                Report.ReportTax itm = new Report.ReportTax(true);
                // The same openWindowModel call as the other handlers opens the tax report.
                openWindowModel(itm);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Pairs with IdForm 544: Header is its FormName, and the log id is 1544.
        /// </summary>
        private void RMIPayRollSettingsSystem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "تنظیمات سیستمی حقوق دستمزد";
                Header = "RMIPayRollSettingsSystem";
                OpenNewUc();
                // Settings controls come from the Setting namespace, while the reports above come
                // from Report or ReportPayroll.
                Setting.SettingSystem itm = new Setting.SettingSystem();
                openWindowModel(itm);
                new ClassSettings().SaveLog(1544, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Pairs with IdForm 545: Header is its FormName, and the log id is 1545. The "Leagal"
        /// spelling matches FormName 545 exactly.
        /// </summary>
        private void RMIPayRollSettingLeagal_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "تنظیمات حکم استاندارد مدیر";
                Header = "RMIPayRollSettingLeagal";
                OpenNewUc();
                Setting.SettingStandard itm = new Setting.SettingStandard();
                openWindowModel(itm);
                new ClassSettings().SaveLog(1545, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Pairs with IdForm 546: Header is its FormName, and the log id is 1546.
        /// </summary>
        private void RMIPayRollSettingCompany_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "مشخصات شرکت";
                Header = "RMIPayRollSettingCompany";
                OpenNewUc();
                Setting.SettingCompany itm = new Setting.SettingCompany();
                openWindowModel(itm);
                new ClassSettings().SaveLog(1546, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Pairs with IdForm 547: Header is its FormName, and the log id is 1547.
        /// </summary>
        private void RMIPayRollSettingBoss_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "هیئت رئیسه";
                Header = "RMIPayRollSettingBoss";
                OpenNewUc();
                Setting.SettingBoss itm = new Setting.SettingBoss();
                openWindowModel(itm);
                new ClassSettings().SaveLog(1547, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void RMIPayRollShortcutKey_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Pairs with IdForm 548, the last payroll entry: Header is its FormName, and the log id is
        /// 1548.
        /// </summary>
        private void RMIPayRollFirstDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "سند افتتاحیه حقوق";
                Header = "RMIPayRollFirstDocument";
                OpenNewUc();
                // SettingUCFirstDocument is built with no arguments, like the other Setting
                // controls.
                Setting.SettingUCFirstDocument itm = new Setting.SettingUCFirstDocument();
                openWindowModel(itm);
                new ClassSettings().SaveLog(1548, 0);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        /// <summary>
        /// This handler has no try block, so an exception here goes up to the WPF dispatcher rather
        /// than to ClassExceptions.
        /// </summary>
        private void RadRibbonButtonFormul_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the payroll handlers, this one does not call OpenNewUc. Its Header
            // "RegisterFormul" is not among the entries PermisionSet adds.
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterFormul";
            // Lang.ChangLanguage gets a resource key and fallback text; the result becomes the
            // form title.
            TitleForm = Lang.ChangLanguage("General.Form", "تنظیمات ساخت فرمول حسابداری");
            DefinitionsWindows.fld_Settings.fld_Standard.ucRegisterFormul itm =
                new DefinitionsWindows.fld_Settings.fld_Standard.ucRegisterFormul();
            openWindowModel(itm);
            // The log id 555 does not follow the payroll rule of 1000 plus IdForm.
            new ClassSettings().SaveLog(555, 0);
        }

        /// <summary>
        /// This handler writes no log, while the menu item that opens the same control logs 882.
        /// </summary>
        private void RadRibbonSplitButtonCurrencyEditNote_Click(object sender, RoutedEventArgs e)
        {
            // No try block here either, so an exception from building or opening the control is
            // not passed to ClassExceptions.
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CurrencyEditNote";
            TitleForm = Lang.ChangLanguage("General.EditsNote", "دفتر اصلاحات ارزی");
            // Built with no arguments, the same way as in RadMenuItemOrderEditReport_Click.
            DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchEditCurrencyOrder itm =
                new DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchEditCurrencyOrder();
            openWindowModel(itm);
        }

        /// <summary>
        /// Opens the same control as RadRibbonSplitButtonCurrencyEditNote_Click. Only Header, the
        /// title and this log call (882) differ.
        /// </summary>
        private void RadMenuItemOrderEditReport_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            // The Header differs from the split button's "CurrencyEditNote", although both open
            // the same control.
            Header = "OrderEditReport";
            TitleForm = Lang.ChangLanguage("General.UcReportCurrencyOrders", "گزارشات دفتر اصلاحات - سفارشات ارزی");
            DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchEditCurrencyOrder itm =
                new DefinitionsWindows.fld_Reports.fld_FactorReport.ucSearchEditCurrencyOrder();
            openWindowModel(itm);
            // The log id 882 is one below the 883 of the cost edit report that follows.
            new ClassSettings().SaveLog(882, 0);
        }

        /// <summary>
        /// Uses a different control from the two currency order handlers above:
        /// ucSearchEditDocument from the Document folder.
        /// </summary>
        private void RadMenuItemCostEditReport_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "CostEditReport";
            TitleForm = Lang.ChangLanguage("General.CurrencyCost", "گزارشات دفتر اصلاحات - هزینه های ارزی");
            // The argument 52 is the only setting passed to the search control for this report.
            DefinitionsWindows.fld_Reports.fld_Document.ucSearchEditDocument itm =
                new DefinitionsWindows.fld_Reports.fld_Document.ucSearchEditDocument(52);
            openWindowModel(itm);
            // Log 883 follows the 882 of the order edit report.
            new ClassSettings().SaveLog(883, 0);
        }

        
        /// <summary>
        /// Registers the payroll forms for permission checks, IdForm 501 to 548 in order. Each
        /// FormName must equal the Header string the matching menu handler sets, for example 538
        /// with "RMIPayRollClearingList". Each call adds the entries again, and nothing here checks
        /// for entries already in lstPermita.
        /// </summary>
        public void PermisionSet()
        {
            #region حقوق دستمزد

            // Payroll handlers log with 1000 plus this IdForm: 538 here logs as 1538 in
            // RMIPayRollClearingList_Click, 542 as 1542. A new entry should keep that pairing.
            lstPermita.Add(new ClassPof() { IdForm = 501, FormName = "RMIPayRollregAllPersonal", Formtitles = "", FlagPermit = true });
            // Every entry in this list has empty Formtitles and FlagPermit set to true.
            lstPermita.Add(new ClassPof() { IdForm = 502, FormName = "RMIPayRollregLeave", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 503, FormName = "RMIPayRollregMission", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 504, FormName = "RMIPayRollregEncouragement", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 505, FormName = "RMIPayRollregReprimand", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 506, FormName = "RMIPayRollregManualOverTime", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 507, FormName = "RMIPayRollregOverPermission", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 508, FormName = "RMIPayRollregLoan", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 509, FormName = "RMIPayRollregDeviceReader", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 510, FormName = "RMIPayRollregCardexMonth", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 511, FormName = "RMIPayRollregDeviceInfo", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 512, FormName = "RMIPayRollregCyclicDeviceInfo", Formtitles = "", FlagPermit = true });
            // Entries 513 and 514 register the new and edit personal forms as two separate
            // FormNames.
            lstPermita.Add(new ClassPof() { IdForm = 513, FormName = "RMIPayRollNewPersonalreg", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 514, FormName = "RMIPayRollEditePersonalReg", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 515, FormName = "RMIPayRollPublicLeagal", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 516, FormName = "RMIPayRollPrivateLeagal", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 517, FormName = "RMIPayRollPublicShift", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 518, FormName = "RMIPayRollPrivateShift", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 519, FormName = "RMIPayRollCyclicPublicShift", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 520, FormName = "RMIPayRollCyclicPrivateShift", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 521, FormName = "RMIPayRollLeagalHolyday", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 522, FormName = "RMIPayRollTimingPublic", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 523, FormName = "RMIPayRollTimingPrivate", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 524, FormName = "RMIPayRollReportPersonalPro", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 525, FormName = "RMIPayRollReportLeaveAll", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 526, FormName = "RMIPayRollRetortSubLeave", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 527, FormName = "RMIPayRollReportRebuk", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 528, FormName = "RMIPayRollReportPersuade", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 529, FormName = "RMIPayRollCReportMission", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 530, FormName = "RMIPayRollReportInOut", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 531, FormName = "RMIPayRollChartPay", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 532, FormName = "RMIPayRollReportLeagal", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 533, FormName = "RMIPayRollReportLoan", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 534, FormName = "RMIPayRollReportBillList", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 535, FormName = "RMIPayRollReportOverTimeManual", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 536, FormName = "RMIPayRollReportOverPermit", Formtitles = "", FlagPermit = true });
            // The FormName "RMIPayRollClearingLast" for 537 differs by one word from the 538 entry
            // that RMIPayRollClearingList_Click sets.
            lstPermita.Add(new ClassPof() { IdForm = 537, FormName = "RMIPayRollClearingLast", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 538, FormName = "RMIPayRollClearingList", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 539, FormName = "RMIPayRollListEmployeAndTarkkar", Formtitles = "", FlagPermit = true });
            // Keeps the single-l spelling "RMIPayRolBankListFile" that RMIPayRolBankListFile_Click
            // assigns to Header.
            lstPermita.Add(new ClassPof() { IdForm = 540, FormName = "RMIPayRolBankListFile", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 541, FormName = "RMIPayRollReportBill", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 542, FormName = "RMIPayRollBimehFile", Formtitles = "", FlagPermit = true });
            // No handler in this file assigns "RMIPayRollTaxFile" to Header;
            // RMIPayRollTaxFile_Click sets no Header.
            lstPermita.Add(new ClassPof() { IdForm = 543, FormName = "RMIPayRollTaxFile", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 544, FormName = "RMIPayRollSettingsSystem", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 545, FormName = "RMIPayRollSettingLeagal", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 546, FormName = "RMIPayRollSettingCompany", Formtitles = "", FlagPermit = true });
            lstPermita.Add(new ClassPof() { IdForm = 547, FormName = "RMIPayRollSettingBoss", Formtitles = "", FlagPermit = true });
            // 548 is the highest payroll IdForm. Its handler logs 1548, in line with the
            // 1000-plus-IdForm rule.
            lstPermita.Add(new ClassPof() { IdForm = 548, FormName = "RMIPayRollFirstDocument", Formtitles = "", FlagPermit = true });

            #endregion

        }
        /// <summary>
        /// Shows the given text as the open form's title.
        /// </summary>
        public void SetHeaderForms(string _insertHeder)
        {
            // Writes the text straight into txbTitleOpenForm. The handlers in this file assign
            // TitleForm instead and do not call this method.
            txbTitleOpenForm.Text = _insertHeder;
        }
        #region حقوق دستمزد

        /// <summary>
        /// Sits in the payroll region, but it does not call OpenNewUc. Its log id 746 does not
        /// follow the 1000-plus-IdForm rule.
        /// </summary>
        private void RRBReportFormulsChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = Lang.ChangLanguage("Main.FigureFormulasOf", "نمودار - فرمولهای نسبت");
                // "RRBReportFormulsChart" is not among the FormNames PermisionSet adds.
                Header = "RRBReportFormulsChart";
                DefinitionsWindows.fld_Reports.fld_Charts.fld_FormulsChart.UcFormulsChart itm =
                    new DefinitionsWindows.fld_Reports.fld_Charts.fld_FormulsChart.UcFormulsChart();
                openWindowModel(itm);
                new ClassSettings().SaveLog(746, 0);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Opens the loan form without writing a log, although its Header is FormName 508 in
        /// PermisionSet.
        /// </summary>
        private void RMIPayRollregLoan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = Lang.ChangLanguage("Main.EmployeeLoan", "وام کارکنان");
                // This Header equals FormName 508 in PermisionSet.
                Header = "RMIPayRollregLoan";
                // Unlike the chart handler above, this one calls OpenNewUc before building the
                // control.
                OpenNewUc();
                // The loan form comes from the Clock namespace and is built with no arguments.
                Clock.ClockLoan itm = new Clock.ClockLoan();
                openWindowModel(itm);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion
        /// <summary>
        /// Backup and restore log 766 and 768.
        /// </summary>
        private void RRBBackupDataBase_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Backup and restore follow the same steps without OpenNewUc. Only the control,
                // title, Header and log id differ.
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = Lang.ChangLanguage("Main.BackupDatabase", "پشتیبان گیری پایگاه داده");
                Header = "RRBBackupDataBase";
                // UcBackUp and ucRestore both come from fld_BackUpAndRestor.
                DefinitionsWindows.fld_BackUpAndRestor.UcBackUp itm = new DefinitionsWindows.fld_BackUpAndRestor.UcBackUp();
                openWindowModel(itm);
                new ClassSettings().SaveLog(766, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void RRBRestoreDataBase_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = Lang.ChangLanguage("Main.RestoreDatabase", "بازیابی پایگاه داده");
                Header = "RRBRestoreDataBase";
                // ucRestore is created new and opened by the same openWindowModel call as the
                // backup control.
                DefinitionsWindows.fld_BackUpAndRestor.ucRestore itm = new DefinitionsWindows.fld_BackUpAndRestor.ucRestore();
                openWindowModel(itm);
                new ClassSettings().SaveLog(768, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
       
        /// <summary>
        /// Header and the log id 1698 are set here. No entry with this Header appears in
        /// PermisionSet.
        /// </summary>
        private void RMIPayRollLeagalShowClearing_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No OpenNewUc call here, unlike the payroll menu handlers in the region above.
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "مشاهده و اصلاح تسویه دوره ای";
                Header = "RMIPayRollLeagalShowClearing";
                // The control comes from the StandardPayroll namespace and takes no arguments.
                StandardPayroll.StandardCycleYearAndLeave itm = new StandardPayroll.StandardCycleYearAndLeave();
                openWindowModel(itm);
                new ClassSettings().SaveLog(1698, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the same Factor(40, 0) form as RadMenuItemRegisterInstalmentSale_Click. Only the
        /// log id differs, 197 here and 198 there, so the log tells the two entry points apart.
        /// </summary>
        private void RadRibbonSplitButtonInstalmentSale_Click(object sender, RoutedEventArgs e)
        {
            // The split button opens only while its menu item is visible and enabled, so hiding or
            // disabling the menu item also blocks this path.
            if (!RadMenuItemRegisterInstalmentSale.IsVisible || RadMenuItemRegisterInstalmentSale.IsEnabled == false)
                return;
            // Everything from here on matches RadMenuItemRegisterInstalmentSale_Click except the
            // log id.
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "InstalmentSaleInstalmentSale";
            TitleForm = Lang.ChangLanguage("Main.InstallmentsInstallmentSales", "اقساط فروش اقساطی");
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor itm = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(40, 0);
            // frmPass gives the form a reference to this window.
            itm.frmPass = this;
            openWindowModel(itm);
            // Log 197 marks the split button path; the menu item path writes 198.
            new ClassSettings().SaveLog(197, 0);
        }

        /// <summary>
        /// Has no IsVisible or IsEnabled guard, unlike the split button handler above.
        /// </summary>
        private void RadMenuItemRegisterInstalmentSale_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "InstalmentSaleInstalmentSale";
            TitleForm = Lang.ChangLanguage("Main.InstallmentsInstallmentSales", "اقساط فروش اقساطی");
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor itm = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor(40, 0);
            // frmPass is set before openWindowModel, as in the split button handler, so the form
            // holds this window by the time it opens.
            itm.frmPass = this;
            openWindowModel(itm);
            new ClassSettings().SaveLog(198, 0);
        }

        /// <summary>
        /// Opens the edit form with the same (40, 0) arguments as the instalment sale form. This
        /// handler leaves the title, Header and help button as they are and writes no log.
        /// </summary>
        private void RadMenuItemEditInstalmentSale_Click(object sender, RoutedEventArgs e)
        {
            // The edit control takes the same (40, 0) pair that the instalment sale Factor form
            // takes.
            DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor itm =
                new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(40, 0);
            // Set before opening, as with the Factor form above.
            itm.frmPass = this;
            openWindowModel(itm);
        }


        #region --------> عملیات چک

        /// <summary>
        /// Cheque in to account, collection and pass share one control. Only the constructor
        /// argument tells them apart: 23 here, 25 for collection and 24 for pass.
        /// </summary>
        private void RadMenuItemCheqInToAccount_Click(object sender, RoutedEventArgs e)
        {
            // No try block in the cheque handlers, so their exceptions are not passed to
            // ClassExceptions.
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegOpCheckIntoAccount";
            TitleForm = Lang.ChangLanguage("Main.ChequeRecord", " عملیات چک به حساب");
            DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShareCheckIntoAccount itm =
                new DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShareCheckIntoAccount(23);
            openWindowModel(itm);
            // Log 107 for cheque into account, next to 106 for the cheque affairs form below.
            new ClassSettings().SaveLog(107, 0);
        }

        /// <summary>
        /// Built like the instalment split button handler: it returns early on its own ribbon
        /// button's state.
        /// </summary>
        private void RRBRegOpCheckAffairs_Click(object sender, RoutedEventArgs e)
        {
            // Returns without opening anything while the ribbon button is hidden or disabled.
            if (!RRBRegOpCheckAffairs.IsVisible || RRBRegOpCheckAffairs.IsEnabled == false)
                return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegOpCheckAffairs";
            TitleForm = Lang.ChangLanguage("Main.RecordOfTheCheque", "ثبت عملیات امور چک");
            // ucCheck takes no arguments, unlike the shared cheque controls built with 23, 24 or
            // 25.
            DefinitionsWindows.fld_OperationRegister.fld_Operation.ucCheck itm =
                new DefinitionsWindows.fld_OperationRegister.fld_Operation.ucCheck();
            openWindowModel(itm);
            new ClassSettings().SaveLog(106, 0);
        }

        /// <summary>
        /// Same control as the cheque in to account handler, built with 25.
        /// </summary>
        private void RadMenuItemChequVosul_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequVosul";
            TitleForm = Lang.ChangLanguage("Message.ChequeCollection", " عملیات وصول چک");
            DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShareCheckIntoAccount itm =
                new DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShareCheckIntoAccount(25);
            openWindowModel(itm);
            // The four menu items for collection, pass, return and cash log the consecutive ids
            // 576 to 579.
            new ClassSettings().SaveLog(576, 0);
        }

        /// <summary>
        /// Same control, built with 24.
        /// </summary>
        private void RadMenuItemChequPass_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequPass";
            TitleForm = Lang.ChangLanguage("Message.ThePass", " عملیات اعلام پاس چک");
            // Built with 24 and logged as 577, between collection (576) and return (578).
            DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShareCheckIntoAccount itm =
                new DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShareCheckIntoAccount(24
                );
            openWindowModel(itm);
            new ClassSettings().SaveLog(577, 0);
        }

        /// <summary>
        /// Returned and cashed cheques share ucShowChequOperation and differ only by the argument,
        /// 2 here and 3 for cashing.
        /// </summary>
        private void RadMenuItemChequReturn_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequReturn";
            TitleForm = Lang.ChangLanguage("Message.SignReturn", " برگشتی چک");
            DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation itm =
                new DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation(2);
            openWindowModel(itm);
            new ClassSettings().SaveLog(578, 0);
        }

        /// <summary>
        /// Same control as the returned cheque handler, built with 3.
        /// </summary>
        private void RadMenuItemChequCash_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequCash";
            TitleForm = Lang.ChangLanguage("Message.CashingCheque", " عملیات نقد کردن چک");
            DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation itm =
                new DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation(3);
            openWindowModel(itm);
            // Log 579 is the last of the four consecutive cheque ids 576 to 579.
            new ClassSettings().SaveLog(579, 0);
        }

        #endregion
    }
}
