/*
 * Shows a paged list of journal document headers filtered by account coding, person, user,
 * cost-centre entry, date and time range and description, and keeps two separate row-selection
 * sets with debit, credit and remainder totals. Setup in loadForm binds the paging command and
 * runs the first query, and every later search, page change or shortcut goes through
 * AllJournalCardex. AllJournalCardex rebinds the grid and calls LoadMark, which re-ticks saved
 * marks in the first set and primes IsSelect1. The checkbox handlers use IsSelect1 and IsSelect2
 * to skip the Checked events that rebinding raises. Marks are saved and loaded per set, and
 * printing sends either all filtered rows or only second-set rows.
 */
namespace Report.SQLReport.Controls.Jurnals
{
    using AccountingDataContext;
    using Microsoft.Windows.Controls;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DevExpress.Xpf.Grid;
    using System.Windows.Controls.Primitives;
    using SharedDLL;
    using SharedDLL.GartevelMessageBox;
    using Microsoft.Win32;
    using SharedDLL.fld_Control;
    using SharedDLL.GetFromSharedDLL;
    using SharedDLL.fld_ControlClass.classes;
    using SharedDLL.fld_ControlClass;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using SharedDLL.fld_ControlClass.fld_AccountDocument;
    using Report.SQLReport.Classess;
    using System.Data;
    using System.Security.Cryptography;




    public partial class ucJournal : UserControl
    {

        /// <summary>
        /// Host object that must expose a public loadAccountingDocumentConfirm method;
        /// btnShowDocument_Click_1 finds it by reflection, and while it is null the show-document
        /// button does nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Command handed to ucPaging and bound on this control, so a page change in the pager
        /// reruns the query through OnChangeIndexCommandHandler.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        
        /// <summary>
        /// Translator used for every message box; each call passes a resource key and a built-in
        /// fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Report group key passed to GetPrintFile to build the print buttons.
        /// </summary>
        private int atf = 34;

        /// <summary>
        /// Rows of the page last returned by the query. LoadMark copies it into a new list, so
        /// after binding, grdJournal.ItemsSource is not this instance.
        /// </summary>
        List<csJornalCardex> lstJornalCardexResult = new List<csJornalCardex>();
        /// <summary>
        /// Loads and saves mark lists. The first selection set uses key 13 and the second uses key
        /// 14.
        /// </summary>
        GetReportLoad LoadOperationSelect = new GetReportLoad();

        /// <summary>
        /// Count of Checked events still to skip for the first set. LoadMark and
        /// MenuSelectMark1_Click_1 set it, and updateTotal1 lowers it.
        /// </summary>
        int IsSelect1 = 0;
        /// <summary>
        /// Same counter for the second set. It is set only by MenuSelectMark2_Click_1.
        /// </summary>
        int IsSelect2 = 0;
        public ucJournal()
        {
            this.InitializeComponent();

            // Insert code required on object creation below this point.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucJournal));
            // The first query runs here, during construction, before the control is loaded.
            loadForm();
        }

        /// <summary>
        /// Order matters. Grid settings load before ColumnVisibility removes columns, and
        /// PagingInitial runs the first query before SetFloatlist fills cmbFloatCode. At that point
        /// its SelectedIndex is -1, so the first page has no cost-centre filter.
        /// </summary>
        private void loadForm()
        {
            // A failure in any step skips the steps after it, and nothing is reported here, unlike
            // the other handlers, which pass exceptions to ClassExceptions.
            try
            {
                if (new ClassUserOptions().CheckOption_BooleanValue(452) == true)
                {
                    stpTime.Visibility = Visibility.Visible;
                }

                // Restores the saved column layout under key 51. btnView_Click_1 and
                // Expander_Collapsed_1 write to the same key.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdJournal.Columns.ToList<GridColumn>(), 51);

                LoadUser();
                PagingInitial();

                SetFloatlist();
                ColumnVisibility();
            }
            catch (Exception ex)
            {
                return;
            }

        }

        /// <summary>
        /// Removes the columns instead of hiding them, so later SaveGridSetting calls, which read
        /// grdJournal.Columns, no longer include them.
        /// </summary>
        private void ColumnVisibility()
        {
            try
            {
                #region حذف ستون تفصیلی مانده حساب در صورتیکه کاربر از این قابلیت استفاده نمیکند
                // With user option 22 off, the debit, credit and remainder columns and all their
                // total text blocks go away for the life of this control.
                if (new ClassUserOptions().UserOption_boolValue(22) == false)
                {
                    grdJournal.Columns.Remove(colBes);
                    grdJournal.Columns.Remove(colRemain);
                    grdJournal.Columns.Remove(colBed);
                    txbBedehkar.Visibility = Visibility.Collapsed;
                    txbBestankar.Visibility = Visibility.Collapsed;
                    txbtotalBedehkar1.Visibility = Visibility.Collapsed;
                    txbtotalBestankar1.Visibility = Visibility.Collapsed;
                    txbtotalBedehkar2.Visibility = Visibility.Collapsed;
                    txbtotalBestankar2.Visibility = Visibility.Collapsed;
                    txbtotalRemain1.Visibility = Visibility.Collapsed;
                    txbtotalRemain2.Visibility = Visibility.Collapsed;
                }
                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }
        //پر کردن کمبو نام کاربران
        void LoadUser()
        {
            try
            {
                // The placeholder added at index 0 has Tag 0. AllJournalCardex filters by user
                // only when SelectedIndex > 0 and parses the chosen item's Tag as an int.
                List<ComboBoxItem> lstuser = new LoadComboBoxes().LoadUsers();
                lstuser.Insert(0, new ComboBoxItem { Content = "انتخاب کنید", Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstuser;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }
        /// <summary>
        /// The placeholder entry has floatCodeID 0 and sits at index 0. When it is selected, the
        /// query gets a null ID and an empty title, and the print header gets a null title.
        /// </summary>
        public void SetFloatlist()
        {
            try
            {
                {
                    List<csFloatCode> lstFloatCode = new List<csFloatCode>();
                    lstFloatCode.Add(new csFloatCode() { floatCodeID = 0, floatCodeTitle = "انتخاب کنید..." });
                    lstFloatCode.AddRange(new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListOffloatCode().ToList());

                    cmbFloatCode.ItemsSource = lstFloatCode;
                    cmbFloatCode.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }


        #region Paging
        /// <summary>
        /// Wires the pager to this control and fills TotalCount from the first query. Exceptions
        /// here are swallowed without a report.
        /// </summary>
        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding commandBinding = new CommandBinding(this.changedIndex);
                commandBinding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(commandBinding);

                // The query reads the page from ucPaging.PageIndex and PageSize, not from the
                // numbers passed in.
                ucPaging.TotalCount = AllJournalCardex(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs when the pager raises changedIndex. It reloads the page the pager now shows and
        /// stores the returned count back into TotalCount.
        /// </summary>
        void OnChangeIndexCommandHandler(Object sender, ExecutedRoutedEventArgs e)
        {
            int startindex = ucPaging.PageIndex;
            int Rowcount = ucPaging.PageSize;
            ucPaging.TotalCount = AllJournalCardex(startindex, Rowcount);
        }

        /// <summary>
        /// Reads every filter control, fetches one page of headers, binds it and re-applies saved
        /// marks. It returns the count given by the query's out parameter, which callers store in
        /// ucPaging.TotalCount. It returns 0 when the date check fails and the grid keeps its old
        /// rows. On an exception it reports the error and returns whatever res holds at that point.
        /// </summary>
        int AllJournalCardex(int StartIndex, int RowCount)
        {
            int res = 0;
            decimal totaldebtor, totalCreditor;
            try
            {
                #region Filters
                int AccountingCode = 0;
                switch (cmbAccount.SelectedIndex)
                {
                    case 0:
                        break;
                    case 1:
                        AccountingCode = 1;
                        break;
                    case 2:
                        AccountingCode = 3;
                        break;
                    case 3:
                        AccountingCode = 5;
                        break;
                    case 4:
                        AccountingCode = 10;
                        break;
                    case 5:
                        AccountingCode = 14;
                        break;

                }

                DateTime StartDate;
                // With no start date the range opens at 1800-01-01 00:00. With no end date it runs
                // to the same day one hundred years ahead at 23:59:59. With no times the range
                // covers whole days, for example 00:00:00 to 23:59:59. The query takes the picked
                // dates, and the time of day of these values only for a picked time.
                DateTime SDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // Only the hour and minute come from the time picker, so seconds are always 0.
                // With tpkStart at 08:30, StartDate has the time 08:30:00.
                StartDate = new DateTime(SDate.Year, SDate.Month, SDate.Day, tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                DateTime EndDate;
                DateTime EDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                // With tpkEnd at 17:45, EndDate has the time 17:45:59, so the whole last minute is
                // included.
                EndDate = new DateTime(EDate.Year, EDate.Month, EDate.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);

                // Only calendar days are compared here. A start time later than the end time on
                // the same day passes this check.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                totaldebtor = totalCreditor = 0;
                csFloatCode floatCode = null;
                int? intNull = null;
                long? longNull = null;

                // The person filter applies only when cmbSearchPeopel is past its first item.
                // cmbSearchPeopel_DropDownClosed keeps the index at 1 only for a chosen customer
                // with a positive ID. Collapsing that combo does not change its index.
                var customer = cmbSearchPeopel.SelectedIndex > 0 ? new int?(CustomerFrm.CustomerCode.Customer_ID) : null;

                // Each optional filter is null when its combo is on index 0 or below. Times are
                // sent only when their picker has a value. The out parameters return the row count
                // and the debit and credit totals.
                this.lstJornalCardexResult = new ClassFillMyForm().GetAcountDocumentHeader(
                       SharedDLL.SharedClassStatic.USID,
                       customer,
                       cmbAccountingCode.SelectedIndex > 0 ? ucAccount.SelectCoding.Coding : longNull,
                       cmbUsers.SelectedIndex > 0 ? Int32.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : intNull,
                       dtpStart.SelectedDateTime,
                       dtpEnd.SelectedDateTime,
                       null, null,
                       intNull, tpkStart.Value.HasValue ? StartDate.TimeOfDay : (TimeSpan?)null, tpkEnd.Value.HasValue ? EndDate.TimeOfDay : (TimeSpan?)null, (cmbFloatCode.SelectedIndex > 0) ? ((cmbFloatCode.SelectedItem as csFloatCode).floatCodeID) : intNull, cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle : "",
                       chkSummeryDocumentIdCodingRepeat.IsChecked == true,
                       //SearchValue
                       txtDescription.Text,
                       ucPaging.PageIndex, ucPaging.PageSize, out res, out totaldebtor, out totalCreditor);
                #endregion


                grdJournal.ItemsSource = null;
                grdJournal.ItemsSource = this.lstJornalCardexResult;
                // LoadMark runs after binding, because it reads the list back from
                // grdJournal.ItemsSource.
                LoadMark();

                // Format "0,##" gives whole numbers with group separators, so 1234567 shows as
                // 1,234,567 in a culture that uses commas.
                txbBedehkar.Text = totaldebtor.ToString("0,##");
                txbBestankar.Text = totalCreditor.ToString("0,##");
                // Totals for selected rows are blanked for the new page. The visibility of
                // grdSumRow1 and grdSumRow2 is left as it was.
                txbtotalBedehkar1.Text = txbtotalBedehkar2.Text = txbtotalBestankar1.Text = txbtotalBestankar2.Text =
                    txbtotalRemain1.Text = txbtotalRemain2.Text = "";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return res;
            }
            return res;
        }
        #endregion

        /// <summary>
        /// Saves the column layout, then moves the pager back to the first page before querying.
        /// Without that reset, the query would fetch whatever page ucPaging still points to.
        /// </summary>
        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid csSett = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
                csSett.SaveGridSetting(grdJournal.Columns.ToList<GridColumn>(), 51);
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = AllJournalCardex(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        private void btnShowDocument_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Window fr = frmPass as Window;
                // With no row selected this cast gives null and the property access throws, which
                // the catch reports.
                int AccountingID = (grdJournal.SelectedItem as csJornalCardex).AccountingID;
                if (frmPass != null)
                {
                    MethodInfo mi = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");

                    if (mi != null)
                    {
                        // Arguments are the document ID, true and false, in the order the host
                        // method expects. Its return value becomes the content of a modal window.
                        object uc = mi.Invoke(frmPass, new object[] { Convert.ToInt32(AccountingID) , true, false});
                        Window fx = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = uc };
                        fx.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Collapsing the expander stores the current column layout under the same key that
        /// loadForm reads.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid csSett = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
            csSett.SaveGridSetting(grdJournal.Columns.ToList<GridColumn>(), 51);
        }

        /// <summary>
        /// Second-set counterpart of updateTotal1. After MenuSelectMark2_Click_1, IsSelect2 holds
        /// the ticked count plus one, so only a tick made after the rebinding events marks the
        /// selected row.
        /// </summary>
        private void chkSelect2_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsSelect2 > 0) IsSelect2 = --IsSelect2;

                //کنترل وقوع ایندکسمریک مقدار خالی
                if (IsSelect2 == 0)
                    (grdJournal.SelectedItem as csJornalCardex).selectrow2 = true;

                grdSumRow2.Visibility = Visibility.Visible;
                // Sums are recomputed over the whole bound list, not just the row that changed.
                // With ticked rows of debit 1000 and 250 and credit 0 and 400, the totals are 1250
                // and 400 and the remainder is 850.
                decimal TotalBed = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow2 == true)
                    .Sum(s => s.Debtor) ?? 0;
                decimal TotalBest = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow2 == true)
                    .Sum(s => s.Creditor) ?? 0;
                decimal RemainTotal = TotalBed - TotalBest;

                txbtotalBedehkar2.Text = TotalBed.ToString("0,##");
                txbtotalBestankar2.Text = TotalBest.ToString("0,##");
                txbtotalRemain2.Text = RemainTotal.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        private void chkSelect2_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the flag only on the grid's selected row, so the unchecked box is taken
                // to belong to that row.
                if (grdJournal.SelectedItem != null)
                    (grdJournal.SelectedItem as csJornalCardex).selectrow2 = false;

                // The second sum row hides once no row in the set is ticked. The totals are still
                // rewritten, and they become 0.
                if ((grdJournal.ItemsSource as List<csJornalCardex>).Any(a => a.selectrow2) == false)
                {
                    grdSumRow2.Visibility = Visibility.Collapsed;
                }
                decimal TotalBed = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow2 == true)
                    .Sum(s => s.Debtor) ?? 0;
                decimal TotalBest = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow2 == true)
                    .Sum(s => s.Creditor) ?? 0;
                decimal RemainTotal = TotalBed - TotalBest;

                txbtotalBedehkar2.Text = TotalBed.ToString("0,##");
                txbtotalBestankar2.Text = TotalBest.ToString("0,##");
                txbtotalRemain2.Text = RemainTotal.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        /// <summary>
        /// Handles a tick in the first set and refreshes its totals.
        /// </summary>
        void updateTotal1()
        {
            try
            {
                // After LoadMark, IsSelect1 is the number of rows it ticked on the page plus one.
                // With 3 ticked rows it starts at 4; the three Checked events from rebinding bring
                // it to 1, and the user's next tick brings it to 0 and marks the selected row.
                if (IsSelect1 > 0) IsSelect1 = --IsSelect1;

                //کنترل وقوع ایندکسمریک مقدار خالی
                if (IsSelect1 == 0 && grdJournal.SelectedItem != null)
                    (grdJournal.SelectedItem as csJornalCardex).selectrow1 = true;
                // Forces a layout pass so the grid shows the changed flag before the totals are
                // read.
                grdJournal.UpdateLayout();

                grdSumRow1.Visibility = Visibility.Visible;

                // Nullable Sum skips rows whose Debtor or Creditor is null, so those rows count as
                // zero.
                decimal TotalBed = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow1 == true)
                    .Sum(s => s.Debtor) ?? 0;
                decimal TotalBest = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow1 == true)
                    .Sum(s => s.Creditor) ?? 0;
                decimal RemainTotal = TotalBed - TotalBest;

                txbtotalBedehkar1.Text = TotalBed.ToString("0,##");
                txbtotalBestankar1.Text = TotalBest.ToString("0,##");
                txbtotalRemain1.Text = RemainTotal.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// First-set counterpart of chkSelect2_Unchecked_1. It untick the selected row, hides
        /// grdSumRow1 when nothing is left ticked, and recomputes.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdJournal.SelectedItem != null)
                    (grdJournal.SelectedItem as csJornalCardex).selectrow1 = false;

                if ((grdJournal.ItemsSource as List<csJornalCardex>).Any(a => a.selectrow1) == false)
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                decimal TotalBed = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow1 == true)
                    .Sum(s => s.Debtor) ?? 0;
                decimal TotalBest = (grdJournal.ItemsSource as List<csJornalCardex>).Where(w => w.selectrow1 == true)
                    .Sum(s => s.Creditor) ?? 0;
                decimal RemainTotal = TotalBed - TotalBest;

                txbtotalBedehkar1.Text = TotalBed.ToString("0,##");
                txbtotalBestankar1.Text = TotalBest.ToString("0,##");
                txbtotalRemain1.Text = RemainTotal.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        private void MenuSaveMark1_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only rows ticked in the first set on the current page are saved, identified by
                // AccountingID converted to long.
                List<long> CurrentSelected = (grdJournal.ItemsSource as List<csJornalCardex>)
               .Where(w => w.selectrow1 == true)
               .Select(w => Convert.ToInt64(w.AccountingID)).ToList();

                // The IDs of every row on the page go to SaveMarks as an extra argument. The
                // second-set save passes no such list.
                List<long> tempList = (grdJournal.ItemsSource as List<csJornalCardex>)
               .Select(w => Convert.ToInt64(w.AccountingID)).ToList();


                var res = LoadOperationSelect.SaveMarks(CurrentSelected, 0, 13, SharedClassStatic.USID, tempList);

                // Only success shows a message. A false result ends here with no feedback.
                if (res == true)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"),
                    Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Same steps as LoadMark, run on demand. Matching marks are ticked and existing ticks are
        /// never cleared, so re-running only adds ticks.
        /// </summary>
        private void MenuSelectMark1_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csJornalCardex> lst = (grdJournal.ItemsSource as List<csJornalCardex>).ToList();
                List<MarkDetail> marklist = LoadOperationSelect.LoadMarks(0, 13, SharedClassStatic.USID);
                foreach (csJornalCardex item in lst)
                {
                    // A row matches when a mark's MarkDetail_DocumentCodeID equals the row's
                    // AccountingID.
                    if (marklist.Any(w => w.MarkDetail_DocumentCodeID == item.AccountingID))
                        item.selectrow1 = true;
                }
                grdJournal.ItemsSource = null;
                grdJournal.ItemsSource = lst;
                // The count plus one lets updateTotal1 skip the Checked events raised by the
                // rebinding just above.
                IsSelect1 = lst.Count(w => w.selectrow1) + 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Has no try block, so any failure here goes to the catch in AllJournalCardex. It needs
        /// grdJournal.ItemsSource to hold a List of csJornalCardex.
        /// </summary>
        void LoadMark()
        {
            List<csJornalCardex> lst = (grdJournal.ItemsSource as List<csJornalCardex>).ToList();
            List<MarkDetail> marklist = LoadOperationSelect.LoadMarks(0, 13, SharedClassStatic.USID);

            foreach (csJornalCardex item in lst)
            {
                if (marklist.Any(w => w.MarkDetail_DocumentCodeID == item.AccountingID))
                    item.selectrow1 = true;
            }
            grdJournal.ItemsSource = null;
            grdJournal.ItemsSource = lst;
            IsSelect1 = lst.Count(w => w.selectrow1) + 1;
        }

        /// <summary>
        /// Saves only rows ticked in the second set, under key 14.
        /// </summary>
        private void MenuSaveMark2_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<long> CurrentSelected = (grdJournal.ItemsSource as List<csJornalCardex>)
               .Where(w => w.selectrow2 == true)
               .Select(w => Convert.ToInt64(w.AccountingID)).ToList();

                var res = LoadOperationSelect.SaveMarks(CurrentSelected, 0, 14, SharedClassStatic.USID);
                if (res == true)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"),
                    Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Loads second-set marks under key 14 and sets IsSelect2 the same way LoadMark sets
        /// IsSelect1.
        /// </summary>
        private void MenuSelectMark2_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csJornalCardex> lst = (grdJournal.ItemsSource as List<csJornalCardex>).ToList();
                List<MarkDetail> marklist = LoadOperationSelect.LoadMarks(0, 14, SharedClassStatic.USID);
                foreach (csJornalCardex item in lst)
                {
                    if (marklist.Any(w => w.MarkDetail_DocumentCodeID == item.AccountingID))
                        item.selectrow2 = true;
                }
                grdJournal.ItemsSource = null;
                grdJournal.ItemsSource = lst;
                IsSelect2 = lst.Count(w => w.selectrow2) + 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }


        //Splitbutton
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button runs the first button in its
                // drop-down panel. The event args are null and only the sender's Tag is used.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucJournal_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Rebuilds the print buttons each time the split button loads. Clearing first keeps the
        /// panel from holding duplicates.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> lstbtn = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf);

                //fill stactpanel
                foreach (var item in lstbtn)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                //add event click to stackpanel childre
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucJournal_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Builds a search header from the current filters, checks access right 265, and prints
        /// grid rows in the grid's current filter and sort order. The sender's Tag chooses the
        /// report.
        /// </summary>
        private void ucJournal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Report.fld_Report.csSearchHeader srchHeader = new Report.fld_Report.csSearchHeader
                {
                    Coding = cmbAccountingCode.SelectedIndex > 0
                            ? (long)(ucAccount.SelectCoding?.Coding ?? 0)
                            : 0,
                    MarkazHazineh = cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle : null,
                    UserName = cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null,
                    TajmiHesabTaSath = cmbAccount.SelectedIndex > 0 ? (cmbAccount.SelectedItem as ComboBoxItem).Content.ToString() : null,
                };


                // The header is built before the access check, but nothing is printed or logged
                // when access is refused.
                if (SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(265, null) == false)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                List<csJornalCardex> lstPrint = GridManager<csJornalCardex>.GetFilteredSortData(grdJournal);

                // With chkPrintSelect unchecked, every filtered row prints. When it is checked,
                // only rows ticked in the second selection set print.
                if ((chkPrintSelect.IsChecked == false))
                {
                    string reporttag = (sender as Button).Tag.ToString();
                    // ToolTip here is this control's own tooltip, passed as text or as null.
                    new Report.fld_Report.csPrintPrepare().JournalPrint(reporttag, SharedClassStatic.USID, dtpStart?.SelectedDateTime, dtpEnd?.SelectedDateTime, ToolTip?.ToString(), lstPrint, srchHeader);
                    // The log entry is written after the print call returns, with the raw picked
                    // dates, which may be null.
                    new SharedDLL.csSaveLog().SaveLog(265, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);

                }
                else
                {
                    string reporttag = (sender as Button).Tag.ToString();
                    new Report.fld_Report.csPrintPrepare().JournalPrint(reporttag, SharedClassStatic.USID, dtpStart?.SelectedDateTime, dtpEnd?.SelectedDateTime, ToolTip?.ToString(),
               lstPrint.Where(w => w.selectrow2 == true).ToList(), srchHeader);
                    new SharedDLL.csSaveLog().SaveLog(265, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        private void ucJournals_Loaded(object sender, RoutedEventArgs e)
        {
            grdJournal.Focus();
            grdJournal.SelectedItem = 0;
        }

        /// <summary>
        /// Prints the grid through the shared operation, under right 265.
        /// </summary>
        private void MenuPrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().
                    PrintDev(grdJournal, tbGridControl, 265);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Exports the grid to Excel with a fixed sheet title, under right 265.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().
                    ExcelExport(grdJournal, "دفتر روزنامه 1", 265);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Space opens a closed drop-down and is marked handled so the combo does not act on it.
        /// When the drop-down is already open, Space passes through. Return moves focus on.
        /// </summary>
        private void cmbAccountingCode_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order. If the focused element is not a
        /// UIElement, nothing moves.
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
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// When the drop-down is open, Space closes it only if the customer search box is empty.
        /// Otherwise the key reaches the box and is typed as part of the search text.
        /// </summary>
        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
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
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Normalises the selection after the drop-down closes. Index 1 stands for a chosen
        /// customer, and index 0 means AllJournalCardex applies no person filter.
        /// </summary>
        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0 && cmbSearchPeopel.SelectedIndex > 0)
                {
                    cmbSearchPeopel.SelectedIndex = 1;
                }
                else
                {
                    cmbSearchPeopel.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Clearing the selection on open makes SelectedIndex -1. Unless a customer is picked, the
        /// close handler then falls back to index 0.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            cmbSearchPeopel.SelectedItem = null;
        }

        /// <summary>
        /// Choosing the second coding entry limits the customer search to that coding and shows the
        /// person combo only when customers are found. Any other choice resets the coding to 1 and
        /// hides the combo.
        /// </summary>
        private void cmbAccountingCode_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbAccountingCode.SelectedIndex == 1)
                {
                    // Needs ucAccount.SelectCoding to be set. When it is null this throws and the
                    // catch reports the error.
                    CustomerFrm.PrimeryFloatCoding = ucAccount.SelectCoding.Coding;
                    CustomerFrm.SearchCustomer();
                    if (CustomerFrm.lstAllCustomer.Count > 0)
                    {
                        cmbSearchPeopel.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    CustomerFrm.PrimeryFloatCoding = 1;
                    CustomerFrm.SearchCustomer();
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return;
            }
        }

        /// <summary>
        /// Maps the key through the shared KeyboardShortcut, which stores the result in its static
        /// KeyOperation. The Search operation runs the same path as btnView, but only while that
        /// button is enabled.
        /// </summary>
        private void ucJournals_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);

                switch ((int)SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case (int)SharedDLL.fld_ControlClass.classes.KeyOperationM.Search:
                        if (btnView.IsEnabled)
                            btnView_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
                return;
            }
        }


    }


}
