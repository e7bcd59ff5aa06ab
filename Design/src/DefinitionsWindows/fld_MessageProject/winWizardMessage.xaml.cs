/*
 * Runs a two-step wizard window. In the first step the user picks a message template from a
 * searchable list and sees a preview with sample values filled in. In the second step the user
 * picks a target from one of three lists and finishes. The constructor loads templates and phone
 * book groups once through csAllMethod, and lstMessage keeps the templates for filtering.
 * Selections are held in shared fields: MessageList holds the raw template, and ReadyGroupId and
 * ReadyPhoneId hold the target. Finish passes these fields to csAllMethod.CreateListCustomer and
 * then closes the window, while the expander handlers keep only one step open at a time.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Data;
using System.Windows.Threading;
using System.Data.SqlClient;
using System.Windows.Interop;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using System.Timers;
namespace Design.DefinitionsWindows.fld_MessageProject
{
    public partial class winWizardMessage : Window
    {
        /// <summary>
        /// Full template list loaded by LoadData; the search filter always reads from this list, so
        /// the filtered results must never be stored back into it.
        /// </summary>
        List<csManageMessage> lstMessage = new List<csManageMessage>();
        /// <summary>
        /// Unmodified text of the selected template, with its placeholders still in place; it is
        /// empty until a template is chosen and ClearFormMethod empties it again.
        /// </summary>
        string MessageList = "";
        /// <summary>
        /// Holds -1 when no ready group is chosen; otherwise it holds the position of the selection
        /// in lstReadyGroup, taken from SelectedIndex.
        /// </summary>
        int ReadyGroupId = -1;
        /// <summary>
        /// Holds null when no phone book group is chosen, the selected item's Id (0 when that Id is
        /// null) when one is, and -1 after btnClearListView_Click runs.
        /// </summary>
        int? ReadyPhoneId = null;
        /// <summary>
        /// Stays null until Finish sets it to 3 just before calling CreateListCustomer;
        /// ClearFormMethod and btnClearListView_Click reset it.
        /// </summary>
        int? Refer = null;
        string AsanGroupName = "";
       /// <summary>
       /// InitializeComponent must run first, because both the translation and LoadData use named
       /// controls; if any step throws, the error is reported and the window still opens, possibly
       /// with empty lists.
       /// </summary>
       public winWizardMessage()
        {
            try
            {
                InitializeComponent();

                //get calss for translate current window
                csLanguageManage ln_mngr = new csLanguageManage();
                ln_mngr.ConvertLanguage(this, 2);
                

                //------------
                LoadData();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// DragMove lets the borderless surface be dragged by the mouse; it needs the left button
        /// to be held, which this event guarantees.
        /// </summary>
        private void Window_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();


        }
        /// <summary>
        /// Going back resets the whole form, so the preview and any target selection are discarded
        /// along with the template choice.
        /// </summary>
        private void btnPrevius_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearFormMethod();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Puts the wizard back into its starting state: the template step is open, the target step
        /// is collapsed and locked, every check mark shows its "not done" image and Next is
        /// disabled. Clearing a list that had a selection fires its SelectionChanged handler, which
        /// also resets ReadyGroupId or ReadyPhoneId and the Finish and Clear buttons.
        /// </summary>
        void ClearFormMethod()
        {
            try
            {
                Refer = null;

                // The target step is disabled as well as collapsed, so it stays locked until
                // lstEditMessage_SelectionChanged enables it for a newly chosen template.
                expSelectGroup.IsExpanded = false;
                expSelectGroup.IsEnabled = false;
                imgSelectGroup.Visibility = System.Windows.Visibility.Hidden;
                imgSelectGroupFalse.Visibility = System.Windows.Visibility.Visible;
                lblSelectGroup.Foreground = Brushes.Black;
                expSelectFrame.IsExpanded = true;
                imgSelectFrame.Visibility = System.Windows.Visibility.Hidden;
                imgSelectFrameFalse.Visibility = System.Windows.Visibility.Visible;
                lblSelectFrame.Foreground = Brushes.Black;

                lstEditMessage.SelectedIndex = -1;
                lstPrivatePhone.SelectedIndex = -1;
                lstReadyGroup.SelectedIndex = -1;
                lsbGroupAsan.SelectedIndex = -1;
                txtNewMessage.Text = "";
                MessageList = "";
                imgSelectPrivateTell.Visibility = System.Windows.Visibility.Hidden;
                imgSelectReadyGroup.Visibility = System.Windows.Visibility.Hidden;
                imgAsanGroup.Visibility = System.Windows.Visibility.Hidden;

                imgSelectPrivateTellFalse.Visibility = System.Windows.Visibility.Visible;
                imgSelectReadyGroupFalse.Visibility = System.Windows.Visibility.Visible;
                imgSelectAsanGroupFalse.Visibility = System.Windows.Visibility.Visible;
                btnNext.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Closing here never calls CreateListCustomer, so nothing is created.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {

            this.Close();
        }

        /// <summary>
        /// The handler reads IsExpanded instead of assuming a direction, so it gives the right
        /// result whichever way the expander changed.
        /// </summary>
        private void expSelectFrame_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Guards against the handler running before expSelectGroup is assigned, for
                // example while the window is being initialized.
                if (expSelectGroup != null)
                {
                    // Opening the template step closes the target step. Closing it opens the
                    // target step, but only when that step is enabled, so the two steps alternate.
                    if (expSelectFrame.IsExpanded)
                        expSelectGroup.IsExpanded = false;
                    else if (expSelectGroup.IsEnabled && !expSelectFrame.IsExpanded)
                        expSelectGroup.IsExpanded = true;
                }

                // A collapsed template step always opens the target step, even when that step is
                // disabled, so the window never shows both steps closed.
                if (expSelectFrame.IsExpanded == false)
                {
                    expSelectGroup.IsExpanded = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }


        /// <summary>
        /// Each ItemsSource is set to null before being reassigned so that the list rebinds; only
        /// the templates are cached, in lstMessage, and the phone book groups are bound directly.
        /// </summary>
        void LoadData()
        {
            try
            {
                lstEditMessage.ItemsSource = null;
                lstMessage =new csAllMethod().LoadAllFrame();
                lstEditMessage.ItemsSource = lstMessage;
                lstPrivatePhone.ItemsSource = null;
                lstPrivatePhone.ItemsSource = new csAllMethod().PhoneBookGroupList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Filters by an ordinal, case-sensitive substring match on Title using the trimmed search
        /// text; for example, " sale " matches any title containing "sale". Text that is empty or
        /// only whitespace restores the full list. Rebinding can drop the current selection, but
        /// the preview and MessageList keep the earlier choice, because the selection handler
        /// ignores index -1.
        /// </summary>
        private void txtSearchFrame_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {

                if (txtSearchFrame.Text.Trim() != "")
                {
                    lstEditMessage.ItemsSource = null;
                    lstEditMessage.ItemsSource = lstMessage.Where(w => w.Title.ToString().Contains(txtSearchFrame.Text.Trim())).ToList();
                }
                else
                {
                    lstEditMessage.ItemsSource = null;
                    lstEditMessage.ItemsSource = lstMessage;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Builds a preview of the template by replacing each bracketed placeholder with a fixed
        /// sample value; the date and hour tokens use the current culture's short formats. For
        /// example, "[code] due [Remain]" becomes "101 due 5000000". No token contains another, so
        /// the order of the replacements does not matter, and each match is case-sensitive, so
        /// "[name]" is left unchanged.
        /// </summary>
        private void lstEditMessage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                if (lstEditMessage.SelectedIndex != -1)
                {
                    string test = (lstEditMessage.SelectedItem as csManageMessage).Message;
                    test = test.Replace("[code]", "101");
                    test = test.Replace("[Name]", "سامان پارسا");
                    test = test.Replace("[Remain]", "5000000");
                    test = test.Replace("[Type]", "آقای");
                    test = test.Replace("[Date]", DateTime.Now.ToShortDateString());
                    test = test.Replace("[Hour]", DateTime.Now.ToShortTimeString());
                    test = test.Replace("[P-Type]", "بدهکار");
                    test = test.Replace("[ChkBank]", "صادرات");
                    test = test.Replace("[ChkBranch]", "امین حضور");
                    test = test.Replace("[ChkDate]", DateTime.Now.ToShortDateString());
                    test = test.Replace("[ChkAccountNumber]", "101100482003");
                    test = test.Replace("[ChkAmount]", "15,000,000");
                    test = test.Replace("[ChkNumber]", "6457984");
                    test = test.Replace("[GestDate]", DateTime.Now.ToShortDateString());
                    test = test.Replace("[GestMab]", "15,000,000");
                    test = test.Replace("[GestNumber]", "215");
                    test = test.Replace("[Agsat_Short_Message]", "شرح خلاصه اقساط");
                    test = test.Replace("[Agsat_Long_Message]", "شرح کامل اقساط");
                    test = test.Replace("[Garanti]", "2 روز گذشته");


                    txtNewMessage.Text = test;
                    // The raw template, not the preview, is stored, so the sample values never
                    // reach Finish.
                    MessageList = (lstEditMessage.SelectedItem as csManageMessage).Message.ToString();

                    // Choosing a template enables Next and unlocks the target step and focuses it,
                    // without expanding it.
                    btnNext.IsEnabled = true;
                    imgSelectFrame.Visibility = System.Windows.Visibility.Visible;
                    imgSelectFrameFalse.Visibility = System.Windows.Visibility.Hidden;

                    expSelectGroup.IsEnabled = true;
                    expSelectGroup.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        

        #region NextStep
        /// <summary>
        /// Double-clicking a template advances at once; the selection that came before the
        /// double-click has already unlocked the target step.
        /// </summary>
        private void lstEditMessage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lstEditMessage.SelectedIndex != -1)
                {
                    NextStep();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Moves to the target step and opens the ready group list by default; the expReadyGroup
        /// handler then collapses the other two target lists. No selection is checked here, because
        /// btnNext is enabled only after a template is chosen.
        /// </summary>
        void NextStep()
        {
            try
            {
                expSelectFrame.IsExpanded = false;
                expSelectGroup.IsExpanded = true;
                expReadyGroup.IsExpanded = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                NextStep();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion


        /// <summary>
        /// Keeps the two steps opposite each other: the template step opens exactly when the target
        /// step closes.
        /// </summary>
        private void expSelectGroup_Expanded(object sender, RoutedEventArgs e)
        {

            try
            {
                if (expSelectGroup.IsExpanded)
                    expSelectFrame.IsExpanded = false;
                else
                    expSelectFrame.IsExpanded = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Opening the ready group list collapses the other two target lists.
        /// </summary>
        private void expReadyGroup_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                expPriveteTell.IsExpanded = false;
                expAsanGroup.IsExpanded = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Finish and Clear are enabled while either the ready group list or the other group list
        /// has a selection; the branches below track which of the two holds it.
        /// </summary>
        private void lstReadyGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (lstReadyGroup.SelectedIndex != -1 || lsbGroupAsan.SelectedIndex != -1)
                {
                    imgSelectGroup.Visibility = System.Windows.Visibility.Visible;
                    imgSelectGroupFalse.Visibility = Visibility.Hidden;
                    btnFinish.IsEnabled = true;
                    btnClearListView.IsEnabled = true;
                    if (lstReadyGroup.SelectedIndex != -1)
                    {
                        // The list position is stored as the group id and passed unchanged to
                        // CreateListCustomer.
                        ReadyGroupId = lstReadyGroup.SelectedIndex;
                        btnFinish.Focus();

                        imgSelectReadyGroup.Visibility = Visibility.Visible;
                        imgSelectReadyGroupFalse.Visibility = Visibility.Hidden;
                        // The "not done" marks of the other two lists are hidden as well, so one
                        // selection marks the whole step as done.
                        imgSelectPrivateTellFalse.Visibility = Visibility.Hidden;
                        imgSelectAsanGroupFalse.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgSelectReadyGroupFalse.Visibility = Visibility.Visible;
                        imgSelectReadyGroup.Visibility = Visibility.Hidden;
                        ReadyGroupId = -1;
                    }

                }
                else
                {
                    ReadyGroupId = -1;
                    imgSelectGroup.Visibility = System.Windows.Visibility.Hidden;
                    imgSelectGroupFalse.Visibility = Visibility.Visible;
                    lblSelectGroup.Foreground = Brushes.Black;
                    btnFinish.IsEnabled = false;
                    btnClearListView.IsEnabled = false;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Double-clicking a ready group finishes at once, without the Finish button.
        /// </summary>
        private void lstReadyGroup_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lstReadyGroup.SelectedIndex != -1)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Refer is always set to 3 before the call. The window closes only if CreateListCustomer
        /// returns without throwing; otherwise the error is reported and the selections stay in
        /// place for another try.
        /// </summary>
        void Finish()
        {
            try
            {
                Refer = 3;
                new csAllMethod().CreateListCustomer(MessageList, ReadyGroupId, Refer, ReadyPhoneId);

                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Opens the product list modally; ShowDialog blocks until that window closes, and its
        /// result is not read.
        /// </summary>
        private void personProduct_Selected(object sender, RoutedEventArgs e)
        {
            try
            {
                winProductList pw = new winProductList();
                pw.ShowDialog();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opening this list collapses only the ready group list.
        /// </summary>
        private void expAsanGroup_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                expReadyGroup.IsExpanded = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Works like lstReadyGroup_SelectionChanged, but keeps the selected item's text in
        /// AsanGroupName instead of storing an id.
        /// </summary>
        private void lsbGroupAsan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (lstReadyGroup.SelectedIndex != -1 || lsbGroupAsan.SelectedIndex != -1)
                {
                    imgSelectGroup.Visibility = System.Windows.Visibility.Visible;
                    imgSelectGroupFalse.Visibility = Visibility.Hidden;
                    btnFinish.IsEnabled = true;
                    btnClearListView.IsEnabled = true;
                    if (lsbGroupAsan.SelectedIndex != -1)
                    {

                        btnFinish.Focus();
                        imgSelectReadyGroupFalse.Visibility = Visibility.Hidden;
                        imgSelectAsanGroupFalse.Visibility = Visibility.Hidden;
                        imgAsanGroup.Visibility = Visibility.Visible;
                        // ToString gives the displayed text for string items; for other item types
                        // it gives that type's own ToString result.
                        AsanGroupName = lsbGroupAsan.SelectedItem.ToString();
                    }
                    else
                    {
                        imgSelectAsanGroupFalse.Visibility = Visibility.Visible;
                        imgAsanGroup.Visibility = Visibility.Hidden;
                        AsanGroupName = "";
                    }

                }
                else
                {
                    imgAsanGroup.Visibility = System.Windows.Visibility.Hidden;
                    imgSelectAsanGroupFalse.Visibility = Visibility.Visible;
                    lblSelectGroup.Foreground = Brushes.Black;
                    btnFinish.IsEnabled = false;
                    btnClearListView.IsEnabled = false;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Double-clicking an entry in this list finishes at once, like the ready group list.
        /// </summary>
        private void lsbGroupAsan_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (lsbGroupAsan.SelectedIndex != -1)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// This button is enabled only while at least one target list has a selection.
        /// </summary>
        private void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Finish();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Clears only the target choices and keeps the chosen template. Deselecting fires the
        /// lists' handlers, and whichever list had the selection then sees all three empty and
        /// disables Finish and Clear.
        /// </summary>
        private void btnClearListView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Refer = null;
                lsbGroupAsan.SelectedIndex = -1;
                lstReadyGroup.SelectedIndex = -1;
                lstPrivatePhone.SelectedIndex = -1;
                imgSelectGroup.Visibility = System.Windows.Visibility.Hidden;
                imgSelectGroupFalse.Visibility = Visibility.Visible;
                lblSelectGroup.Foreground = Brushes.Black;
                ReadyGroupId = -1;
                // This assignment runs after the handlers have set ReadyPhoneId to null, so the
                // field ends up as -1.
                ReadyPhoneId = -1;
                AsanGroupName = "";

                imgSelectReadyGroup.Visibility = Visibility.Hidden;
                imgAsanGroup.Visibility = Visibility.Hidden;

                imgSelectReadyGroupFalse.Visibility = Visibility.Visible;
                imgSelectAsanGroupFalse.Visibility = Visibility.Visible;

                imgSelectPrivateTell.Visibility = Visibility.Hidden;
                imgSelectPrivateTellFalse.Visibility = Visibility.Visible;

                expAsanGroup.IsExpanded = false;
                expReadyGroup.IsExpanded = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Unlike the other two handlers, this check includes all three lists, so Finish stays
        /// enabled while any target is selected.
        /// </summary>
        private void lstPrivatePhone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                {
                    if (lstReadyGroup.SelectedIndex != -1 || lsbGroupAsan.SelectedIndex != -1 || lstPrivatePhone.SelectedIndex != -1)
                    {
                        imgSelectGroup.Visibility = System.Windows.Visibility.Visible;
                        imgSelectGroupFalse.Visibility = Visibility.Hidden;
                        btnFinish.IsEnabled = true;
                        btnClearListView.IsEnabled = true;
                        if (lstPrivatePhone.SelectedIndex != -1)
                        {
                            // The selected item's Id becomes the phone id; an item with a null Id
                            // gives 0.
                            ReadyPhoneId = (lstPrivatePhone.SelectedItem as csManageMessage).Id ?? 0;
                            btnFinish.Focus();
                            imgSelectPrivateTell.Visibility = Visibility.Visible;
                            imgSelectReadyGroupFalse.Visibility = Visibility.Hidden;
                            imgSelectPrivateTellFalse.Visibility = Visibility.Hidden;
                            imgSelectAsanGroupFalse.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            imgSelectPrivateTellFalse.Visibility = Visibility.Visible;
                            imgSelectPrivateTell.Visibility = Visibility.Hidden;
                            ReadyPhoneId = null;
                        }

                    }
                    else
                    {
                        ReadyPhoneId = null;
                        imgSelectGroup.Visibility = System.Windows.Visibility.Hidden;
                        imgSelectGroupFalse.Visibility = Visibility.Visible;
                        lblSelectGroup.Foreground = Brushes.Black;
                        btnFinish.IsEnabled = false;
                        btnClearListView.IsEnabled = false;

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Double-clicking a phone book group finishes at once; unlike the other handlers, no try
        /// block surrounds this call.
        /// </summary>
        private void lstPrivatePhone_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            if (lstPrivatePhone.SelectedIndex != -1)
            {
                Finish();
            }
        }

        /// <summary>
        /// Opening the private phone list collapses both of the other target lists.
        /// </summary>
        private void expPriveteTell_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                expReadyGroup.IsExpanded = false;
                expAsanGroup.IsExpanded = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }



    }
}
