/*
 * Creates or edits a message template made of a title and a text, depending on atf: 1 saves a new
 * template and 2 edits the template passed in. Both text boxes show localized placeholder texts.
 * GotFocus clears a placeholder and LostFocus puts it back when the box is left blank, and
 * btnSave_Click treats a placeholder or blank box as missing input. Saving first checks the user's
 * access (525 for new, 526 for edit), then writes through csAllMethod and logs through
 * ClassSettings.SaveLog. It then reloads the template list in the main window, and in edit mode
 * also the ListView passed in.
 */
using Design.Classes;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using SharedDLL;
using System;
using System.Windows;
using System.Windows.Controls;


namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucFrameMessage.xaml
    /// </summary>
    public partial class ucFrameMessage : UserControl
    {
        /// <summary>
        /// Supplies the placeholder and message texts; each ChangLanguage call gives a key together
        /// with a default text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// The template being edited; it is read only when atf is 2.
        /// </summary>
        csManageMessage lst;
        /// <summary>
        /// The mode: 1 saves a new template, 2 edits lst, and any other value makes btnSave_Click
        /// take neither save branch.
        /// </summary>
        int atf = 0;
        /// <summary>
        /// The list that is reloaded after an edit is saved.
        /// </summary>
        ListView lstview;
        /// <summary>
        /// With atf left at 0, loadData never runs and saving writes nothing.
        /// </summary>
        public ucFrameMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes no template and a ListView that is never shown, which suits atf 1, where neither
        /// is read.
        /// </summary>
        public ucFrameMessage(int _atf):this(null,_atf,new ListView())
        {
        }

        public ucFrameMessage(csManageMessage _lst, int _atf,ListView _lstView)
        {
            try
            {  
                atf = _atf;
                lst = _lst;
                lstview = _lstView;
                // The fields are set before InitializeComponent, and loadData runs after it,
                // because loadData reads atf and lst and writes to the text boxes.
                InitializeComponent();
                loadData();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Puts both placeholders back, which throws away whatever the user typed.
                txtTitle.Text  = Lang.ChangLanguage("General.TitleMessage", "عنوان پیام");
                txtNewMessage.Text = Lang.ChangLanguage("General.MessageF", "متن پیام");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// بار کردن اطلاعات در صورت ویرایش
        /// </summary>
        private void loadData()
        {
            try
            {
                // In create mode, the boxes keep whatever text the XAML gives them.
                if (atf == 2)
                {
                    txtNewMessage.Text = lst.Message;
                    txtTitle.Text = lst.Title;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void btnNew_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void btnNew_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An untouched box still holds its placeholder, and that counts as empty here,
                // just like a blank box.
                if (txtNewMessage.Text.Trim() != Lang.ChangLanguage("General.MessageF", "متن پیام") && txtNewMessage.Text.Trim() != "")
                {
                    // The text is checked before the title, so when both are missing only the text
                    // warning appears.
                    if (txtTitle.Text.Trim() != Lang.ChangLanguage("General.TitleMessage", "عنوان پیام") && txtTitle.Text.Trim() != "")
                    {
                        int result;
                        if (atf == 1)
                        {
                            // The access check comes before any database write, and returning here
                            // leaves the user's input as it was.
                            if (!DataBase.ClassSettings.CheckAccessUser(525))
                            {
                                GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                                return;
                            }
                            result = new csAllMethod().SaveFrameMessage(txtTitle.Text, txtNewMessage.Text);
                            // Logs under code 525 together with the value returned by
                            // SaveFrameMessage.
                            new DataBase.ClassSettings().SaveLog(525, result, new decimal?(), new int?());
                            // Both boxes go back to their placeholders, ready for the next new
                            // template.
                            txtNewMessage.Text = Lang.ChangLanguage("General.MessageF", "متن پیام");
                            txtTitle.Text = Lang.ChangLanguage("General.TitleMessage", "عنوان پیام");
                        }
                        else if (atf == 2)
                        {
                            if (!DataBase.ClassSettings.CheckAccessUser(526))
                            {
                                GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                                return;
                            }
                            // lst.Id is nullable, as the ?? 0 on the next line shows; the raw
                            // value is passed here.
                            result = new csAllMethod().EditMessageFrame(lst.Id, txtNewMessage.Text, txtTitle.Text);
                            new DataBase.ClassSettings().SaveLog(525, lst.Id ?? 0, new decimal?(), result);
                            // The passed-in list is cleared and then filled with a fresh
                            // LoadAllFrame result.
                            lstview.ItemsSource = null;
                            lstview.ItemsSource = new csAllMethod().LoadAllFrame();
                        }
                        // Runs in both modes and needs StaticVariable.mainWindows to be set;
                        // otherwise the catch handles the resulting exception.
                        StaticVariable.mainWindows.lstAllMessage.ItemsSource = null;
                        StaticVariable.mainWindows.lstAllMessage.ItemsSource = new csAllMethod().LoadAllFrame();
                    }
                    else
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterMessage", "عنوان پیام را وارد نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    }
                }
                else
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterMessage", "متن پیام را وارد نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void btnSave_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void btnSave_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnHelp_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void btnHelp_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void txtTitle_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtTitle.Text.Trim() == "" || txtTitle.Text.Trim() == string.Empty)
                {
                    txtTitle.Text = Lang.ChangLanguage("General.TitleMessage", "عنوان پیام");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtTitle_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only text that exactly matches the placeholder is cleared, so a title the user
                // typed stays when the box gets focus again.
                if (txtTitle.Text == Lang.ChangLanguage("General.TitleMessage", "عنوان پیام"))
                {
                    txtTitle.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void txtNewMessage_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void txtNewMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void txtNewMessage_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike the title box, the text box compares its trimmed text, so a placeholder
                // with added spaces around it is cleared too.
                if (txtNewMessage.Text.Trim() == Lang.ChangLanguage("General.MessageF", "متن پیام"))
                {
                    txtNewMessage.Text = "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtNewMessage_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Putting the placeholder back in a blank box keeps the field from looking empty,
                // and btnSave_Click still treats it as missing.
                if (txtNewMessage.Text.Trim() == "")
                {
                    txtNewMessage.Text = Lang.ChangLanguage("General.MessageF", "متن پیام");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
