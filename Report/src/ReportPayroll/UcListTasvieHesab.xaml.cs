/*
 * Shows personnel settlement rows for a date range in grdTasvie and lets the user open one
 * person's settlement, print the rows or export them. Loading and the search button both go
 * through Search, which asks ClassSp.TasvieHesab for the rows and rebinds the grid.
 * Double-clicking a row opens WinShowTasvieHesab for that person, using the dates in the two
 * pickers. Printing uses a Stimulsoft template from the PrintPayRoll folder and fills it with the
 * grid's current rows. Each handler passes its exceptions to ClassExceptions.exeption instead of
 * letting them escape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AsanControls;
using DataBase;
using FarsiLibrary.WPF.Controls;
using Report.Class;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace ReportPayroll
{
    /// <summary>
    /// Interaction logic for UcListTasvieHesab.xaml
    /// </summary>
    public partial class ucListTasvieHesab : UserControl
    {
        public ucListTasvieHesab()
        {
            #region Translate Language

            csLanguageManage translate = new csLanguageManage();
            InitializeComponent();

            #endregion
        }
        /// <summary>
        /// The rows come only from TasvieHesab. The dates are passed through unchanged, so the call
        /// made on load sends null for both bounds.
        /// </summary>
        private void Search(DateTime? _startDate, DateTime? _endDate)
        {
            try
            {
                #region Context
                GetContaxt getContaxt = new GetContaxt();
                #endregion
                using (AccountingDataContext.AccountingDataContextDataContext context = getContaxt.GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    #region clear Data
                    List<PayRollPersonal> listPayRollPersonal = new List<PayRollPersonal>();
                    #endregion
                    List<PersonalTableNew> listPersonalTableNew = new ReportPayroll.Class.ClassFillMyFormSp.ClassSp().TasvieHesab(_startDate, _endDate);
                    // The grid is cleared before the new list is assigned, so it rebuilds its rows
                    // from the latest result.
                    grdTasvie.ItemsSource = null;
                    grdTasvie.ItemsSource = listPersonalTableNew;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                InitializeComponent();
                // The first load has no date range, so both bounds reach TasvieHesab as null.
                Search(null, null);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        #region Tasviye

        private void grdTasvie_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                PersonalTableNew item = grdTasvie.SelectedItem as PersonalTableNew;
                int personaalId = item.PERSONALID;
                DateTime? _startDate = dtpStart.SelectedDateTime;
                DateTime? _endDate = dtpEnd?.SelectedDateTime;
                // The warning appears only when both pickers are empty. If just one is set, the
                // missing bound falls back to DateTime.Now below; for example, a start date with
                // no end date gives the range from that start until now.
                if (_startDate == null && _endDate == null)
                {
                    csAsanMessageBox.Show("بازه تاریخی مورد نظر را انتخاب نمایید. ", "هشدار",
                              MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // The picker values keep their time of day here, whereas btnSearch_Click cuts them
                // to .Date.
                WinShowTasvieHesab tasvieHesab = new WinShowTasvieHesab(personaalId, _startDate ?? DateTime.Now, _endDate ?? DateTime.Now);
                tasvieHesab.ShowDialog();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var rp = new Stimulsoft.Report.StiReport();

                // If there is no PrintPayRoll folder under the current working directory, the
                // click does nothing and shows no message.
                if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                {
                    // Only the rows the grid shows after the user's filtering and sorting are
                    // printed, not the whole Search result.
                    var list = SharedDLL.fld_ControlClass.classes.GridManager<PersonalTableNew>.GetFilteredSortData(grdTasvie);
                    rp.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\TasviePayrollAllPersons.mrt");
                    // The template reaches the list through the name "TasvieHesab".
                    rp.RegBusinessObject("TasvieHesab", list);
                    // The report is compiled after the data is registered and before it is shown.
                    rp.Compile();
                    rp.Show();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
        #endregion

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The grid is printed through the shared settings operation together with viewdev.
                // The same 1711 value is also passed to ExcelExport below.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdTasvie
                    , viewdev
                    , 1711
                    );
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdTasvie, "تسویه کارکنان", 1711);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region Date
                // An empty picker defaults to today, and .Date drops the time from both bounds.
                // For example, an empty start and an end of yesterday give a start later than the
                // end, which triggers the warning.
                DateTime BeginDate = dtpStart?.SelectedDateTime?.Date ?? DateTime.Now;
                DateTime EndDate = dtpEnd?.SelectedDateTime?.Date ?? DateTime.Now;
                bool IsSultion = false;
                // Equal dates pass this check, so a single-day search is allowed.
                if (BeginDate > EndDate)
                {
                    csAsanMessageBox.Show("تاریخ شروع نمی تواند از تاریخ پایان بزرگتر باشد. ", "هشدار",
                             MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                #endregion
                Search(BeginDate, EndDate);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
    }
}
