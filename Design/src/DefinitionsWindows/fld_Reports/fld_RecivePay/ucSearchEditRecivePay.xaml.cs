/*
 * Lists receive and payment records that are flagged as recycled, have refer id 3 or 4 and an edit
 * id of 0 or null, and narrows them by the number, customer, number range, visitor and date
 * filters on the form. The constructor sets the culture, fills the visitor combo and creates a
 * routed command, and PagingInitial binds that command and runs the first search. Every search
 * fills lsvRecivePay and writes its row count to ucPaging.TotalCount. Column-header sorting and
 * printing both read the list currently in lsvRecivePay.ItemsSource. Double-click or Enter opens
 * the selected record in a new tab, and the print buttons are built from stored report files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DataBase.fld_Report;
using System.Windows;
using System.Windows.Input;
using DataBase;
using System.Threading;
using DataBase.Class;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using static DataBase.ClassDataBaseAsan7;
using Stimulsoft.Report;
using SharedDLL.TranslateLanguage.Classes;
using DataBase.Properties;
using Design.Properties;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using Microsoft.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_RecivePay
{
    /// <summary>
    /// Interaction logic for ucSearchEditRecivePay.xaml
    /// </summary>
    public partial class ucSearchEditRecivePay : UserControl
    {
        /// <summary>
        /// Set only in the constructor. PagingInitial gives it to ucPaging and binds its Executed
        /// event to OnChangeIndexCommandHandler.
        /// </summary>
        readonly System.Windows.Input.RoutedUICommand changedIndex;
        csLanguageManage Lang = new csLanguageManage();
        csReportDetail lstHeader = new csReportDetail();
        /// <summary>
        /// Refer id used to pick which ReportFile rows become print buttons in
        /// splbtnPrint_Loaded_1.
        /// </summary>
        int atf = 18;
        #region New
        public ucSearchEditRecivePay()
        {
            try
            {
                InitializeComponent();
                // The culture is set on the current thread, so it affects everything on the UI
                // thread and not just this control.
                System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
                // Search treats index 0 of this combo as "no visitor filter" and reads the visitor
                // id from the selected item's Tag.
                foreach (ComboBoxItem item in new SharedDLL.LoadComboBoxes().LoadVisitor())
                {
                    cmbVisitor.Items.Add(item);
                }
                // Must be created before PagingInitial, which hands it to ucPaging and binds it.
                changedIndex = new System.Windows.Input.RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchEditRecivePay));
                PagingInitial();

            }
            catch (Exception ec)
            {
                SharedDLL.ClassExceptions.exeption(ec, "");
            }
        }

        private void PagingInitial()
        {
            try
            {
                // The binding is added to this control's CommandBindings, so when ucPaging raises
                // the command it is handled here.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cmdBChangedIndex = new CommandBinding() { Command = changedIndex };
                cmdBChangedIndex.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cmdBChangedIndex);
                // The page size comes from the text of the selected combo item. If that text is
                // not a number, int.Parse throws and the catch below handles it.
                ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ec)
            {
                SharedDLL.ClassExceptions.exeption(ec, "");
            }
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Reads the current page index and page size from ucPaging, reruns the search and
            // stores the new count back in TotalCount.
            int p = ucPaging.PageIndex;
            int m = ucPaging.PageSize;
            ucPaging.TotalCount = Search(p, m);
        }

        /// <summary>
        /// Builds a filter string from the filled-in fields and joins the clauses with " and ". It
        /// returns the count of matching rows, or 0 when validation fails or an exception is
        /// caught, because s is still 0 then. Example: number 12 and visitor tag 5 give
        /// "(RecivePayment_FishID = 12) and  (RecivePayment_VisitorID = 5)".
        /// </summary>
        private int Search(int StartIndex, int RowCount)
        {
            int s = 0;
            try
            {
                List<csRecivePay> lstRecivePay = new List<csRecivePay>();
                // If this string is still empty after every check, the else branch runs, which
                // applies only the fixed recycle, refer and edit conditions.
                string where = "";
                decimal n;
                //Find By ReciveNumber
                if (txtRecivePayNum.Text.Trim() != "" && decimal.TryParse(txtRecivePayNum.Text.Trim(), out n))

                    where = ("(RecivePayment_FishID = " + n + ")");
                //Find By Customer
                if (cmbCustomer.SelectedIndex == 1 && ucCustomer.CustomerCode.Customer_ID > 0)
                {
                    // The customer clause is added only when the combo is at index 1 and the
                    // picker holds a customer id greater than 0.
                    if (where != "")
                        where += " and ";

                    where += (" (RecivePayment_CustomerID = " + ucCustomer.CustomerCode.Customer_ID + ")");
                }
                //Find By StartNumber and EndNumber
                decimal startNumber, endNumber;
                // The range is applied only when both boxes parse as decimals. If either one fails
                // to parse, the range is ignored. The range can combine with the single-number
                // clause.
                if (decimal.TryParse(txtStartNum.Text, out startNumber) && decimal.TryParse(txtEndNum.Text, out endNumber))
                {
                    // Example: start 20 and end 10 show the error and return 0. The list view
                    // keeps its previous rows, but the caller sets TotalCount to 0.
                    if (startNumber > endNumber)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (where != "")
                        where += " and ";
                    where += (" (RecivePayment_FishID >= " + startNumber + " and RecivePayment_FishID <= " + endNumber + ")");
                }
                //Find By Visitor
                if (cmbVisitor.SelectedIndex > 0)
                {
                    // The visitor id is converted from the selected item's Tag.
                    if (where != "")
                        where += " and ";
                    where += (" (RecivePayment_VisitorID = " + Convert.ToInt32((cmbVisitor.SelectedItem as ComboBoxItem).Tag) + ")");
                }
                //find by Date
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // Only the date parts are compared, so two times on the same day never trigger
                    // the error.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    // @0 and @1 are filled in below. A missing start becomes 1 January 1800 and a
                    // missing end becomes 100 years from now, so a range with only one end set
                    // still works.
                    if (where != "")
                        where += " and ";
                    where += ("RecivePayment_Date >= @0 and RecivePayment_Date <= @1");
                }

                // With a filter, the string-predicate Where overload receives the two dates as its
                // @0 and @1 parameters. The count and the list are built by separate queries.
                if (where != "")
                {
                    // These are the fixed conditions: recycled, refer id 3 or 4, and edit id 0 or
                    // null. Both branches repeat them.
                    s = asan_dbAsan7.RecivePayments.Where(w => (w.RecivePayment_Recycle == true) && (w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4) && (w.RecivePayment_EditID == 0 || w.RecivePayment_EditID == null))
                        .Where(where, dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100))
                        .Count();
                    // Each record is joined to its customer. Desc gets the reception label when
                    // the refer id is 3 and the pay label otherwise. VisitorName is empty when
                    // there is no visitor, and TotalAmount is the sum of the detail amounts. Rows
                    // are ordered newest recycle date first.
                    lstRecivePay =

                    asan_dbAsan7.RecivePayments.Where(w => (w.RecivePayment_Recycle == true) && (w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4) && (w.RecivePayment_EditID == 0 || w.RecivePayment_EditID == null))
                        .Where(where, dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1), dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100))
                                   .Join(asan_dbAsan7.Customers, f => f.RecivePayment_CustomerID, c => c.Customer_ID, (f, c) => new csRecivePay()
                                   {
                                       CustomerName = c.Customer_Name + " " + c.Customer_family,
                                       Date = f.RecivePayment_Date.Value.Date,
                                       Description = f.RecivePayment_Description,
                                       RecivePayID = f.RecivePayment_ID,
                                       Desc = f.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),
                                       RecivePayNumber = f.RecivePayment_FishID,
                                       VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                                       TotalAmount = f.RecivePaymentDetails.Sum(s => s.RecivePaymentDetail_Amount),
                                       DateSabt = f.RecivePayment_DateSet,
                                       DateRecycle = f.RecivePayment_RecycleDateSet
                                   }).OrderByDescending(z => z.DateRecycle).ToList();
                }
                else
                {
                    // Without user filters, the count and the list use only the fixed conditions.
                    s = asan_dbAsan7.RecivePayments.Where(w => (w.RecivePayment_Recycle == true) && (w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4) && (w.RecivePayment_EditID == 0 || w.RecivePayment_EditID == null)).Count();

                    lstRecivePay =

                        asan_dbAsan7.RecivePayments.Where(w => (w.RecivePayment_Recycle == true) && (w.RecivePayment_ReferID == 3 || w.RecivePayment_ReferID == 4) && (w.RecivePayment_EditID == 0 || w.RecivePayment_EditID == null))
                        .Join(asan_dbAsan7.Customers, f => f.RecivePayment_CustomerID, c => c.Customer_ID, (f, c) => new csRecivePay()
                        {
                            CustomerName = c.Customer_Name + " " + c.Customer_family,
                            Date = f.RecivePayment_Date.Value.Date,
                            Description = f.RecivePayment_Description,
                            RecivePayID = f.RecivePayment_ID,
                            Desc = f.RecivePayment_ReferID == 3 ? Lang.ChangLanguage("General.Reception", "دریافت") : Lang.ChangLanguage("General.Pay", "پرداخت"),
                            RecivePayNumber = f.RecivePayment_FishID,
                            VisitorName = f.Visitor != null ? f.Visitor.Visitor_Name + " " + f.Visitor.Visitor_Family : "",
                            TotalAmount = f.RecivePaymentDetails.Sum(s => s.RecivePaymentDetail_Amount),
                            DateSabt = f.RecivePayment_DateSet,
                            DateRecycle = f.RecivePayment_RecycleDateSet
                        }).OrderByDescending(z => z.DateRecycle).ToList();
                }
                // Clearing ItemsSource first makes the list view rebind to the new list.
                lsvRecivePay.ItemsSource = null;
                lsvRecivePay.ItemsSource = lstRecivePay;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Callers assign this value to ucPaging.TotalCount.
            return s;
        }


        #endregion New

        #region Events
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The page index is reset before the search so the new results start on the first page.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));

        }

        /// <summary>
        /// Searches again after every key release in the number box.
        /// </summary>
        private void txtRecivePayNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = Search(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));

        }

        private void lsvRecivePay_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowRecivePay();
        }

        /// <summary>
        /// Requires a selected row and the ViewRecivePayment permission. It builds the detail
        /// control from the row's id and adds it as a selected tab with a closable header in
        /// tbcMain.
        /// </summary>
        private void ShowRecivePay()
        {
            try
            {
                if (lsvRecivePay.SelectedItem != null)
                {
                    if (!DataBase.ClassSettings.CheckAccessUser((int)enum_Permission.ViewRecivePayment, null))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    ucShowEditRecivePay cu = new ucShowEditRecivePay((lsvRecivePay.SelectedItem as csRecivePay).RecivePayID);
                    TabItem tb = new TabItem();
                    DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab ucTabHeader = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tb);
                    // The tab title is Desc, the number label and the number formatted with
                    // "#.##". For example, 125 shows as "125" and 12.5 shows as "12.5".
                    ucTabHeader.lblName.Content = (lsvRecivePay.SelectedItem as csRecivePay).Desc + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + Convert.ToDecimal((lsvRecivePay.SelectedItem as csRecivePay).RecivePayNumber).ToString("#.##");
                    tb.Header = ucTabHeader;
                    tb.Content = cu;
                    tb.IsSelected = true;
                    tbcMain.Items.Add(tb);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvRecivePay_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Enter opens the selected record the same way a double-click does.
            if (e.Key == Key.Enter)
            {
                ShowRecivePay();
            }
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the print menu each time the split button loads. Active report rows for atf are
        /// read in Report_Pri order.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            stpPrint.Children.Clear();
            List<ReportFile> lstReportFile = Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
            foreach (ReportFile item in lstReportFile)
            {
                stpPrint.Children.Add(new Button()
                {
                    Content = item.Report_Title,
                    Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt",
                    Background = null,
                    MinWidth = 165,
                    BorderBrush = null
                });
                // The stored file name, id and file data are passed to
                // csHeaderReport.CreateStimul.
                csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
            }
            // The panel was cleared above, so every child here is one of the buttons just added,
            // and each gets the print handler once.
            foreach (Button btn in stpPrint.Children)
            {
                btn.Click += ucSearchEditRecivePay_Click;
            }
        }

        /// <summary>
        /// Prints the rows currently in the list view, in their current order, with the report file
        /// named by the clicked button's Tag. The PrintRecivePaymentList permission is checked
        /// first.
        /// </summary>
        private void ucSearchEditRecivePay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DataBase.ClassSettings.CheckAccessUser(((int)enum_Permission.PrintRecivePaymentList), null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                // The culture is set again before the report is rendered.
                Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();

                // The dates stay null when the pickers are empty, and they go to the report header
                // that way.
                DateTime? StartDate = null, EndDate = null;

                if (dtpStart.SelectedDateTime != null)
                    StartDate = dtpStart.SelectedDateTime;

                if (dtpEnd.SelectedDateTime != null)
                    EndDate = dtpEnd.SelectedDateTime;


                csCompanyReport csCompany = new csCompanyReport();
                // The header text is taken from this control's ToolTip, and the user name is an
                // empty string when no user is set.
                csHeaderReport head = new csHeaderReport("", "", null, ToolTip?.ToString(), StartDate, EndDate, null, "", ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName, 0);
                List<csRecivePay> rep = new List<csRecivePay>();
                // This becomes null if ItemsSource is not a List<csRecivePay>.
                rep = lsvRecivePay.ItemsSource as List<csRecivePay>;

                StiReport stiRep = new StiReport();
                var tagRep = (sender as Button).Tag.ToString();
                // The template is read from the RepFile folder under the current directory.
                stiRep.Load(Environment.CurrentDirectory + "\\RepFile\\" + tagRep);
                // The three objects are registered by name, and the report reads its data under
                // these names.
                stiRep.RegBusinessObject("EditRecivePay", rep);
                stiRep.RegBusinessObject("Header", head);
                stiRep.RegBusinessObject("Company", csCompany);
                stiRep.Render();
                stiRep.Show();
                // The print is logged with the chosen dates after the report is shown.
                new ClassSettings().SaveLog((int)enum_Permission.PrintRecivePaymentList, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The main part of the split button prints with the first drop-down button, which is the
        /// one with the lowest Report_Pri. The null event arguments are not read by the handler.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var s = (((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button);
                ucSearchEditRecivePay_Click(s, null);
            }
        }

        /// <summary>
        /// Sort direction and the last clicked header persist between clicks.
        /// </summary>
        bool AscendingSort = true;
        string lastHeader = "";
        private void lsvRecivePay_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = e.OriginalSource as GridViewColumnHeader;
            var list = lsvRecivePay.ItemsSource as List<csRecivePay>;

            // Clicking the same header while it is ascending switches to descending, and any other
            // click sorts ascending. Example: Date gives ascending, Date again gives descending,
            // and Date a third time gives ascending.
            if (column != null && Convert.ToString(column.Tag) == lastHeader && AscendingSort)
                AscendingSort = false;
            else
                AscendingSort = true;

            if (column != null)
            {
                // The padding header after the last column is ignored.
                if (column.Role != GridViewColumnHeaderRole.Padding)
                {
                    List<csRecivePay> newlist = lsvRecivePay.ItemsSource as List<csRecivePay>;
                    // An unknown tag leaves the list order unchanged, but it still becomes
                    // lastHeader.
                    switch (column.Tag.ToString())
                    {
                        case "Des":
                            if (AscendingSort) newlist = list.OrderBy(x => x.Desc).ToList();
                            else newlist = list.OrderByDescending(x => x.Desc).ToList();
                            break;
                        case "Number":
                            if (AscendingSort) newlist = list.OrderBy(x => x.RecivePayNumber).ToList();
                            else newlist = list.OrderByDescending(x => x.RecivePayNumber).ToList();
                            break;
                        case "Date":
                            if (AscendingSort) newlist = list.OrderBy(x => x.Date).ToList();
                            else newlist = list.OrderByDescending(x => x.Date).ToList();
                            break;
                        case "CustomerCompanyName":
                            if (AscendingSort) newlist = list.OrderBy(x => x.CustomerName).ToList();
                            else newlist = list.OrderByDescending(x => x.CustomerName).ToList();
                            break;
                        case "VisitorName":
                            if (AscendingSort) newlist = list.OrderBy(x => x.VisitorName).ToList();
                            else newlist = list.OrderByDescending(x => x.VisitorName).ToList();
                            break;
                        case "AmountAll":
                            if (AscendingSort) newlist = list.OrderBy(x => x.TotalAmount).ToList();
                            else newlist = list.OrderByDescending(x => x.TotalAmount).ToList();
                            break;
                        default:
                            break;
                    }

                    // A new search replaces this sorted list with the recycle-date order.
                    lsvRecivePay.ItemsSource = newlist;
                    lastHeader = column.Tag.ToString();
                }
            }
        }





        #endregion Events

        /// <summary>
        /// Space opens a closed drop-down. An open drop-down is closed by Space only while the
        /// customer search text is empty, so spaces can still be typed into the search box.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if(ucCustomer.txtSearchCuName.Text=="")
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
            else if (e.Key == Key.Enter)
            {
                // Enter moves focus to the next field instead of acting on the combo.
                GoToNextTab();
            }
        }

        /// <summary>
        /// Moves keyboard focus from the currently focused element to the next one in tab order.
        /// Nothing happens when no element has focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
