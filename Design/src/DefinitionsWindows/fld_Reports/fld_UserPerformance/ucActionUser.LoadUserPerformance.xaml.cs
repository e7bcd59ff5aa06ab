/*
 * Turns one event-log entry into the matching report or form. The entry's EventID picks which
 * control or window is built, and its startDate, endDate, Number and FishID values become
 * constructor arguments. Each case then does one of three things with the result: hosts it alone
 * in the shared show window's dkpMain panel and shows that window modally, shows it modally as a
 * window of its own, or tells it to print without being displayed. Any exception raised while
 * reading the entry or building, showing or printing the report goes to ClassExceptions.exeption
 * instead of leaving the method.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL;
using DataBase;
using Personals;
using DevExpress.Xpf.Grid;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Linq.Expressions;


namespace Design.DefinitionsWindows.fld_Reports.fld_UserPerformance
{
    /// <summary>
    /// Interaction logic for ucActionUser.xaml
    /// </summary>
    public partial class ucActionUser : UserControl
    {
        /// <summary>
        /// Expects a non-null entry; a null _log throws on the EventID read inside the try, so it
        /// ends in the catch rather than at the caller. Each case needs the nullable fields it
        /// reads with .Value to have values, while cases that never read them, such as 1540 and
        /// 1541, work with them empty.
        /// </summary>
        public void LoadUserPerformance(csEventLog _log)
        {
            // The try covers the whole switch, so an exception from reading the entry, from a
            // report constructor, or escaping a dialog or print call ends that case and is
            // reported once.
            try
            {
                // Only the exact EventID values listed below do anything. There is no default, so
                // an ID such as 1599, which matches no case, returns without showing, printing or
                // reporting anything. Several IDs share one block by falling through, for example
                // 1671, 1673 and 1674.
                switch (_log.EventID)
                {
                    //::::::::::::::::::::::::::::::::::::::::::::::::
                    //تسویه حاب وام
                    //   تسویه وام ایجاد شد
                    case 1540:
                        // Takes no values from the entry, so this case succeeds even when the
                        // entry's dates and Number are empty.
                        Report.ReportBankFile objprintpayleave = new Report.ReportBankFile(true);
                        // Clearing first leaves the panel holding only the new report; without it
                        // the previous report would stay in the panel and the new one would be
                        // added after it.
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objprintpayleave);
                        // ShowDialog blocks until the user closes the window, so break and the
                        // method's return happen only after the report has been viewed.
                        show.ShowDialog();
                        break;

                    //    تسویه ویرایش شد
                    case 1541:
                        // Same hosting steps as the case above, with a different report control
                        // and again no values read from the entry.
                        Report.ReportPayStubs classpayleavecostive = new Report.ReportPayStubs(true);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(classpayleavecostive);
                        show.ShowDialog();
                        break;
                    //تسویه حساب وام
                    //    تسویه وام حذف شد
                    //::::::::::::::::::::::::::::::::::::::::::::::::
                    //    //مرخصی استعلاجی ایجاد شد
                    //مرخصی استعلاجی 
                    case 1560:
                        // startDate.Value throws InvalidOperationException when the entry has no
                        // start date. The constructor runs before Clear, so that failure lands in
                        // the catch with the previous contents of dkpMain still in place.
                        Clock.ClockLeaveDay objleavedayprintset = new Clock.ClockLeaveDay(true, _log.startDate.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objleavedayprintset);
                        show.ShowDialog();
                        break;

                    //    //مرخصی استعلاجی ویرایش شد
                    case 1561:
                        // Unlike 1560, this overload also receives false and the entry's Number,
                        // so both startDate and Number must have values.
                        Clock.ClockLeaveDay objleavedayprintset1 = new Clock.ClockLeaveDay(true, _log.startDate.Value,
                           false, _log.Number.Value);

                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objleavedayprintset1);
                        show.ShowDialog();
                        break;

                    //    مرخصی استعلاجی حذف شد

                    //    //مرخصی بدون حقوق ایجاد شد
                    case 1563:
                        // Number is fifth and a literal 0 is last here; the WinLeaveTafkik cases
                        // further down pass them the other way round, 0 then Number, so check the
                        // argument order for each report type when copying a case.
                        Report.ReportLeave objleaveprintset = new Report.ReportLeave(true, _log.startDate.Value, _log.endDate.Value,
                                  false, _log.Number.Value, 0);


                        // This report is never added to the panel or shown; PrintSet is called on
                        // it directly, so show is not used for this ID.
                        objleaveprintset.PrintSet();
                        break;

                    //    مرخصی بدون حقوق ویرایش شد

                    //    //مرخصی بدون حقوق حذف شد

                    //    //مرخصی روزانه ایجاد شد
                    case 1564:
                        // Builds the same control with the same single date argument as case 1560,
                        // so the two IDs behave identically.
                        Clock.ClockLeaveDay objleavedayprintset2 = new Clock.ClockLeaveDay(true, _log.startDate.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objleavedayprintset2);
                        show.ShowDialog();
                        break;

                    //    //مرخصی روزانه ویرایش شد
                    case 1565:
                        // Uses ClockMission rather than ClockLeaveDay, with the four-argument
                        // overload that needs both startDate and Number.
                        Clock.ClockMission objmissionprintset3 = new Clock.ClockMission(true, _log.startDate.Value, false, _log.Number.Value);

                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objmissionprintset3);
                        show.ShowDialog();
                        break;

                    //    مرخصی روزانه حذف شد
                    case 1566:
                        // Identical to case 1565 apart from the variable name.
                        Clock.ClockMission objmissionprintset2 = new Clock.ClockMission(true, _log.startDate.Value, false, _log.Number.Value);

                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objmissionprintset2);
                        show.ShowDialog();
                        break;

                    //   ماموریت ایجاد شد
                    case 1569:
                        // Needs startDate, endDate and Number; an empty endDate alone is enough to
                        // send this case to the catch.
                        Report.ReportMission classreportmission = new Report.ReportMission(true, _log.startDate.Value, _log.endDate.Value,
                                   false, _log.Number.Value, 0);


                        // Printed directly through PrineSet without being shown in the window;
                        // 1689 and 1690 pass the same arguments and display the report instead.
                        classreportmission.PrineSet();
                        break;

                    //   ماموریت ویرایش شد

                    //   ماموریت حذف شد

                    //   مرخصی ایجاد شد
                    case 1570:
                        // Single-date overload, matching the way 1564 uses ClockLeaveDay.
                        Clock.ClockMission objmissionprintse = new Clock.ClockMission(true, _log.startDate.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objmissionprintse);
                        show.ShowDialog();
                        break;

                    //   مرخصی ویرایش شد
                    case 1571:
                    // 1571 falls through to here, so both IDs open the same ClockPersuasive form
                    // for the entry's start date and Number.
                    case 1572:
                        Clock.ClockPersuasive objclasspersuasiveprintset = new Clock.ClockPersuasive(true, _log.startDate.Value,
                                                                                    false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclasspersuasiveprintset);
                        show.ShowDialog();
                        break;

                    //   مرخصی حذف شد

                    //    //تشویق ایجاد شد
                    case 1574:
                        // Both trailing numbers are literal zeros, so Number is not read and may
                        // be empty; only the two dates must be present.
                        Report.ReportEncourage objreportbillsubmissionprint = new Report.ReportEncourage(true, _log.startDate.Value,
                            _log.endDate.Value,
                                   false, 0, 0);
                        // Printed directly via printe; 1683 builds the same report type with
                        // Number in the last slot and shows it in the window instead.
                        objreportbillsubmissionprint.printe();
                        break;

                    //    //تشویق ویرایش شد
                    case 1575:
                        // Single-date ClockPersuasive, the counterpart of the four-argument form
                        // used by 1571 and 1572.
                        Clock.ClockPersuasive objclasspersuasiveprintset1 = new Clock.ClockPersuasive(true, _log.startDate.Value);

                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclasspersuasiveprintset1);
                        show.ShowDialog();
                        break;

                    //    //تشویق حذف شد
                    case 1576:
                    // 1576 falls through here; despite the variable name, the control built is a
                    // ClockReprimand.
                    case 1577:
                        Clock.ClockReprimand objclasspersuasiveprintset2 = new Clock.ClockReprimand(true, _log.startDate.Value,
                                                                                  false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclasspersuasiveprintset2);
                        show.ShowDialog();
                        break;

                    //    //تنبیه ایجاد شد
                    case 1579:
                        // Like 1574, both trailing numbers are zeros, so only the dates are
                        // required.
                        Report.ReportRebuke objreportrebukeprintset = new Report.ReportRebuke(true, _log.startDate.Value, _log.endDate.Value,
                                        false, 0, 0);
                        // Printed directly through PrintR; 1684 passes Number in the last slot and
                        // displays the report in the window instead.
                        objreportrebukeprintset.PrintR();
                        break;

                    //    //تنبیه ویرایش شد
                    case 1580:
                        // Single-date ClockReprimand, the counterpart of 1576 and 1577.
                        Clock.ClockReprimand objclasspersuasiveprintset3 = new Clock.ClockReprimand(true, _log.startDate.Value);

                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclasspersuasiveprintset3);
                        show.ShowDialog();
                        break;

                    //    تنبیه حذف شد

                    case 1586:
                        // ClockOvertime takes a leading integer before the flag. It is 0 here and
                        // in 1587, 1590, 1596 and 1597, and 1 only in 1600, so 1590 and 1600
                        // differ in nothing but that number.
                        Clock.ClockOvertime objclassovertimeprintset4 = new Clock.ClockOvertime(0, true, _log.startDate.Value,
                               false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassovertimeprintset4);
                        show.ShowDialog();
                        break;

                    // Same arguments as 1586, so the two IDs open identical forms.
                    case 1587:
                        Clock.ClockOvertime objclassovertimeprintset5 = new Clock.ClockOvertime(0, true, _log.startDate.Value,
                               false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassovertimeprintset5);
                        show.ShowDialog();
                        break;

                    //  اضافه کاری ایجاد شد    
                    case 1590:
                        // Three-argument overload with no Number, so only startDate must be set.
                        Clock.ClockOvertime objclassovertimeprintset = new Clock.ClockOvertime(0, true, _log.startDate.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassovertimeprintset);
                        show.ShowDialog();
                        break;

                    //    //اضافه کاری ویرایش شد
                    case 1591:
                    // 1591 falls through here; both IDs open ClockPermission with the entry's
                    // start date and Number.
                    case 1592:
                        Clock.ClockPermission objremovingpermissionprintset = new Clock.ClockPermission(true, _log.startDate.Value,
                                                                                    false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objremovingpermissionprintset);
                        show.ShowDialog();
                        break;

                    //    اضافه کاری حذف شد

                    //    //شیفت کاری ایجاد شد
                    case 1596:
                        // 1596 and 1597 repeat the arguments of 1586 and 1587 exactly, so all four
                        // IDs show the same form for a given entry.
                        Clock.ClockOvertime objclassovertimeprintset1 = new Clock.ClockOvertime(0, true, _log.startDate.Value,
                               false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassovertimeprintset1);
                        show.ShowDialog();
                        break;

                    //    //شیفت کاری ویرایش شد
                    case 1597:
                        Clock.ClockOvertime objclassovertimeprintset11 = new Clock.ClockOvertime(0, true, _log.startDate.Value,
                               false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassovertimeprintset11);
                        show.ShowDialog();
                        break;

                    //    شیفت کاری حذف شد



                    // اضافه کار ماموریت ایجاد شد    
                    case 1600:
                        // Passes 1 where case 1590 passes 0; everything else about the two cases
                        // is the same.
                        Clock.ClockOvertime objclassovertimeprintset2 = new Clock.ClockOvertime(1, true, _log.startDate.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassovertimeprintset2);
                        show.ShowDialog();
                        break;

                    //    // اضافه کار ماموریت ویرایش شد
                    case 1601:
                    case 1602:
                        // 1601 falls through here. .Date drops the time of day, so a start of
                        // 14:30 on some day is passed as midnight of that day. The third argument
                        // is true here and in 1603, and false only in 1604.
                        Clock.UCCardexMonth objuccardexmonthprintset = new Clock.UCCardexMonth(true, _log.startDate.Value.Date, true,
                                                                                                   _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objuccardexmonthprintset);
                        show.ShowDialog();
                        break;

                    //    اضافه کار ماموریت حذف شد

                    //    //سایر ایجاد شد
                    case 1603:
                        // Identical to the 1601 and 1602 block.
                        Clock.UCCardexMonth objuccardexmonthprintset2 = new Clock.UCCardexMonth(true, _log.startDate.Value.Date, true,
                                                                                                   _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objuccardexmonthprintset2);
                        show.ShowDialog();
                        break;

                    //    //سایر ویرایش شد
                    case 1604:
                        // Differs from 1603 only in passing false as the third argument.
                        Clock.UCCardexMonth objuccardexmonthprintset3 = new Clock.UCCardexMonth(true, _log.startDate.Value.Date, false,
                                                                                                   _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objuccardexmonthprintset3);
                        show.ShowDialog();
                        break;

                    //    سایر حذف شد

                    //    ردیف حضور و غیاب ایجاد شد
                    case 1609:
                        // Built with a null date, and the date is supplied afterwards through
                        // dateTimeset. Number is not read, so only startDate must be present.
                        Clock.ClockRegisterAll objclassregisterallprintset = new Clock.ClockRegisterAll(true, null, false);
                        // Every ClockRegisterAll case assigns this property before the control is
                        // hosted, including the cases that already passed the same date to the
                        // constructor.
                        objclassregisterallprintset.dateTimeset = _log.startDate.Value.Date;
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassregisterallprintset);
                        show.ShowDialog();
                        break;

                    //    ردیف حضور  غیاب ویرایش شد
                    case 1612:
                        // Only this case passes a fifth argument, 1; apart from that, 1613 and
                        // 1614 build the control with the same values.
                        Clock.ClockRegisterAll objclassregisterallprintset1 = new Clock.ClockRegisterAll(true, _log.startDate.Value.Date, true, _log.Number.Value, 1);
                        objclassregisterallprintset1.dateTimeset = _log.startDate.Value.Date;
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassregisterallprintset1);
                        show.ShowDialog();
                        break;

                    // 1613 and 1614 are identical; both require startDate and Number.
                    case 1613:
                        Clock.ClockRegisterAll objclassregisterallprintset2 = new Clock.ClockRegisterAll(true, _log.startDate.Value.Date, true,
                                                                                                                 _log.Number.Value);
                        objclassregisterallprintset2.dateTimeset = _log.startDate.Value.Date;

                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassregisterallprintset2);
                        show.ShowDialog();
                        break;

                    case 1614:
                        Clock.ClockRegisterAll objclassregisterallprintset3 = new Clock.ClockRegisterAll(true, _log.startDate.Value.Date, true, _log.Number.Value);
                        objclassregisterallprintset3.dateTimeset = _log.startDate.Value.Date;
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassregisterallprintset3);

                        show.ShowDialog();
                        break;

                    case 1615:
                        // Number comes first here, then the two dates, with the flag last, unlike
                        // the report constructors above that lead with true.
                        Report.FolderReportUserControls.WinReportCycleInOut objreportcycleinoutprintset1 = new Report.FolderReportUserControls.WinReportCycleInOut(_log.Number.Value
                                                                            , _log.startDate.Value
                                                                            , _log.endDate.Value
                                                                            , true);
                        // Printed directly with PrintInoutp; case 1675 builds the same window with
                        // the same arguments and shows it instead.
                        objreportcycleinoutprintset1.PrintInoutp();
                        break;


                    case 1616:
                        // Passes 0 instead of the entry's Number, so this case works when Number
                        // is empty.
                        Clock.ClockRegisterAll objclassregisterallprintset21 = new Clock.ClockRegisterAll(true, _log.startDate.Value.Date, true, 0);
                        objclassregisterallprintset21.dateTimeset = _log.startDate.Value.Date;
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objclassregisterallprintset21);
                        show.ShowDialog();
                        break;


                    case 1625:
                        // Reads Number but no date, so an entry without dates still opens this
                        // form. 1625 and 1626 differ only in the third argument, false versus
                        // true.
                        Standard.StandardPublic objstandardpublicprintset = new Standard.StandardPublic(true, null, false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objstandardpublicprintset);
                        show.ShowDialog();
                        break;

                    case 1626:
                        Standard.StandardPublic objstandardpublicprintset1 = new Standard.StandardPublic(true, null, true, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objstandardpublicprintset1);
                        show.ShowDialog();
                        break;

                    case 1627:
                        // StandardPrivate follows the same pattern: 1627 passes false and 1628
                        // passes true.
                        Standard.StandardPrivate objstandardprivateprintset2 = new Standard.StandardPrivate(true, null, false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objstandardprivateprintset2);
                        show.ShowDialog();
                        break;

                    case 1628:
                        Standard.StandardPrivate objstandardprivateprintset3 = new Standard.StandardPrivate(true, null, true, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objstandardprivateprintset3);
                        show.ShowDialog();
                        break;


                    case 1630:
                        // Same arguments as 1627, so 1630 and 1627 open identical forms.
                        Standard.StandardPrivate objstandardprivatee = new Standard.StandardPrivate(true, null, false, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objstandardprivatee);
                        show.ShowDialog();
                        break;



                    case 1670:
                        // startDate is passed as the nullable value itself, without .Value, so an
                        // empty start date does not throw here; Number must still have a value.
                        Report.ReportPersonal objreppersonalprintset = new Report.ReportPersonal(true, _log.startDate, false, _log.Number.Value);
                        // Printed directly through printset without using the shared window.
                        objreppersonalprintset.printset();
                        break;


                    //    //    //کارکرد ماهانه ایجاد شد

                    case 1671:
                    // 1671 and 1673 fall through to here, so all three IDs run this block.
                    case 1673:
                    case 1674:
                        // This report is a window itself and is shown modally on its own rather
                        // than hosted in show. It and case 1672 are the only constructors that
                        // read FishID, so FishID must be set along with both dates and Number.
                        ReportPayroll.FolderReportUserControls.WinNewCyclicBill objbillprintset3 = new ReportPayroll.FolderReportUserControls.WinNewCyclicBill(true, _log.startDate.Value, _log.endDate.Value, false, _log.Number.Value, _log.FishID.Value);
                        objbillprintset3.ShowDialog();
                        break;

                    case 1672:
                        ReportPayroll.FolderReportUserControls.WinNewCyclicBill objbillprintset2 = new ReportPayroll.FolderReportUserControls.WinNewCyclicBill(true, _log.startDate.Value, _log.endDate.Value, false, _log.Number.Value, _log.FishID.Value);
                        // The window is built with the same arguments but never shown. printBill
                        // receives the window's own ClassBillSubM, dtgsource, pdper and billsave
                        // members, so they hold only what the constructor put in them.
                        objbillprintset2.printBill(objbillprintset2.ClassBillSubM, objbillprintset2.dtgsource, objbillprintset2.pdper, objbillprintset2.billsave, false);
                        break;

                    //    //کارکرد ماهانه حذف شد

                    //    //کارت تردد ایجاد شد
                    case 1675:
                        Report.FolderReportUserControls.WinReportCycleInOut objreportcycleinoutprintset = new Report.FolderReportUserControls.WinReportCycleInOut(_log.Number.Value
                            , _log.startDate.Value
                            , _log.endDate.Value
                            , true);
                        // Shown modally as its own window; 1615 prints the same window instead.
                        objreportcycleinoutprintset.ShowDialog();
                        break;

                    //    //بیمه دفترچه ای ایجاد شد
                    case 1676:
                        // Hosted in the shared window like the Clock controls, with Number fifth
                        // and 0 last.
                        Report.ReportPayBillList objpaybillsubmissionprintset1 = new Report.ReportPayBillList(true, _log.startDate.Value, _log.endDate.Value,
                          false, _log.Number.Value, 0);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objpaybillsubmissionprintset1);
                        show.ShowDialog();
                        break;
                    //    //پرداخت قسط وام ایجاد شد
                    case 1679:
                        // Uses the six-argument ReportBankFile overload, whereas 1540 uses the
                        // single-flag one and reads nothing from the entry.
                        Report.ReportBankFile objreportfilebankprint = new Report.ReportBankFile(true, _log.startDate.Value, _log.endDate.Value,
                                  false, _log.Number.Value, 0);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objreportfilebankprint);
                        show.ShowDialog();
                        break;

                    case 1680:
                        // Same arguments as 1563, but the report is displayed in the window
                        // instead of printed.
                        Report.ReportLeave objreportprintsetleave = new Report.ReportLeave(true, _log.startDate.Value, _log.endDate.Value,
                        false, _log.Number.Value, 0);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objreportprintsetleave);
                        show.ShowDialog();
                        break;

                    case 1681:
                        // Here 0 comes before Number, the reverse of ReportLeave in 1563 and 1680.
                        Report.FolderReportUserControls.WinLeaveTafkik objreportpllprintse = new Report.FolderReportUserControls.WinLeaveTafkik(true, _log.startDate.Value, _log.endDate.Value,
                                    false, 0, _log.Number.Value);

                        // Shown as its own modal window; 1682 prints the same window without
                        // showing it.
                        objreportpllprintse.ShowDialog();
                        break;

                    case 1682:
                        Report.FolderReportUserControls.WinLeaveTafkik objreportpllprintse1 = new Report.FolderReportUserControls.WinLeaveTafkik(true, _log.startDate.Value, _log.endDate.Value,
                                                    false, 0, _log.Number.Value);
                        objreportpllprintse1.PrintSet();
                        break;

                    case 1683:
                        // Number takes the last slot here, while 1574 passes zeros in both.
                        Report.ReportEncourage objreporttashvigprintset = new Report.ReportEncourage(true, _log.startDate.Value, _log.endDate.Value,
                                    false, 0, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objreporttashvigprintset);
                        show.ShowDialog();
                        break;

                    case 1684:
                        // Mirrors 1683 for ReportRebuke, hosted and shown in the window; 1579
                        // passes zeros and prints instead.
                        Report.ReportRebuke objreportrebukeprintset1 = new Report.ReportRebuke(true, _log.startDate.Value, _log.endDate.Value,
                                     false, 0, _log.Number.Value);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objreportrebukeprintset1);
                        show.ShowDialog();
                        break;

                    //    //تفضیل یک وام ایجاد شد
                    case 1685:
                        // Shown modally. 1686 and 1688 build the same window with the same
                        // arguments and print it instead, so those two IDs behave identically.
                        Report.FolderReportUserControls.WinLoanDetail ojdetaileloanprintset2 = new Report.FolderReportUserControls.WinLoanDetail(true, _log.startDate.Value, _log.endDate.Value,
                                  false, 0, _log.Number.Value);

                        ojdetaileloanprintset2.ShowDialog();
                        break;

                    case 1686:
                        Report.FolderReportUserControls.WinLoanDetail ojdetaileloanprintset1 = new Report.FolderReportUserControls.WinLoanDetail(true, _log.startDate.Value, _log.endDate.Value,
                                  false, 0, _log.Number.Value);
                        ojdetaileloanprintset1.PrintSet();
                        break;

                    //    //جامع وام ایجاد شد
                    case 1687:
                        // Shown as a window of its own; no case here prints this report directly.
                        Report.FolderReportUserControls.WinAllLoanPrint objloanall = new Report.FolderReportUserControls.WinAllLoanPrint(true, _log.startDate.Value, _log.endDate.Value,
                                  false, 0, _log.Number.Value);


                        objloanall.ShowDialog();
                        break;


                    case 1688:
                        Report.FolderReportUserControls.WinLoanDetail ojdetaileloanprintset = new Report.FolderReportUserControls.WinLoanDetail(true, _log.startDate.Value, _log.endDate.Value,
                                  false, 0, _log.Number.Value);
                        ojdetaileloanprintset.PrintSet();
                        break;

                    case 1689:
                        // 1689 and 1690 are identical and display the report, while 1569 passes
                        // the same arguments and prints it.
                        Report.ReportMission objreportmissionprintset = new Report.ReportMission(true, _log.startDate.Value, _log.endDate.Value,
                                  false, _log.Number.Value, 0);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objreportmissionprintset);
                        show.ShowDialog();
                        break;

                    case 1690:
                        Report.ReportMission objreportmissionprintset2 = new Report.ReportMission(true, _log.startDate.Value, _log.endDate.Value,
                                  false, _log.Number.Value, 0);
                        show.dkpMain.Children.Clear();
                        show.dkpMain.Children.Add(objreportmissionprintset2);
                        show.ShowDialog();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Every failure from the switch ends here and is handed to
                // ClassExceptions.exeption. Nothing is rethrown, so the caller gets no signal that
                // the report did not open.
                ClassExceptions.exeption(ex);

            }
        }
    }
}
