/*
 * Shows a grid of currency journal rows, loaded once when the control is built, and lets the user
 * print or export it. Search fills grdCurrency. The split button's Loaded handler fills its
 * drop-down with print layout buttons chosen by atf. Each of those buttons, like the split button
 * itself, routes to Printing. Printing takes the grid's rows as currently filtered and sorted and
 * hands them, with the button's Tag and the current user id, to the report printer. Every handler
 * sends its exceptions to the shared exception handler instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for ucCurrencyJournalTafzili.xaml
    /// </summary>
    public partial class ucCurrencyJournalTafzili : UserControl
    {
        /// <summary>
        /// Print layout selector passed to GetPrintFile when the drop-down is filled; changing it
        /// changes which layout buttons appear.
        /// </summary>
        int atf = 152;
        public ucCurrencyJournalTafzili()
        {

            InitializeComponent();
            // Loading runs right after InitializeComponent because grdCurrency exists only once
            // the XAML has been built.
            Search();


        }

        private void Search()
        {
            try
            {
                #region دریافت صورت حساب ها
                List<SharedDLL.fld_ControlClass.fld_ListClass.csCurrencyJournalTafzili> itemlist = new Classess.ClassFillMyForm().CurrencyJournalTafzili();
                // Clearing ItemsSource first makes the grid drop its old binding, so a later call
                // to Search rebinds even if the same list instance comes back.
                grdCurrency.ItemsSource = null;
                grdCurrency.ItemsSource = itemlist;
           
                #endregion
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            finally { }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as displayed through the shared print routine, with viewdev and
                // the fixed code 1061 passed as they are.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdCurrency, viewdev, 1061

                    );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdCurrency, "دفتر روزنامه تفضیلی ارزی", 1061

                    );
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                //مقدار دهی اتوماتیک مدل های چاپ در دکمه چاپ
                this.stpPrint.Children.Clear();//مقدار دهی اتوماتیک دکمه های چاپ
                // The panel is cleared just above so that a second Loaded event does not stack a
                // second set of layout buttons.
                List<Report.fld_Report.csReportFilePrint> Listfilecs_rptFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint model in Listfilecs_rptFile)
                {
                    this.stpPrint.Children.Add(model.pButton);
                }
                // Every layout button runs the split button's handler, which prints with that
                // button's layout.
                foreach (Button btn in stpPrint.Children)
                {
                    btn.Click += splbtnPrint_Click_1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }

        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            //نمایش دکمه چاپ
            try
            {
                if (((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0))
                {
                    // The split button and its layout buttons share this handler. If sender is one
                    // of the layout buttons, that button is used. Otherwise, as when the split
                    // button's main part is clicked, the first layout button stands in. The Count
                    // check above keeps Children[0] from being read on an empty panel.
                    var btn = ((((Microsoft.Windows.Controls.SplitButton)this.splbtnPrint).DropDownContent as StackPanel).Children.Contains(sender as System.Windows.UIElement) ? sender : (((Microsoft.Windows.Controls.SplitButton)this.splbtnPrint).DropDownContent as StackPanel).Children[0]) as System.Windows.Controls.Button;
                    // Tag of the chosen layout button picks print or mail.
                    Printing(btn, null);

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void Printing(Button btn, object p)
        {
            try
            {
                // A button with a null Tag throws here, and the catch skips the print.
                string PrintOrSendMail = btn.Tag.ToString();
                // Takes the rows as the grid currently shows them, filtered and sorted, rather
                // than the full list loaded by Search, so rows hidden by a filter are left out of
                // the report.
                List<SharedDLL.fld_ControlClass.fld_ListClass.csCurrencyJournalTafzili> itemlist = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_ListClass.csCurrencyJournalTafzili>.GetFilteredSortData(grdCurrency);

                new Report.fld_Report.csPrintPrepare().ReportCurrencyTafzili(PrintOrSendMail, SharedDLL.SharedClassStatic.USID, itemlist);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
