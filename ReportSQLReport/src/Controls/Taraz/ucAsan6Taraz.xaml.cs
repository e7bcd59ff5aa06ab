/*
 * Builds a condensed trial balance as of the date in dtpEndDate and shows it in grdTaraz, with
 * print and Excel export. A search runs once from the constructor and again on each button click:
 * the date is read on the UI thread, Search runs on the thread pool, and the returned rows are
 * bound to the grid. Search sums ledger detail lines per configured coding or coding prefix into
 * rows, placing a positive balance in DebtorAmount and any other balance, kept signed, in
 * CreditorAmount. It then appends inventory, further rows and a closing profit-or-loss row. Print
 * buttons are built from report files when the split button loads.
 */
using AccountingDataContext;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.Product;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Report.SQLReport.Controls.Taraz
{
    /// <summary>
    /// Interaction logic for ucAsan6Taraz.xaml
    /// </summary>
    public partial class ucAsan6Taraz : UserControl
    {
        /// <summary>
        /// Codings already taken by this search; Search resets it at the start, and AddCodingTolist
        /// uses it so that two config entries with the same coding give only one row.
        /// </summary>
        List<long?> lstCoding = new List<long?>();
        /// <summary>
        /// Rows shown in a dialog when a grid row with CodingID -1 is double-clicked.
        /// </summary>
        List<RowDoc> List_bedehkaran;
        /// <summary>
        /// Rows shown in a dialog when a grid row with CodingID -2 is double-clicked.
        /// </summary>
        List<RowDoc> List_bestankaran;
        /// <summary>
        /// Passed to GetPrintFile to select the print templates listed under the split button.
        /// </summary>
        int atf=165;

        public ucAsan6Taraz()
        {
            InitializeComponent();
            // Starts the first search with the picker's initial date; the async handler returns at
            // its first await, so the constructor finishes before the grid is filled.
            btnSearch_Click(null, null);
        }

        private async void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the button for the whole await prevents a second search from overlapping
            // the first one on the shared lstCoding field.
            btnSearch.IsEnabled = false;
            await CalcTaraz();
            btnSearch.IsEnabled = true;
        }

        private async Task CalcTaraz()
        {
            // The date must be read here, on the UI thread, because WPF controls cannot be touched
            // from the thread-pool task below.
            Nullable<DateTime> ToDate = dtpEndDate.SelectedDateTime;
            var result = await Task.Run(() => Search(ToDate));
            var list = result;
            // The await resumes on the UI thread, so binding the grid here is allowed.
            grdTaraz.ItemsSource = null; grdTaraz.ItemsSource = list;
        }

        List<RowDoc> Search(Nullable<DateTime> EndDate)
        {
            lstCoding = new List<long?>();
            List<RowDoc> list = new List<RowDoc>();
            using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // Cash and bank rows come first and do not pass through AddCodingTolist.
                list.Add(Cash(dbcon, EndDate));
                list.Add(BankRemain(dbcon, EndDate));
                var lstCodeConfig = dbcon.CodeConfigs.ToList();

                // A missing config row yields coding 0; in that case the first missing entry
                // reports coding 0, and later missing ones are skipped because 0 is already in
                // lstCoding.
                long Coding_1 = lstCodeConfig.FirstOrDefault(p => p.CodeConfig_ID == 7)?.CodeConfig_Coding ?? 0;
                if (AddCodingTolist(Coding_1))
                {
                    var remain1 = CodingRemain(dbcon, EndDate, Coding_1);
                    list.Add(new RowDoc()
                    {
                        Description = "اسناد دریافتنی",
                        DebtorAmount = remain1 > 0 ? remain1 : 0,
                        CreditorAmount = remain1 <= 0 ? remain1 : 0,
                    });
                }

                long Coding_2 = lstCodeConfig.FirstOrDefault(p => p.CodeConfig_ID == 9)?.CodeConfig_Coding ?? 0;
                if (AddCodingTolist(Coding_2))
                {
                    var remain2 = CodingRemain(dbcon, EndDate, Coding_2);
                    list.Add(new RowDoc()
                    {
                        Description = "اسناد پرداختنی",
                        DebtorAmount = remain2 > 0 ? remain2 : 0,
                        CreditorAmount = remain2 <= 0 ? remain2 : 0
                    });
                }

                long Coding_3 = lstCodeConfig.FirstOrDefault(p => p.CodeConfig_ID == 11)?.CodeConfig_Coding ?? 0;
                if (AddCodingTolist(Coding_3))
                {
                    var remain3 = CodingRemain(dbcon, EndDate, Coding_3);
                    list.Add(new RowDoc()
                    {
                        Description = "اسناد در جریان وصول",
                        DebtorAmount = remain3 > 0 ? remain3 : 0,
                        CreditorAmount = remain3 <= 0 ? remain3 : 0
                    });
                }

                long Coding_4 = lstCodeConfig.FirstOrDefault(p => p.CodeConfig_ID == 16)?.CodeConfig_Coding ?? 0;
                if (AddCodingTolist(Coding_4))
                {
                    var remain4 = CodingRemain(dbcon, EndDate, Coding_4);
                    list.Add(new RowDoc()
                    {

                        Description = "اسناد برگشتی خودمان",
                        DebtorAmount = remain4 > 0 ? remain4 : 0,
                        CreditorAmount = remain4 <= 0 ? remain4 : 0
                    });
                }

                long Coding_5 = lstCodeConfig.FirstOrDefault(p => p.CodeConfig_ID == 15)?.CodeConfig_Coding ?? 0;
                if (AddCodingTolist(Coding_5))
                {
                    var remain5 = CodingRemain(dbcon, EndDate, Coding_5);
                    list.Add(new RowDoc()
                    {
                        Description = "اسناد برگشتی مشتری",
                        DebtorAmount = remain5 > 0 ? remain5 : 0,
                        CreditorAmount = remain5 <= 0 ? remain5 : 0
                    });
                }

                // Recycled codings (flag false or null counts as active) are excluded; the return
                // value of AddCodingTolist is ignored, so these loops only mark the prefix-5 and
                // prefix-2 codings as taken in lstCoding.
                var lst_cSub_1 = dbcon.Codings.Where(p => p.Coding_Coding.ToString().StartsWith("5") && (p.Coding_Recycle == false || p.Coding_Recycle == null))
                    .Select(p => p.Coding_Coding).ToList();
                foreach (var cIDs in lst_cSub_1)
                {
                    AddCodingTolist(cIDs ?? 0);
                }

                var lst_cSub_2 = dbcon.Codings.Where(p => p.Coding_Coding.ToString().StartsWith("2") && (p.Coding_Recycle == false || p.Coding_Recycle == null))
                   .Select(p => p.Coding_Coding).ToList();
                foreach (var cIDs in lst_cSub_2)
                {
                    AddCodingTolist(cIDs ?? 0);
                }

                // One row for every detail line whose coding text starts with 2, e.g. 2, 21 and
                // 2105 all count.
                var remain7 = CodingRemain_withSubGroup(dbcon, EndDate, 2);
                list.Add(new RowDoc()
                {
                    Description = "داراییهای غیر جاری",
                    DebtorAmount = remain7 > 0 ? remain7 : 0,
                    CreditorAmount = remain7 <= 0 ? remain7 : 0
                });

                var remain8 = CodingRemain_withSubGroup(dbcon, EndDate, 5);
                list.Add(new RowDoc()
                {
                    Description = "حقوق صاحبان سهام (سرمایه)",
                    DebtorAmount = remain8 > 0 ? remain8 : 0,
                    CreditorAmount = remain8 <= 0 ? remain8 : 0
                });

                // The inventory value comes from ProductAveragePrice for the same end date rather
                // than from dbcon.
                var totalParice = new ProductAveragePrice().AvgProductTotalAmount(EndDate);
                list.Add(new RowDoc()
                {
                    Description = "موجودی کالا",
                    DebtorAmount = totalParice > 0 ? totalParice : 0,
                    CreditorAmount = totalParice <= 0 ? totalParice : 0
                });

                var lstResult = GetRamin_BedehkarabBestankaran(dbcon, EndDate, 1);

                list.AddRange(lstResult);

                // Must be added after every other row, because Calc_Profit balances whatever the
                // list holds at that point.
                list.Add(Calc_Profit(list));

                int Row = 1;
                foreach (var item in list)
                {
                    item.Row = Row++;
                    // Creditor amounts are stored as zero or negative, so display columns use
                    // absolute values, e.g. -700 is shown as 700.
                    item.CreditorAmountShow = Math.Abs(item.CreditorAmount ?? 0);
                    item.DebtorAmountShow = Math.Abs(item.DebtorAmount ?? 0);
                }
                return list;
            }
        }

        bool AddCodingTolist(long Coding)
        {
            // Linear scan; returns true only for a coding not seen since Search last reset
            // lstCoding.
            if (!lstCoding.Any(p => p == Coding))
            {
                lstCoding.Add(Coding);
                return true;
            }
            return false;
        }
        private RowDoc Calc_Profit(List<RowDoc> list)
        {
            int factor = -1;
            RowDoc RowDoc = new RowDoc();
            try
            {
                // Sum over nullable decimals skips nulls; creditor amounts are non-positive, so
                // Debtor + Creditor is the net balance.
                decimal? Debtor = list.Sum(p => p.DebtorAmount);
                decimal? Creditor = list.Sum(p => p.CreditorAmount);
                var sum = Debtor + Creditor;

                // Example: debtor 1000 and creditor -700 give 300, so the row gets CreditorAmount
                // -300 and the totals then net to zero; a net of -200 gives DebtorAmount 200, and
                // a net of 0 takes the loss branch with 0.
                if (sum > 0)
                {
                    RowDoc.Description = "سود ";
                    RowDoc.CreditorAmount = factor * sum;
                }
                else if (sum <= 0)
                {
                    RowDoc.DebtorAmount = factor * sum;
                    RowDoc.Description = "زیان";
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
            return RowDoc;
        }

        /// <summary>
        /// Net debit minus credit, in base currency, of one exact coding over documents that are
        /// not recycled, up to ToDate or over all dates when it is null.
        /// </summary>
        decimal CodingRemain(AccountingDataContextDataContext dbcon, Nullable<DateTime> ToDate, Int64 Coding)
        {
            try
            {
                var lst = from a in dbcon.AccountingDocuments
                          join ad in dbcon.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                          where (a.AccountingDocument_Recycle == null || a.AccountingDocument_Recycle == false) && ad.AccountingDocDetail_Coding == Coding && (ToDate == null || a.AccountingDocument_DateDoc.Value.Date <= ToDate)
                          select new
                          {
                              // A line in a currency whose ID is above 1 is multiplied by its
                              // CurrencyPrice, e.g. 10 at price 50000 counts as 500000; a null
                              // amount or price makes the term 0.
                              remain = ((ad.AccountingDocDetail_DebtorAmount * (ad.AccountingDocDetail_CurrencyID > 1 ? ad.AccountingDocDetail_CurrencyPrice : 1)) ?? 0) -
                                       ((ad.AccountingDocDetail_CreditorAmount * (ad.AccountingDocDetail_CurrencyID > 1 ? ad.AccountingDocDetail_CurrencyPrice : 1)) ?? 0)
                          };
                // Any() guards the empty case, where a LINQ to SQL Sum yields NULL and cannot be
                // converted to decimal; 0 is returned instead.
                return lst.Any() ? lst.Sum(p => p.remain) : 0;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as a zero balance, so a failed query shows as 0
                // in the grid.
                ClassExceptions.exeption(ex);
                return 0;
            }
        }

        /// <summary>
        /// Same calculation as CodingRemain, but it matches every coding whose decimal text starts
        /// with the given number instead of an exact coding.
        /// </summary>
        decimal CodingRemain_withSubGroup(AccountingDataContextDataContext dbcon, Nullable<DateTime> ToDate, Int64 Coding)
        {
            try
            {
                var lst = from a in dbcon.AccountingDocuments
                          join ad in dbcon.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                          where (a.AccountingDocument_Recycle == null || a.AccountingDocument_Recycle == false) && ad.AccountingDocDetail_Coding.ToString().StartsWith(Coding.ToString()) && (ToDate == null || a.AccountingDocument_DateDoc.Value.Date <= ToDate)
                          select new
                          {
                              remain = ((ad.AccountingDocDetail_DebtorAmount * (ad.AccountingDocDetail_CurrencyID > 1 ? ad.AccountingDocDetail_CurrencyPrice : 1)) ?? 0) -
                                       ((ad.AccountingDocDetail_CreditorAmount * (ad.AccountingDocDetail_CurrencyID > 1 ? ad.AccountingDocDetail_CurrencyPrice : 1)) ?? 0)
                          };
                return lst.Any() ? lst.Sum(p => p.remain) : 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return 0;
            }
        }

        private void grdTaraz_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click on an empty area or on the header does nothing; only rows with
            // CodingID -1 or -2 open a list.
            if (grdTaraz.SelectedItem == null) return;
            RowDoc selectedrow = grdTaraz.SelectedItem as RowDoc;
            if (selectedrow.CodingID == -1)
            {
                winListBedehkaran winlist = new winListBedehkaran(List_bedehkaran);
                winlist.ShowDialog();
            }
            else if (selectedrow.CodingID == -2)
            {
                winListBedehkaran winlist = new winListBedehkaran(List_bestankaran);
                winlist.ShowDialog();
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as currently shown, through the viewdev control.
                new csGeneralSettingControlOperation().PrintDev(grdTaraz, viewdev, 1035);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdTaraz, "تراز کل کلاسیک", 1035);
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        #region-----گزارش داکیومنت پرینت ویژه
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Loaded events from adding duplicate buttons and
                // handlers.
                stpPrint.Children.Clear();
                List<csReportFilePrint> List = new csReportFilePrint().GetPrintFile(atf,"",0);
                
                foreach (var item in List)
                    stpPrint.Children.Add(item.pButton);

                // Every listed button prints through ucSearchFactor_Click, which reads the report
                // path from that button's Tag.
                foreach (Button item in stpPrint.Children)
                { item.Click += ucSearchFactor_Click; }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button runs the first listed report; nothing
            // happens when no report files were found.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button FirstButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchFactor_Click(FirstButton, null);
            }
        }

        private void ucSearchFactor_Click(object sender, RoutedEventArgs e)
        {
            // The Tag of each button generated from GetPrintFile holds the report file path.
            string reportPath = (sender as Button).Tag.ToString();
            csSearchHeader searchHeader = new csSearchHeader();
            searchHeader.EndDate = dtpEndDate?.SelectedDateTime;

            // The grid's rows as GridManager returns them for grdTaraz are printed, not the raw
            // result of Search.
            List<RowDoc> list = GridManager<RowDoc>.GetFilteredSortData(grdTaraz);
            new csPrintPrepare().TarazAsan6(reportPath, SharedClassStatic.USID, list, searchHeader);
        }
        #endregion
    }
}
