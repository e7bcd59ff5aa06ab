/*
 * Shows a paged discount journal in a grid and lets the user mark, sum, print and export its rows;
 * referId (1, 7 or 10) picks which journal is shown. The constructor maps referId to a mark type,
 * fills the float-code filter and wires the paging control's command, so a page change, a View
 * click or F9 reruns SearchDiscount. SearchDiscount fetches one page with debit and credit totals
 * and binds it to the grid. LoadMark then ticks rows saved as marks and, if any row is ticked,
 * CalculateRas fills the summary row. Each row's selectrow1 flag holds its tick, and both mark
 * saving and the summary read it.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using FarsiLibrary.WPF.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;

namespace Report.SQLReport.Controls
{
    /// <summary>
    /// Interaction logic for UcReportDiscount.xaml
    /// </summary>
    public partial class UcReportDiscount : UserControl
    {
        /// <summary>
        /// Routed command handed to ucPaging in PagingInitial; its CommandBinding routes page
        /// changes to OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Rows of the current page as returned by the last search; LoadMark copies the references
        /// into a new list, so setting selectrow1 there also changes these objects.
        /// </summary>
        List<ClassCash> lstFactorResult = new List<ClassCash>();
        /// <summary>
        /// Report id passed to GetPrintFile to list the user-defined print layouts offered under
        /// the print split button.
        /// </summary>
        int atf = 11;
        #region Properties Change

        /// <summary>
        /// Selects the journal: 1, 7 and 10 each map to their own mark type, access right, log menu
        /// id and export title; any other value gets mark type 1, menu id 0, an empty export title
        /// and a denied print.
        /// </summary>
        int referId = 0;
        /// <summary>
        /// Mark category used when loading and saving marks; stays 1 unless the constructor maps
        /// referId to 22, 23 or 24.
        /// </summary>
        int TypeMark = 1;

        private GetReportLoad LoadOperationSelect = new GetReportLoad();
        /// <summary>
        /// Set by LoadMark and MenuSelectMark to the loaded mark count plus one, or 1 when no mark
        /// list comes back.
        /// </summary>
        private int IsSelect = 0;
        #endregion
        #region Event

        /// <summary>
        /// Runs only InitializeComponent: no float-code list, no paging command and no first
        /// search, and referId stays 0.
        /// </summary>
        public UcReportDiscount()
        {
            InitializeComponent();
        }

        public UcReportDiscount(int _referId = 0)
        {
            referId = _referId;
            InitializeComponent();

            // The time pickers stay hidden unless this user option is on; SearchDiscount sends
            // times to the query only while they are visible.
            var options = new ClassUserOptions();
            if (options.CheckOption_BooleanValue((int)enUserOption.IsHaveTimeForSearch))
            {
                stpTime.Visibility = Visibility.Visible;
            }

            try
            {
                // Example: referId 7 gives TypeMark 23, so marks of that journal are loaded and
                // saved separately from those of journals 1 and 10.
                if (referId == 1)
                {
                    TypeMark = 22;
                }
                else if (referId == 7)
                {
                    TypeMark = 23;
                }
                else if (referId == 10)
                {
                    TypeMark = 24;
                }
                SetFloatlist();
                // Only Hour and Minute of these values are read later, so the pickers start at
                // 00:00 and 23:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcJReportSaleBuy1));
                // Simple custom routed command.
                // Attaching a CommandBinding to enable the command
                // Attach an event handler for ChangeIndex which is
                //executed when someone raises the ChangeIndex Event

                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }


        /// <summary>
        /// Puts a placeholder with floatCodeID 0 at index 0 ahead of the loaded float codes and
        /// selects it, so SelectedIndex 0 means no float-code filter in SearchDiscount.
        /// </summary>
        public void SetFloatlist()
        {
            try
            {
                var load = new LoadfloatCodeAndReferfloat();
                var lstFloat = load.GetListOffloatCode();
                var lst = new List<csFloatCode>();
                lst.Add(new csFloatCode { floatCodeID = 0, floatCodeTitle ="انتخاب کنید..."});
                lst.AddRange(lstFloat.ToList());

                cmbFloatCode.ItemsSource = lst;
                cmbFloatCode.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Called when ucPaging raises changedIndex; SearchDiscount reads the control's new
        /// PageIndex and PageSize itself, and the returned row count becomes the new TotalCount.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;

            ucPaging.TotalCount = SearchDiscount();

        }
        //************************
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var cb = new CommandBinding { Command = changedIndex };
                cb.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(cb);

                ucPaging.TotalCount = SearchDiscount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }




        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new filter starts again from page 1, because the old page index may lie past
                // the end of the new result.
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount = SearchDiscount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }



        /// <summary>
        /// Returns the total row count across all pages for ucPaging.TotalCount. When the start
        /// date is after the end date it shows an error and returns 0, and the grid keeps its old
        /// rows.
        /// </summary>
        private int SearchDiscount()
        {
            int rowscount = 0;
            try
            {
                decimal? Sum_Debit = 0;
                decimal? Sum_Credit = 0;
                // Never assigned, so the pay-kind argument is null, and the float-code argument is
                // null too while the placeholder is selected.
                int? paykindID = null;

                // If no start date is picked, the range falls back to 1800-01-01. If no end date
                // is picked, it falls back to now plus 100 years. The time pickers default to
                // 00:00 and 23:59:59. fromTime and toTime are built from these; the query receives
                // the picked dates, and these times while the time pickers are shown.
                var fromDate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                var fromTime = new DateTime(
                        fromDate.Year,
                        fromDate.Month,
                        fromDate.Day, tpkStart.Value?.Hour ?? 0,
                        tpkStart.Value?.Minute ?? 0,
                        0);

                var toDate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                var toTime = new DateTime(
                        toDate.Year,
                        toDate.Month,
                        toDate.Day, tpkEnd.Value?.Hour ?? 23,
                        tpkEnd.Value?.Minute ?? 59, 59);

                if (
                    dtpStart.SelectedDateTime != null &&
                    dtpEnd.SelectedDateTime != null &&
                    dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date
                    )
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                          Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }


                // The raw picker values go to the query, so an empty picker sends null, not the
                // fallback date. The selected item's title is sent even when it is the
                // placeholder, and the out values give the row count and the debit and credit sums
                // for the whole filter.
                lstFactorResult = new ClassFillMyForm().GetDocumentDiscountJournal(null, null, paykindID,
                    dtpStart.SelectedDateTime,
                    dtpEnd.SelectedDateTime,
                    null, null, referId,
                    stpTime.Visibility == Visibility.Visible ? fromTime.TimeOfDay : (TimeSpan?)null,
                    stpTime.Visibility == Visibility.Visible ? toTime.TimeOfDay : (TimeSpan?)null, (cmbFloatCode.SelectedIndex > 0) ? ((csFloatCode)cmbFloatCode.SelectedItem).floatCodeID : paykindID
                    , ((csFloatCode)cmbFloatCode.SelectedItem).floatCodeTitle,
                    ucPaging.PageIndex, ucPaging.PageSize,
                    out rowscount, out Sum_Debit, out Sum_Credit); //تعیین تقویم بر اساس فیلتر تاریخ

                // Datacontext در دیتاگرید اختلال ایجاد می کرد برای همین
                // گرید کنترل به یک لیست جداگانه تبدیل شد
                grdDiscount.ItemsSource = null;
                grdDiscount.ItemsSource = lstFactorResult;

                // Runs after the new page is bound, because it rebuilds the grid from ItemsSource
                // and ticks the saved marks.
                LoadMark();

                // The "#,##" format groups thousands: 1234567 shows as "1,234,567", while a sum of
                // 0 shows as an empty text.
                txtSumBed.Text = Sum_Debit.Value.ToString("#,##");
                txtSumBes.Text = Sum_Credit.Value.ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return rowscount;
        }

        /// <summary>
        /// Expects a selected row. Its Accountid goes into a ClassCallForm of formType 1001, which
        /// is raised as the source of an UnloadedEvent on the parent DockPanel so the host can open
        /// that document.
        /// </summary>
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var doctype = ((ClassCash)grdDiscount.SelectedItem).Accountid;
                ClassCallForm ShowReport = new ClassCallForm
                {
                    formType = 1001,
                };
                ShowReport.idforCall = doctype;
                ShowReport.NumForcall = 0;
                ShowReport.fishId = 0;

                ((DockPanel)Parent).RaiseEvent(new RoutedEventArgs(UnloadedEvent, ShowReport));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Clears the print panel before adding, so loading again does not stack duplicate buttons,
        /// and every layout button gets UcReportDiscount_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var lstuc = new csReportFilePrint().GetPrintFile(atf,"",(int)esFile.UserDefined);

                foreach (csReportFilePrint item in lstuc)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    ((Button)item).Click += UcReportDiscount_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// The access right checked depends on referId, and any referId other than 1, 7 or 10 is
        /// always refused. Printing also needs a selected grid row, yet it prints every row left by
        /// the grid's filter and sort, not just the selected one.
        /// </summary>
        private void UcReportDiscount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader searchHeader = new csSearchHeader();
                searchHeader.MarkazHazineh = ((cmbFloatCode.SelectedIndex > 0) ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle : null);

                if (referId == 1 ? !csForSetting.CheckAccessUser((int)enCheckAccessUser.IsHaveDiscountsDocumentPurchase) :
                    referId == 7 ? !csForSetting.CheckAccessUser((int)enCheckAccessUser.IsHaveReceivedDiscountsDocument) :
                    referId == 10 ? !csForSetting.CheckAccessUser((int)enCheckAccessUser.IsHaveDiscountPaymentsDocument) : true)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (grdDiscount.SelectedItem != null)
                {

                    List<ClassCash> lstDiscount = GridManager<ClassCash>.GetFilteredSortData(grdDiscount);

                    // The clicked layout button's Tag becomes the print header.
                    string header = ((Button)sender).Tag.ToString();

                    new csPrintPrepare().DiscountPrint(header, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ToolTip?.ToString(), lstDiscount, searchHeader);
                    // The log gets the same referId-based menu id used by table print and Excel
                    // export, with 0 for other values.
                    new csSaveLog().SaveLog(referId == 1 ? (int)enMenuReport.DiscountsDocumentPurchase : referId == 7 ? (int)enMenuReport.ReceivedDiscountsDocument
                        : referId == 10 ? (int)enMenuReport.DiscountPaymentsDocument : 0, 0, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }



        }

        /// <summary>
        /// The main part of the split button prints with the first layout in its dropdown and does
        /// nothing if there are none; the null event args go unused because the handler reads only
        /// the sender.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var bt = (Button)(splbtnPrint.DropDownContent as StackPanel).Children[0];
                UcReportDiscount_Click(bt, null);
            }
        }


        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Ticked rows go in as marks, and the ids of every row on the current page go in
                // as the scope of the save, both as Int64 Accountids.
                var lstMarks = (grdDiscount.ItemsSource as List<ClassCash>).Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.Accountid)).ToList();
                var SelectedIds = (grdDiscount.ItemsSource as List<ClassCash>).Select(w => Convert.ToInt64(w.Accountid)).ToList();
                var res = LoadOperationSelect.SaveMarks(lstMarks, (int)esPorM.Pending, TypeMark, SharedClassStatic.USID, SelectedIds);
                if (res)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        /// <summary>
        /// Ticks rows whose Accountid matches a saved pending mark of this TypeMark and user, then
        /// rebinds. Unlike LoadMark it does not update the summary row.
        /// </summary>
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var lst = (grdDiscount.ItemsSource as List<ClassCash>).Select(w => w).ToList();
                var lstMarks = new GetReportLoad().LoadMarks((int)esPorM.Pending, TypeMark, SharedClassStatic.USID);

                foreach (var item in lst)
                {
                    if (lstMarks.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                        item.selectrow1 = true;
                }

                grdDiscount.ItemsSource = null;
                grdDiscount.ItemsSource = lst;
                IsSelect = lstMarks != null ? lstMarks.Count + 1 : 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Copies the row references into a new list, ticks the saved marks, then sets ItemsSource
        /// to null and back, so the grid shows the changed flags. The summary row is shown and
        /// recalculated only when at least one row is ticked.
        /// </summary>
        private void LoadMark()
        {
            var lst = (grdDiscount.ItemsSource as List<ClassCash>).Select(w => w).ToList();
            var lstMarks = LoadOperationSelect.LoadMarks((int)esPorM.Pending, TypeMark, SharedClassStatic.USID);
            foreach (var item in lst)
            {
                if (lstMarks.Any(w => w.MarkDetail_DocumentCodeID == item.Accountid))
                    item.selectrow1 = true;
            }
            grdDiscount.ItemsSource = null;
            grdDiscount.ItemsSource = lst;
            IsSelect = lstMarks != null ? lstMarks.Count + 1 : 1;

            if (grdDiscount.ItemsSource != null)
            {
                if ((grdDiscount.ItemsSource as List<ClassCash>).Any(a => a.selectrow1) == false)
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }
        }
        /// <summary>
        /// Prints the grid through viewdev under the referId-based menu id.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var print = new csGeneralSettingControlOperation();
                print.PrintDev(grdDiscount, viewdev, referId == 1 ? (int)enMenuReport.DiscountsDocumentPurchase : referId == 7 ? (int)enMenuReport.ReceivedDiscountsDocument
                        : referId == 10 ? (int)enMenuReport.DiscountPaymentsDocument : 0);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Titles the export by referId, with an empty title for any other value.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var print = new csGeneralSettingControlOperation();
                print.ExcelExport(grdDiscount, (referId == 1 ? "دفتر تخفيفات":referId == 7 ? "دفتر تخفيفات دريافتي" : 
                    referId == 10 ? "دفتر تخفيفات پرداختي":""), referId == 1 ? (int)enMenuReport.DiscountsDocumentPurchase : referId == 7 ? (int)enMenuReport.ReceivedDiscountsDocument
                        : referId == 10 ? (int)enMenuReport.DiscountPaymentsDocument : 0);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F9 takes the same path as the View button, including the reset to page 1, but
                // only while that button is enabled.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM Key = KeyboardShortcut.KeyOperation;
                switch (Key)
                {
                    case KeyOperationM.F9:
                        if (btnView.IsEnabled)
                            btnView_Click_1(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Any cell change flips selectrow1 on the selected row. The summary row is refreshed only
        /// when the changed column is colSelect.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (grdDiscount.SelectedItem == null) return;

            if ((grdDiscount.SelectedItem as ClassCash).selectrow1 == false)
                (grdDiscount.SelectedItem as ClassCash).selectrow1 = true;
            else
                (grdDiscount.SelectedItem as ClassCash).selectrow1 = false;

            if (e.Column == colSelect && grdDiscount.ItemsSource != null)
            {
                if ((grdDiscount.ItemsSource as List<ClassCash>).Any(a => a.selectrow1) == false)
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }

        }


        /// <summary>
        /// Builds three lists from the ticked rows and passes them to CalculateRasReport. The first
        /// holds every ticked row with TotalAmount, the second only those with Debtor above zero,
        /// and the third only those with Creditor above zero. Example: ticked row A with Debtor 100
        /// and row B with Creditor 50 put both in the first list, A alone in the second and B alone
        /// in the third.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string bedDate = "";
                string bedPrice = "";
                string bestDate = "";
                string bestPrice = "";
                string bedbesremain = "";
                string RasRemain = "";

                List<csRasCheque> lstcsRasChequeDiscount = new List<csRasCheque>();
                List<csRasCheque> lstcsRasChequBedehkar = new List<csRasCheque>();
                List<csRasCheque> lstcsRasChequbestankar = new List<csRasCheque>();

                // Each row's Date fills both Ras_Date and Ras_Date_Effected, so the calculation
                // sees no gap between the two dates.
                lstcsRasChequeDiscount = (grdDiscount.ItemsSource as List<ClassCash>).Where(w => w.selectrow1).ToList()
                        .Select(c => new csRasCheque
                        {
                            Ras_Date = c.Date,
                            Ras_Date_Effected = c.Date,
                            Ras_Price = c.TotalAmount,
                        }).ToList();

                lstcsRasChequBedehkar = (grdDiscount.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 && w.Debtor > 0).ToList()
                       .Select(c => new csRasCheque
                       {
                           Ras_Date = c.Date,
                           Ras_Date_Effected = c.Date,
                           Ras_Bedehkar = c.Debtor
                       }).ToList();

                lstcsRasChequbestankar = (grdDiscount.ItemsSource as List<ClassCash>).Where(w => w.selectrow1 && w.Creditor > 0).ToList()
                        .Select(c => new csRasCheque
                        {
                            Ras_Date = c.Date,
                            Ras_Date_Effected = c.Date,
                            Ras_Bestankar = c.Creditor,
                        }).ToList();

                new GetAverageChequ().CalculateRasReport(lstcsRasChequeDiscount, lstcsRasChequBedehkar, lstcsRasChequbestankar, out bedDate, out bedPrice, out bestDate, out bestPrice, out RasRemain, out bedbesremain);

                // The date and price results for the debit and credit sides and the combined
                // remainder go to the summary row; RasRemain is not shown.
                txbBedDate.Text = bedDate;
                txbBedPrice.Text = bedPrice;
                txbBesDate.Text = bestDate;
                txbBesPrice.Text = bestPrice;
                txbBedBesRemain.Text = bedbesremain;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion
    }
}
