/*
 * Code-behind for one tax bracket row with amount-from, amount-to and percent boxes, hosted by
 * either StandardPublic or StandardContent. The constructor used decides the host: the
 * StandardPublic one leaves formname empty, and the other stores the given formname, which later
 * handlers compare to pick a host. Key-up handlers regroup amounts with thousands separators. When
 * the amount-to box loses focus, its bound is checked against amount-from before the host reloads
 * through loadtax. Closing asks the host to remove this row and reload.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;

namespace Standard.FolderStandardUserControl
{
    /// <summary>
    /// Interaction logic for UCTax.xaml
    /// </summary>
    public partial class UCTax : UserControl
    {
        /// <summary>
        /// Set only by the first constructor, so it is null when the row was built for
        /// StandardContent.
        /// </summary>
        StandardPublic StandardPublic;
        Standard.FolderStandardPrivate.StandardContent standardContent;
        string formname = "";

        /// <summary>
        /// Translator used for the runtime lookups below, such as the localized "Last" marker and
        /// the warning texts.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public UCTax(StandardPublic _StandardPublic)
        {
            this.InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            lang.ConvertLanguage(this, 2); // ID-Form

            this.StandardPublic = _StandardPublic;
        }

        public UCTax(Standard.FolderStandardPrivate.StandardContent _StandardContent,string _formname)
        {
            this.InitializeComponent();
            SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            lang.ConvertLanguage(this, 2); // ID-Form

            standardContent = _StandardContent;
            formname = _formname;
        }

        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only "editprivate" and the empty string are handled, so any other formname makes
                // closing do nothing. The row is removed first, then the host reloads.
                if (formname == "editprivate")
                {
                    standardContent.ItemRemoveuctax(this);
                    standardContent.loadtax();
                }
                else if (formname == "")
                {
                    StandardPublic.ItemRemoveuctax(this);
                    StandardPublic.loadtax();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Txt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each typed chunk must parse as a number under the current culture. For example,
                // "7" passes, while "a" throws and setting Handled discards it.
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void Txtamontfrom_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (Txtamontfrom.Text != "")
                {
                    CultureInfo ci = new CultureInfo("fa-IR");
                    // AllowThousands alone accepts group separators but no decimal point or sign.
                    // So "12345" parses and is shown grouped with no decimals, while "1.5" throws
                    // and reaches the message box.
                    var temp = double.Parse(Txtamontfrom.Text, NumberStyles.AllowThousands);

                    Txtamontfrom.Text = string.Format(ci, "{0:N0}", temp);
                    // Reassigning Text moves the caret to the start, so it is put back at the end
                    // to let typing continue.
                    Txtamontfrom.Select(Txtamontfrom.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }
        }

        private void Txtamontto_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // The localized "Last" text is not a number, so it is left as typed instead of
                // being parsed.
                if (Txtamontto.Text != "" && Txtamontto.Text != Lang.ChangLanguage("PayRoll.Last", "آخر"))
                {
                    CultureInfo ci = new CultureInfo("fa-IR");
                    var temp1 = double.Parse(Txtamontto.Text, NumberStyles.AllowThousands);

                    Txtamontto.Text = string.Format(ci, "{0:N0}", temp1);
                    Txtamontto.Select(Txtamontto.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }
        }

        private void Txtamontto_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Txtamontto.Text != "")
            {
                if (Txtamontto.Text != Lang.ChangLanguage("PayRoll.Last", "آخر"))
                {
                    double amountFrom;
                    // Amount-from must parse and amount-to must be strictly greater. With from
                    // 1000, a to of 5000 reloads the host, while a to of 1000 shows the warning.
                    if (double.TryParse(Txtamontfrom.Text.Trim(), out amountFrom) && double.Parse(Txtamontto.Text.Trim()) > amountFrom)
                    {
                        // Unlike the close handler, every formname other than "editprivate" goes
                        // to StandardPublic.
                        if (formname == "editprivate")
                        {
                            standardContent.loadtax();
                        }
                        else
                        {
                            StandardPublic.loadtax();
                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.TheSecondValueShouldGreaterThanAmount", "مبلغ دوم باید از مبلغ اول بزرگتر باشد"), "", MessageBoxButton.OK);
                    }
                }
            }
            else if (Txtamontto.Text == "")
            {
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheAmount", "لطفا مبلغ دوم را وارد کنید"), "", MessageBoxButton.OK);
            }
        }

        private void Txtpercent_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (Txtpercent.Text.Trim() != "")
            {
                double percent;
                // Caps the percent at 99. Typing 150 replaces the text with "99", and the
                // TextChanged this raises sees 99, which is not above the cap, so it stops there.
                if (double.TryParse(Txtpercent.Text, out percent) && percent > 99)
                {
                    Txtpercent.Text = "99";
                }
            }
        }

        private void Txtamontto_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void Txtamontto_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
