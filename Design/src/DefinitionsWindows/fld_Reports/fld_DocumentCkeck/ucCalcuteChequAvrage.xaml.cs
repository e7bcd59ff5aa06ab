/*
 * Lets the user enter cheques with due dates and amounts, then computes their amount-weighted
 * average due date from a chosen start date, along with interest figures for a range of monthly
 * rates. Edits in the grid reach CellEditEnding, which calls CalcuteDay to set the row's day
 * count; CalcuteDay then calls CalcuteTotalAmount to refresh the totals and rebuild the Average
 * summary. The grid's list is shared through lstChequ and is re-read from ItemsSource before each
 * change. Printing reads Average and AddPercent, so CalcuteTotalAmount must have run first.
 * Saving, editing and deleting go through InsertEditDeleteAverageChequ, then close this page and
 * open a fresh one in the mode set by TypePage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.Class;
using Design.Classes;
using Report.fld_Report;
using Report.SQLReport.Controls.fld_AverageChequ;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_DocumentCkeck
{
    public partial class ucCalcuteChequAvrage : UserControl
    {
        /// <summary>
        /// Summary passed to the print calls. Only CalcuteTotalAmount assigns it, so it stays null
        /// until at least one calculation has run with a start date set.
        /// </summary>
        private csChequHeadUp Average;
        /// <summary>
        /// Working copy of the grid's backing list. Most methods re-read it from
        /// grdAvrage.ItemsSource before using it, because loading a saved record replaces
        /// ItemsSource with a different list.
        /// </summary>
        private List<csChequAvrage> lstChequ = new List<csChequAvrage>();
        /// <summary>
        /// Used to read the next free number, both for display in new mode and when saving.
        /// </summary>
        private GetAverageChequ LoadOperation = new GetAverageChequ();
        /// <summary>
        /// Page mode chosen in the constructor and applied in UserControl_Loaded: 1 enters a new
        /// record, 2 edits a loaded one, and 3 shows a loaded one read-only.
        /// </summary>
        private int TypePage = 1;
        /// <summary>
        /// Key of the loaded record, filled by txtFishID_PreviewKeyDown or SearchFactor. Edit and
        /// delete send it, and it stays 0 while nothing has been loaded.
        /// </summary>
        private int AverageCheckID = 0;
        /// <summary>
        /// Value passed to GetPrintFile by both print drop-downs when they list their buttons.
        /// </summary>
        private int atf = 53;
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Defaults to new-entry mode. The grid is empty at this point, so AddNewRow takes its else
        /// branch and the page starts with one blank row.
        /// </summary>
        public ucCalcuteChequAvrage(int _TypePage = 1)
        {
            InitializeComponent();
            TypePage = _TypePage;
            AddNewRow();
        }

        /// <summary>
        /// Appends a blank cheque row. The grid's List gives no change notification, so the source
        /// is set to null and back to force the grid to redraw.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                if (grdAvrage.Items.Count > 0)
                {
                    // Reuses whatever list is bound, which may be a loaded record's list rather
                    // than the original field value.
                    lstChequ = grdAvrage.ItemsSource as List<csChequAvrage>;
                    lstChequ.Add(new csChequAvrage());
                    // Hides the visible flag on the row that was last before the append, so only
                    // the newest row keeps it shown.
                    lstChequ[lstChequ.Count - 2].visible = Visibility.Collapsed;
                    grdAvrage.ItemsSource = null;
                    grdAvrage.ItemsSource = lstChequ;
                    grdAvrage.SelectedIndex = grdAvrage.Items.Count - 1;
                    // The new row is selected and its amount is 0, so GoToNextCell cannot call
                    // AddNewRow again and the two methods do not recurse past this point.
                    GoToNextCell();
                }
                else
                {
                    lstChequ.Add(new csChequAvrage());
                    grdAvrage.ItemsSource = lstChequ;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stores a 1-based row number on each item as its row is created. Because every list
        /// change rebinds ItemsSource, the numbers are rebuilt after a delete; for example,
        /// removing the second of three rows makes the old third row number 2.
        /// </summary>
        private void grdAvrage_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            (e.Row.Item as csChequAvrage).Row = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Moves the edit caret one column to the right and wraps to the first column after the
        /// last one. On the day column of a completed row it adds a new row instead. The moves run
        /// through Dispatcher.BeginInvoke so they take effect after the grid finishes its current
        /// key or edit handling.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                // A row counts as complete only when its amount is positive and it has a due date;
                // the same test gates every add-row path in this control.
                if (grdAvrage.CurrentCell.Column == colDay
                    && (grdAvrage.SelectedItem as csChequAvrage).Amount > 0
                    && (grdAvrage.SelectedItem as csChequAvrage).CalendarDate.HasValue)
                {
                    AddNewRow();
                }
                else if (grdAvrage.CurrentCell.Column.DisplayIndex == grdAvrage.Columns.Count - 1)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Columns are found by DisplayIndex, the on-screen order, so reordering
                        // columns in the view changes the caret path.
                        grdAvrage.CurrentCell = new DataGridCellInfo(grdAvrage.SelectedItem,
                            grdAvrage.Columns.FirstOrDefault(w => w.DisplayIndex == 0));
                        grdAvrage.Focus();
                        grdAvrage.BeginEdit();
                    }));
                }
                else
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdAvrage.CurrentCell = new DataGridCellInfo(grdAvrage.SelectedItem,
                            grdAvrage.Columns.FirstOrDefault(w => w.DisplayIndex == grdAvrage.CurrentCell.Column.DisplayIndex + 1));
                        grdAvrage.Focus();
                        grdAvrage.BeginEdit();
                    }));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keyboard handling for the grid. Enter moves or adds rows, Escape drops an incomplete
        /// last row, and the numeric-pad plus key scales the amount by a thousand.
        /// </summary>
        private void grdAvrage_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every branch casts SelectedItem, so nothing is done without a selection.
                if (grdAvrage.SelectedItem == null)
                    return;

                if (e.Key == Key.Enter)
                {
                    // Enter on the add-row column of a complete row appends a row. e.Handled stays
                    // false here, so the grid's own Enter handling also runs.
                    if (grdAvrage.CurrentCell.Column == colAddRow
                        && (grdAvrage.SelectedItem as csChequAvrage).Amount > 0
                        && (grdAvrage.SelectedItem as csChequAvrage).CalendarDate.HasValue)
                    {
                        AddNewRow();
                    }
                    else if (grdAvrage.CurrentCell.Column == colDay
                        && (grdAvrage.SelectedItem as csChequAvrage).Amount > 0
                        && (grdAvrage.SelectedItem as csChequAvrage).CalendarDate.HasValue)
                    {
                        // AddNewRow already moves the caret once; the two further calls push it
                        // two more columns to the right.
                        AddNewRow();
                        GoToNextCell();
                        GoToNextCell();
                    }
                    else
                    {
                        GoToNextCell();
                        // Only this branch consumes Enter, which stops the grid's default move
                        // down a row from overriding the cell move queued above.
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Escape)
                {
                    lstChequ = grdAvrage.ItemsSource as List<csChequAvrage>;
                    // Checks only the last row, whichever row is selected. A row with a zero
                    // amount or no date is treated as unfinished and removed, but DeleteRow keeps
                    // at least one row.
                    if (lstChequ[lstChequ.Count - 1].Amount == 0 || !lstChequ[lstChequ.Count - 1].CalendarDate.HasValue)
                    {
                        grdAvrage.SelectedIndex = grdAvrage.Items.Count - 1;
                        DeleteRow();
                    }
                }
                else if (e.Key == Key.Add && grdAvrage.CurrentCell.Column == colAmount)
                {
                    csChequAvrage chequ = grdAvrage.CurrentCell.Item as csChequAvrage;
                    chequ.Amount = chequ.Amount * 1000;
                    TextBox amountBox = grdAvrage.CurrentCell.Column.GetCellContent(grdAvrage.CurrentCell.Item) as TextBox;
                    amountBox.Text = chequ.Amount.ToString();
                    amountBox.SelectionStart = amountBox.Text.Length;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds a row only when the selected row is complete, using the same test as the Enter key.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdAvrage.SelectedIndex > -1
                    && (grdAvrage.SelectedItem as csChequAvrage).Amount > 0
                    && (grdAvrage.SelectedItem as csChequAvrage).CalendarDate.HasValue)
                {
                    AddNewRow();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the selected row, then selects the last row. It never removes the only row, so
        /// the grid keeps at least one row.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdAvrage.SelectedIndex > -1 && grdAvrage.Items.Count > 1)
                {
                    lstChequ = grdAvrage.ItemsSource as List<csChequAvrage>;
                    lstChequ.Remove(lstChequ[grdAvrage.SelectedIndex]);
                    grdAvrage.ItemsSource = null;
                    grdAvrage.ItemsSource = lstChequ;
                    grdAvrage.SelectedIndex = lstChequ.Count - 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Computes the row's day count from the start date and then refreshes the totals. Rows
        /// without a due date or with a non-positive amount keep their previous day count.
        /// </summary>
        private void CalcuteDay(csChequAvrage Chequ)
        {
            try
            {
                // A missing start date is set to now, so that CalcuteTotalAmount, which returns
                // early without one, runs below.
                if (!dtpStartDate.SelectedDateTime.HasValue)
                    dtpStartDate.SelectedDateTime = DateTime.Now;

                if (Chequ.CalendarDate.HasValue && Chequ.Amount > 0)
                {
                    DateTime startDate = dtpStartDate.SelectedDateTime.Value.Date;
                    DateTime chequDate = Chequ.CalendarDate.Value.Date;
                    // Each year of difference counts as 365 days, and then the day-of-year gap is
                    // added. For example, a start on day 360 and a cheque on day 5 of the next
                    // year give 365 + (5 − 360) = 10.
                    Chequ.AvrageDay = (chequDate.Year - startDate.Year) * 365 + (chequDate.DayOfYear - startDate.DayOfYear);
                    // Cheques due before the start date count as 0 days, so they add to the total
                    // amount but not to the weighted day sum.
                    if (Chequ.AvrageDay < 0)
                        Chequ.AvrageDay = 0;

                    lstChequ = grdAvrage.ItemsSource as List<csChequAvrage>;
                    // Rebinding clears the selection, so the index is saved and restored to keep
                    // the caret on the edited row.
                    int selectedIndex = grdAvrage.SelectedIndex;
                    grdAvrage.ItemsSource = null;
                    grdAvrage.ItemsSource = lstChequ;
                    grdAvrage.SelectedIndex = selectedIndex;
                    CalcuteTotalAmount();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recomputes every figure shown below the grid from the bound list and rebuilds Average
        /// for printing. It does nothing until a start date is chosen.
        /// </summary>
        private void CalcuteTotalAmount()
        {
            try
            {
                if (!dtpStartDate.SelectedDateTime.HasValue)
                    return;

                lstChequ = grdAvrage.ItemsSource as List<csChequAvrage>;
                // The "#,##" format writes nothing for zero, so an empty grid leaves the total box
                // blank.
                txbTotalAmount.Text = lstChequ.Sum(s => s.Amount).ToString("#,##");

                IEnumerable<csChequAvrage> validCheques = lstChequ.Where(w => w.Amount >= 0 && w.AvrageDay >= 0);
                decimal totalAmount = validCheques.Sum(s => s.Amount);
                // Weighted average of the day counts, with the amounts as weights. For example,
                // 1,000 at 30 days and 3,000 at 10 days give (30,000 + 30,000) / 4,000 = 15. A
                // zero total divides by 1, so the average becomes 0 rather than throwing.
                decimal averageDays = validCheques.Sum(s => s.Amount * s.AvrageDay) / (totalAmount > 0 ? totalAmount : 1);
                txbAvrageDays.Text = averageDays.ToString("#.##");

                // Rounds the average to whole days, using banker's rounding for decimals (2.5
                // gives 2, 3.5 gives 4), and adds that to the start date.
                DateTime averageDate = dtpStartDate.SelectedDateTime.Value.Date.AddDays((int)Math.Round(averageDays));
                txbAvrageDate.Text = averageDate.ToShortDateString();
                grpAvrage.Header = " رأس " + txbAvrageDate.Text;

                // Each box applies a monthly rate to the average period as a fraction of 30 days.
                // At 1% with 15 days on 4,000, the result is 15 × 0.01 / 30 × 4,000 = 20. The
                // boxes keep their old text when the average or the total is zero.
                if (averageDays > 0 && totalAmount > 0)
                {
                    txb1.Text = (averageDays * 0.005m / 30 * totalAmount).ToString("#,##");
                    txb2.Text = (averageDays * 0.01m / 30 * totalAmount).ToString("#,##");
                    txb3.Text = (averageDays * 0.015m / 30 * totalAmount).ToString("#,##");
                    txb4.Text = (averageDays * 0.02m / 30 * totalAmount).ToString("#,##");
                    txb5.Text = (averageDays * 0.025m / 30 * totalAmount).ToString("#,##");
                    txb6.Text = (averageDays * 0.03m / 30 * totalAmount).ToString("#,##");
                    txb7.Text = (averageDays * 0.035m / 30 * totalAmount).ToString("#,##");
                    txb8.Text = (averageDays * 0.04m / 30 * totalAmount).ToString("#,##");
                    txb9.Text = (averageDays * 0.045m / 30 * totalAmount).ToString("#,##");
                    txb10.Text = (averageDays * 0.05m / 30 * totalAmount).ToString("#,##");
                    txb11.Text = (averageDays * 0.055m / 30 * totalAmount).ToString("#,##");

                    decimal percent;
                    // txb12 uses the user's own percent, for example 2 for 2%, and is skipped
                    // silently when the text is not a number.
                    if (decimal.TryParse(txtPercent.Text, out percent))
                        txb12.Text = (averageDays * (percent / 100) / 30 * totalAmount).ToString("#,##");
                }

                Average = new csChequHeadUp();
                Average.AvrageDate = averageDate;
                Average.AvrageDays = averageDays;
                // Sums every row without the filter applied above, so negative amounts count here
                // but not in the average.
                Average.TotalAmount = lstChequ.Sum(s => s.Amount);
                Average.HeadUpStartDate = dtpStartDate.SelectedDateTime;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteRow();
        }

        /// <summary>
        /// Runs after any cell edit. At this point the edited value may not yet be committed to the
        /// item, so the days are computed from what the item holds.
        /// </summary>
        private void grdAvrage_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                CalcuteDay(e.Row.Item as csChequAvrage);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recomputes only the custom-rate figure from the displayed totals without running
        /// CalcuteTotalAmount. It needs positive average days, total and percent; otherwise txb12
        /// is left as it is.
        /// </summary>
        private void txtPercent_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal averageDays, totalAmount, percent;
                // txbTotalAmount contains group separators; decimal.TryParse with its default
                // number style accepts them for the current culture.
                if (decimal.TryParse(txbAvrageDays.Text, out averageDays)
                    && decimal.TryParse(txbTotalAmount.Text, out totalAmount)
                    && decimal.TryParse(txtPercent.Text, out percent)
                    && averageDays > 0 && totalAmount > 0 && percent > 0)
                {
                    txb12.Text = (averageDays * (percent / 100) / 30 * totalAmount).ToString("#,##");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same calculation as the lost-focus handler, run when Enter is released in the percent
        /// box.
        /// </summary>
        private void txtPercent_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key != Key.Enter)
                    return;

                decimal averageDays, totalAmount, percent;
                if (decimal.TryParse(txbAvrageDays.Text, out averageDays)
                    && decimal.TryParse(txbTotalAmount.Text, out totalAmount)
                    && decimal.TryParse(txtPercent.Text, out percent)
                    && averageDays > 0 && totalAmount > 0 && percent > 0)
                {
                    txb12.Text = (averageDays * (percent / 100) / 30 * totalAmount).ToString("#,##");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves focus into a date picker as soon as it loads, so an edited date cell can be typed
        /// into at once.
        /// </summary>
        private void dtpCalendar_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender != null)
                (sender as AsanDatePicker).Focus();
        }

        /// <summary>
        /// Rebuilds the print drop-down with one button per entry from GetPrintFile and wires each
        /// button to a plain print. Clearing first prevents duplicate buttons if Loaded fires
        /// again.
        /// </summary>
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> printFiles = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint printFile in printFiles)
                    stpPrint.Children.Add(printFile.pButton);
                foreach (object child in stpPrint.Children)
                    (child as Button).Click += ucCalcuteChequAvrage_Click;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Edit-mode print. It checks access, saves the edit through EditAverageChequ, and then
        /// prints. When the edit succeeds, this page is closed and replaced before the print call
        /// runs.
        /// </summary>
        private void ucCalcuteChequAvrageEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(404, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                EditAverageChequ();
                // Sets the current thread's culture to PersianCulture, presumably so the report
                // formats dates and numbers in it; the culture stays set after this handler
                // returns.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();

                if (grdAvrage.Items.Count > 0)
                {
                    // The clicked button's Tag holds the report file passed to the print
                    // preparation.
                    string reportFile = (sender as Button).Tag.ToString();
                    new csPrintPrepare().CalcuteChequAvragePrint(reportFile, SharedClassStatic.USID, ToolTip?.ToString(), Average, AddPercent(), grdAvrage.ItemsSource as List<csChequAvrage>);
                    new ClassSettings().SaveLog(600, 0, null, null, dtpStartDate.SelectedDateTime, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Plain print, also reached from splbtnPrint_Click, splbtnEditPrint_Click_1 and the print
        /// shortcut with a null event argument, which this handler does not read. It prints only
        /// when the first row has a positive amount.
        /// </summary>
        private void ucCalcuteChequAvrage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(404, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();

                if (grdAvrage.Items.Count > 0 && (grdAvrage.ItemsSource as List<csChequAvrage>).FirstOrDefault().Amount > 0)
                {
                    // int.Parse throws on a blank or non-numeric number box; the catch below
                    // reports that.
                    Average.AverageNumber = int.Parse(txtFishID.Text);
                    Average.CustomerName = txtCustomerName.Text;
                    string reportFile = (sender as Button).Tag.ToString();
                    new csPrintPrepare().CalcuteChequAvragePrint(reportFile, SharedClassStatic.USID, ToolTip?.ToString(), Average, AddPercent(), grdAvrage.ItemsSource as List<csChequAvrage>);
                    new ClassSettings().SaveLog(600, Average.AverageNumber, Average.AverageNumber, null, dtpStartDate.SelectedDateTime, null, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first report in its
        /// drop-down, if any.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StackPanel printButtons = splbtnPrint.DropDownContent as StackPanel;
                if (printButtons.Children.Count > 0)
                {
                    Button firstButton = printButtons.Children[0] as Button;
                    ucCalcuteChequAvrage_Click(firstButton, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the rate table sent to the report: eleven fixed rates from 0.5% to 5.5% in steps
        /// of 0.5, plus the custom percent if it parses. Unlike CalcuteTotalAmount, only cheques
        /// with a positive amount and positive days count here, so a cheque due on or before the
        /// start date is left out of these printed figures.
        /// </summary>
        private List<csPercent> AddPercent()
        {
            List<csPercent> percents = new List<csPercent>();
            IEnumerable<csChequAvrage> validCheques = lstChequ.Where(w => w.Amount > 0 && w.AvrageDay > 0);
            decimal totalAmount = validCheques.Sum(s => s.Amount);
            decimal averageDays = validCheques.Sum(s => s.Amount * s.AvrageDay) / (totalAmount > 0 ? totalAmount : 1);

            percents.Add(new csPercent { ProfitPercent = 0.5, AmountPercent = averageDays * 0.005m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 1, AmountPercent = averageDays * 0.01m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 1.5, AmountPercent = averageDays * 0.015m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 2, AmountPercent = averageDays * 0.02m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 2.5, AmountPercent = averageDays * 0.025m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 3, AmountPercent = averageDays * 0.03m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 3.5, AmountPercent = averageDays * 0.035m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 4, AmountPercent = averageDays * 0.04m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 4.5, AmountPercent = averageDays * 0.045m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 5, AmountPercent = averageDays * 0.05m / 30 * totalAmount });
            percents.Add(new csPercent { ProfitPercent = 5.5, AmountPercent = averageDays * 0.055m / 30 * totalAmount });

            decimal percent;
            if (decimal.TryParse(txtPercent.Text, out percent))
            {
                // The custom percent is parsed again as double because ProfitPercent is a double,
                // while the amount uses the decimal value.
                percents.Add(new csPercent { ProfitPercent = double.Parse(txtPercent.Text), AmountPercent = averageDays * (percent / 100) / 30 * totalAmount });
            }
            return percents;
        }

        /// <summary>
        /// Button handler for save; any result from SaveAverageChequ is ignored.
        /// </summary>
        private void btnSaveNext_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveAverageChequ();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Validates and inserts the grid as a new record. On success it logs, confirms, closes
        /// this page and opens a new blank page in new-entry mode.
        /// </summary>
        private int SaveAverageChequ()
        {
            try
            {
                if (!dtpStartDate.SelectedDateTime.HasValue)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSucsesful", "تاریخی که راس چک را بر اساس آن محاسبه می کنیم انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return 0;
                }

                // Every row, including a trailing blank row, must have a due date before anything
                // is saved.
                foreach (object item in grdAvrage.Items)
                {
                    if (!(item as csChequAvrage).CalendarDate.HasValue)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید تاریخ سررسید چک انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return 0;
                    }
                }

                // Takes the number from GetMaxNumber at save time instead of reading txtFishID,
                // formatting it with "#.##" before parsing it as an int.
                int number = int.Parse(LoadOperation.GetMaxNumber().ToString("#.##"));
                RasChequ rasChequ = new RasChequ();
                rasChequ.RasChequ_DateSet = DateTime.Now;
                rasChequ.RasChequ_Number = number;
                rasChequ.RasChequ_Person = txtCustomerName.Text;
                rasChequ.RasChequ_USID = SharedClassStatic.USID;
                rasChequ.RasChequ_DateRas = dtpStartDate.SelectedDateTime;

                int result = new InsertEditDeleteAverageChequ().InsertAverageChequ(rasChequ, grdAvrage.ItemsSource as List<csChequAvrage>);
                if (result > 0)
                {
                    new ClassSettings().SaveLog(714, number, number, null, null, null, null);
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSucsesful", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    StaticVariable.mainWindows.closeWin(this, true);
                    ucCalcuteChequAvrage newPage = new ucCalcuteChequAvrage(1);
                    StaticVariable.mainWindows.openWindowModel(newPage);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return 0;
        }

        /// <summary>
        /// Saves the grid over the loaded record, identified by AverageCheckID, after an access
        /// check and the same start-date check as saving. On success it logs and reopens the page
        /// in edit mode.
        /// </summary>
        private int EditAverageChequ()
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(674, null))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return 0;
                }

                if (!dtpStartDate.SelectedDateTime.HasValue)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSucsesful", "تاریخی که راس چک را بر اساس آن محاسبه می کنیم انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return 0;
                }

                // ItemsSource is set from the constructor onward, so this check matters only if
                // the grid was unbound.
                if (grdAvrage.ItemsSource == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSucsesful", "برای ذخیره باید حداقل یک چک را انتخاب کرد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return 0;
                }

                RasChequ rasChequ = new RasChequ();
                rasChequ.RasChequ_DateSet = DateTime.Now;
                // The record number is read back from the number box, which throws if the box is
                // blank; the catch below handles that.
                rasChequ.RasChequ_Number = int.Parse(txtFishID.Text);
                rasChequ.RasChequ_Person = txtCustomerName.Text;
                rasChequ.RasChequ_USID = SharedClassStatic.USID;
                rasChequ.RasChequ_DateRas = dtpStartDate.SelectedDateTime;

                bool edited = new InsertEditDeleteAverageChequ().EditAverageChequ(rasChequ, grdAvrage.ItemsSource as List<csChequAvrage>, AverageCheckID);
                if (edited)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSucsesful", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Average is used here, so the totals must have been calculated, for example
                    // by loading the record, before an edit succeeds.
                    Average.AverageNumber = int.Parse(txtFishID.Text);
                    Average.CustomerName = txtCustomerName.Text;
                    new ClassSettings().SaveLog(820, Average.AverageNumber, Average.AverageNumber, null, null, null, null);
                    StaticVariable.mainWindows.closeWin(this, true);
                    ucCalcuteChequAvrage newPage = new ucCalcuteChequAvrage(2);
                    StaticVariable.mainWindows.openWindowModel(newPage);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return 0;
        }

        /// <summary>
        /// Applies the page mode. New mode shows the next number read-only and defaults the start
        /// date to now. Edit mode hides save. View mode hides every saving button and makes the
        /// grid read-only. Search is hidden only in new mode.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                shortcutKey();
                if (TypePage == 1)
                {
                    txtFishID.Text = LoadOperation.GetMaxNumber().ToString("#.##");
                    txtFishID.IsReadOnly = true;
                    btnDelete.Visibility = Visibility.Collapsed;
                    btnEdit.Visibility = Visibility.Collapsed;
                    splbtnEditPrint.Visibility = Visibility.Collapsed;
                    dtpStartDate.SelectedDateTime = DateTime.Now;
                    txtCustomerName.Focus();
                    btnSearch.Visibility = Visibility.Collapsed;
                }
                else if (TypePage == 2)
                {
                    btnSaveNext.Visibility = Visibility.Collapsed;
                    txtFishID.Focus();
                }
                else if (TypePage == 3)
                {
                    btnDelete.Visibility = Visibility.Collapsed;
                    btnEdit.Visibility = Visibility.Collapsed;
                    splbtnEditPrint.Visibility = Visibility.Collapsed;
                    txtFishID.Focus();
                    btnSaveNext.Visibility = Visibility.Collapsed;
                    grdAvrage.IsReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deletes the loaded record by AverageCheckID without asking; the shortcut path asks
        /// first. On success it reopens the page in edit mode.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool deleted = new InsertEditDeleteAverageChequ().DeleteAverageChequ(AverageCheckID);
                if (deleted)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSucsesful", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    StaticVariable.mainWindows.closeWin(this, true);
                    ucCalcuteChequAvrage newPage = new ucCalcuteChequAvrage(2);
                    StaticVariable.mainWindows.openWindowModel(newPage);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same as splbtnPrint_Loaded, but its buttons route to the edit-and-print handler.
        /// </summary>
        private void splbtnEditPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpEditPrint.Children.Clear();
                List<csReportFilePrint> printFiles = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint printFile in printFiles)
                    stpEditPrint.Children.Add(printFile.pButton);
                foreach (object child in stpEditPrint.Children)
                    (child as Button).Click += ucCalcuteChequAvrageEdit_Click;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reads its first button from splbtnPrint's drop-down and runs the plain print, so it does
        /// not save an edit first.
        /// </summary>
        private void splbtnEditPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                StackPanel printButtons = splbtnPrint.DropDownContent as StackPanel;
                if (printButtons.Children.Count > 0)
                {
                    Button firstButton = printButtons.Children[0] as Button;
                    ucCalcuteChequAvrage_Click(firstButton, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EditAverageChequ();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// In edit and view modes, Enter in the number box loads that record by number, passing 0
        /// as the last argument. It then replaces the grid's list and recalculates the totals so
        /// that Average is ready for printing or editing.
        /// </summary>
        private void txtFishID_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((TypePage == 2 || TypePage == 3) && txtFishID.Text != "" && e.Key == Key.Enter)
                {
                    int averageId = 0;
                    string customerName = "";
                    decimal number;
                    DateTime? startDate;
                    List<csChequAvrage> cheques = new GetAverageChequ().LoadAverageChequDetail(int.Parse(txtFishID.Text), out customerName, out startDate, out averageId, out number, 0);
                    txtCustomerName.Text = customerName;
                    dtpStartDate.SelectedDateTime = startDate;
                    AverageCheckID = averageId;
                    grdAvrage.ItemsSource = null;
                    grdAvrage.ItemsSource = cheques;
                    CalcuteTotalAmount();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the report search in a modal window with this page's font. A nonzero
        /// AverageIDChequ after it closes means a record was picked, and that record is then loaded
        /// by key, with 0 passed for the number.
        /// </summary>
        private void SearchFactor()
        {
            try
            {
                UcReportAverageChequ searchControl = new UcReportAverageChequ();
                Window searchWindow = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                searchWindow.FontFamily = FontFamily;
                searchWindow.FontSize = FontSize;
                searchWindow.Content = searchControl;
                searchWindow.ShowDialog();

                if (searchControl.AverageIDChequ != 0)
                {
                    int averageId = 0;
                    string customerName = "";
                    decimal number;
                    DateTime? startDate;
                    List<csChequAvrage> cheques = new GetAverageChequ().LoadAverageChequDetail(0, out customerName, out startDate, out averageId, out number, searchControl.AverageIDChequ);
                    txtCustomerName.Text = customerName;
                    dtpStartDate.SelectedDateTime = startDate;
                    AverageCheckID = averageId;
                    // Shows the loaded record's number, since it was not typed in.
                    txtFishID.Text = number.ToString("#.##");
                    grdAvrage.ItemsSource = null;
                    grdAvrage.ItemsSource = cheques;
                    CalcuteTotalAmount();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prefills a cell being edited from the second-to-last item, which is the row above when
        /// the last row is the one edited. It only fills empty values: a numeric serial is
        /// incremented (1041 becomes 1042), and the date or amount is copied. Column positions come
        /// from the Columns collection, not display order.
        /// </summary>
        private void grdAvrage_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (grdAvrage.Items.Count <= 1)
                    return;

                // Always the item before the last, whichever row is being edited.
                csChequAvrage previous = grdAvrage.Items[grdAvrage.Items.Count - 2] as csChequAvrage;
                csChequAvrage current = grdAvrage.CurrentItem as csChequAvrage;

                switch (grdAvrage.Columns.IndexOf(grdAvrage.CurrentCell.Column))
                {
                    case 2:
                        long serial;
                        if (long.TryParse(previous.Serial, out serial))
                        {
                            if (string.IsNullOrEmpty(current.Serial))
                                current.Serial = (serial + 1).ToString();
                        }
                        break;
                    case 3:
                        if (!current.CalendarDate.HasValue)
                            current.CalendarDate = previous.CalendarDate;
                        break;
                    case 4:
                        if (current.Amount == 0)
                            current.Amount = previous.Amount;
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows the configured shortcut keys beside the matching buttons.
        /// </summary>
        private void shortcutKey()
        {
            txbEdit.Text = KeyboardShortcut.PKEditClose;
            txbEditPrint.Text = KeyboardShortcut.PKPrint;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
        }

        /// <summary>
        /// Maps the pressed key through KeyboardShortcut, which sets KeyOperation, and runs the
        /// matching action. Edit, delete and save ask for a Yes first; print runs at once with the
        /// first report in the print drop-down.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.EditClose:
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا ویرایش انجام شود ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            EditAverageChequ();
                        }
                        break;
                    case KeyOperationM.Print:
                        StackPanel printButtons = splbtnPrint.DropDownContent as StackPanel;
                        if (printButtons.Children.Count > 0)
                        {
                            Button firstButton = printButtons.Children[0] as Button;
                            ucCalcuteChequAvrage_Click(firstButton, null);
                        }
                        break;
                    case KeyOperationM.Delete:
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا حذف انجام شود ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            btnDelete_Click(sender, null);
                        }
                        break;
                    case KeyOperationM.SaveNext:
                        if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا ذخیره انجام شود ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            SaveAverageChequ();
                        }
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
