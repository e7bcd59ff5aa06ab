/*
 * Searches printed numerator records one page at a time and shows them in Lsv1. It filters by
 * product, date range and serial, and offers table printing, Excel export and report printing.
 * PagingInitial hands ucPaging the changedIndex command and binds it on this control, so executing
 * it reruns Search; Search's out count becomes ucPaging.TotalCount. Because Search reads PageIndex
 * and PageSize from ucPaging, a manual search resets the index first. Report buttons built from
 * GetPrintFile(atf) all go to ucSearchNumerator_Click, which checks access, prints the grid's rows
 * and logs the date range.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_ControlClass;
using Report.SQLReport.Classess;
using SharedDLL.DocumentEngine;
namespace Report.SQLReport.Controls.fld_Serial
{
    /// <summary>
    /// Interaction logic for ucSearchNumeratorPrint.xaml
    /// </summary>
    public partial class ucSearchNumeratorPrint : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        string HeaderName = "نمراتورهای چاپ شده";
        int atf = 135;
        /// <summary>
        /// Routed command given to ucPaging. Its binding in PagingInitial links it back to
        /// OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        public ucSearchNumeratorPrint()
        {
            InitializeComponent();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchSerialsNew));
            PagingInitial();
        }
        /// <summary>
        /// Runs each time the bound command executes. It queries again with the page index ucPaging
        /// now holds and refreshes the total.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ucPaging.TotalCount = Search();
        }
#region paging
        private void PagingInitial()
        {
            try
            {
                // The binding sits in this control's CommandBindings, so the command only reaches
                // the handler when it is executed from within this control's element tree.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding commandBinding2 = new CommandBinding(changedIndex);
                commandBinding2.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(commandBinding2);
                ucPaging.TotalCount = Search();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        #region Search
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection leaves SelectedIndex at -1 and moves focus to the ucProduct
            // search box.
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            // Any index other than 0 becomes 1. For example, opening and closing without choosing
            // turns the cleared -1 into 1, so Search then applies the product filter. Setting 0 to
            // 0 changes nothing.
            if (cmbProduct.SelectedIndex == 0)
            {
                cmbProduct.SelectedIndex = 0;

            }
            else
            {
                cmbProduct.SelectedIndex = 1;
            }
        }
     
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation GeneralSetting = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                GeneralSetting.PrintDev(Lsv1, viewdev, 1023);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation GeneralSetting = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                GeneralSetting.ExcelExport(Lsv1, "نمراتورهای چاپ شده", 1023);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// A manual search starts again from page 1 and updates ucPaging.TotalCount.
        /// </summary>
        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = Search();
            }
            catch (Exception exc )
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        private int Search()
        {
            int Allcount = 0;
            try
            {

                // The product ID is sent only when cmbProduct is past entry 0 and the ID is
                // non-zero. With no product selected, the ?. yields null and null is sent. An
                // empty serial box sends null. Text such as 12a makes long.Parse throw before the
                // query runs: Allcount stays 0 and the grid keeps its old rows.
                List<SharedDLL.fld_ControlClass.fld_Numerator.csNumerator> list = new ClassFillMyForm().GetNumeratorPrint(SharedDLL.SharedClassStatic.USID, null, null, cmbProduct.SelectedIndex > 0 && ucProduct.SelectedProduct?.Product_ID!=0 ? ucProduct.SelectedProduct?.Product_ID : null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, txtSearchSerial.Text != "" ? long.Parse(txtSearchSerial.Text) : (long?)null, ucPaging.PageIndex, ucPaging.PageSize, out Allcount);
                Lsv1.ItemsSource = null;
                Lsv1.ItemsSource = list;
            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            // Total number of matching rows across all pages, as set by GetNumeratorPrint. It is 0
            // if the query call throws.
            return Allcount;
        }
        #endregion

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main button runs the first drop-down report. If the list is empty, nothing
            // happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchNumerator_Click(btn, null);
            }
        }
        private void ucSearchNumerator_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new csSearchHeader is passed as-is. None of the screen's filters are copied
                // into it.
                Report.fld_Report.csSearchHeader SearchHeader = new Report.fld_Report.csSearchHeader();
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(508))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;

                }
                string TypePrint = (sender as Button).Tag.ToString();
                // Printing uses the rows Lsv1 holds through GridManager, which is only the page
                // currently loaded.
                List<SharedDLL.fld_ControlClass.fld_Numerator.csNumerator> list = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Numerator.csNumerator>.GetFilteredSortData(Lsv1);
                new Report.fld_Report.csPrintPrepare().SearchNumeratorPrint(TypePrint, HeaderName, list, SearchHeader);
                // Written only if printing returned without throwing. The date range from the
                // filters goes with the entry.
                new SharedDLL.csSaveLog().SaveLog(844,0,null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared so that a repeated Loaded event does not add the buttons twice. In the
                // second loop, a non-Button child throws InvalidCastException into the catch.
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> FormMenu = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);
                foreach (Report.fld_Report.csReportFilePrint item in FormMenu)
                {
                    stpPrint.Children.Add(item.pButton);

                }

                foreach (Button item in stpPrint.Children)
                {

                    item.Click += new RoutedEventHandler(ucSearchNumerator_Click);
                }

            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
    }
}
