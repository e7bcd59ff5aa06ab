/*
 * Manages a list of haraji discount rows, each a price range from one amount to another with
 * either a percentage or a fixed discount amount. The constructor fills lsvDiscount from the
 * database. The add and delete handlers first check the user's access right, then write to the
 * database, and change the in-memory list bound to lsvDiscount only on success, so the grid tracks
 * the stored rows without a reload. The keyboard handlers restrict and reformat text in the fee
 * and percent boxes before the add handler parses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
using System.Globalization;
using System.Threading;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for ucHaraji.xaml
    /// </summary>
    public partial class ucHaraji : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();

        public ucHaraji()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which assigns lsvDiscount, so the grid is filled as
            // soon as the control is created.
            LoadHaraji();
        }

        public void LoadHaraji()
        {
            try
            {
                // Clearing ItemsSource first makes the list view drop its current items before the
                // freshly loaded list is bound.
                lsvDiscount.ItemsSource = null;
                lsvDiscount.ItemsSource = new DataBase.GetFromDatabase.GetCodeConfig().LoadHaraji();
            }
            catch (Exception ex)
            {
                // If loading fails, the exception goes to the shared handler and the list view
                // stays unbound.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Setting Handled stops the typed text from reaching the box, so "5" passes while ".", "-"
        /// or a letter is dropped.
        /// </summary>
        private void OnlyNumeric(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int result;
                if (!Int32.TryParse(e.Text, out result))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void txtDiscountPercent_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int result;
                string separater = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                // A space is marked handled but not returned from, and it also fails the integer
                // check further down.
                if (e.Text == " ")
                {
                    e.Handled = true;
                }
                // A decimal key is refused when the box is empty or already holds the culture's
                // separator, so the value can neither start with a separator nor hold two of them.
                if ((e.Text == "/" || e.Text == "," || e.Text == ".") && (((txtDiscountPercent.Text != "") && txtDiscountPercent.Text.Contains(separater)) || txtDiscountPercent.Text.Trim() == ""))
                {

                    e.Handled = true;
                    return;
                }
                // Any of the three separator keys becomes the current culture's decimal separator,
                // and the typed character itself is suppressed: with "12" in the box and a culture
                // using ".", typing "," gives "12.".
                if (e.Text == "/" || e.Text == "," || e.Text == ".")
                {
                    txtDiscountPercent.Text += separater;
                    e.Handled = true;
                }

                else if (!Int32.TryParse(e.Text, out result))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The separator is appended by setting Text, so after every key except the arrows and Home
        /// the caret is moved back to the end; those keys stay free for navigation.
        /// </summary>
        private void txtDiscountPercent_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Up && e.Key != Key.Down && e.Key != Key.Home)
                (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
        }

        /// <summary>
        /// Reformats the fee with group separators as the user types: "1234567" is parsed and shown
        /// as "1,234,567" under a culture whose group separator is ",", and the caret then returns
        /// to the end. The parse accepts only digits and group separators, so any other text ends
        /// in the catch.
        /// </summary>
        private void txtFeeFrom_KeyUp_1(object sender, KeyEventArgs e)
        {
            try {
            if ((sender as TextBox).Text.Trim() != "")
            {
                decimal number = decimal.Parse((sender as TextBox).Text.Trim(), NumberStyles.AllowThousands);
                (sender as TextBox).Text = String.Format(Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", number);
                (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
            }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void rdbDiscountpercent_Checked_1(object sender, RoutedEventArgs e)
        {
            // The null check covers Checked firing during InitializeComponent, before the text box
            // field has been assigned.
            if (txtDiscountPercent != null)
                txtDiscountPercent.IsEnabled = true;
        }

        private void rdbDiscountpercent_Unchecked_1(object sender, RoutedEventArgs e)
        {
            if (txtDiscountPercent != null)
                txtDiscountPercent.IsEnabled = false;
        }

        private void rdbDiscountAmount_Checked_1(object sender, RoutedEventArgs e)
        {
            if (txtDiscountAmount != null)
                txtDiscountAmount.IsEnabled = true;
        }

        private void rdbDiscountAmount_Unchecked_1(object sender, RoutedEventArgs e)
        {
            if (txtDiscountAmount != null)
                txtDiscountAmount.IsEnabled = false;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without the SetHaraji right, the handler shows a message and saves nothing.
                if (!DataBase.ClassSettings.CheckAccessUser((int)DataBase.AccessItems.SetHaraji))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Both fee boxes are always required, but a discount box only when its radio
                // button is checked.
                if (txtFeeFrom.Text == "" || txtFeeTo.Text == "" || (rdbDiscountAmount.IsChecked == true && txtDiscountAmount.Text == "") || (rdbDiscountpercent.IsChecked == true && txtDiscountPercent.Text == ""))
                {

                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllInformationHasBeenEntered", "اطلاعات کامل وارد نشده است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                decimal fromnumber = 0;
                decimal tonumber = 0;
                double percentnumber = 0;
                decimal amountnumber = 0;
                // Only the checked discount is parsed, so the other one stays 0. The default
                // decimal parse accepts the group separators inserted by the fee KeyUp handler.
                if (!decimal.TryParse(txtFeeFrom.Text, out fromnumber) || !decimal.TryParse(txtFeeTo.Text, out tonumber) || (rdbDiscountAmount.IsChecked == true && !decimal.TryParse(txtDiscountAmount.Text, out amountnumber)) || (rdbDiscountpercent.IsChecked == true && !double.TryParse(txtDiscountPercent.Text, out percentnumber)))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ValuesAreNotCorrect", "مقادیر وارد شده صحیح نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // A range from 1,000 to 500 is rejected, while equal bounds are allowed.
                if (Convert.ToDecimal(txtFeeFrom.Text) > Convert.ToDecimal(txtFeeTo.Text))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InitialValueShouldGreaterTheAmountTerminal", "مبلغ ابتدایی نباید از مبلغ انتهایی بزرگتر باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // A zero discount is neither saved nor reported to the user.
                if (amountnumber != 0 || percentnumber != 0)
                {
                    // The range and whichever discount is non-zero are saved with the haraji
                    // discount type, and only a positive returned id is treated as success.
                    int id = new DataBase.SaveToDatabase.InsertEditProduct().SaveDiscount(null, null, 0, percentnumber, amountnumber, DataBase.csDiscount.haraji, null, null, null, Convert.ToDecimal(txtFeeFrom.Text), Convert.ToDecimal(txtFeeTo.Text));
                    if (id > 0)
                    {
                        ((lsvDiscount.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji>)).Add(new SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji() { DiscountAmount = amountnumber, ToAmount = Convert.ToDecimal(txtFeeTo.Text), fromAmount = Convert.ToDecimal(txtFeeFrom.Text), DiscountPercent = percentnumber, id = id });
                        // The new row, carrying the returned id that delete uses later, is added
                        // straight to the bound List, which sends no change notification, so
                        // Items.Refresh is needed for it to appear.
                        lsvDiscount.Items.Refresh();
                        // The inputs are cleared only after a successful save, so a failed save
                        // keeps what the user typed.
                        txtDiscountAmount.Text = "";
                        txtDiscountPercent.Text = "";
                        txtFeeFrom.Text = "";
                        txtFeeTo.Text = "";
                    }


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void menuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without the DeleteHaraji right, nothing is removed.
                if (!DataBase.ClassSettings.CheckAccessUser((int)DataBase.AccessItems.DeleteHaraji))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Nothing happens when no row is selected.
                if (lsvDiscount.SelectedIndex > -1)
                {
                    // The confirmation quotes the selected range with group separators, and only
                    // Yes goes on to delete.
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantToAuctionOffTheAmount", "آیا میخواهید تخفیف حراجی از مبلغ") + " " + ((lsvDiscount.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji)).fromAmount.ToString("#,##") + " " + Lang.ChangLanguage("Message.UpTo", "تا مبلغ") + " " + ((lsvDiscount.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji)).ToAmount.ToString("#,##") + " " + Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " ", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        bool active = new DataBase.SaveToDatabase.InsertEditProduct().DeleteDiscount(((lsvDiscount.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji)).id);


                        // The list is changed only when the database delete reports success.
                        if (active == true)
                        {
                            List<SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji> lst = (lsvDiscount.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji>);
                            lst.Remove(lsvDiscount.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csHaraji);
                            // The List does not notify the view of the removal, so ItemsSource is
                            // reset to null and back to make the view rebuild from the shortened
                            // list.
                            lsvDiscount.ItemsSource = null;
                            lsvDiscount.ItemsSource = lst;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
