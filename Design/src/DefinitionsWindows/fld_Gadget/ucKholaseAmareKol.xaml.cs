/*
 * Shows total purchases, total sales and total profit by the average-cost and FIFO methods for a
 * period picked with one of four buttons. Each button highlights itself and calls Calculate, which
 * runs its queries synchronously on the UI thread and writes the four results into text boxes.
 */
using Report.Class;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Gadget
{
    public partial class ucKholaseAmareKol : UserControl
    {
        public ucKholaseAmareKol()
        {
            InitializeComponent();
            Name = "ucKholaseAmareKol";
        }


        private void Calculate(DateTime? Start, DateTime? End)
        {
            // A missing bound becomes a far-off date, so the all-time button covers every factor:
            // the start becomes 1800-01-01 and the end 200 years after today.
            if (!Start.HasValue) Start = new DateTime(1800, 1, 1);
            if (!End.HasValue) End = DateTime.Today.AddYears(200);

            // Sums detail line amounts, not whole factors, and skips the three service product
            // types and recycled factors; both date bounds are inclusive. The purchase total below
            // uses the same filter with a different refer value.
            var SalesApprovedTuple = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.FactorDetails.Where(x => (x.Factor.Factor_Recycle == false || x.Factor.Factor_Recycle == null) && (x.Product.Product_Type != (int)DataBase.Enum_Product_Type.Service && x.Product.Product_Type != (int)DataBase.Enum_Product_Type.ServiceBuy && x.Product.Product_Type != (int)DataBase.Enum_Product_Type.ServiceSale) && x.Factor.Factor_ReferID == (int)DataBase.Enum_Fac_refer.DakheliFcto && x.Factor.Factor_FactorDate >= Start && x.Factor.Factor_FactorDate <= End).Sum(x => x.FactorDetail_TotalAmount) ?? 0;
            var BuyersApprovedTuple = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.FactorDetails.Where(x => (x.Factor.Factor_Recycle == false || x.Factor.Factor_Recycle == null) && (x.Product.Product_Type != (int)DataBase.Enum_Product_Type.Service && x.Product.Product_Type != (int)DataBase.Enum_Product_Type.ServiceBuy && x.Product.Product_Type != (int)DataBase.Enum_Product_Type.ServiceSale) && x.Factor.Factor_ReferID == (int)DataBase.Enum_Fac_refer.Kharid && x.Factor.Factor_FactorDate >= Start && x.Factor.Factor_FactorDate <= End).Sum(x => x.FactorDetail_TotalAmount) ?? 0;
            var Avg = new DataBase.fld_Report.AVGProduct();

            // The discarded out value and the zero arguments are passed as they stand; only each
            // row's Benefit is summed.
            var ddd = Avg.Get_Product_Price_and_Benefit(out int _, 0, 0, Start, End, 0, 0, 0).Sum(x => x.Benefit);

            var FIFO = new DataBase.fld_Report.FiFoProduct();
            var FifoSarresideddd = FIFO.Get_Benefit_FiFo_AllProduct(Start, End, 0, 0).Sum(x => x.Benefit);

            // With "#,##", 1234567 shows as 1,234,567, and a total of 0 shows as empty text, since
            // # prints no digit for zero.
            TxtTotalBuy.Text = BuyersApprovedTuple.ToString("#,##");
            TxtTotalSale.Text = SalesApprovedTuple.ToString("#,##");
            TxtTotalProfitAvg.Text = ddd.ToString("#,##");
            TxtTotalProfitFIFO.Text = FifoSarresideddd.ToString("#,##");
        }

        /// <summary>
        /// Resets all four buttons to the plain brush and then marks the clicked one; sender must
        /// be a Button.
        /// </summary>
        private void ChangeFlatStyles(object sender)
        {
            BtnCurrentDay.Background = System.Windows.Media.Brushes.AntiqueWhite;
            BtnCurrentMonth.Background = System.Windows.Media.Brushes.AntiqueWhite;
            BtnCurrentYear.Background = System.Windows.Media.Brushes.AntiqueWhite;
            BtnTotalAccount.Background = System.Windows.Media.Brushes.AntiqueWhite;
            var btn = sender as Button;
            btn.Background = System.Windows.Media.Brushes.Aqua;
        }

        private void BtnCurrentDay_Click(object sender, RoutedEventArgs e)
        {
            ChangeFlatStyles(sender);
            Calculate(DateTime.Today, DateTime.Today);
        }

        private void BtnCurrentMonth_Click(object sender, RoutedEventArgs e)
        {
            ChangeFlatStyles(sender);
            // Month and year bounds come from ConvertorDateAndTime rather than from DateTime
            // arithmetic.
            var cdt = new ConvertorDateAndTime();
            var Start = cdt.GetfirstDateOfmonth(DateTime.Now);
            var End = cdt.GetLastDateOfmonth(DateTime.Now);
            Calculate(Start, End);
        }

        private void BtnCurrentYear_Click(object sender, RoutedEventArgs e)
        {
            ChangeFlatStyles(sender);
            var cdt = new ConvertorDateAndTime();
            var Start = cdt.Getyearstarts(DateTime.Now);
            var End = cdt.GetyearEnd(DateTime.Now);
            Calculate(Start, End);
        }

        private void BtnTotalAccount_Click(object sender, RoutedEventArgs e)
        {
            ChangeFlatStyles(sender);
            Calculate(null, null);
        }
    }
}
