/*
 * Shows per-store remaining stock as of a chosen date in a DevExpress grid, optionally filtered to
 * one store picked from a combo box. The constructor fills the combo, sets the date to now and
 * runs the first search. Later searches come from the search button, Enter in the date picker, F2
 * anywhere in the control, or a date change. Double-clicking a row opens a closable tab for that
 * store; printing and Excel export first check user access, and the print drop-down is filled with
 * report-file buttons when it loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Store;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using Report.SQLReport.Classess;
using Report.fld_Report;
using DevExpress.Xpf.Grid;
using SharedDLL.AsanMessageBox;


namespace Report.SQLReport.Controls.List
{
    public partial class UcReportMojodiStore : UserControl
    {
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile when the print drop-down loads. This is the field; SearchStore
        /// declares its own local of the same name, which does not change it.
        /// </summary>
        private int atf = 105;
        public UcReportMojodiStore()
        {
            InitializeComponent();
            try
            {
                // The combo must be filled before SearchStore reads its selection; the date is set
                // first so the initial search uses the current moment.
                LoadStorage();
                dtpCash.SelectedDateTime = DateTime.Now;
                SearchStore();
                // When user option 22 is false, the colAllAmount column is taken out of the grid
                // for the life of this control.
                if (new classes.ClassUserOptions().UserOption_boolValue(22) == false)
                {
                    grdStore.Columns.Remove(colAllAmount);
                }
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }
        private void LoadStorage()
        {
            try
            {

                List<ComboBoxItem> LstFiscalYear = new LoadComboBoxes().LoadStorageCombo();
                // A placeholder entry with Tag 0 is put at index 0, so index 0 means no store is
                // chosen.
                LstFiscalYear.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbStore.ItemsSource = null; cmbStore.ItemsSource = LstFiscalYear;
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchStore();


            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }
        private int SearchStore()
        {
            int atf = 0;
            int? srr;
            try
            {

                // Any index above 0 is a real store whose Tag is parsed as its id. The placeholder
                // or no selection passes null instead of an id.
                if (cmbStore.SelectedIndex > 0)
                    srr = int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString());
                else
                    srr = null;

                List<csStore> Lst = new ClassFillMyForm().FillStoreRemain(srr, dtpCash.SelectedDateTime);
                // Clearing ItemsSource before assigning the new list makes the grid drop the
                // previous binding and rebind from scratch.
                grdStore.ItemsSource = null;
                grdStore.ItemsSource = Lst;
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }

            return atf;
        }

        private void grdStore_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Fills the unbound row-number column from the data-source index, so source row 0
            // shows 1. The number follows source order, not the grid's sorted order.
            if (e.Column.FieldName == "_RowNumber1")
            {
                e.Value = e.ListSourceRowIndex + 1;
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Permission 1014 is checked before printing, and the same id is passed to
                // PrintDev.
                if (!csForSetting.CheckAccessUser(1014, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                new csGeneralSettingControlOperation().PrintDev(grdStore, viewdev, 1014);
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(1014, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                new csGeneralSettingControlOperation().ExcelExport(grdStore, "آمار موجودی انبار", 1014);
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, " "); }

        }
        private void grdStore_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // If no row is selected, the cast gives null and the dereference throws; the catch
                // below reports it.
                ShowCardex((grdStore.SelectedItem as csStore).StoreName, (grdStore.SelectedItem as csStore).StoreID);
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }
        public void ShowCardex(string storename, int? storeid)
        {
            try
            {
                int? lockid = null;
                // An empty date picker is replaced by a date 100 years ahead.
                DateTime sectodor = dtpCash.SelectedDateTime ?? DateTime.Now.AddYears(100);

                // Moves the time to 23:59:59 so the whole chosen day is covered; a pick at 10:15
                // becomes 23:59:59 of that day.
                DateTime date = new DateTime(sectodor.Year, sectodor.Month, sectodor.Day, 23, 59, 59);

                UcReportAmarProduct2 Report = new UcReportAmarProduct2(storeid, date);

                TabItem Ti = new TabItem();
                Ti.Content = Report;

                // The closable header is given tbcMain and the tab item, and its label shows the
                // store name.
                UcClosableTab clTab = new UcClosableTab(tbcMain, Ti);
                clTab.lblName.Content = storename;
                Ti.Header = clTab;
                Ti.IsSelected = true;

                tbcMain.Items.Add(Ti);
                // Focus is deferred through the dispatcher so it runs after the new tab has been
                // added and laid out.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    Ti.Focus();
                }));
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Loaded events from adding the same buttons twice.
                stpPrint.Children.Clear();

                List<csReportFilePrint> lstReportName = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var item in lstReportName)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every button in the panel is wired to MojodiPrint, so each one prints with its
                // own Tag as the file path.
                foreach (var item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += MojodiPrint;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SplbtnPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // A plain click on the split button uses the first drop-down button as the default
                // report; nothing happens when the list is empty.
                if (((splbtnPrint.DropDownContent as StackPanel)).Children.Count > 0)
                {
                    Button Sampbtn = ((splbtnPrint.DropDownContent as StackPanel)).Children[0] as Button;
                    MojodiPrint(Sampbtn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void MojodiPrint(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag holds the report file path.
                string path = (sender as Button).Tag.ToString();

                // The current grid rows are passed only if ItemsSource is a List of csStore;
                // otherwise null is passed.
                new csPrintPrepare().MojodiAnbar(path, "آمار موجودی انبار", dtpCash.SelectedDateTime, grdStore.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Store.csStore>);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void dtpCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    SearchStore();
                }
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // PreviewKeyDown is the tunneling event, so F2 reaches this control before any
                // focused child handles it.
                if (e.Key == Key.F2)
                {
                    SearchStore();
                }
            }
            catch (Exception exp) { ClassExceptions.exeption(exp, ""); }
        }

        private void dtpCash_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This handler has no try block of its own; SearchStore catches and reports its own
            // exceptions.
            SearchStore();
        }
    }

}
