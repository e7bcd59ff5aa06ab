/*
 * Hosts the financial ratio tabs and fills each tab's child control when needed. The constructor
 * fills the liquidity tab at once. Each tab click handler copies IsSaveOK into that child's IsSave
 * and then calls its Load, so clicking a tab again reruns the query and refreshes its boxes.
 * Errors go to ClassExceptions instead of being thrown.
 */
using System;

namespace Report.SQLReport.Controls.FinancialRatio
{
    /// <summary>
    /// Interaction logic for UcReportFinancialRatio.xaml
    /// </summary>
    public partial class UcReportFinancialRatio
    {
        public UcReportFinancialRatio()
        {
            InitializeComponent();
            // IsSave is assigned before Load so the child has it while loading; IsSaveOK already
            // holds true because field initializers run before the constructor body.
            ucLiquidityRatio.IsSave = IsSaveOK;
            ucLiquidityRatio.Load();
        }
        /// <summary>
        /// Stays true; nothing in this class changes it.
        /// </summary>
        bool IsSaveOK = true;
        private void LiquidityRatio_Clicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                ucLiquidityRatio.IsSave = IsSaveOK;
                ucLiquidityRatio.Load();
            }
            catch (Exception ex)
            {

                // Same pattern in every tab handler: an exception is handed to ClassExceptions and
                // the tab keeps whatever it showed before.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabActivityRatio_Clicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                ucActivityRatio.IsSave = IsSaveOK;
                ucActivityRatio.Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabLeverageRatio_Clicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                ucLeverageRatio.IsSave = IsSaveOK;
                ucLeverageRatio.Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabProfitabilityRatio_Clicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                ucProfitabilityRatio.IsSave = IsSaveOK;
                ucProfitabilityRatio.Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void tabSettingFinancialRatio_Clicked(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                ucSettingFinancialRatio.IsSave = IsSaveOK;
                ucSettingFinancialRatio.Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
