/*
 * Hosts a paged lookup of average-cheque records, filtered by a customer number and a
 * cheque-number range typed by the user. The paging control raises a routed command, and its
 * handler re-runs SearchOrders for the current page and writes the returned total back into the
 * pager. Choosing a row with Enter or a double-click stores its AvrageID in AverageIDChequ and
 * closes the hosting Window, so the opener reads AverageIDChequ after the window closes. Print and
 * Excel export hand the grid to a shared settings helper.
 */
using DevExpress.Xpf.Printing;
using SharedDLL;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Report.SQLReport.Classess;




using DevExpress.Xpf.Grid;
using SharedDLL.DocumentEngine.OperationLoad;
using Report.fld_Report;

namespace Report.SQLReport.Controls.fld_AverageChequ
{
    /// <summary>
    /// Interaction logic for ucReportAverageChequ.xaml
    /// </summary>
    public partial class UcReportAverageChequ : UserControl
    {
        /// <summary>
        /// Routed command handed to the paging control; raising it runs OnChangeIndexCommandHandler
        /// through the CommandBinding added in PagingInitial.
        /// </summary>
        private readonly RoutedUICommand changedIndex;

        /// <summary>
        /// Lookup result: stays 0 until a row is chosen, then holds that row's AvrageID.
        /// </summary>
        public int AverageIDChequ = 0;

        private csLanguageManage Lang = new csLanguageManage();
        GetAverageChequ LoadOperation = new GetAverageChequ();

        public UcReportAverageChequ()
        {
            InitializeComponent();


            // Created before PagingInitial, which assigns it to ucPaging and binds it, so the
            // order of these two steps matters.
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportAverageChequ));

            this.PagingInitial();
        }

        private void PagingInitial()
        {
            try
            {
                // The binding is wired before the first search so that later page changes reach
                // the handler; the first load asks for page 1 with 20 rows.
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                var changedIndexHandler = new CommandBinding { Command = this.changedIndex };
                changedIndexHandler.Executed += this.OnChangeIndexCommandHandler;
                this.CommandBindings.Add(changedIndexHandler);

                this.ucPaging.TotalCount = this.SearchOrders(1, 20);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // PageIndex is used as 1-based here, because SearchOrders subtracts one before
            // computing the offset.
            int startIndex = this.ucPaging.PageIndex;
            int rowCount = this.ucPaging.PageSize;

            this.ucPaging.TotalCount = this.SearchOrders(startIndex, rowCount);
        }

        private int SearchOrders(int StartIndex, int RowCount)
        {
            int total = 0;
            try
            {

                SharedDLL.TranslateLanguage.Classes.csLanguageManage tr = new csLanguageManage();
                // Re-applies the translation of this control's texts on every search, using mode
                // 2.
                tr.ConvertLanguage(this, 2);

                // Turns a 1-based page into a row offset, e.g. page 3 with 20 rows gives (3 - 1) *
                // 20 = 40.
                int start = (StartIndex - 1) * RowCount;

                List<csChequAvrage> list = new List<csChequAvrage>();

                string Condition = "";

                decimal customerNum;
                // The customer filter is added only when the text parses as a decimal; any other
                // text is ignored without a message.
                if (txtCustomerName.Text != "" && decimal.TryParse(txtCustomerName.Text, out customerNum))
                {
                    // Fragments are joined with " and "; the empty check keeps the first fragment
                    // from starting with "and".
                    if (Condition != "") Condition += " and ";
                    Condition += " (RasChequ_Person = " + customerNum + ")";
                }

                decimal firstNum, secondNum;


                // The range filter applies only when both bounds parse; if only one bound is
                // filled, no range is applied.
                if (decimal.TryParse(txtFirstNum.Text, out firstNum) && decimal.TryParse(txtSecondNum.Text, out secondNum))
                {
                    // A reversed range such as 50 and 10 shows an error and returns 0, so the
                    // pager shows a total of 0 while the grid keeps its previous rows.
                    if (firstNum > secondNum)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }

                    if (Condition != "") Condition += " and ";
                    Condition += " (RasChequ_Number >= " + firstNum + " and RasChequ_Number <= " + secondNum + ")";

                }
                // Returns the rows for this page and sets total through the out parameter to the
                // full count of matches.
                list = LoadOperation.Search_AverageChequ(Condition, start, RowCount, out total);
                grdAverageChequ.ItemsSource = null;
                grdAverageChequ.ItemsSource = list;
                grdAverageChequ.Focus();




            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Stays 0 if an exception is thrown before Search_AverageChequ returns.
            return total;
        }

       

        private void grdAverageChequ_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (grdAverageChequ.SelectedItem != null)
                    {
                        // Needs the selected item to be a csChequAvrage and the control's Parent
                        // to be a Window; otherwise the exception is reported by the catch block.
                        AverageIDChequ = (grdAverageChequ.SelectedItem as csChequAvrage).AvrageID;
                        (this.Parent as Window).Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdAverageChequ_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdAverageChequ.SelectedItem != null)
                {
                    // Same selection rule as Enter in grdAverageChequ_KeyUp.
                    AverageIDChequ = (grdAverageChequ.SelectedItem as csChequAvrage).AvrageID;
                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //__________________________________________________________________ MenuPrintTable_Click_1
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                csGeneralSettingControlOperation CS = new csGeneralSettingControlOperation();
                // Sends the grid and its view to the shared print routine with id 1071.
                CS.PrintDev(grdAverageChequ, viewdev, 1071);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        //_______________________________________________________________MenuExcelExport_Click
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation CS = new csGeneralSettingControlOperation();
                // Exports the grid with a fixed title under the same id used for printing.
                CS.ExcelExport(grdAverageChequ, "گزارش میانگین چک", 1071);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {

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
                // getKey classifies the key into the static KeyboardShortcut.KeyOperation, which
                // is read straight after; Enter calls the search handler only while btnSearch is
                // enabled.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);

                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Enter:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click(sender, e);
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
