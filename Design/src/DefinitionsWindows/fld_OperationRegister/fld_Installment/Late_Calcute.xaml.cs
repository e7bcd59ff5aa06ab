/*
 * Collects a late-payment percentage and a date and hands them back to the caller through the two
 * public fields. The caller reads them after the window closes. The fields are only set in the
 * Closing handler, and only when the text parses as a decimal and a date is selected. Escape, the
 * close button and closing the window all pass through that same check.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for winCalcuteLate.xaml
    /// </summary>
    public partial class winCalcuteLate : Window
    {
        /// <summary>
        /// Stays 0 (and dtpLate stays DateTime's default) unless a valid percentage and date are
        /// present at close.
        /// </summary>
        public decimal PercentLate = 0;
        public DateTime dtpLate = new DateTime();

        public winCalcuteLate()
        {
            InitializeComponent();
            csLanguageManage TranslationLanguage = new csLanguageManage();
            TranslationLanguage.ConvertLanguage(this, 2);
        }

        private void Window_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.Close();
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtLatePercent.Focus();
            // Pre-selects today so the date condition in Window_Closing_1 is met unless the user
            // clears it.
            dtpDate.SelectedDateTime = DateTime.Now;
        }

        private void Window_Closing_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text or a cleared date leaves both public fields unchanged, with no message.
            if (txtLatePercent.Text != "" && dtpDate.SelectedDateTime.HasValue )
            {
                decimal DeciPercentLate = 0;
                if (decimal.TryParse(txtLatePercent.Text, out DeciPercentLate))
                {
                    PercentLate = DeciPercentLate;
                    // Date drops the time part, so a pre-selected DateTime.Now of 14:35 becomes
                    // midnight of that day.
                    dtpLate = dtpDate.SelectedDateTime.Value.Date;
                }
                else
                {
                    csLanguageManage TranslationLanguage = new csLanguageManage();
                    // The close is not cancelled here, so the window still closes and the fields
                    // keep their previous values.
                    csGartevelMessageBox.Show(TranslationLanguage.ChangLanguage("Message.ContentIsNotCorrect", "درصد وارد شده صحیح نمی باشد"), "", MessageBoxButton.OK);
                }
            }
        }

        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
    }
}
