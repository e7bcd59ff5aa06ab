/*
 * Lets the user pick a gift card by serial and security code and hands it back through the public
 * GiftCard field with its Amount replaced by the remaining credit. The validate button looks the
 * card up, checks it with IsValide, subtracts the value from GetRemainGiftCard and closes only
 * when credit is left; otherwise a message is shown and the window stays open. Leaving the
 * security code box runs the same lookup to preview the expiry date, remaining credit and face
 * amount without selecting anything. On load a one-shot timer moves focus to the serial box after
 * a short delay, and the arrow and Return keys step focus between fields.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using AccountingDataContext;
using DataBase;
using SharedDLL.DocumentEngine.fld_GiftCard;
using SharedDLL.TranslateLanguage.Classes;
using InputLanguage = System.Windows.Forms.InputLanguage;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_GiftCard
{
    /// <summary>
    /// Interaction logic for WinGiftCard.xaml
    /// </summary>
    public partial class WinGiftCard : Window
    {
        private csLanguageManage Lang = new csLanguageManage();
        public WinGiftCard()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stops the timer first so the tick fires only once and focus is set a single time.
        /// </summary>
        private void Time_Tik(object sender, EventArgs e)
        {
            DispatcherTimer.Stop();
            txtSerialCard.Focus();
        }
        /// <summary>
        /// Stays null unless a card with credit left is chosen, so the code that opened the window
        /// can treat null as no selection.
        /// </summary>
        public GiftCard GiftCard = null;
        private DispatcherTimer DispatcherTimer = new DispatcherTimer();

        private void BtnValidateAndSelectGiftCard_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The untrimmed text is tested here, so a whitespace-only serial passes this check
                // and is then looked up as an empty string after trimming.
                if (!string.IsNullOrEmpty(txtSerialCard.Text))
                {
                    GiftCard data =
                    new GiftCardManagement().GetSelectedGifCard(txtSerialCard.Text.Trim(), txtSecurityCode.Text.Trim());
                    if (data != null)
                    {

                        // If IsValide returns false no message is shown and the window simply
                        // stays open.
                        if (new GiftCardManagement().IsValide(data, txtSecurityCode.Text.Trim()))
                        {
                            // The returned value is subtracted from the card Amount, so it acts as
                            // the total already spent: Amount 500,000 and cash 200,000 give remain
                            // 300,000.
                            decimal cash = new GiftCardManagement().GetRemainGiftCard(data.Serial);
                            // A null Amount makes the subtraction null, which the ?? turns into
                            // zero, so a card without an amount counts as having no credit.
                            decimal remain = (data.Amount - cash) ?? decimal.Zero;
                            if (remain > decimal.Zero)
                            {
                                // Overwrites the face value so the caller receives the usable
                                // credit, not the original amount.
                                data.Amount = remain;
                                GiftCard = data;
                                Close();
                               
                            }
                            else
                            {
                                var ltmessage = Lang.ChangLanguage(
                                        "Message.Gift Card Credit Is Zero",
                                        "مبلغ کارت هدیه صفر میباشد");
                                var lheader =
                                    Lang.ChangLanguage("Message.Warning", "خطا");
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(ltmessage, lheader, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                          
                        }

                    }
                    else
                    {
                        var ltmessage = Lang.ChangLanguage(
                                                                "Message.Gift Card Not Found",
                                                                "کارت یافت نشد");
                        var lheader =
                            Lang.ChangLanguage("Message.Warning", "خطا");
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(ltmessage, lheader, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    var ltmessage = Lang.ChangLanguage(
                                "Message.Please enter the serial first",
                                "لطفا ابتدا سریال را وارد نمایید");
                    var lheader =
                        Lang.ChangLanguage("Message.Information", "پیام");
                  SharedDLL.AsanMessageBox.csAsanMessageBox.Show(ltmessage,lheader,MessageBoxButton.OK,MessageBoxImage.Information);
                }
            }
            catch (Exception exception)
            {

               SharedDLL.ClassExceptions.exeption(exception);
            }

        }

     

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets a 500 ms delay before the first tick moves focus to the serial box.
            DispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            DispatcherTimer.Tick += Time_Tik;
            DispatcherTimer.Start();
        }

        private void txtSerialCard_GotFocus(object sender, RoutedEventArgs e)
        {
            // Switches the keyboard layout to US English whenever the serial box gains focus.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("en-US"));
        }

        private void AllText_PreviewKeyDown(object sender, KeyEventArgs e)
        {
           
            try
            {
                // Return and Down both move to the next field; marking the event handled keeps the
                // key from also being processed by the focused control.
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
            catch (Exception exception)
            {

               SharedDLL.ClassExceptions.exeption(exception);
            }


        }
        private void GoToNextTab()
        {
            try
            {

                var traversalRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // When nothing holding keyboard focus is a UIElement, no move is made.
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(traversalRequest);

                }
            }
            catch (Exception exception)
            {
                
                SharedDLL.ClassExceptions.exeption(exception);
            }


        }

        private void GoToPreviousTab()
        {
            try
            {

                var traversalRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(traversalRequest);

                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception);
            }
        }

        private void txtSecurityCode_LostFocus(object sender, RoutedEventArgs e)
        {
            
            try
            {
                // Repeats the lookup on leaving the security code box, to preview the card's
                // details without selecting it.
                GiftCard data =
                   new GiftCardManagement().GetSelectedGifCard(txtSerialCard.Text.Trim(),txtSecurityCode.Text.Trim());

                if (data != null)
                {
                    decimal cash = new GiftCardManagement().GetRemainGiftCard(data.Serial);
                    decimal remain = (data.Amount - cash) ?? decimal.Zero;
                    txbExpireDate.Text = data.ExpireDate?.ToShortDateString();
                    // The "#,##" format groups thousands, so 1234567 shows as "1,234,567", while a
                    // zero remainder shows as an empty string.
                    txbRemain.Text = remain.ToString("#,##");
                    // A null Amount leaves the text empty, because ?. yields null.
                    txbtAmount.Text = data.Amount?.ToString("#,##");
                }

            }
            catch (Exception exception)
            {

               SharedDLL.ClassExceptions.exeption(exception);
            }
        }
    }
}
