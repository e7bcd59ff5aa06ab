/*
 * Search screen for edited installments. It turns the filter controls into a text condition and
 * date range for GetReformAghsat, and binds the result to a grid. The search runs once at
 * construction, again on each key release in the number box, and whenever Search is clicked.
 * Double-clicking a row, or pressing Enter on it, opens that installment's edit history in a new
 * closable tab, after a permission check. The print split button is filled with report-file
 * buttons when it loads, and each one prints the current grid contents and logs the print. The
 * customer combo and its embedded search box decide whether the customer filter applies.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using AsanControls;
using Report.fld_Report;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Documents;
using DataBase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.onDemandClass;

namespace Design.DefinitionsWindows.fld_Reports.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucSearchEditInstallment.xaml
    /// </summary>
    public partial class ucSearchEditInstallment : UserControl
    {
        DataBase.GetFromDatabase.GetInstallment LoadOperation = new DataBase.GetFromDatabase.GetInstallment();
        /// <summary>
        /// Loaded once in the constructor and passed with ShowNoAccessOption to every query, so
        /// customer-access limits are applied by the data layer.
        /// </summary>
        List<int> lstNoAccessCustomerID;//لیست شخص های بدون دسترسی
        bool ShowNoAccessOption = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Report-file title code used to look up the print buttons for this screen.
        /// </summary>
        int atf = (int)SharedDLL.Enums.EnumReportFile.EnumReportFileTitle.Report_SearchEditInstallment;

        #region Constructor
        public ucSearchEditInstallment()
        {
            InitializeComponent();
            lstNoAccessCustomerID = LoadOperation.GetLimitAccess();//لیست شخص های بدون دسترسی
            ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
            // Runs a first search with the controls at their default values.
            SearchInstalment();
        }
        #endregion

        #region Metod
        void SearchInstalment()
        {
            try
            {
                List<csInstalment> lstCsInstalments = new List<csInstalment>();

                // Condition text built from clauses joined by " and ". For example, number 12 plus
                // customer 5 yields "(Installment_FishID = 12) and  (Installment_CustomerID = 5)".
                // An empty string means no text condition.
                string txt = "";
                decimal num;

                // Non-numeric text in the number box is ignored rather than reported.
                if (this.txtFactorNum.Text.Trim() != "" && decimal.TryParse(this.txtFactorNum.Text.Trim(), out num))
                    txt = "(Installment_FishID = " + num + ")";

                //شخص
                if (this.CustomerFrm.CustomerCode.Customer_ID > 0 && this.cmbCustomer.SelectedIndex == 1)
                {
                    // Applies only when a customer is chosen and the combo is on index 1, which
                    // cmbCustomer_DropDownClosed sets when a customer code exists.
                    if (txt != "")
                        txt += " and ";
                    txt += " (Installment_CustomerID = " + this.CustomerFrm.CustomerCode.Customer_ID + ")";
                }

                //From با To
                if (decimal.TryParse(txtStartNum.Text, out decimal startNum) && decimal.TryParse(txtEndNum.Text, out decimal endNum))
                {
                    // The range applies only when both bounds parse. A reversed range shows an
                    // error instead.
                    if (startNum > endNum)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        // Returning here leaves the grid showing the previous results.
                        return;
                    }

                    if (txt != "")
                        txt += " and ";
                    txt += " (Installment_FishID >= " + startNum + " and Installment_FishID <= " + endNum + ")";
                }

                //clearing
                if (chkClearingInstalment.IsChecked == false)//تسویه نشده
                {
                    // Each of the four checkboxes below adds an excluding clause only when
                    // explicitly unchecked. An indeterminate (null) state adds nothing.
                    if (txt != "")
                        txt += " and ";
                    // Unchecked "clearing" keeps only rows whose isFinal is false or null.
                    txt += " (Installment_isFinal = false or Installment_isFinal = null) ";
                }

                //factuer
                if (chkFactorInstalment.IsChecked == false)//کاری
                {
                    if (txt != "")
                        txt += " and ";
                    // Unchecked "factor" keeps only rows with no factor, meaning FactorID is 0 or
                    // null.
                    txt += " (Installment_FactorID = 0 or Installment_FactorID = null) ";
                }

                //manual
                if (chkManualInstalment.IsChecked == false)//دستی
                {
                    if (txt != "")
                        txt += " and ";
                    // Unchecked "manual" keeps only rows linked to a factor.
                    txt += " (Installment_FactorID <> 0 and Installment_FactorID <> null) ";
                }

                //NoClearning
                if (chkNoClearingInstalment.IsChecked == false)//تسویه شده
                {
                    if (txt != "")
                        txt += " and ";
                    // Unchecked "no clearing" keeps only rows whose isFinal is true.
                    txt += " (Installment_isFinal = true) ";
                }

                //تاریخ از تاریخ تا
                DateTime? dtStart = this.dtpStart.SelectedDateTime;
                // Dates are passed to the query separately and are not part of the text condition.
                DateTime? dtEnd = this.dtpEnd.SelectedDateTime;

                // Setting ItemsSource to null first makes the grid rebind even if the query
                // returns the same list object.
                lsvInstallment.ItemsSource = null;
                lsvInstallment.ItemsSource = LoadOperation.GetReformAghsat(lstNoAccessCustomerID, ShowNoAccessOption, txt, dtStart, dtEnd);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Re-queries on every key release, so the grid follows the number as it is typed.
            SearchInstalment();
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            SearchInstalment();
        }

        private void lsvInstallment_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowEdit();
        }

        private void lsvInstallment_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ShowEdit();
            }
        }

        /// <summary>
        ///نمایش قسمت ویرایش قسط
        /// </summary>
        private void ShowEdit()
        {
            try
            {
                if (lsvInstallment.SelectedItems != null)
                {

                    // Permission is checked only when a row selection exists, before any tab is
                    // built.
                    if (ClassSettings.CheckAccessUser((int)SharedDLL.Enums.EnumHistoryEvent.HistoryEvent.Report_EditInstallment) == false)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    TabItem tab = new TabItem();

                    fld_Definitions.fld_StoreProduct.ucClosableTab closeTab = new fld_Definitions.fld_StoreProduct.ucClosableTab(this.tbcMain, tab);
                    // The tab caption uses the selected row's FishId in "#.##" format.
                    closeTab.lblName.Content = Lang.ChangLanguage("Message.NumberInstallment", "قسط شماره") + " " + (lsvInstallment.SelectedItem as csInstalment).FishId.ToString("#.##");

                    // The history control loads its data in its constructor, so the tab is filled
                    // before it is added.
                    ucEditReportInstallment ucEditInstall = new ucEditReportInstallment((lsvInstallment.SelectedItem as csInstalment).Id);

                    tab.Content = ucEditInstall;
                    tab.Header = closeTab;
                    tab.IsSelected = true;

                    // A new tab is added on every call, even if one for the same installment is
                    // already open.
                    this.tbcMain.Items.Add(tab);
                }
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
                // Loaded can fire more than once, and clearing first stops duplicate buttons from
                // piling up.
                stpPrint.Children.Clear();
                // Each returned entry carries a ready-made button, which is added to the panel and
                // then wired to ucSearchEditInstallment_Click.
                List<csReportFilePrint> lstReport = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var button in lstReport)
                {
                    stpPrint.Children.Add(button.pButton);
                }

                //برای کلیک دکمه پرینت ها
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucSearchEditInstallment_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucSearchEditInstallment_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads a "reportCode" property by reflection from the clicked button. Only the
                // list-installment report needs the extra print permission.
                if ((Convert.ToInt32(SharedDLL.Enums.EquationReportFile.ListInstallmentReport) == (int)sender.GetType().GetProperty("reportCode").GetValue(sender, null)))
                {
                    if (csForSetting.CheckAccessUser((int)SharedDLL.Enums.EnumHistoryEvent.HistoryEvent.Report_PrintListInstallment) == false)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                }

                // The button's Tag carries the report file type that PrintListInstallment
                // receives.
                string reportFileType = (sender as Button).Tag.ToString();
                string reportFileTitle = (sender as Button).Content.ToString();
                
                csPrintPrepare printDGV = new csPrintPrepare();
                // Prints whatever the grid currently shows, using the selected date range and this
                // control's Tag.
                printDGV.PrintListInstallment(reportFileType, SharedClassStatic.USID, this.Tag?.ToString(), this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime, this.lsvInstallment.ItemsSource as List<csInstalment>);
                
                // Logs the print with the same date range that was printed.
                new csSaveLog().SaveLog((int)SharedDLL.Enums.EnumHistoryEvent.HistoryEvent.Report_PrintListInstallment, 0, null, null, this.dtpStart.SelectedDateTime, this.dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                // Clicking the main part of the split button acts as a click on the first
                // drop-down button, with null event args.
                Button bu = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;

                ucSearchEditInstallment_Click(bu, null);
            }
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 0 keeps the customer filter off. Any other choice switches to index 1 only
                // when the embedded customer form holds an ID above zero.
                if (cmbCustomer.SelectedIndex == 0)
                {

                    this.cmbCustomer.SelectedIndex = 0;
                }
                else
                {
                    if (CustomerFrm.CustomerCode.ID > 0)
                    {
                        this.cmbCustomer.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clears the selection and moves focus into the customer search box, so typing goes
            // straight to the search.
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //گسترده شدن کمبوباکس و حذف متن جستجو
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        // While the drop-down is open, Space closes it only if the search box is
                        // empty. Otherwise the space reaches the box as text.
                        if (this.CustomerFrm.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        // When closed, Space opens the drop-down, and marking it handled stops the
                        // key from going any further.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
