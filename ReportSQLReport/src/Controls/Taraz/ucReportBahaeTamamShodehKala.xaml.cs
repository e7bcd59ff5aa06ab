/*
 * Report control for the cost of goods sold over a date range. Period totals are formatted into
 * text blocks and kept in a csTarazProductSale object for printing, and the final figure is
 * exposed as a decimal property. The parameterless constructor shows the date search panel, with
 * no start date and now as the end date. The other constructor takes a context, dates and a
 * document type, and hides the search panel. Both constructors and the view button call
 * Calc_BahayeTamamShode, then rebuild ucproduce with the current dates; the production text block
 * shows ucproduce in a dialog.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace Report.SQLReport.Controls.Taraz
{
    public partial class ucReportBahaeTamamShodehKala : UserControl
    {
        /// <summary>
        /// Range end, set to 23:59:59 of the chosen day so records on the last day fall inside, or
        /// null when no end date is given.
        /// </summary>
        DateTime? ToDate;
        DateTime? FromDate;
        private int typeOfFrm = 2;
        AccountingDataContextDataContext dbCon;
        ucTaraz_Produce ucproduce;
        ucMojodiAvalDoreDetails ucAvalDoreh;
        csTarazProductSale profitLoss;
        int? DocumentType = null;
        /// <summary>
        /// Passed to GetPrintFile to select the print layouts listed in the print drop-down.
        /// </summary>
        int atf = 118;
        /// <summary>
        /// Final cost of goods sold from the last Fill_UI run, kept as a raw decimal for callers.
        /// </summary>
        public decimal BahayeTamamShode_kalaye_forosh_rafte { get; set; }


        #region nameless functions ...

        public ucReportBahaeTamamShodehKala()
        {
            ToDate = DateTime.Now;
            FromDate = null;
            typeOfFrm = 2;
            // Takes the context from GetContaxt rather than from a caller, unlike the other
            // constructor.
            dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext;
            InitializeComponent();
            Calc_BahayeTamamShode();

            grdSearch.Visibility = Visibility.Visible;
            txtHeader.Visibility = Visibility.Collapsed;
            ucproduce = new ucTaraz_Produce(dbCon, FromDate, ToDate);
        }

        public ucReportBahaeTamamShodehKala(AccountingDataContextDataContext context,
                                            int _typeOfFrm,
                                            DateTime? _FromDate,
                                            DateTime? _ToDate,
                                            int? _documentType)
        {
            DocumentType = _documentType;
            if (true)
                if (_ToDate != null)
                    ToDate = new DateTime(_ToDate.Value.Year, _ToDate.Value.Month, _ToDate.Value.Day, 23, 59, 59);
                else ToDate = _ToDate;

            if (true)
                if (_FromDate != null)
                    FromDate = new DateTime(_FromDate.Value.Year, _FromDate.Value.Month, _FromDate.Value.Day, 00, 00, 00);
                else FromDate = _FromDate;
            typeOfFrm = _typeOfFrm;
            dbCon = context;
            // Named elements such as txtHeader exist only after InitializeComponent, so the
            // visibility lines must follow it.
            InitializeComponent();
            txtHeader.Visibility = Visibility.Visible;
            grdSearch.Visibility = Visibility.Collapsed;
            Calc_BahayeTamamShode();
            // ucproduce is built after the dates are normalized, so the production detail uses the
            // same range.
            ucproduce = new ucTaraz_Produce(dbCon, FromDate, ToDate);
        }

        /// <summary>
        /// Formats each period total and derives the net purchase, the cost of goods available and
        /// the final cost. Each string goes to both its text block and profitLoss. Amounts use
        /// "#,#", so a zero amount shows as an empty string.
        /// </summary>
        void Fill_UI(decimal mojodi_aval_Dore, decimal produce_in_TimeLine, decimal buy_in_TimeLine, decimal return_Buy, decimal discount_in_Buy, decimal mojodi_payan_dore, decimal Buy_arzi_in_TimeLine, decimal _Cost_Transit_doreh)
        {
            try
            {
                profitLoss = new csTarazProductSale();

                // A negative opening stock of -1500 shows as "( 1,500 )"; positive values show
                // plainly.
                profitLoss.RemainavalDore = txbRemainavalDore.Text = mojodi_aval_Dore < 0 ? "( " + Math.Abs(mojodi_aval_Dore).ToString("#,#") + " )" : mojodi_aval_Dore.ToString("#,#");

                profitLoss.Buy_arzi = txbBuy_arzi.Text = Buy_arzi_in_TimeLine < 0 ? "( " + Math.Abs(Buy_arzi_in_TimeLine).ToString("#,#") + " )" : Buy_arzi_in_TimeLine.ToString("#,#");

                profitLoss.Buydoreh = txbBuydoreh.Text = buy_in_TimeLine < 0 ? "( " + Math.Abs(buy_in_TimeLine).ToString("#,#") + " )" : buy_in_TimeLine.ToString("#,#");

                // Returns and discounts are subtracted from purchases, so here a positive value
                // such as 100 shows as "( 100 )".
                profitLoss.ReturnBuyDore = txbReturnBuyDore.Text = return_Buy > 0 ? "( " + Math.Abs(return_Buy).ToString("#,#") + " )" : return_Buy.ToString("#,#");

                profitLoss.Discount = txbDiscount.Text = discount_in_Buy > 0 ? "( " + Math.Abs(discount_in_Buy).ToString("#,#") + " )" : discount_in_Buy.ToString("#,#");

                // Example: buy 1000 + currency buy 200 + transport 50 - (return 100 + discount 30)
                // = 1120.
                decimal netBuy = (buy_in_TimeLine + Buy_arzi_in_TimeLine + _Cost_Transit_doreh) - (return_Buy + discount_in_Buy);
                profitLoss.NetBuy = txbNetBuy.Text = netBuy < 0 ? "( " + Math.Abs(netBuy).ToString("#,#") + " )" : netBuy.ToString("#,#");

                profitLoss.RemainPayanDoreh = txbRemainPayanDoreh.Text = mojodi_payan_dore < 0 ? "( " + Math.Abs(mojodi_payan_dore).ToString("#,#") + " )" : mojodi_payan_dore.ToString("#,#");

                profitLoss.CostTransit_doreh = txbCostTransit_doreh.Text = _Cost_Transit_doreh < 0 ? "( " + Math.Abs(_Cost_Transit_doreh).ToString("#,#") + " )" : _Cost_Transit_doreh.ToString("#,#");

                // Production skips the parentheses rule, so a negative value keeps its minus sign.
                profitLoss.Produce_in_TimeLine = txbProduce_in_TimeLine.Text = produce_in_TimeLine.ToString("#,#");

                // Cost of goods available: with opening 500, production 300 and net buy 1120, this
                // is 1920.
                profitLoss.bahaye_Tamam_Shode = txb_bahaye_Tamam_Shode.Text =
                    mojodi_aval_Dore + produce_in_TimeLine + netBuy < 0
                        ? "( " + Math.Abs(mojodi_aval_Dore + produce_in_TimeLine + netBuy).ToString("#,#") + " )"
                        : (mojodi_aval_Dore + produce_in_TimeLine + netBuy).ToString("#,#");

                // Closing stock is subtracted last, so 1920 - 400 = 1520; the property is set
                // before it is formatted.
                BahayeTamamShode_kalaye_forosh_rafte = (mojodi_aval_Dore + produce_in_TimeLine + netBuy) - mojodi_payan_dore;

                profitLoss.BahaeTamamShodehFinal = txbBahaeTamamShodehFinal.Text =
                    BahayeTamamShode_kalaye_forosh_rafte < 0
                        ? "( " + Math.Abs(BahayeTamamShode_kalaye_forosh_rafte).ToString("#,#") + " )"
                        : BahayeTamamShode_kalaye_forosh_rafte.ToString("#,#");
            }
            catch (Exception ex)
            {
                // On failure, fields and text blocks assigned before the error keep their new
                // values.
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion nameless functions ...

        /// <summary>
        /// Shows the current ucproduce in a modal 600 by 600 tool window.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Window pick = new Window();
                pick.FontFamily = FontFamily;
                pick.FontSize = FontSize;
                pick.Content = ucproduce;
                pick.Width = 600;
                pick.Height = 600;
                pick.WindowStyle = WindowStyle.ToolWindow;
                pick.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                pick.ShowDialog();
                // Detaching the content after the dialog closes frees the control from that
                // window, so the next click can host it again.
                pick.Content = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both dates are reset first, so a cleared picker leaves that end of the range
                // null instead of keeping the old value.
                FromDate = null;
                if (dtpStartDate.SelectedDateTime != null)
                    FromDate = new DateTime(dtpStartDate.SelectedDateTime.Value.Year, dtpStartDate.SelectedDateTime.Value.Month,
                        dtpStartDate.SelectedDateTime.Value.Day, 00, 00, 00);

                ToDate = null;
                if (dtpEndDate.SelectedDateTime != null)
                    ToDate = new DateTime(dtpEndDate.SelectedDateTime.Value.Year, dtpEndDate.SelectedDateTime.Value.Month,
                        dtpEndDate.SelectedDateTime.Value.Day, 23, 59, 59);



                Calc_BahayeTamamShode();

                // Rebuilt so the production dialog reflects the newly picked range.
                ucproduce = new ucTaraz_Produce(dbCon, FromDate, ToDate);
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
                // Cleared first so that firing Loaded again doesn't add duplicate buttons and
                // handlers.
                stpPrint.Children.Clear();
                var PrintFile = new csReportFilePrint().GetPrintFile(atf);

                foreach (csReportFilePrint t in PrintFile)
                {
                    stpPrint.Children.Add(t.pButton);
                }

                // Every child is cast to Button, and each Click goes to PrintBenefit.
                foreach (var child in stpPrint.Children)
                {
                    (child as Button).Click += PrintBenefit;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void PrintBenefit(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked button's Tag holds the file path of the print layout.
                string filepath = (sender as Button).Tag.ToString();

                csPrintPrepare printObj = new csPrintPrepare();
                // Printing uses the dates the figures were last calculated for, and profitLoss
                // holds the figures from the last Fill_UI call.
                printObj.TarazProfitLossProductSale(filepath,
                    "گزارش بهای تمام شده کالای فروش رفته",
                    FromDate,
                    ToDate, profitLoss);
                new csSaveLog().SaveLog(831);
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
                // A plain click on the split button prints with the first layout in the drop-down;
                // with no layouts it does nothing.
                if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (this.splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    // Passing null event args works because PrintBenefit only uses the sender.
                    PrintBenefit(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void TextBlock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Window pick = new Window();
                pick.FontFamily = FontFamily;
                pick.FontSize = FontSize;
                // Shows ucAvalDoreh in a small modal window; the content is detached afterwards
                // for the same reason as in the production dialog.
                pick.Content = ucAvalDoreh;
                pick.Width = 300;
                pick.Height = 120;
                pick.WindowStyle = WindowStyle.ToolWindow;
                pick.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                pick.ShowDialog();
                pick.Content = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        class tempAccountRow
        {
            public decimal creditor { get; internal set; }
            public decimal debtor { get; internal set; }
            public int acc_ID { get; internal set; }
        }
    }
}
