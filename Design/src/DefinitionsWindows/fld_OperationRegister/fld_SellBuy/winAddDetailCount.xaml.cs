/*
 * A dialog that turns a length, width, height and count into a total quantity, with a minimum
 * applied to the size of a single item. Every text change recomputes the total into txtAllValue.
 * Pressing Enter in the total box, or clicking save, copies the latest figures into the public
 * properties and closes the window, and the caller reads them afterwards. Fields that are empty,
 * unparsable or zero count as 1.
 */
using AsanControls;
using SharedDLL;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winAddDetailCount.xaml
    /// </summary>
    public partial class winAddDetailCount : Window
    {
        #region public property

        /// <summary>
        /// Results for the caller, filled only by SaveValues, so cancelling leaves them at their
        /// defaults.
        /// </summary>
        public decimal AllDetailCount { get; set; }
        public decimal Count { get; set; }
        /// <summary>
        /// This decimal Height hides the window's own double Height, so it is reached only through
        /// a winAddDetailCount reference.
        /// </summary>
        public decimal Height { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal MinimumValue { get; set; }

        #endregion

        /// <summary>
        /// Working values refreshed by CalcFinalValue; they start at 1, the same value used for
        /// empty fields.
        /// </summary>
        private decimal heigthValue = 1;
        private decimal countValue = 1;
        private decimal lengthValue = 1;
        private decimal widthValue = 1;

        public winAddDetailCount(decimal minimumValue)
        {
            InitializeComponent();
            txtLength.Focus();
            MinimumValue = minimumValue;
            // The format shows up to three decimals and gives empty text when the minimum is 0.
            txbMinimumValue.Text = MinimumValue.ToString("#.###");
        }

        private void txtLength_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Down move focus to the next control and Up to the previous one; marking
            // the key handled stops the text box from acting on it as well.
            if (e.Key == Key.Return || e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
        }

        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement uie = Keyboard.FocusedElement as UIElement;
                if (uie != null)
                {
                    uie.MoveFocus(request);
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement uie = Keyboard.FocusedElement as UIElement;

                if (uie != null)
                {
                    uie.MoveFocus(request);
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void txtAllValue_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    SaveValues();
                    e.Handled = true;
                }

                // Up only recalculates and is not marked handled.
                if (e.Key == Key.Up)
                {
                    CalcFinalValue();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Returns the product of the four values, or MinimumValue times the count when one item's
        /// size is below MinimumValue. Example: length 2, width 3, height empty and count 4 give an
        /// item size of 6, so a minimum of 10 yields 40 and a minimum of 5 yields 24.
        /// </summary>
        private decimal CalcFinalValue()
        {
            decimal ret = 0;
            try
            {
                // A failed parse sets the field to 0, which the lines below turn into 1.
                decimal.TryParse(txtHeigth.Text, out heigthValue);
                decimal.TryParse(txtLength.Text, out lengthValue);
                decimal.TryParse(txtDetailCount.Text, out countValue);
                decimal.TryParse(txtWidth.Text, out widthValue);

                if (heigthValue == 0) heigthValue = 1;
                if (countValue == 0) countValue = 1;
                if (lengthValue == 0) lengthValue = 1;
                if (widthValue == 0) widthValue = 1;


                ret = heigthValue * lengthValue * widthValue * countValue;

                var oneCountValue = heigthValue * lengthValue * widthValue;
                // When the minimum applies, the result is returned but txtAllValue is not
                // rewritten, so it keeps its earlier text.
                if (oneCountValue < MinimumValue)
                {
                    ret = MinimumValue * countValue;
                }
                else
                {
                    txtAllValue.Text = ret.ToString("#.###");
                }
                return ret;
            }
            catch (Exception exp)
            {
                // On an error, the exception is reported and 0 is returned as the total.
                ClassExceptions.exeption(exp, "");
                return 0;
            }
        }

        private void txtLength_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                CalcFinalValue();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveValues();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void SaveValues()
        {
            try
            {
                // Recomputing here picks up the latest text before the working values are copied
                // into the properties.
                AllDetailCount = CalcFinalValue();
                Height = heigthValue == 0 ? 1 : heigthValue;
                Width = widthValue == 0 ? 1 : widthValue;
                Length = lengthValue == 0 ? 1 : lengthValue;
                Count = countValue == 0 ? 1 : countValue;
                this.Close();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes without setting any result property.
                this.Close();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
