/*
 * A WPF window that is opened for one person and a date range. The constructor saves the caller's
 * values in fields, builds the XAML-defined controls, then calls Device1Enter, which can read
 * those fields. The remaining fields give the window's other code zero or empty starting state.
 */
using DataBase;
using Report.Class;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Report.FolderReportUserControls
{
    public partial class WinPrintExitEnter : Window
    {
        int personalid = 0;
        bool Flagload = false;
        string namefamily = "";
        bool flagSati = false;
        /// <summary>
        /// These four TimeSpan fields start at a zero duration (0:00:00) until other code assigns
        /// them.
        /// </summary>
        TimeSpan TES = new TimeSpan(0, 0, 0);
        TimeSpan TEE = new TimeSpan(0, 0, 0);
        TimeSpan TESTh = new TimeSpan(0, 0, 0);
        TimeSpan TEETH = new TimeSpan(0, 0, 0);
        bool flagThisdeffrent = false;
        PayRollLegalStatusPrivate leagalprivate = new PayRollLegalStatusPrivate();
        PayRollLegalStatusPublic leagalpublic = new PayRollLegalStatusPublic();
        List<PayRollTimingPrivate> timingPrivate = new List<PayRollTimingPrivate>();
        List<PayRollTimingPublic> timingPublic = new List<PayRollTimingPublic>();
        PayRollTimingPrivate timingPrivatefild = new PayRollTimingPrivate();
        PayRollTimingPublic timingPublicfild = new PayRollTimingPublic();
        private List<PersonalTableNew> Source = new List<Class.PersonalTableNew>();
        csLanguageManage Lang = new csLanguageManage();
        DateTime StartDayy;
        DateTime EndDayy;
        List<PayRollDeviceEOC> deviceo = new List<PayRollDeviceEOC>();
        /// <summary>
        /// Fields are assigned before Device1Enter runs, so it sees the chosen person, range and
        /// name. Device1Enter comes after InitializeComponent, so the window's controls already
        /// exist when it is called.
        /// </summary>
        public WinPrintExitEnter(int _personalid, DateTime _StartDayy, DateTime _EndDayy, string _namefamily)
        {

            personalid = _personalid;
            StartDayy = _StartDayy;
            EndDayy = _EndDayy;
            namefamily = _namefamily;
            InitializeComponent();
            Device1Enter();
        }
    }
}
