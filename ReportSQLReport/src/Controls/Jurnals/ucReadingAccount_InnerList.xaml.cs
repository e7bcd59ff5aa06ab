/*
 * Loads trial-balance rows for one coding level into grdBalance and shows four totals: remaining
 * debit, remaining credit, turnover debit and turnover credit. Each constructor runs Search at
 * once, and Search reads the parent list's SelectedRow to narrow or highlight the rows.
 * Double-clicking a row opens a modal account-turnover window for it. A menu item marks one row as
 * chosen and hands it back to the parent, and another prints the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL;
using Report.SQLReport.Classess;

namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Interaction logic for ucReadingAccount_InnerList.xaml
    /// </summary>
    public partial class ucReadingAccount_InnerList : UserControl
    {
        public int LevelTaraz { get; set; }
        public SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz SelectedRow { get; set; }
        public object frmpass { get; set; }
        /// <summary>
        /// These dates are only initialised to null in this class, so Search and the double-click
        /// window receive null dates.
        /// </summary>
        private Nullable<DateTime> StartDate = null;
        private Nullable<DateTime> EndDate = null;
        private Boolean JustThisLevel = false;
        public int taraz_level { get; set; } = 1;//پیش فرض کل تراز
        ucReadingAccountList frmParent;
        public List<SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz> FillinglstForPrint;
        public ucReadingAccount_InnerList()
        {
            InitializeComponent();
            Search();
        }
        public ucReadingAccount_InnerList(int _tarazLevel, Boolean _JustThisLevel, ucReadingAccountList _frmParent)
        {
            // These fields are set before InitializeComponent and Search because Search reads them
            // straight away.
            taraz_level = _tarazLevel;
            JustThisLevel = _JustThisLevel;
            frmParent = _frmParent;
            InitializeComponent();
            Search();
        }

        private void Search()
        {
            try
            {
                SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz current = null;
                // A parent selection whose coding has fewer digits than this level is passed on as
                // the parent row. For example, coding 12 at level 4 has length 2, which is less
                // than 4, so it is passed. With no parent or no selection, the null-lifted
                // comparison is false and current stays null.
                if (frmParent?.SelectedRow?.Coding.ToString().Length < taraz_level)
                    current = frmParent?.SelectedRow;
                List<SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz> lst = new csFillTaraz().GetTrailTarazAVG(SharedClassStatic.USID, taraz_level, StartDate, EndDate, null, null, JustThisLevel,current);
                // A selection whose coding has exactly this level's length is not used as a
                // filter. Instead, the matching loaded row is flagged as selected.
                if (frmParent?.SelectedRow?.Coding.ToString().Length == taraz_level)
                    lst.Where(p => p.Coding == frmParent?.SelectedRow.Coding).FirstOrDefault().isSelect = true;
                // Clearing ItemsSource first makes the grid rebind even if the same kind of list
                // is assigned again.
                grdBalance.ItemsSource = null;
                grdBalance.ItemsSource = lst;
                // Taken after binding, so the print list follows the grid's current filter and
                // sort.
                FillinglstForPrint = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz>.GetFilteredSortData(grdBalance);
                // Null amounts count as zero. The "#,##" format turns a zero total into an empty
                // string.
                txbBed.Text = lst.Sum(w => w.BedehkarRemain ?? 0).ToString("#,##");
                txbBes.Text = lst.Sum(w => w.BestankarRmain ?? 0).ToString("#,##");
                txbGBed.Text = lst.Sum(w => w.BedehkarCycle ?? 0).ToString("#,##");
                txbGBes.Text = lst.Sum(w => w.Bestankarcycle ?? 0).ToString("#,##");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdBalance_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var row = grdBalance.SelectedItem as SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz;
                // Only rows with a positive coding open the turnover window. The all-level flag
                // defaults to true when there is no parent radio button.
                if (row.Coding > 0)
                {
                    var _ucReportAllDucment = new Controls.UcReportAllDocument(row.Coding, EndDate, null, null, frmpass,true, frmParent?.rdbAllLevel?.IsChecked??true);
                    var window = new Window();
                    window.Content = _ucReportAllDucment;
                    window.FontFamily = this.FontFamily;
                    window.FontSize = this.FontSize;
                    window.Tag = row;
                    window.Title = "گردش حساب " + row.title + " " + row.Coding.ToString("#.##");
                    window.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (!(grdBalance.SelectedItem is SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz))
                return;
            // Earlier flags are cleared first, so after this handler only the clicked row is
            // flagged.
            var listSelected = (grdBalance.ItemsSource as List<SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz>).Where(p => p.isSelect);
            foreach (var item in listSelected)
            {
                item.isSelect = false;
            }
            SelectedRow = grdBalance.SelectedItem as SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz;
            SelectedRow.isSelect = true;
            frmParent.SelectedRow = SelectedRow;
            // Rebinding a fresh copy of the list redraws the isSelect state, and the clicked row
            // is then reselected.
            var list = (grdBalance.ItemsSource as List<SharedDLL.fld_ControlClass.fld_TarazClass.ClassTaraz>).ToList();
            grdBalance.ItemsSource = null;
            grdBalance.ItemsSource = list;
            grdBalance.SelectedItem = SelectedRow;
            UpdateLayout();
        }

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            // Printing works from the grid itself together with the viewdev element, not from
            // FillinglstForPrint.
            new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdBalance, viewdev);
        }
    }
}
