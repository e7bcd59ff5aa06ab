/*
 * Shows a filterable report of borrowed cheques in a grid and offers printing of that grid or of
 * print templates. Search reads the status radio buttons, the customer picked in the embedded
 * customer selector and the two date pickers, then rebinds the grid with the report query's
 * result; it runs once on construction and again on each search click. The customer combo box
 * hosts the customer search control, so its key and drop-down handlers keep typing and selection
 * consistent with that control. The print drop-down is refilled with template buttons each time it
 * loads, and all of them share one click handler. Exceptions in the handlers go to the shared
 * exception handler instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AsanControls;
using Report.SQLReport.Classess;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucReportBorrowedCheque.xaml
    /// </summary>
    public partial class ucReportBorrowedCheque : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Report identifier passed to the print-file lookup that builds the template buttons.
        /// </summary>
        int atf = 161;
        public object frmPass;
        public ucReportBorrowedCheque()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the filter controls and grid exist; the grid is
            // filled with the default filters as soon as the control is created.
            Search();
        }
        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same code 1005 is used for the access check, the print call and the log
                // entry, so the three must stay in step.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(1005))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation csGSC = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                csGSC.PrintDev(grdFactor, tbView, 1005);
                SharedDLL.csSaveLog Log = new SharedDLL.csSaveLog();
                Log.SaveLog(1005, 0);
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            Button stpCh;
            // Guards the Children[0] fallback below, which would throw on an empty panel.
            if ((((Microsoft.Windows.Controls.DropDownButton)splbtnPrint).DropDownContent as StackPanel).Children.Count > 0)
            {
                stpCh = ((((Microsoft.Windows.Controls.DropDownButton)splbtnPrint).DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (((Microsoft.Windows.Controls.DropDownButton)splbtnPrint).DropDownContent as StackPanel).Children[0]) as Button;
                PrintBorrowedCheques_Click(stpCh, null);

            }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, for example when the control is re-added to the
                // visual tree; clearing first stops template buttons and their Click handlers from
                // being added twice.
                stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> ReportFiledata = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint ritem in ReportFiledata)
                {
                    stpPrint.Children.Add(ritem.pButton);
                }

                // Every template button is wired to the same handler, which acts on the clicked
                // button, or on the first button in the panel when the main button is clicked.
                foreach (object getButton in stpPrint.Children)
                {
                    (getButton as Button).Click += splbtnPrint_Click_1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        private void PrintBorrowedCheques_Click(object sender, object p)
        {



        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        // With the list open, Space closes it only while the search box is empty;
                        // otherwise the key is not handled and reaches the search box, so names
                        // containing spaces can be typed.
                        if (this.ucCustomer.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is kept as is; any other state becomes index 1 only when a customer has
                // been chosen in the search control (ID above zero).
                if (cmbCustomer.SelectedIndex == 0)
                    cmbCustomer.SelectedIndex = 0;
                else if (ucCustomer.CustomerCode.ID > 0)
                    cmbCustomer.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection and focusing the search box on opening means keystrokes go
            // straight into the customer search.
            this.cmbCustomer.SelectedItem = null;
            this.ucCustomer.txtSearchCuName.Focus();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        void Search()
        {
            try
            {
                // All cheques maps to 0, borrowed to 1, and any other radio choice to 2.
                int? EqualStatus = rdbAllCheque.IsChecked == true ? 0 : rdbBorrowedCheque.IsChecked == true ? 1 : 2;
                var CustomerID = this.ucCustomer.CustomerCode.Customer_ID;
                var DateFrom = this.dtpSet?.SelectedDateTime;
                var DateTo = this.dtpCalenderDate.SelectedDateTime;
                var dt = new ClassFillMyForm().ReportBorrowedCheque(EqualStatus, (long)CustomerID, DateFrom, DateTo);
                // Resetting to null first makes the grid rebind even if the query returns the same
                // collection instance.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = dt;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
