/*
 * Handles the payroll and time-clock menu commands of the main window, with one Click handler per
 * menu item. Every non-empty handler follows the same order of steps. It shows the help button and
 * sets TitleForm and Header for the chosen form. It then calls OpenNewUc, creates that form's
 * control, and passes it to openWindowModel. Last, it writes a usage record through a new
 * ClassSettings instance's SaveLog, keyed by a LogTable member cast to int. The cyclic device
 * information item opens its own WPF window modally instead of using openWindowModel. Each handler
 * catches any exception and passes it to ClassExceptions.exeption with an empty string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media;
using DevExpress.Xpf.Bars;
using SharedDLL;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DevExpress.Xpf.Core;
using System.Data.SqlClient;
using System.Linq.Expressions;
using AccountingDataContext;
using System.Data.Linq;
using System.Windows.Ink;
using System.IO.Ports;
using Microsoft.Win32;
using System.Data.SqlTypes;
using System.Windows.Controls.Ribbon;
using FontStyles = System.Windows.FontStyles;
using Size = System.Windows.Size;
using Point = System.Windows.Point;
using Label = System.Windows.Controls.Label;
using Binding = System.Windows.Data.Binding;
using ComboBox = System.Windows.Controls.ComboBox;
using DataFormats = System.Windows.DataFormats;
using TextBox = System.Windows.Controls.TextBox;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Printing;
using System.Windows.Controls.DataVisualization.Charting;
using Clock;
using Standard;
using System.Windows.Controls.DataVisualization;
using Report;
using System.Drawing;
using AsanControls;
using System.ServiceModel.Description;
using Microsoft.AspNet.SignalR.Client;
using MarkupConverter;
using Telerik.Windows.Controls;
using RestSharp;
using Newtonsoft.Json;
using Personals;
using DevExpress.Xpf.LayoutControl;

namespace Design
{
    public partial class MainWindowsDev
    {
        //تشویقی
        private void RMIPayRollregEncouragement_Click(object sender, RoutedEventArgs e)
        {
            // Opens the ClockPersuasive form. All steps share one try block, so a failure in
            // OpenNewUc, in the constructor or in openWindowModel skips the SaveLog call and no
            // usage record is written. Earlier effects such as the visible help button and the new
            // TitleForm and Header values are not undone in the catch.
            try
            {
                // The help button is shown before any step that can throw, so it stays visible
                // even when the form fails to open.
                btnfileHelp.Visibility = Visibility.Visible;
                // TitleForm and Header are assigned before OpenNewUc and openWindowModel run.
                // Anything those calls read from them therefore sees this form's values and not
                // the previous form's. Header holds the handler's menu item name as a plain
                // string.
                TitleForm = "ثبت تشویقی";// علاقه مندیها
                Header = "RMIPayRollregEncouragement";
                OpenNewUc();

                // A new control is created on each click, so this handler carries no state over
                // from an earlier opening of the same form.
                ClockPersuasive clockPersuasive = new ClockPersuasive();
                openWindowModel(clockPersuasive);
                // SaveLog gets the LogTable member cast to int, then 0, two nulls and
                // DateTime.Now. DateTime.Now is the local time read once openWindowModel has
                // returned.
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.تشویقی,0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so it does not propagate out of
                // the click event handler.
                ClassExceptions.exeption(ex, "");
            } 
        }

        /// <summary>
        /// Same sequence as the encouragement handler, with ClockReprimand as the control and its
        /// own LogTable member for the usage record.
        /// </summary>
        private void RMIPayRollregReprimand_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "ثبت توبیخی";// علاقه مندیها
                Header = "RMIPayRollregReprimand";
                OpenNewUc();

                ClockReprimand clockReprimand = new ClockReprimand();
                openWindowModel(clockReprimand);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.توبیخی,0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            } 
        }

        /// <summary>
        /// Opens ClockOvertime constructed with 0. The manual absence handler below builds the same
        /// class with 1, so that integer is the only thing separating the two forms in this code.
        /// </summary>
        private void RMIPayRollregManualOverTime_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "ثبت اضافه کاری دستی";// علاقه مندیها
                Header = "RMIPayRollregManualOverTime";
                OpenNewUc();

                ClockOvertime clockOver = new ClockOvertime(0);
                openWindowModel(clockOver);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.اضافه_کاری_دستی,0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            } 
        }

        /// <summary>
        /// Manual absence entry uses the same ClockOvertime class as manual overtime, constructed
        /// with 1 instead of 0. It is logged under a separate LogTable member.
        /// </summary>
        private void RMIPayRollregManualAbsent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "ثبت غیبت دستی";// علاقه مندیها
                Header = "RMIPayRollregManualAbsent";
                OpenNewUc();

                ClockOvertime clockAbsent = new ClockOvertime(1);
                openWindowModel(clockAbsent);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.غیبت_دستی,0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            } 
        }

        /// <summary>
        /// Overtime permission form: a ClockPermission control goes through openWindowModel, then
        /// the usage record is written with the five-argument SaveLog call ending in DateTime.Now.
        /// </summary>
        private void RMIPayRollregOverPermission_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "مجوز اضافه کاری";// علاقه مندیها
                Header = "RMIPayRollregOverPermission";
                OpenNewUc();

                ClockPermission clockPermission = new ClockPermission();
                openWindowModel(clockPermission);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.مجوز_اضافه_کاری,0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }  
        }

        /// <summary>
        /// Device download form through ClockAddDeviceList. Unlike most handlers here, SaveLog
        /// receives only the LogTable value, so whatever the other arguments become is left to that
        /// overload.
        /// </summary>
        private void RMIPayRollregDeviceReader_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "تخلیه دستگاه";// علاقه مندیها
                Header = "RMIPayRollregDeviceReader";
                OpenNewUc();

                    // These three statements are indented deeper but sit directly in the try block
                    // with no condition around them.
                    ClockAddDeviceList deviceReader = new ClockAddDeviceList();
                    openWindowModel(deviceReader);
                    new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.تخلیه_دستگاه);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Monthly cardex form through UCCardexMonth, logged with the same five arguments as the
        /// clock entry handlers.
        /// </summary>
        private void RMIPayRollregCardexMonth_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "کاردکس ماهیانه";// علاقه مندیها
                Header = "RMIPayRollregCardexMonth";
                OpenNewUc();
                var cardex = new UCCardexMonth();
                openWindowModel(cardex);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.محاسبه_کاردکس_ماهیانه, 0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This item does not go through openWindowModel. It creates WinCycleShiftInOut and shows
        /// it as a separate window owned by no code shown here.
        /// </summary>
        private void RMIPayRollregCyclicDeviceInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "اطلاعات دستگاه گردشی";// علاقه مندیها
                Header = "RMIPayRollregCyclicDeviceInfo";
                OpenNewUc();

                Clock.FolderClockDataGrids.WinCycleShiftInOut winCyc = new Clock.FolderClockDataGrids.WinCycleShiftInOut();
                // A separate Window does not inherit font settings from this window through the
                // element tree. FontFamily and FontSize are copied by hand so its text matches the
                // main window's.
                winCyc.FontFamily = this.FontFamily;
                winCyc.FontSize = this.FontSize;
                // ShowDialog is modal in WPF and blocks this handler until the user closes the
                // window. The usage record below is therefore written after the window closes,
                // with DateTime.Now taken at that point.
                winCyc.ShowDialog();
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.اطلاعات_دستگاه_گردشی, 0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Device information form through UcTreeDatagrid, following the common sequence with the
        /// five-argument log call.
        /// </summary>
        private void RMIPayRollregDeviceInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "اطلاعات دستگاه";// علاقه مندیها
                Header = "RMIPayRollregDeviceInfo";
                OpenNewUc();
                UcTreeDatagrid uctreedevice = new UcTreeDatagrid();
                openWindowModel(uctreedevice);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.اطلاعات_دستگاه, 0, null, null, DateTime.Now);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// New personnel form: PersonalsRegister is constructed with true. The log call passes null
        /// as its fifth argument where the clock handlers pass DateTime.Now.
        /// </summary>
        private void RMIPayRollNewPersonalreg_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "پرسنل جدید";// علاقه مندیها
                Header = "RMIPayRollNewPersonalreg";
                OpenNewUc();
                PersonalsRegister pr = new PersonalsRegister(true);
                openWindowModel(pr);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.پرسنل_جدید,0, null, null, null); 
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Personnel edit form through PersonalsEdit's parameterless constructor. Its log call also
        /// ends with null instead of a time value.
        /// </summary>
        private void RMIPayRollEditePersonalReg_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "ویرایش پرسنل";// علاقه مندیها
                Header = "RMIPayRollEditePersonalReg";
                OpenNewUc();
                PersonalsEdit pr = new PersonalsEdit();
                openWindowModel(pr);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.ویرایش_پرسنل,0, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Public legal order form through StandardPublic. From here on, most handlers call SaveLog
        /// with four arguments and leave out the time argument the clock handlers pass.
        /// </summary>
        private void RMIPayRollPublicLeagal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "حکم حقوقی عمومی";// علاقه مندیها
                Header = "RMIPayRollPublicLeagal";
                OpenNewUc();
                StandardPublic public1 = new StandardPublic();
                openWindowModel(public1);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.حکم_حقوقی_عمومی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Private legal order form through StandardPrivate, with the same four-argument log call
        /// as the public variant.
        /// </summary>
        private void RMIPayRollPrivateLeagal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "حکم حقوقی خصوصی";// علاقه مندیها
                Header = "RMIPayRollPrivateLeagal";
                OpenNewUc();

                StandardPrivate private2 = new StandardPrivate();
                openWindowModel(private2);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.حکم_حقوقی_خصوصی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Public shift form through StandardShiftPublic, opened and logged in the common order.
        /// </summary>
        private void RMIPayRollPublicShift_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "شیفت عمومی";// علاقه مندیها
                Header = "RMIPayRollPublicShift";
                OpenNewUc();
                StandardShiftPublic public2 = new StandardShiftPublic();
                openWindowModel(public2);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.شیفت_عمومی, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Private shift form through StandardShiftPrivate, opened and logged in the common order.
        /// </summary>
        private void RMIPayRollPrivateShift_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "شیفت خصوصی";// علاقه مندیها
                Header = "RMIPayRollPrivateShift";
                OpenNewUc();
                StandardShiftPrivate private1 = new StandardShiftPrivate();
                openWindowModel(private1);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.شیفت_خصوصی, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Public cyclic shift form. It uses CyclicShiftContent constructed with 0, while the
        /// private cyclic shift handler below uses a different class, StandardShiftCyclic, with no
        /// argument.
        /// </summary>
        private void RMIPayRollCyclicPublicShift_Click(object sender, RoutedEventArgs e)
        {        
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "شیفت گردشی عمومی";// علاقه مندیها
                Header = "RMIPayRollCyclicPublicShift";
                OpenNewUc();
                // The type sits in a nested namespace that the using directives do not import, so
                // it is written with its full name.
                Standard.FolderStandardUserControl.CyclicShiftContent g = new Standard.FolderStandardUserControl.CyclicShiftContent(0);
                openWindowModel(g);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.شیفت_گردشی_عمومی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Private cyclic shift form through StandardShiftCyclic, logged with the four-argument
        /// SaveLog call.
        /// </summary>
        private void RMIPayRollCyclicPrivateShift_Click(object sender, RoutedEventArgs e)
        {   
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "شیفت گردشی خصوصی";// علاقه مندیها
                Header = "RMIPayRollCyclicPrivateShift";
                OpenNewUc();
                StandardShiftCyclic cyclic = new StandardShiftCyclic();
                openWindowModel(cyclic);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.شیفت_گردشی_خصوصی, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Calendar form through StandardHoliday, following the common sequence.
        /// </summary>
        private void RMIPayRollLeagalHolyday_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "تقویم";// علاقه مندیها
                Header = "RMIPayRollLeagalHolyday";
                OpenNewUc();
                StandardHoliday h = new StandardHoliday();
                openWindowModel(h);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.تقویم,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Public special-day timing form through StandadPublicTiming, with the type name used as
        /// spelled.
        /// </summary>
        private void RMIPayRollTimingPublic_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "زمانبندی روزهای خاص عمومی";// علاقه مندیها
                Header = "RMIPayRollTimingPublic";
                OpenNewUc();
                StandadPublicTiming s = new StandadPublicTiming();
                openWindowModel(s);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.زمانبندی_روزهای_خاص_عمومی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Private special-day timing form through StandardPrivateTiming, following the common
        /// sequence.
        /// </summary>
        private void RMIPayRollTimingPrivate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "زمانبندی روزهای خاص خصوصی";// علاقه مندیها
                Header = "RMIPayRollTimingPrivate";
                OpenNewUc();
                StandardPrivateTiming s1 = new StandardPrivateTiming();
                openWindowModel(s1);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.زمانبندی_روزهای_خاص_خصوصی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Personnel details report through ReportPersonal, opened with openWindowModel and logged
        /// with four arguments.
        /// </summary>
        private void RMIPayRollReportPersonalPro_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "مشخصات پرسنلی";// علاقه مندیها
                Header = "RMIPayRollReportPersonalPro";
                OpenNewUc();
                ReportPersonal personalrep = new ReportPersonal();
                openWindowModel(personalrep);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.مشخصات_پرسنلی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Leave report through ReportLeave, following the common sequence.
        /// </summary>
        private void RMIPayRollReportLeaveAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش مرخصی پرسنلی";// علاقه مندیها
                Header = "RMIPayRollReportLeaveAll";
                OpenNewUc();
                ReportLeave reprot = new ReportLeave();
                openWindowModel(reprot);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_مرخصی, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Detailed leave report through ReportLeaveTafkiki, a separate class from the summary
        /// leave report above.
        /// </summary>
        private void RMIPayRollRetortSubLeave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش جزییات مرخصی پرسنلی";// علاقه مندیها
                Header = "RMIPayRollRetortSubLeave";
                OpenNewUc();
                ReportLeaveTafkiki leave = new ReportLeaveTafkiki();
                openWindowModel(leave);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_جزییات_مرخصی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reprimand report through Report.ReportRebuke. The namespace prefix is written out even
        /// though Report is imported, so the plain name would resolve the same way unless another
        /// imported namespace also defines it.
        /// </summary>
        private void RMIPayRollReportRebuk_Click(object sender, RoutedEventArgs e)
        {      
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش توبیخ";// علاقه مندیها
                Header = "RMIPayRollReportRebuk";
                OpenNewUc();
                Report.ReportRebuke reportreb = new Report.ReportRebuke();
                openWindowModel(reportreb);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_توبیخی, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Encouragement report: the variable is typed as Report.ReportEncourage and built with the
        /// unqualified name, and both resolve through the imported Report namespace.
        /// </summary>
        private void RMIPayRollReportPersuade_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش تشویق";// علاقه مندیها
                Header = "RMIPayRollReportPersuade";
                OpenNewUc();
                Report.ReportEncourage encour = new ReportEncourage();
                openWindowModel(encour);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_تشویقی, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mission report through ReportMission, following the common sequence.
        /// </summary>
        private void RMIPayRollCReportMission_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش ماموریت";// علاقه مندیها
                Header = "RMIPayRollCReportMission";
                OpenNewUc();   
                ReportMission rep = new ReportMission();
                openWindowModel(rep);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_ماموریت, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Entry and exit report, built from ReportExitDay and logged under its own LogTable
        /// member.
        /// </summary>
        private void RMIPayRollReportInOut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش ورود و خروج";// علاقه مندیها
                Header = "RMIPayRollReportInOut";
                OpenNewUc();
                ReportExitDay day = new ReportExitDay();
                openWindowModel(day);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_ورود_و_خروج,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Staff financial chart form through ReportMoney. The blank lines around openWindowModel
        /// do not change the common order of steps.
        /// </summary>
        private void RMIPayRollChartPay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "نمودارامار مالی کارکنان";// علاقه مندیها
                Header = "RMIPayRollChartPay";
                OpenNewUc();
                Report.ReportMoney rm = new ReportMoney();
                
                openWindowModel(rm);
                
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.نمودار_امار_مالی_کارکنان, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Legal orders report through ReportStandard, logged after openWindowModel returns.
        /// </summary>
        private void RMIPayRollReportLeagal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش احکام حقوقی پرسنل";// علاقه مندیها
                Header = "RMIPayRollReportLeagal";
                OpenNewUc();
                Report.ReportStandard s = new ReportStandard();
                 openWindowModel(s);
                
              
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_احکام_حقوقی_پرسنل,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loan report: ReportLoan is constructed with false. Any other way this class is opened
        /// with a different argument is not part of this handler.
        /// </summary>
        private void RMIPayRollReportLoan_Click(object sender, RoutedEventArgs e)
        {         
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش وام پرسنل";// علاقه مندیها
                Header = "RMIPayRollReportLoan";
                OpenNewUc();
                ReportLoan w = new ReportLoan(false);
                openWindowModel(w);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_وام_پرسنل,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void RMIPayRollReportAdvanced_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Pay slip list report through ReportPayBillList, following the common sequence.
        /// </summary>
        private void RMIPayRollReportBillList_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش لیست فیش حقوقی";// علاقه مندیها
                Header = "RMIPayRollReportBillList";
                OpenNewUc();
                Report.ReportPayBillList pay = new ReportPayBillList();
                openWindowModel(pay);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_لیست_فیش_حقوقی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// This handler takes DevExpress ItemClickEventArgs, not RoutedEventArgs, so it must be
        /// attached to a DevExpress bar item's ItemClick event rather than a routed Click event.
        /// Its body follows the common sequence and uses the one-argument SaveLog call.
        /// </summary>
        private void RMIPayRollReportSummaryBillList_Click(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش  مجموع لیست فیش حقوقی";// علاقه مندیها
                Header = "RMIPayRollReportSummaryBillList";
                OpenNewUc();
                // ReportSummaryBillList comes from the ReportPayroll namespace, which no using
                // directive imports, so it is qualified.
                ReportPayroll.ReportSummaryBillList z = new ReportPayroll.ReportSummaryBillList();
                openWindowModel(z);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_مجموع_لیست_فیش_حقوقی);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Manual overtime report: ReportOverTimeList is constructed with 0, and the absence report
        /// below passes 1, mirroring the 0 and 1 used by ClockOvertime for the entry forms.
        /// </summary>
        private void RMIPayRollReportOverTimeManual_Click(object sender, RoutedEventArgs e)
        {  
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش اضافه کاری دستی";// علاقه مندیها
                Header = "RMIPayRollReportManuallOverPermit";
                OpenNewUc();
                ReportOverTimeList overTime = new ReportOverTimeList(0);
                openWindowModel(overTime);
                // flag is set only after openWindowModel returns, so any code that runs inside
                // that call still sees flag at its earlier value. Moving this line above
                // openWindowModel would let that code see true.
                overTime.flag = true;
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_اضافه_کاری_دستی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Manual absence report: the same ReportOverTimeList class, built with 1. As with the
        /// overtime report, flag is set after the control has been opened.
        /// </summary>
        private void RMIPayRollReportAbsentManualNew_Click(object sender, RoutedEventArgs e)
        {      
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش غیبت دستی";// علاقه مندیها
                Header = "RMIPayRollReportManuallAbsent";
                OpenNewUc();
                ReportOverTimeList overTime = new ReportOverTimeList(1);
                openWindowModel(overTime);
                overTime.flag = true;
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_اضافه_کاری_دستی,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Overtime permission report through Report.ReportPermissionOverTime, with flag set to
        /// true after openWindowModel, in the same order as the two manual reports above.
        /// </summary>
        private void RMIPayRollReportOverPermit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش مجوز اضافه کاری ";// علاقه مندیها
                Header = "RMIPayRollReportOverPermit";
                OpenNewUc();
                Report.ReportPermissionOverTime allow = new Report.ReportPermissionOverTime();
                openWindowModel(allow);
                allow.flag = true;
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_مجوز_های_اضافه_کاری,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// End-of-work settlement report through UCClearing, opened and logged in the common order.
        /// </summary>
        private void RMIPayRollClearingLast_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "گزارش تسویه پایان کار";// علاقه مندیها
                Header = "RMIPayRollReportClearingLast";
                OpenNewUc();
                UCClearing clearing = new UCClearing();
                openWindowModel(clearing);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.گزارش_تسویه_پایان_کار,0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Employee status list through ReportEmpStatus, logged under its own LogTable member with
        /// the four-argument SaveLog call.
        /// </summary>
        private void RMIPayRollListStatusPersonal_Click(object sender, RoutedEventArgs e)
        {           
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                TitleForm = "لیست وضعیت کارکنان";// علاقه مندیها
                Header = "RMIPayRollListStatusPersona";
                OpenNewUc();
                ReportEmpStatus emp = new ReportEmpStatus();
                openWindowModel(emp);
                new DataBase.ClassSettings().SaveLog((int)SharedClass.LogTable.وضعیت_اشتغال_پرسنل_از_نظر_پرداخت_حقوق, 0, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
