/*
 * Handles text entry for the window's numeric fields and maps a month index to its Persian month
 * name. Preview handlers block typed text that does not parse as an integer. A key-up handler
 * rewrites a field with digit grouping. Focus-loss and text-change handlers both call
 * GetSumtxt_in_Form, so the totals follow each edit.
 */
using DataBase;
using DevExpress.Xpf.Grid;
using FarsiLibrary;
using SharedDLL;
using Stimulsoft.Report;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Data.Linq;
using DevExpress.Xpf.Charts;
using Stimulsoft.Report.Dictionary;
namespace ReportPayroll.FolderReportUserControls
{
    public partial class WinNewCyclicBill : Window
    {
       
        #region new Mojody
        /// <summary>
        /// Maps 1 through 12 to the Persian solar months in order; any other index, such as 0 or
        /// 13, falls through every branch and returns the empty string.
        /// </summary>
        string GetMonthname(int monthindex)
        {
            string MonthName = "";
            try
            {

                if (monthindex == 1)
                    MonthName = "فروردین";
                else if (monthindex == 2)
                    MonthName = "اردیبهشت";
                else if (monthindex == 3)
                    MonthName = "خرداد";
                else if (monthindex == 4)
                    MonthName = "تیر";
                else if (monthindex == 5)
                    MonthName = "مرداد";
                else if (monthindex == 6)
                    MonthName = "شهریور";
                else if (monthindex == 7)
                    MonthName = "مهر";
                else if (monthindex == 8)
                    MonthName = "ابان";
                else if (monthindex == 9)
                    MonthName = "اذر";
                else if (monthindex == 10)
                    MonthName = "دی";
                else if (monthindex == 11)
                    MonthName = "بهمن";
                else if (monthindex == 12)
                    MonthName = "اسفند";
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
            return MonthName;
        }
        #endregion
        /// <summary>
        /// Recomputes the form's sums whenever a text box wired to this handler loses focus.
        /// </summary>
        private void AllTextFocusLost(object sender, RoutedEventArgs e)
        {
            GetSumtxt_in_Form();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        private void txtDouble_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Empty text is skipped because double.Parse throws on an empty string.
                if ((sender as TextBox).Text != "")
                {
                    System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("fa-IR");
                    // AllowThousands lets already grouped text parse again, so "1234" becomes a
                    // grouped "1,234"-style string and the next key-up parses it back to 1234
                    // before regrouping; N0 drops any fraction.
                    double Output = double.Parse((sender as TextBox).Text, System.Globalization.NumberStyles.AllowThousands);
                    (sender as TextBox).Text = String.Format(provider, "{0:N0}", Output);
                    (sender as TextBox).Select(((sender as TextBox).Text).Length, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }

        }

        private void txtrozkarkard_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Any input that Convert.ToInt32 cannot convert throws, and the catch marks it
                // handled so the character is never inserted.
                int s = Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Recalculates totals on every text change; errors from the calculation are reported
        /// through ClassExceptions instead of escaping the handler.
        /// </summary>
        private void txtrozkarkard_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                GetSumtxt_in_Form();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void txtNumericIn_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int Number;
                // Same filter written with TryParse: a lone "-" or "." fails to parse and is
                // rejected.
                bool isNumber = int.TryParse(e.Text, out Number);
                if (!isNumber)
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }
    }
}
