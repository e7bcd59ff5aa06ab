/*
 * Lets the user move the operation of one accounting coding onto another, chosen through two
 * search combo boxes: "Last" is the source and "Next" is the target. Both combo boxes handle keys
 * and focus the same way. Space opens a drop-down, opening moves focus into its search box, and
 * Space closes it again only while that search box is empty. The save button reads the ID and
 * coding number from both search controls, refuses forbidden pairs, asks for confirmation and then
 * runs the change inside a data context it disposes afterwards. Any exception in a handler is
 * passed to ClassExceptions.exeption rather than left to escape into WPF.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding
{
    /// <summary>
    /// Interaction logic for ucChangeCodingOp.xaml
    /// </summary>
    public partial class ucChangeCodingOp
    {
        /// <summary>
        /// Gives display text by key; each call passes a key together with the Persian text for
        /// that key.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        public ucChangeCodingOp()
            {
                InitializeComponent();
            }


        /// <summary>
        /// If the drop-down is open and the search box holds text, the key is left unhandled, so
        /// the Space reaches the search box as typed text. In every other Space case the drop-down
        /// is toggled and the key is marked handled, so the combo box takes no default action with
        /// it.
        /// </summary>
        private void cmbAccountingParentLast_PreviewKeyDown(object sender, KeyEventArgs e)
            {
                try
                {
                    //عملیات برای بازکردن کمبوباکس یا بستن کمبوباکس
                    //اگر کلید فاصله را بفشارد و 
                    //کمبوباکس کدینگ حسابداری باز باشد 
                    if (e.Key == Key.Space)
                    {
                        if (((ComboBox)sender).IsDropDownOpen)
                        {
                            // Example: with the list open and "ab" typed, this test fails and the
                            // space is typed after "ab". With the list open and the box empty, the
                            // list closes.
                            if (SearchAccountNameLast.txtSearchCoding.Text == "")
                            {
                                ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else if (e.Key == Key.Return)
                    {
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

        private void cmbAccountingParentLast_DropDownClosed(object sender, EventArgs e)
            {
                try
                {
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

        /// <summary>
        /// Focusing the search box on open sends keystrokes to the filter while the list is shown,
        /// and that is the text the PreviewKeyDown handler checks.
        /// </summary>
        private void cmbAccountingParentLast_DropDownOpened(object sender, EventArgs e)
            {
                try
                {
                    SearchAccountNameLast.txtSearchCoding.Focus();
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

        private void btnSaveAccountName_Click(object sender, RoutedEventArgs e)
            {
                try
                {
                    // The two IDs drive the main-group check and the two coding numbers drive the
                    // group-9 check; only the codings are passed to the change itself.
                    int? AccountNameLast = SearchAccountNameLast.SelectCoding.ID;
                    int? AccountNameNext = SearchAccountNameNext.SelectCoding.ID;
                    long? LastCoding = SearchAccountNameLast.SelectCoding.Coding;
                    long? NextCoding = SearchAccountNameNext.SelectCoding.Coding;
                    // The pair is refused when exactly one coding starts with the digit 9. For
                    // example, 9101 to 1101 or 1101 to 9101 stops here, while 9101 to 9202 or 1101
                    // to 1202 goes on. A null coding becomes an empty string, which does not start
                    // with 9.
                    if (LastCoding.ToString().StartsWith("9") && !NextCoding.ToString().StartsWith("9") || !LastCoding.ToString().StartsWith("9") && NextCoding.ToString().StartsWith("9"))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "امکان تغییر عملکرد گروههای انتظامی فقط با خودشان است . "), Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    // IDs 1 through 10 on either side are refused. A null ID compares as false on
                    // both tests and passes this check.
                    if ((AccountNameLast > 0 && AccountNameLast <= 10) || (AccountNameNext > 0 && AccountNameNext <= 10))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "امکان تغییر عملکرد گروههای اصلی کدینگ حسابداری وجود ندارد"), Lang.ChangLanguage("Header.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    // Only Yes continues; No, Cancel or closing the box leaves the data untouched.
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "آیا از اعمال تغییرات مطمئن هستید؟"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The using block disposes this context at the end of the save, whether
                        // the change succeeds or throws.
                        using (AccountingDataContextDataContext Contex=new GetContaxt().GetContaxta(1,"") as AccountingDataContextDataContext)
                        {
                            bool Result = new InsertEditDeleteCoding().ChangeOperationCoding(LastCoding,NextCoding,Contex, AssetPublic.IncreaseAccountPublicStatic);
                            // A false result shows nothing to the user; only true leads to the log
                            // entry and the success message.
                            if (Result)
                            {
                                // The log text records both coding numbers; changing 1101 to 1102
                                // gives a description that ends with 1101 and 1102 in that order.
                                string Desc=$"تغییر عملکرد کدینگ از {LastCoding} به {NextCoding}";
                                // Logged under code 906, while ucChangeCustomerCode logs its
                                // change under 907.
                                new ClassSettings().SaveLog(906, 0, null, null, null, null, null, Desc);
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "تغییرات عملکرد کدینگ با موفقیت انجام شد"),
                                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                        }
                       
                    }

                }
                catch (Exception ex)
                {

                    ClassExceptions.exeption(ex, "");
                }
            }


        /// <summary>
        /// Works the same way as the Last box: it moves focus into SearchAccountNameNext's search
        /// box so typing filters the target list.
        /// </summary>
        private void cmbAccountingParentNext_DropDownOpened(object sender, EventArgs e)
            {
                try
                {
                    SearchAccountNameNext.txtSearchCoding.Focus();
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

        /// <summary>
        /// Uses the same Space rules as the Last handler, but tests SearchAccountNameNext's search
        /// text.
        /// </summary>
        private void cmbAccountingParentNext_PreviewKeyDown(object sender, KeyEventArgs e)
            {
                try
                {
                    //عملیات برای بازکردن کمبوباکس یا بستن کمبوباکس
                    //اگر کلید فاصله را بفشارد و 
                    //کمبوباکس کدینگ حسابداری باز باشد 
                    if (e.Key == Key.Space)
                    {
                        if (((ComboBox)sender).IsDropDownOpen)
                        {
                            if (SearchAccountNameNext.txtSearchCoding.Text == "")
                            {
                                ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            ((ComboBox)sender).IsDropDownOpen = !((ComboBox)sender).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else if (e.Key == Key.Return)
                    {
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

        private void cmbAccountingParentNext_DropDownClosed(object sender, EventArgs e)
            {
                
            }
    }
}
