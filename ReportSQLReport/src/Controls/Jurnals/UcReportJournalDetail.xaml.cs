/*
 * Shows a filtered, paged list of accounting document rows in a grid, with debit, credit and
 * balance totals for the whole result. The date pickers, the float-code combo box and the summary
 * checkbox feed AllJournalCardex, which queries one page and fills the grid and the total text
 * blocks. The paging control raises a routed command that this control handles to load another
 * page, and the View button or the search shortcut reloads from page 1. Two independent sets of
 * checkboxes flag rows, and each set keeps its own running sum row. Print buttons are built from a
 * list when the split button loads, and they print the rows currently in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using DevExpress.Xpf.Grid;
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;


namespace Report.SQLReport.Controls.Jurnals
{
    public partial class UcReportJournalDetail : UserControl
    {

        #region field
        /// <summary>
        /// Routed command handed to ucPaging in PagingInitial. It is readonly, so the same instance
        /// is used both by the paging control and by the CommandBinding that handles it.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        List<journal1> lstAll = new List<journal1>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Rows of the page currently bound to grdJournal1. The field is replaced on every
        /// successful query.
        /// </summary>
        List<journal1> lstJornalCardexResult = new List<journal1>();
        /// <summary>
        /// Passed unchanged to GetPrintFile to pick which print buttons are offered.
        /// </summary>
        private int atf = 33;
        #endregion field

        public UcReportJournalDetail()
        {
            InitializeComponent();
            try
            {
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucJournal));
                // Runs after InitializeComponent because it uses ucPaging and the filter controls,
                // and it loads the first page straight away.
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #region get Operation

        /// <summary>
        /// Fills cmbFloatCode with a placeholder entry (id 0) at index 0, followed by the loaded
        /// float codes, and selects the placeholder. Until this runs the combo box is empty, its
        /// SelectedIndex is -1, and the query gets no float code.
        /// </summary>
        public void SetFloatlist()
        {
            try
            {

                List<SharedDLL.fld_ControlClass.fld_AccountDocument.csFloatCode> lstlFloatCodeList = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csFloatCode>();
                lstlFloatCodeList.Add(new csFloatCode()
                {
                    floatCodeID = 0,
                    floatCodeTitle =
                        "انتخاب کنید..."
                });
                lstlFloatCodeList.AddRange(new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListOffloatCode().ToList());
                cmbFloatCode.ItemsSource = lstlFloatCodeList;
                // Index 0 means "no float filter": AllJournalCardex only reads the selected code
                // when SelectedIndex is greater than 0.
                cmbFloatCode.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion get Operation

        #region paging
        private void PagingInitial()
        {
            try
            {
                // The binding is added before the first load, so page changes raised by ucPaging
                // bubble up to this control and reach OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding commandBinding = new CommandBinding { Command = changedIndex };
                commandBinding.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(commandBinding);

                // Loads page 1 during construction, using the default filter values: open date
                // range and no float code.
                ucPaging.TotalCount = AllJournalCardex(1, ucPaging.PageSize);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reloads with the paging control's current index and size. The returned count resets
        /// TotalCount, so the page count follows the latest result.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = AllJournalCardex(pageIndex, pageSize);
        }

        #endregion paging

        #region operation

        /// <summary>
        /// Validates the date range, runs the query for one page, binds the rows and writes the
        /// whole-result totals. The page sent to the query is read from ucPaging.PageIndex and
        /// PageSize. It returns the total row count, which stays 0 when the dates are invalid or
        /// the query throws, because the out value is only set when the call returns.
        /// </summary>
        private int AllJournalCardex(int StartIndex, int RowCount)
        {
            var totalCaont = 0;
            try
            {
                var totalBedehkar = decimal.Zero;
                var totalBestankar = decimal.Zero;
                int? floatCodeID = null;
                // When no start date is picked, a fixed early date is used, so the range is open
                // on that side. The time is then cut to midnight so the whole first day is
                // included.
                DateTime startDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                // When no end date is picked, the end falls a hundred years after now. It is then
                // set to 23:59:59 so rows later in the last day still match.
                DateTime endDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);

                // Both pickers must be set for this check, which compares dates only. A start
                // after the end shows an error and leaves the grid as it was.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null &&
                    (dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date))
                {
                    csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate",
                                "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                            Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                // The float id and title are sent only when a real code is chosen (index above 0);
                // otherwise the id is null and the title empty. The summary checkbox treats an
                // unset state as false.
                lstJornalCardexResult = new ClassFillMyForm().GetAcountDocumentDetail(null, null, startDate, endDate, null, null, null,
            cmbFloatCode.SelectedIndex > 0 ? (int?)(cmbFloatCode.SelectedItem as csFloatCode).floatCodeID : floatCodeID,
            cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle : "",(chkSummeryDocumentIdCodingRepeat.IsChecked ?? false), ucPaging.PageIndex, ucPaging.PageSize, out totalCaont, out totalBedehkar, out totalBestankar);
                // The source is cleared before the new list is assigned, so the grid rebinds even
                // when the same list instance would be reassigned.
                grdJournal1.ItemsSource = null;


                grdJournal1.ItemsSource = lstJornalCardexResult;
                // The "0,##" format groups thousands and shows no decimals, so 1234567.6 shows as
                // "1,234,568". The balance is debit minus credit: 1,000 − 400 shows "600", and a
                // larger credit shows a minus sign.
                txbBedehkar.Text = totalBedehkar.ToString("0,##");
                txbBestankar.Text = totalBestankar.ToString("0,##");
                txbRemain.Text = (totalBedehkar - totalBestankar).ToString("0,##");

                // The per-selection sums are blanked because they described the rows of the
                // previous page.
                txbtotalBedehkar1.Text = "";
                txbtotalBedehkar2.Text = "";
                txbtotalBestankar1.Text = "";
                txbtotalBestankar2.Text = "";
                txbtotalRemain1.Text = "";
                txbtotalRemain2.Text = "";







            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return totalCaont;
        }


        #endregion

        #region Reset


        #region Button
        /// <summary>
        /// A new search always starts at page 1, so a narrower filter cannot leave the pager past
        /// the last page.
        /// </summary>
        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount = AllJournalCardex(ucPaging.PageIndex, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


        }



        #endregion





        #endregion Reset
        /// <summary>
        /// The panel is cleared first so that a repeated Loaded event does not add duplicate
        /// buttons. Click handlers are attached after all buttons are added.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var s in lstPrint)
                {
                    stpPrint.Children.Add(s.pButton);
                }

                foreach (var child in stpPrint.Children)
                {
                    ((Button)child).Click += UcReportJournalDetail_Click;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Clicking the main part of the split button runs the first print option, if there is one.
        /// This assumes DropDownContent is a StackPanel.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var btn = (Button)(splbtnPrint.DropDownContent as StackPanel).Children[0];
                UcReportJournalDetail_Click(btn, null);
            }
        }

        /// <summary>
        /// Stops with a message when the user lacks access to this form. Otherwise it prints using
        /// the report key from the button's Tag, then writes a log entry with the same date filter.
        /// Only the rows currently bound to the grid are printed, which is one page.
        /// </summary>
        private void UcReportJournalDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser((int)FormCodingEnum.journalDeatail))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                string rep = ((Button)sender).Tag.ToString();

                new csPrintPrepare().JournalDetailPrint(rep, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), (grdJournal1.ItemsSource as List<journal1>));
                new csForSetting().SaveLog((int)FormCodingEnum.journalDeatail, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }



        /// <summary>
        /// The flag is set on grdJournal1.SelectedItem, so this depends on the checkbox click
        /// having selected its row first. The second sum row hides once no row carries selectrow2,
        /// but the sums are still rewritten, as 0.
        /// </summary>
        private void chkSelect2_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdJournal1.SelectedItem as journal1).selectrow2 = false;
                if ((from a in (grdJournal1.ItemsSource as List<journal1>)
                     where a.selectrow2
                     select a).Any() == false)
                {
                    grdSumRow2.Visibility = Visibility.Collapsed;
                }

                // Summing nullable values skips nulls, so a row with no debit adds nothing. Two
                // flagged rows of 500 and 300 debit give "800".
                decimal TotalBed = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow2
                                    select w).Sum(s => s.Debtor) ?? decimal.Zero; ;
                decimal TotalBes = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow2
                                    select w).Sum(s => s.Creditor) ?? decimal.Zero; ;
                decimal TotalRem = TotalBed - TotalBes;

                txbtotalBedehkar2.Text = TotalBed.ToString("0,##");
                txbtotalBestankar2.Text = TotalBes.ToString("0,##");
                txbtotalRemain2.Text = TotalRem.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);


            }
        }

        /// <summary>
        /// Marks the row in the second selection set, shows its sum row, and recomputes the sums
        /// over every flagged row in the bound list, not only the visible ones.
        /// </summary>
        private void chkSelect2_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdJournal1.SelectedItem as journal1).selectrow2 = true;
                grdSumRow2.Visibility = Visibility.Visible;

                decimal TotalBed = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow2
                                    select w).Sum(s => s.Debtor) ?? decimal.Zero; ;
                decimal TotalBes = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow2
                                    select w).Sum(s => s.Creditor) ?? decimal.Zero; ;
                decimal TotalRem = TotalBed - TotalBes;

                txbtotalBedehkar2.Text = TotalBed.ToString("0,##");
                txbtotalBestankar2.Text = TotalBes.ToString("0,##");
                txbtotalRemain2.Text = TotalRem.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);


            }
        }

        /// <summary>
        /// Handles the first selection set the same way as the second, but with selectrow1,
        /// grdSumRow1 and the "…1" text blocks.
        /// </summary>
        private void updateTotal1()
        {
            try
            {
                (grdJournal1.SelectedItem as journal1).selectrow1 = true;
                grdJournal1.UpdateLayout();
                grdSumRow1.Visibility = Visibility.Visible;

                decimal TotalBed = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow1
                                    select w).Sum(s => s.Debtor) ?? decimal.Zero; ;
                decimal TotalBes = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow1
                                    select w).Sum(s => s.Creditor) ?? decimal.Zero; ;
                decimal TotalRem = TotalBed - TotalBes;

                txbtotalBedehkar1.Text = TotalBed.ToString("0,##");
                txbtotalBestankar1.Text = TotalBes.ToString("0,##");
                txbtotalRemain1.Text = TotalRem.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);


            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        /// <summary>
        /// Mirror of chkSelect2_Unchecked_1 for the first selection set.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {

                (grdJournal1.SelectedItem as journal1).selectrow1 = false;
                if ((from a in (grdJournal1.ItemsSource as List<journal1>)
                     where a.selectrow1
                     select a).Any() == false)
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }

                decimal TotalBed = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow1
                                    select w).Sum(s => s.Debtor) ?? decimal.Zero; ;
                decimal TotalBes = (from w in (grdJournal1.ItemsSource as List<journal1>)
                                    where w.selectrow1
                                    select w).Sum(s => s.Creditor) ?? decimal.Zero; ;
                decimal TotalRem = TotalBed - TotalBes;

                txbtotalBedehkar1.Text = TotalBed.ToString("0,##");
                txbtotalBestankar1.Text = TotalBes.ToString("0,##");
                txbtotalRemain1.Text = TotalRem.ToString("0,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);


            }
        }

        /// <summary>
        /// Prints the grid layout itself through viewdev. This is separate from the report-file
        /// printing driven by the print buttons.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdJournal1, viewdev, (int)FormCodingEnum.JournalList);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);


            }
        }

        /// <summary>
        /// KeyboardShortcut.getKey maps the pressed key and sets KeyOperation. The Search operation
        /// acts like the View button, restarting at page 1, but only while that button is enabled.
        /// </summary>
        private void ucJournals_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnView.IsEnabled)
                            btnView_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }
        }
    }
}
