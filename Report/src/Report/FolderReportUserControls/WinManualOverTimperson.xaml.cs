/*
 * Lists one person's manual overtime or absence records between two dates in a grid, using the
 * values passed to the constructor. The constructor only stores those values and translates the
 * window, while the query and the header text run in Window_Loaded_1.
 */
using DataBase;
using Report.Class;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinManualOverTimperson.xaml
    /// </summary>
    public partial class WinManualOverTimperson : Window
    {
        int personalid = 0;
        string Namefamily = "";
        int TypeOverTimeAndAbsent = 0;



        DateTime sdate;
        DateTime Edate;
            



        ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        csLanguageManage Lang = new csLanguageManage();




        public WinManualOverTimperson(int _personalid, DateTime _sdate, DateTime _edate, string _Namefamily, int _TypeOverTimeAndAbsent)
        {
            personalid = _personalid;
            TypeOverTimeAndAbsent = _TypeOverTimeAndAbsent;
            Edate = _edate;
            sdate = _sdate;
            Namefamily = _Namefamily;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this,2);
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    this.Title = Namefamily;

                    // Dates are compared by day on both sides, so both ends are inclusive and a
                    // record late in the day on Edate still matches. Records whose recycled flag
                    // is false or null both count, and only records of the requested type are
                    // kept.
                    List<PayRollovertimeManual> ComOverTimeDeclaration = db.PayRollovertimeManuals.Where(w => w.PERSONALID == personalid 
                    && w.OVERTIME_DATE.Value.Date >= sdate.Date && w.OVERTIME_DATE.Value.Date <= Edate.Date
                    && (w.OVERTIME_recycled == false || w.OVERTIME_recycled == null)
                    && w.TypeOverTimeOrAbsent == TypeOverTimeAndAbsent)
                        .ToList();
                    dtgOvermanual.ItemsSource = ComOverTimeDeclaration;



                    // The header shows the translated from and to labels, each falling back to its
                    // given default text, with both dates formatted as year/month/day.
                    string networkt = Lang.ChangLanguage("General.AsDate", "از تاریخ") + "  " + sdate.Date.ToString("yyyy/MM/dd") + "  "
                                       + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + "  " + Edate.Date.ToString("yyyy/MM/dd");
                    txbTitle.Text = networkt;

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }
    }
}
