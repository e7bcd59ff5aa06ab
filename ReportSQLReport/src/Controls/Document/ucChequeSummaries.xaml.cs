/*
 * Loads cheque totals for one bank on a background task and shows them as whole-number text. The
 * Loaded handler starts a Task that runs Search. Search opens a data context and computes four
 * sums over cheques that are not recycled. Each sum counts a cheque only when its latest
 * performance record, the one with the highest CheckPerformance_ID, has the BankID passed to the
 * constructor. Search then checks that the two date-split totals add up to the overall total and
 * writes all four figures to the screen through the Dispatcher.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Document
{
    /// <summary>
    /// Interaction logic for ucChequeSummaries.xaml
    /// </summary>
    public partial class ucChequeSummaries : UserControl
    {
        csLanguageManage lang = new csLanguageManage();

        /// <summary>
        /// Set once in the constructor; every sum in Search filters on it through the cheque's
        /// latest performance row.
        /// </summary>
        int BankID = 0;
        /// <summary>
        /// These four totals are written by Search on a worker thread and read inside the
        /// Dispatcher callback.
        /// </summary>
        decimal SumDarJarianVosol;
        decimal SumSarResidShode;
        decimal SumSarResidNaShode;
        decimal SumBargashtiKhodeman;

        public ucChequeSummaries(int bankid)
        {
            InitializeComponent();
            BankID = bankid;
            // Search never fills this text block, so it and its header are collapsed and only the
            // four totals show.
            txbAsandDaryaftani.Visibility = Visibility.Collapsed;
            txbAsandDaryaftaniHeader.Visibility = Visibility.Collapsed;
        }

        private void Search()
        {
            // One context per search; it is disposed when the using block ends, after the
            // synchronous Invoke below has finished.
            using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                List<Check> ChequeList = db.Checks.Where(p => p.Check_ReferID == 23 && (p.Check_Recycle == false || p.Check_Recycle == null)).ToList();

                // Sum over nullable amounts gives null when no cheque matches, and ?? 0 turns that
                // into zero.
                SumDarJarianVosol = db.Checks.Where(p => p.Check_ReferID == 23 && (p.Check_Recycle == false || p.Check_Recycle == null) && p.CheckPerformances.OrderByDescending(i => i.CheckPerformance_ID).First().CheckPerformance_BankID == BankID)
                    .Sum(p => p.Check_Amount) ?? 0;

                // Cheques due today or earlier go here and later ones go to the next sum; with
                // today on the 10th, a cheque dated the 10th counts as due.
                SumSarResidShode = db.Checks.Where(p => p.Check_ReferID == 23 && (p.Check_Recycle == false || p.Check_Recycle == null) && p.Check_CalendarDate.Value.Date <= DateTime.Now.Date && p.CheckPerformances.OrderByDescending(i => i.CheckPerformance_ID).First().CheckPerformance_BankID == BankID)
                    .Sum(p => p.Check_Amount) ?? 0;

                SumSarResidNaShode = db.Checks.Where(p => p.Check_ReferID == 23 && (p.Check_Recycle == false || p.Check_Recycle == null) && p.Check_CalendarDate.Value.Date > DateTime.Now.Date && p.CheckPerformances.OrderByDescending(i => i.CheckPerformance_ID).First().CheckPerformance_BankID == BankID)
                    .Sum(p => p.Check_Amount) ?? 0;          

                SumBargashtiKhodeman = db.Checks.Where(p => p.Check_ReferID == 27 && (p.Check_Recycle == false || p.Check_Recycle == null) && p.CheckPerformances.OrderByDescending(i => i.CheckPerformance_ID).First().CheckPerformance_BankID == BankID)
                    .Sum(p => p.Check_Amount) ?? 0;

                // The two date-split sums cover the same cheques as the first sum, so 400 + 600
                // against 1000 passes and any other result shows an error box.
                if ((SumSarResidShode + SumSarResidNaShode) != SumDarJarianVosol)
                    AsanMessageBox.csAsanMessageBox.Show("خطا در محاسبات جمع چک ها لطفا برای رفع وبررسی با شرکت تماس حاصل نمایید ", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);

                // Invoke runs the assignments on the UI thread that owns the text blocks and waits
                // for them before Search goes on.
                txbTitle.Dispatcher.Invoke(new Action(() =>
                {
                
                    txbAsandDarjarianVosol.Text = SumDarJarianVosol.ToString("N0");
                    txbAsnadSarresidNaShode.Text = SumSarResidNaShode.ToString("N0");
                    txbAsnadSarresidShode.Text = SumSarResidShode.ToString("N0");
                    txbBargashtiKhodeman.Text = SumBargashtiKhodeman.ToString("N0");
                }));
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Search runs on the thread pool so the database queries do not block the UI while the
            // control loads.
            System.Threading.Tasks.Task TaskSearch = new System.Threading.Tasks.Task(Search);
            TaskSearch.Start();
        }
    }
}
