/*
 * A user control that lists sale invoice lines of type 2 for one chosen store within a date range,
 * lets the user tick rows while a running total of the ticked amounts is shown, and hands the rows
 * back through lstTransfer when its window is closed. The constructor fills the store list, the
 * search button loads the grid page by page, and the tick handlers read the same grid list. The
 * IsSelect counter links LoadMark with updateTotal1, so that Checked events raised while marks are
 * being reapplied do not touch the selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Printing;
using SharedDLL;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using static SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid;
using SharedDLL.GetFromSharedDLL;
using Report.SQLReport.Classess;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Interaction logic for ucStorageSaleFactor.xaml
    /// </summary>
    public partial class ucStorageSaleFactor : UserControl
    {
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// A countdown that updateTotal1 lowers by one on each Checked event until it reaches zero;
        /// while it is zero, every check also flags the grid's selected row.
        /// </summary>
        int IsSelect = 0;//ضمانت انجام عملیات تجمیعی
        int TypeMark = 1;
        public List<ClassFactorDetail> lstTransfer = new List<ClassFactorDetail>();
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        /// <summary>
        /// Used both as the document type passed to GetFactorsDetail and as the key that picks
        /// where column settings are saved.
        /// </summary>
        int referId = 2;
        public ucStorageSaleFactor()
        {
            InitializeComponent();
            LoadStorage();
        }

        /// <summary>
        /// Flags each grid row whose FactorDetail_ID matches a mark loaded for TypeMark 1 and the
        /// current user, then rebinds the grid. IsSelect becomes the mark count plus one. With 2
        /// marks it is set to 3, so the first two Checked events only count it down to 1, and the
        /// third brings it to 0 and flags the selected row.
        /// </summary>
        private void LoadMark()
        {
            List<ClassFactorDetail> FactorDetails = (grdSaleBuy2.ItemsSource as List<ClassFactorDetail>).ToList();
            List<MarkDetail> lstMark = LoadOperationSelect.LoadMarks(0, TypeMark, SharedClassStatic.USID);
            foreach (ClassFactorDetail item in FactorDetails)
            {
                if (lstMark.Any(w => w.MarkDetail_DocumentCodeID == item.FactorDetail_ID))
                    item.selectrow1 = true;
            }
            grdSaleBuy2.ItemsSource = null;
            grdSaleBuy2.ItemsSource = FactorDetails;
            IsSelect = lstMark != null ? lstMark.Count + 1 : 1;
        }
        void LoadStorage()
        {
            try
            {
                List<ComboBoxItem> lst = new LoadComboBoxes().LoadStorageCombo();
                // Index 0 is a placeholder with Tag 0, which is why btnSearch_Click requires
                // SelectedIndex above 0.
                lst.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {

            // A search runs only when both dates are set, the start is not after the end, and a
            // real store is chosen.
            if ((dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime <= dtpEnd.SelectedDateTime) && cmbStore.SelectedIndex > 0)
            {
                int i = 0; decimal sumTotal = 0;
                // The store id is read from the Tag that LoadComboBoxes set on the chosen item.
                var StorageID = int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString());
                // Pages of 100 rows are requested until a short page comes back, and the store
                // filter is applied to each page.
                var lst = new List<ClassFactorDetail>();
                int page = 1;
                List<ClassFactorDetail> batch;
                do
                {
                    batch = (new ClassFillMyForm().GetFactorsDetail(null, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null, null, referId, null, null, null, null, null, null, null, null, page, 100, out i, out sumTotal)).ToList();
                    lst.AddRange(batch.Where(y => y.FactorDetail_StoreID == StorageID));
                    page++;
                } while (batch.Count == 100);
                grdSaleBuy2.ItemsSource = null;
                grdSaleBuy2.ItemsSource = lst;
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only referId values 1, 2, 31 and 32 save column settings. Any other value saves
                // nothing, and with referId 2 the key used is 49.
                switch (referId)
                {
                    case 1:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 48);
                        break;
                    case 2:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 49);
                        break;
                    case 31:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 55);
                        break;
                    case 32:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 56);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }
        private void updateTotal1()
        {
            try
            {
                // Counts down any pending events left by LoadMark; the counter never drops below
                // zero.
                if (IsSelect != 0) this.IsSelect = this.IsSelect = this.IsSelect - 1;
                if (IsSelect == 0)
                    (grdSaleBuy2.SelectedItem as ClassFactorDetail).selectrow1 = true;
                grdSaleBuy2.UpdateLayout();
                grdSumRow1.Visibility = System.Windows.Visibility.Visible;
                // Rows with a null amount are skipped, and with no ticked rows the total is 0. The
                // format adds thousands separators, so 1234567 is shown as 1,234,567 and zero as
                // 0.
                decimal sumTotalRemain = (grdSaleBuy2.ItemsSource as List<ClassFactorDetail>).Where(w => w.selectrow1).Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                txbtotalRemain1.Text = sumTotalRemain.ToString("0,##");

            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdSaleBuy2.SelectedItem as ClassFactorDetail).selectrow1 = false;
                // The sum row stays visible while at least one row remains ticked.
                if (!(grdSaleBuy2.ItemsSource as List<ClassFactorDetail>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Collapsed;
                }
                decimal sumTotalRemain = (grdSaleBuy2.ItemsSource as List<ClassFactorDetail>).Where(w => w.selectrow1).Sum(s => s.FactorDetail_TotalAmount) ?? 0;
                txbtotalRemain1.Text = sumTotalRemain.ToString("0,##");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is returned and the window stays open when the grid is empty or unbound.
            if ((grdSaleBuy2.ItemsSource as List<ClassFactorDetail>)?.Count > 0)
            {
                lstTransfer = null;
                // Every row in the grid is copied, ticked or not, so a caller has to filter on
                // selectrow1 itself.
                lstTransfer = (grdSaleBuy2.ItemsSource as List<ClassFactorDetail>).ToList();
                (Parent as Window).Close();
            }
        }
    }
}
