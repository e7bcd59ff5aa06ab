/*
 * A WPF user control that creates a poll when atf is 1 or edits an existing one when atf is 2. A
 * poll has a title, an active flag, an expiry date and time, a multi-answer flag, optional reply
 * texts, and a list of received-text/code rows held in poll and shown in lstAllMessage. In edit
 * mode the first Loaded event runs LoadData, which fills the controls from lst and parses its
 * Option string into poll. The save handler checks the input, a permission code and the
 * one-active-poll rule, then passes the rows, joined by CreateAnswer, to csAllMethod.SavePoll or
 * EditPoll. Each handler sends exceptions to SharedDLL.ClassExceptions.exeption instead of
 * rethrowing them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Design.DefinitionsWindows.fld_MessageProject.Classes;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucpoll.xaml
    /// </summary>
    public partial class ucpoll : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Supplies the message and caption texts for message boxes, looked up by key through
        /// ChangLanguage.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Poll record being edited. LoadData and the edit branch of the save handler read its Id,
        /// Title, Option and other fields, so it must be set whenever atf is 2.
        /// </summary>
        csManageMessage lst;
        /// <summary>
        /// Mode switch: 1 creates, 2 edits. With any other value LoadData does nothing, and the
        /// save handler checks the input but neither saves nor edits.
        /// </summary>
        int atf;
        /// <summary>
        /// Working list of answer rows, each with only Message and Sinary set. It is the
        /// ItemsSource of lstAllMessage and the source CreateAnswer serializes.
        /// </summary>
        List<csManageMessage> poll = new List<csManageMessage>();
        /// <summary>
        /// Caller's list of polls, rebound with fresh data after an edit so it shows the change.
        /// </summary>
        ListView lstView;
        /// <summary>
        /// Makes UserControl_Loaded call LoadData only once, because WPF can raise Loaded again
        /// when the control is re-added to the visual tree.
        /// </summary>
        private bool flag;

        /// <summary>
        /// Leaves atf at 0 and lst null, so no data is loaded and saving stops after validation.
        /// </summary>
        public ucpoll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create-mode shortcut: no poll record, and a new ListView that nothing else displays.
        /// </summary>
        public ucpoll(int _atf)
            : this(null, _atf, new ListView())
        { }

        /// <summary>
        /// Fields are stored before the XAML is built; flag is set so the first Loaded event fills
        /// the form from lst.
        /// </summary>
        public ucpoll(csManageMessage _lst, int _atf, ListView _lstView)
        {
            try
            {
                lst = _lst;
                atf = _atf;
                lstView = _lstView;
                flag = true;

                InitializeComponent();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        void LoadData()
        {
            try
            {
                if (atf == 2)
                {
                    poll.Clear();
                    txtPollName.Text = lst.Title;
                    chkActive.IsChecked = lst.Active;
                    // lst.ExpireDate must have a value. The date goes to the date picker and the
                    // same value to the time picker, and CreateExpireDate later joins them back
                    // together.
                    dtpEndDateSet.SelectedDateTime = lst.ExpireDate.Value;
                    tmpExpire.Value = lst.ExpireDate;
                    chkMultiAnswerFromOne.IsChecked = lst.MultiAnswer;
                    // A non-blank stored reply text ticks its box, and the Checked handlers then
                    // enable the matching text box.
                    if (lst.TrueMessage.Trim() != "")
                    {
                        chkConfirmSendTrue.IsChecked = true;
                        txtConfirmTexture.Text = lst.TrueMessage;
                    }
                    if (lst.FalseMessage.Trim() != "")
                    {
                        chkSenderForFalse.IsChecked = true;
                        txtFalseSmsTexture.Text = lst.FalseMessage;
                    }

                    // Option has the form "A,1;B,2;". Splitting on ';' leaves a trailing empty
                    // item that is skipped, and each other item splits on ',' into message and
                    // code. The format has no escaping, so neither part may contain ',' or ';'.
                    string[] s = lst.Option.Split(';');

                    foreach (string item in s)
                    {
                        if (item != "")
                        {
                            string[] s1 = item.Split(',');

                            poll.Add(new csManageMessage()
                                {
                                    Message = s1[0].ToString(),
                                    Sinary = s1[1].ToString()
                                });
                        }
                    }

                    // The ItemsSource is cleared before reassigning because List<T> raises no
                    // change notifications, and setting the same instance again would not refresh
                    // the view.
                    lstAllMessage.ItemsSource = null;
                    lstAllMessage.ItemsSource = poll;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Save handler. Checks run in order: title, at least one row, expiry in the future, mode
        /// and permission, then the single-active-poll rule. Each failure shows a warning and stops
        /// the save.
        /// </summary>
        private void btnPrevius_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtPollName.Text.Trim() != "")
                {
                    if (lstAllMessage.ItemsSource != null && poll.Count > 0)
                    {
                        // If the pickers cannot be read, CreateExpireDate returns DateTime.Now.
                        // That fails the strict > test below, so bad input ends at the
                        // expired-date warning.
                        DateTime dt = CreateExpireDate();
                        if (dt > DateTime.Now)
                        {
                            // All polls that are active and not yet expired. Activating a new poll
                            // is refused while this list contains any other poll.
                            List<csManageMessage> f = new csAllMethod().LoadAllPoll().Where(p => p.Active == true && p.ExpireDate > DateTime.Now).ToList();


                            // Built from lstAllMessage.ItemsSource, which the check above has
                            // already confirmed is bound to poll.
                            string CreateAnswersForPoll = CreateAnswer();
                            // The reply texts are sent only when their boxes are ticked.
                            string confirmText = chkConfirmSendTrue.IsChecked == true ? txtConfirmTexture.Text : "";
                            string falseText = chkSenderForFalse.IsChecked == true ? txtFalseSmsTexture.Text : "";




                            if (atf == 1)
                            {
                                // Permission code 534 is required to create a poll.
                                if (!DataBase.ClassSettings.CheckAccessUser(534))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                                        Lang.ChangLanguage("Header.Message", "پيام"),
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Asterisk);
                                    return;
                                }
                                // Only an active poll is checked against other active polls; an
                                // inactive poll is saved without the check.
                                if (chkActive.IsChecked.Value == true)
                                {
                                    if (f.Any())
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DesPollActive",
                                            "در این تاریخ نظر سنجی دارید همزمان میتوانید یک نظر سنجی فعال داشته باشید"),
                                            Lang.ChangLanguage("Message.Warning", "هشدار"),
                                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    }
                                    else
                                    {


                                        new csAllMethod().SavePoll(
                                            chkActive.IsChecked.Value,
                                            confirmText,
                                            dt,
                                            chkMultiAnswerFromOne.IsChecked.Value,
                                            txtPollName.Text,
                                            CreateAnswersForPoll,falseText);
                                        // The form is reset so another poll can be entered; atf
                                        // and lst keep their values.
                                        ClearComponent();
                                    }

                                }
                                else
                                {

                                    new csAllMethod().SavePoll(
                                        chkActive.IsChecked.Value,
                                        confirmText, dt,
                                        chkMultiAnswerFromOne.IsChecked.Value,
                                        txtPollName.Text,
                                        CreateAnswersForPoll,falseText);
                                    ClearComponent();
                                }
                            }
                            else if (atf == 2)
                            {
                                // Permission code 535 is required to edit a poll.
                                if (!DataBase.ClassSettings.CheckAccessUser(535))
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                                       Lang.ChangLanguage("Header.Message", "پيام"),
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Asterisk);
                                    return;
                                }
                                if (chkActive.IsChecked.Value == true)
                                {
                                    // The poll being edited is excluded by Id, so re-saving an
                                    // already active poll does not conflict with itself.
                                    List<csManageMessage> q = f.Where(p => p.Id != lst.Id).ToList();
                                    if (q.Any())
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DesPollActive",
                                            "در این تاریخ نظر سنجی دارید همزمان میتوانید یک نظر سنجی فعال داشته باشید"),
                                           Lang.ChangLanguage("Message.Warning", "اخطار"),
                                           MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    }
                                    else
                                    {
                                        new csAllMethod().EditPoll(
                                            lst.Id, chkActive.IsChecked.Value,
                                            confirmText,
                                            dt,
                                            chkMultiAnswerFromOne.IsChecked.Value,
                                            txtPollName.Text,
                                            CreateAnswersForPoll,falseText);
                                        ClearComponent();
                                        // Rebinds the caller's list from a fresh LoadAllPoll so it
                                        // shows the edited row.
                                        lstView.ItemsSource = null;
                                        lstView.ItemsSource = new csAllMethod().LoadAllPoll();
                                    }

                                }
                                else
                                {
                                    new csAllMethod().EditPoll(
                                        lst.Id, chkActive.IsChecked.Value,
                                        confirmText,
                                        dt,
                                        chkMultiAnswerFromOne.IsChecked.Value,
                                        txtPollName.Text,
                                        CreateAnswersForPoll,falseText);
                                    ClearComponent();
                                    lstView.ItemsSource = null;
                                    lstView.ItemsSource = new csAllMethod().LoadAllPoll();
                                }
                            }

                        }
                        else
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PastCreditHistorySurvey",
                                "تاریخ اعتبار نظر سنجی گذشته است"),
                                Lang.ChangLanguage("Message.Warning", "هشدار"),
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }

                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterTheSurvey",
                            "موارد نظر سنجی را وارد نمایید"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"),
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterTitlePoll",
                        "عنوان نظر سنجی را وارد نمایید"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"),
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Joins the day from the date picker with the hour and minute from the time picker, and
        /// sets the seconds to zero. For example, a picked day with time 14:37:52 gives that day at
        /// 14:37:00. Both pickers must hold values, otherwise the catch path returns the current
        /// time.
        /// </summary>
        DateTime CreateExpireDate()
        {
            try
            {
                DateTime DateSend = dtpEndDateSet.SelectedDateTime.Value;
                DateTime TimeSend = ((DateTime)(tmpExpire.Value));

                DateTime d = new DateTime(DateSend.Year, DateSend.Month, DateSend.Day, TimeSend.Hour, TimeSend.Minute, 0);
                return d;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Reverses LoadData's parsing: rows A/1 and B/2 give "A,1;B,2;", with a trailing ';' after
        /// every row. An empty list gives "". If ItemsSource is null the loop throws and the catch
        /// returns "".
        /// </summary>
        string CreateAnswer()
        {
            try
            {
                string Answer = "";

                foreach (csManageMessage item in lstAllMessage.ItemsSource)
                {
                    Answer += item.Message + "," + item.Sinary + ";";
                }

                return Answer;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return "";
            }
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ClearComponent();
        }

        /// <summary>
        /// Returns the form to create-mode defaults: active ticked, other boxes cleared, rows
        /// emptied and no date selected. The time picker, atf and lst are left unchanged, so in
        /// edit mode a later save still targets lst.Id.
        /// </summary>
        void ClearComponent()
        {
            try
            {
                poll.Clear();
                txtPollName.Text = "";
                txtAnswerRecive.Text = "";
                txtConfirmTexture.Text = "";
                txtFalseSmsTexture.Text = "";
                txtSinany.Text = "";
                // After this, the save handler refuses to save until new rows are added.
                lstAllMessage.ItemsSource = null;

                chkActive.IsChecked = true;
                chkConfirmSendTrue.IsChecked = false;
                chkMultiAnswerFromOne.IsChecked = false;
                chkSenderForFalse.IsChecked = false;
                dtpEndDateSet.SelectedDateTime = null;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Each typed chunk must parse as an Int32, otherwise the input is marked handled and never
        /// reaches the box. Digits pass, while a lone '-' or a letter is blocked.
        /// </summary>
        private void txtAnswerRecive_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        private void txtAnswerRecive_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The add button is enabled only when both boxes hold non-blank text;
                // txtSinany_TextChanged repeats this test, so the two must stay in step.
                if (txtAnswerRecive.Text.Trim() != "" && txtSinany.Text.Trim() != "")
                {
                    btnAddGroup.IsEnabled = true;
                }
                else
                {
                    btnAddGroup.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSinany_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtAnswerRecive.Text.Trim() != "" && txtSinany.Text.Trim() != "")
                {
                    btnAddGroup.IsEnabled = true;
                }
                else
                {
                    btnAddGroup.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rejects a row whose received text or whose code equals that of an existing row. The
        /// comparison is exact, with no trimming and case-sensitive, so rows "1"/"x" and "1"/"y"
        /// clash but "x" and " x" do not.
        /// </summary>
        private void btnAddGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var q = poll.Where(p => p.Message == txtAnswerRecive.Text || p.Sinary == txtSinany.Text);
                if (q.Any())
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TextTheMessageCanNotRepeated",
                        "متن پیام دریافتی نمی تواند تکراری باشد"), "", MessageBoxButton.OK);
                }
                else
                {
                    poll.Add(new csManageMessage()
                    {
                        Message = txtAnswerRecive.Text,
                        Sinary = txtSinany.Text
                    });
                    // Clearing the boxes raises TextChanged, which disables the add button again
                    // until both are filled.
                    txtAnswerRecive.Text = "";
                    txtSinany.Text = "";
                    lstAllMessage.ItemsSource = null;
                    lstAllMessage.ItemsSource = poll;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void lstAllMessage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void lstAllMessage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Removes the selected row. With nothing selected, SelectedItem is null, Remove returns
        /// false and the list is unchanged.
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                poll.Remove(lstAllMessage.SelectedItem as csManageMessage);
                lstAllMessage.ItemsSource = null;
                lstAllMessage.ItemsSource = poll;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// In create mode the time defaults to now; in edit mode the time comes from LoadData
        /// instead.
        /// </summary>
        private void tmpExpire_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (atf == 1)
                {
                    tmpExpire.Value = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// These handlers only enable or disable the text box. The save handler separately checks
        /// IsChecked, so text left in the box of an unticked option is not saved.
        /// </summary>
        private void chkConfirmSendTrue_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtConfirmTexture.IsEnabled = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkConfirmSendTrue_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtConfirmTexture.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSenderForFalse_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtFalseSmsTexture.IsEnabled = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSenderForFalse_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtFalseSmsTexture.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtPollName_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// LoadData runs on Loaded rather than in the constructor, so it fills named controls that
        /// InitializeComponent has already created.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flag)
                {
                    LoadData();
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
