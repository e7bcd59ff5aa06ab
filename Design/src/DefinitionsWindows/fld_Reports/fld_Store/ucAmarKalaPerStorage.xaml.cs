/*
 * Shows how much of each product remains in each storage in a DevExpress grid, and lets the user
 * filter by storage, print, export to Excel and save the column layout. FirstLoad pulls the full
 * list from ClassFillMyForm into the result field and binds it. Search reloads that list and then
 * narrows it in memory to the storage chosen in cmbStorage. When the print split button loads, it
 * gets one button per report file, and every print path runs through Printing, which checks access
 * before printing the rows the grid currently shows. Grid layouts are loaded and saved under the
 * same key, 170.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Grid;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    public partial class ucAmarKalaPerStorage : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds the full list from the last FirstLoad call; Search filters from it, so it must be
        /// refreshed before each filter.
        /// </summary>
        System.Collections.Generic.List<ClassAmarProduct> result = new System.Collections.Generic.List<ClassAmarProduct>();
        /// <summary>
        /// Passed to GetPrintFile to choose which report files become print buttons.
        /// </summary>
        int atf = 155;
        public ucAmarKalaPerStorage()
        {
            InitializeComponent();
            FirstLoad();
            LoadCmbStorage();
        }

        void FirstLoad()
        {
            try
            {
                result = new ClassFillMyForm().RemainProductPerStorage();

                // Setting null before the new list makes the grid drop its old binding before
                // rebinding.
                grdAnbardari.ItemsSource = null;
                grdAnbardari.ItemsSource = result;
                // The column layout is restored after binding; key 170 must match the one
                // SaveGridSetting uses in Expander_Collapsed_1.
                new csSettDevGrid().LoadGridSetting(grdAnbardari.Columns.ToList(), 170);
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void LoadCmbStorage()
        {
            try
            {
                //fill combo box
                System.Collections.Generic.List<Storage> lstStorage = new RepositoryService().GetStorage();
                System.Collections.Generic.List<ComboBoxItem> Comboo = new System.Collections.Generic.List<ComboBoxItem>();

                // The first entry, tagged 0, means no storage filter; Search shows everything when
                // index 0 is selected.
                Comboo.Insert(0, new ComboBoxItem() { Tag = 0, Content = "همه ی انبارها" });
                int i = 1;
                foreach (Storage item in lstStorage)
                {
                    Comboo.Insert(i, new ComboBoxItem() { Content = item.Storage_Name, Tag = item.Storage_ID });
                    i++;
                }
                cmbStorage.ItemsSource = null;
                // Ordering by Tag puts the entry tagged 0 ahead of positive storage IDs; the
                // storages follow in ID order rather than in the order they were inserted.
                cmbStorage.ItemsSource = Comboo.OrderBy(a => a.Tag);
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        #region --------------------------- Button Events ---------------------------

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Search()
        {
            try
            {
                // Reloads from the data source on every search, so the results reflect current
                // stock and any earlier storage filter is undone.
                FirstLoad();

                // Index 0 (the all entry) or no selection (-1) leaves the full list bound.
                if (cmbStorage.SelectedIndex > 0)
                {
                    int selectedStore;
                    // If the Tag does not parse, selectedStore stays 0 and only rows with
                    // ProductStoreID 0 match; with Tag 3, only rows with ProductStoreID 3 are
                    // kept.
                    int.TryParse((cmbStorage.SelectedItem as ComboBoxItem).Tag.ToString(), out selectedStore);
                    var te = result.Where(a => a.ProductStoreID == selectedStore).ToList();
                    grdAnbardari.ItemsSource = null;
                    grdAnbardari.ItemsSource = te;
                }
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so that loading the control again does not add a second copy of
                // the print buttons.
                stpPrint.Children.Clear();
                System.Collections.Generic.List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child is cast to Button, and each click goes to Printing with that button
                // as sender.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(Printing);
                }
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the split button itself prints the first report in the dropdown; if
                // there are no reports, nothing happens.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    Printing(b, null);
                }
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Has no try/catch of its own; when called from splbtnPrint_Click_1, its exceptions are
        /// caught there. The sender's Tag holds the report name.
        /// </summary>
        private void Printing(object sender, RoutedEventArgs e)
        {
            csSearchHeader searchingCriteria = new csSearchHeader();
            // The null-conditional access leaves AnbarName null when no storage is selected.
            searchingCriteria.AnbarName = (cmbStorage.SelectedItem as ComboBoxItem)?.Content?.ToString();

            string reportName = (sender as Button).Tag.ToString();
            // Rows come from the grid's current filter and sort, not from result, so the printout
            // matches what the user sees.
            System.Collections.Generic.List<ClassAmarProduct> lst = GridManager<ClassAmarProduct>.GetFilteredSortData(grdAnbardari);

            // A user without access sees only the message, and no log entry is written.
            if (!csForSetting.CheckAccessUser((int)SettingNameShared.SettingName.AmarKalaPerStorage))
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                new csPrintPrepare().AmarProductStorage(reportName, SharedDLL.SharedClassStatic.USID, lst, searchingCriteria);
                // The log entry is written only after the print call returns without throwing.
                new ClassSettings().SaveLog((int)SettingNameShared.SettingName.AmarKalaPerStorage, 0);
            }

        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Table print and Excel export pass the same setting ID that Printing checks.
                new csGeneralSettingControlOperation().PrintDev(grdAnbardari, viewDev, (int)SettingNameShared.SettingName.AmarKalaPerStorage);
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdAnbardari, "آمار کالا به تفکیک انبار", (int)SettingNameShared.SettingName.AmarKalaPerStorage);
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Collapsing the expander is where the user's column layout is saved under key
                // 170.
                new csSettDevGrid().SaveGridSetting(grdAnbardari.Columns.ToList(), 170);
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



    }
}
