/*
 * Saves one commercial card from the entry form. btnSave_Click parses the card number and looks up
 * any card with that number in a fresh data context. It then updates that card, inserts a new row,
 * or reports that the number is taken, and closes the hosting window afterwards. The number box's
 * read-only flag picks the path: the list control sets it before showing an existing card. When it
 * is set, a matching card is updated in place; otherwise only an unused number is inserted. Typed
 * text can also be filtered to digits through the preview handler.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;


namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucCommercialCard.xaml
    /// </summary>
    public partial class ucCommercialCard : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public ucCommercialCard()
        {
            InitializeComponent();
            // Asks for keyboard focus on the card number box as soon as the form is built.
            txtCardNumber.Focus();

        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each save uses its own data context, disposed at the end of the using block, so
                // no tracked entity outlives a single click.
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    #region tlbAccept

                    string cardNumber = txtCardNumber.Text;
                    long parsedCardNumber;
                    if (!long.TryParse(cardNumber, out parsedCardNumber))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.CommercialCard", "لطفا شماره کارت را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                    // The number is parsed before the query, so an empty, non-numeric or
                    // out-of-range number field is refused above before any branch is reached.
                    CommercialCard DuplicateCard = db.CommercialCards.FirstOrDefault(m => m.CardNumber == parsedCardNumber);
                    #region ""
                    // Read-only marks edit mode, so the number cannot be changed and DuplicateCard
                    // is normally the card being edited.
                    if (txtCardNumber.IsReadOnly)
                    {
                        if (txtCardNumber.Text != null || txtCardNumber.Text != "" || txtCardNumber.Text != string.Empty)
                        {
                            if (DuplicateCard != null)
                            {
                                CommercialCard counter = new CommercialCard();
                                // Writing the same number back changes nothing; the name, company
                                // and national code come from the form, and SubmitChanges writes
                                // the tracked entity.
                                DuplicateCard.CardNumber = parsedCardNumber;
                                DuplicateCard.CardName = txtCardName.Text;
                                DuplicateCard.CoOperate = txtCompany.Text;
                                long lngnationalCode = 0;
                                // TryParse sets the out value to 0 on failure, so an empty or
                                // non-numeric national code such as "12a" is stored as 0.
                                Int64.TryParse(txtNationalCode.Text, out lngnationalCode);
                                DuplicateCard.NationalCode = lngnationalCode;
                                db.SubmitChanges();
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.CommercialCard", "شماره کارت وارد شده در سیستم ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                                (this.Parent as Window).Close();
                            }
                            else
                            {
                                // In edit mode with no card holding this number, the values are
                                // inserted as a new card instead of updated.
                                CommercialCard counter = new CommercialCard();
                                counter.CardNumber = parsedCardNumber;
                                counter.CardName = txtCardName.Text;
                                counter.CoOperate = txtCompany.Text;
                                long lngnationalCode = 0;
                                Int64.TryParse(txtNationalCode.Text, out lngnationalCode);
                                counter.NationalCode = lngnationalCode;
                                db.CommercialCards.InsertOnSubmit(counter);
                                db.SubmitChanges();
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.CommercialCard", "شماره کارت وارد شده در سیستم ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                                (this.Parent as Window).Close();
                            }
                        }
                        else
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.CommercialCard", "لطفا شماره کارت را وارد نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                    else if (DuplicateCard == null)
                    {
                        // In new-card mode a row is inserted only when no existing card has this
                        // number.
                        CommercialCard counter = new CommercialCard();
                        // The number parsed above is stored; a number outside the range of long
                        // was refused there.
                        counter.CardNumber = parsedCardNumber;
                        counter.CardName = txtCardName.Text;
                        counter.CoOperate = txtCompany.Text;
                        long lngnationalCode = 0;
                        Int64.TryParse(txtNationalCode.Text, out lngnationalCode);
                        counter.NationalCode = lngnationalCode;
                        db.CommercialCards.InsertOnSubmit(counter);
                        db.SubmitChanges();
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.CommercialCard", "شماره کارت وارد شده در سیستم ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        (this.Parent as Window).Close();
                    }
                    else
                    {
                        // A taken number is reported and the window is still closed, so the
                        // entered values are discarded.
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.CommercialCard", " شماره کارت وارد شده در سیستم موجود است لطفا شماره کارت دیگری انتخاب نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        (this.Parent as Window).Close();
                    }
                    #endregion

                    #endregion


                }


            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace, so callers see the
                // exception unchanged.
                throw;
            }
        }

        private void txtCardNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled drops the typed text whenever it contains any character outside 0-9
            // and '^'. For example, "7" passes and "a" is dropped.
            e.Handled = System.Text.RegularExpressions.Regex.IsMatch(e.Text, "[^0-9^]+");

        }
    }
}
