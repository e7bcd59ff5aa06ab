/*
 * Loads the numerator records from ClassFillMyForm.GetPrintNumeratorDoNotUse into the Lsv1 grid
 * once, when the control is built, and offers table printing, Excel export and report printing of
 * those rows. The report buttons are built from csReportFilePrint.GetPrintFile(atf) when the split
 * button loads. Each one is wired to ucNumeratorPrintDoNotUse_Click, which checks user access,
 * sends the grid's rows to csPrintPrepare with the button's Tag as the print type, and then writes
 * a log entry.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Report.SQLReport.Classess;
using SharedDLL.DocumentEngine;
namespace Report.SQLReport.Controls.fld_Serial
{
    /// <summary>
    /// Interaction logic for ucNumeratorPrintDoNotUse.xaml
    /// </summary>
    public partial class ucNumeratorPrintDoNotUse : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        string HeaderName = "نمراتورهای چاپ شده ولی استفاده نشده";
        /// <summary>
        /// Report group key given to GetPrintFile, which decides the buttons shown in the print
        /// drop-down.
        /// </summary>
        int atf = 137;
        public ucNumeratorPrintDoNotUse()
        {
            InitializeComponent();
            Search();

        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation GeneralSetting = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                GeneralSetting.PrintDev(Lsv1, viewdev, 1025);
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
                GeneralSetting.ExcelExport(Lsv1, "نمراتورهای چاپ شده ولی استفاده نشده", 1025);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }


        private int Search()
        {
            int Allcount = 0;
            try
            {

                List<SharedDLL.fld_ControlClass.fld_Numerator.csNumerator> list = new ClassFillMyForm().GetPrintNumeratorDoNotUse();
                // The grid is detached from the old list before the new one is bound. If the load
                // throws, the grid keeps whatever it showed before.
                Lsv1.ItemsSource = null;
                Lsv1.ItemsSource = list;
            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
            return Allcount;
        }

        private void ucNumeratorPrintDoNotUse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(508))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The clicked report button's Tag carries the print type. If the Tag is unset,
                // ToString throws and the catch reports the error.
                string TypePrint = (sender as Button).Tag.ToString();
                // Rows come from the grid through GridManager rather than from the loaded list, so
                // the print follows what Lsv1 currently holds.
                List<SharedDLL.fld_ControlClass.fld_Numerator.csNumerator> list = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Numerator.csNumerator>.GetFilteredSortData(Lsv1);
                new Report.fld_Report.csPrintPrepare().NumeratorPrintDoNotUse(TypePrint, HeaderName, list);
                // Written only if the print call returned without throwing.
                new SharedDLL.csSaveLog().SaveLog(846,0);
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
                // Cleared first so that a repeated Loaded event does not append a second set of
                // buttons.
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> FormMenu = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);
                foreach (Report.fld_Report.csReportFilePrint item in FormMenu)
                {
                    stpPrint.Children.Add(item.pButton);

                }

                // Every child is cast to Button. A non-Button child throws InvalidCastException
                // into the catch, after the earlier buttons are already wired.
                foreach (Button item in stpPrint.Children)
                {

                    item.Click += new RoutedEventHandler(ucNumeratorPrintDoNotUse_Click);
                }

            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button runs the first report in the drop-down.
            // With no entries, nothing happens. The handler never reads the null event args.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucNumeratorPrintDoNotUse_Click(btn, null);
            }
        }
    }
}
