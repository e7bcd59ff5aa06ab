/*
 * Shows groups of the user's own cheques, filtered by a status choice, a cheque group and a cheque
 * number, and lets the user print them through report buttons loaded at run time. The constructor
 * restores the grid layout, fills the group combo and runs a first search; the search button and
 * Enter repeat it with the current filters. The split button's dropdown is filled from
 * GetPrintFile, and every button in it routes to ucReportCheque_Click. That handler checks access,
 * takes the grid's filtered and sorted rows, prints them and writes a log entry. The column layout
 * is saved under key 135 when the expander collapses and is read back under the same key on
 * construction.
 */
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Report.SQLReport.Controls.fld_AverageChequ
{
    /// <summary>
    /// Interaction logic for ucReportOwnerCheque.xaml
    /// </summary>
    public partial class UcReportOwnerCheque : UserControl
    {
        /// <summary>
        /// Translates message keys, falling back to the built-in text when no translation exists.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts appear in the dropdown.
        /// </summary>
        int atf = 103;
        public UcReportOwnerCheque()
        {
            InitializeComponent();
            csSettDevGrid C = new csSettDevGrid();
            // Restores the column layout saved under key 135, the same key Expander_Collapsed_1
            // writes.
            C.LoadGridSetting(grdCheque.Columns.ToList(), 135);

            cmbStatus.SelectedIndex = 0;
            cmbCheckName.SelectedIndex = 0;
            // The group combo is filled before the first search, which reads its selection.
            LoadCheque();
            SearchFactorDetail();
        }

        private void LoadCheque()
        {
            try
            {
                List<ComboBoxItem> list = new LoadComboBoxes().LoadGoupCheque();
                // Placeholder at index 0 with Tag 0; search and print treat any index of 0 or
                // below as "no group" and never read this Tag.
                list.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbCheckName.ItemsSource = null;
                cmbCheckName.ItemsSource = list;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private int SearchCheque(int StartIndex, int RowCount)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return 0;
        }

        private void grdCheque_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdCheque_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                csGeneralSettingControlOperation CS = new csGeneralSettingControlOperation();
                CS.PrintDev(grdCheque, viewdev, 867);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                csGeneralSettingControlOperation CS = new csGeneralSettingControlOperation();
                CS.ExcelExport(grdCheque, "چک خودمان", 867);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {

                csSettDevGrid C = new csSettDevGrid();
                // Saves the current column layout under key 135 so the next construction restores
                // it.
                C.SaveGridSetting(grdCheque.Columns.ToList(), 135);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region search Event

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs the same query the constructor runs, using the current filter values.
                SearchFactorDetail();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SearchFactorDetail()
        {
            try
            {
                // Maps status positions to codes: index 1 gives 0, 2 gives 22, 3 gives 24 and 4
                // gives 27; index 0 or any other index leaves null.
                int? Status = null;
                if (cmbStatus.SelectedIndex == 1)
                {
                    Status = 0;
                }
                else if (cmbStatus.SelectedIndex == 2)
                {
                    Status = 22;
                }
                else if (cmbStatus.SelectedIndex == 3)
                {
                    Status = 24;
                }
                else if (cmbStatus.SelectedIndex == 4)
                {
                    Status = 27;
                }

                int? UserCustomerID = null;
                // The group id comes from the selected item's Tag, which must hold integer text;
                // with no group chosen, null is passed. The cheque number goes through as raw
                // text.
                List<ChequeGroup> ListChequeGroup = new ClassFillMyForm().GetGroupOwnerCheque(SharedDLL.SharedClassStatic.USID,
              cmbCheckName.SelectedIndex > 0 ? int.Parse((cmbCheckName.SelectedItem as ComboBoxItem).Tag.ToString()) : UserCustomerID,
              txtChequeNum.Text,
              Status);

                grdCheque.ItemsSource = null;
                grdCheque.ItemsSource = ListChequeGroup;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void txtChequeNum_KeyUp_1(object sender, KeyEventArgs e)
        {
        }
        private void ucReportCheque_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader S = new csSearchHeader();
                // For the search header, no group is sent as null, while the print call below gets
                // a fixed text for the same case.
                S.DasteCheque = cmbCheckName.SelectedIndex > 0 ? (cmbCheckName.SelectedItem as ComboBoxItem).Content.ToString() : null;

                // Access is checked with id 867 before anything is printed; a refusal shows a
                // message and returns without writing a log.
                if (!csForSetting.CheckAccessUser(867))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The sender must be a Button whose Tag names the report type; the dropdown
                // buttons built in splbtnPrint_Loaded_1 supply it.
                string ReportType = (sender as Button).Tag.ToString();
                // Takes the rows GridManager returns for the grid's current filter and sort, so
                // the printout follows what is shown.
                List<ChequeGroup> list = GridManager<ChequeGroup>.GetFilteredSortData(grdCheque);

                // Passes the control's tooltip text, or null when it has none.
                new csPrintPrepare().OwnerDocumentPrint(ReportType, SharedDLL.SharedClassStatic.USID, ToolTip?.ToString(), null, null, list,
                    cmbCheckName.SelectedIndex > 0 ? (cmbCheckName.SelectedItem as ComboBoxItem).Content.ToString() : "همه",
                    S
                    );

                // The log entry is written only when printing returned without an exception.
                new csSaveLog().SaveLog(867, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Loaded events from stacking duplicate buttons.
                stpPrint.Children.Clear();
                List<csReportFilePrint> ck = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in ck)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every child here was added by the loop above, so each one can be cast to Button
                // and gets the shared print handler.
                foreach (Button it in stpPrint.Children)
                {
                    it.Click += ucReportCheque_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button runs the first report in the
                // dropdown; with no entries, nothing happens.
                if (((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0))
                {

                    var btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    // Passing null is fine because ucReportCheque_Click never reads its event
                    // arguments.
                    ucReportCheque_Click(btn, null);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the search only while btnSearch is enabled; other keys are ignored
                // here.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);

                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Enter:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
