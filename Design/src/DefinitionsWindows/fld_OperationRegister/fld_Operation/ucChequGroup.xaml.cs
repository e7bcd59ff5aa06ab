/*
 * A WPF user control for defining cheque groups: numbered ranges of cheques tied to a bank. The
 * bank combo box drives the grid, because each selection change reloads the groups of the chosen
 * bank through the shared load object. Adding a group first checks the user's access right and the
 * bank selection, then validates the range against the loaded groups before saving, and reloads
 * the grid after a successful save. Delete and the active checkbox act on the grid's selected row,
 * and the three text boxes share key handlers that move keyboard focus between fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucChequGroup.xaml
    /// </summary>
    public partial class ucChequGroup : UserControl
    {
        /// <summary>
        /// Shared loader that is created once per control; LoadChequGroup reuses it for every
        /// reload.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad();

        /// <summary>
        /// The bank list is loaded before LoadChequGroup runs, but nothing is selected yet, so that
        /// first call leaves the grid empty until a bank is chosen.
        /// </summary>
        public ucChequGroup()
        {
            
            InitializeComponent();
            cmbBank.ItemsSource = new SharedDLL.LoadComboBoxes().LoadBankPayment();
            LoadChequGroup();
            // With exactly one bank, focus goes to the title and the bank is selected
            // automatically. Setting SelectedIndex raises SelectionChanged, which fills the grid.
            // With zero or several banks, the drop-down opens so the user picks one.
            if (cmbBank.Items.Count == 1)
            {
                txtTitle.Focus();
                cmbBank.SelectedIndex = 0;
            }
            else
            {
                cmbBank.Focus();
                cmbBank.IsDropDownOpen = true;
            }            
        }

        /// <summary>
        /// Does nothing while no bank is selected. Any exception goes to the shared exception
        /// handler instead of propagating to the caller.
        /// </summary>
        private void LoadChequGroup()
        {
            try
            { 
               if(cmbBank.SelectedItem != null)
                {
                    // The source is cleared before the fresh list is assigned, so the grid rebinds
                    // from scratch.
                    grdChequGroup.ItemsSource = null;
                    // The bank ID is read from the selected ComboBoxItem's Tag and parsed as an
                    // int. A Tag that is not numeric throws and ends up in the catch.
                    grdChequGroup.ItemsSource = LoadOperation.LoadChequGroup(int.Parse((cmbBank.SelectedItem as ComboBoxItem).Tag.ToString()));
                }           
                }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Acts only when a row is selected and the user answers Yes to the confirmation that names
        /// the group's Title. The grid reloads only when the delete call reports true.
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
               try
            {
                if(grdChequGroup.SelectedItem != null)
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("آیا میخواهید دسته چک " + (grdChequGroup.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csFactorGroup).Title + " حذف گردد؟ ", "پیام", MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                    {
                        bool i = new DataBase.SaveToDatabase.InsertEditChequeOperation().DeleteFactorChequGroup((grdChequGroup.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csFactorGroup).ID);
                        if (i == true)
                            LoadChequGroup();
                    }
                }              
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stops early with a message when the user lacks the access right or no bank is selected.
        /// Empty fields or unparsable numbers make it return silently, without a message.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataBase.ClassSettings.CheckAccessUser((int)SharedDLL.EnumerationClass.enumAccessUser.تعریف_دسته_چک, null) == false)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                     SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (cmbBank.SelectedItem == null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.SelectBankChequGroup", "بانک دسته چک را انتخاب نمایید"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                if (txtStartNum.Text != "" && txtEndtNum.Text != "" && txtTitle.Text != "")
                {
                    decimal StartNum = 0;
                    decimal EndNum = 0;
                    if (decimal.TryParse(txtStartNum.Text, out StartNum) && decimal.TryParse(txtEndtNum.Text, out EndNum))
                    {
                        // A reversed range is swapped rather than rejected, so entering 500 as
                        // start and 100 as end saves the range 100–500.
                        if(StartNum > EndNum)
                        {
                            decimal num = StartNum;
                            StartNum = EndNum;
                            EndNum = num;
                        }
                        // The overlap test covers only the groups currently bound to the grid,
                        // which are the groups of the selected bank.
                        if(grdChequGroup.ItemsSource != null)
                        {
                            List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactorGroup> lstChequGroup = grdChequGroup.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.csFactorGroup>;

                            // Two ranges conflict if either endpoint of one lies inside the other,
                            // with bounds inclusive. For example, an existing group 100–150 blocks
                            // a new group 140–200, because 150 falls in 140–200. It also blocks
                            // 120–130, because 120 falls in 100–150. A new group 151–200 passes.
                            var ChequConflictGroup = lstChequGroup.Where(w => (w.StartNum >= StartNum && w.StartNum <= EndNum)
                                                                               || (w.EndNum >= StartNum && w.EndNum <= EndNum)
                                                                               || (StartNum >= w.StartNum && StartNum <= w.EndNum)
                                                                               || (EndNum >= w.StartNum && EndNum <= w.EndNum)).FirstOrDefault();

                            if(ChequConflictGroup != null)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.ConflictChequGroup", "شماره های وارد شده با یکی از دسته چکهای قبلی تداخل دارد"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                        }
                        // The new group is stored as active and not recycled, stamped with the
                        // current user's USID and the local time.
                        AccountingDataContext.FactorGroup Chequ = new AccountingDataContext.FactorGroup();
                        Chequ.FactorGroup_Title = txtTitle.Text;
                        Chequ.FactorGroup_StartNumber = StartNum;
                        Chequ.FactorGroup_EndNumber = EndNum;
                        Chequ.FactorGroup_ReferID = 21;// چک صادره
                        Chequ.FactorGroup_USID = SharedDLL.SharedClassStatic.USID;
                        Chequ.FactorGroup_DateSet = DateTime.Now;
                        Chequ.FactorGroup_Recycle = false;
                        Chequ.FactorGroup_isActive = true;
                        // Uses the same Tag-to-int bank ID as LoadChequGroup, so the saved group
                        // shows up in the reload for this bank.
                        Chequ.FactorGroup_BankID = int.Parse((cmbBank.SelectedItem as ComboBoxItem).Tag.ToString());
                        int i = new DataBase.SaveToDatabase.InsertEditChequeOperation().SaveFactorChequGroup(Chequ);
                        // Only a positive result from the save refreshes the grid and clears the
                        // three inputs. Otherwise the typed values stay for another attempt.
                        if (i > 0)
                        {
                            LoadChequGroup();
                            txtEndtNum.Text = "";
                            txtStartNum.Text = "";
                            txtTitle.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When the access check fails, the event is marked handled and nothing is saved. Otherwise
        /// the activation is saved for the grid's selected row, and nothing happens when no row is
        /// selected.
        /// </summary>
        private void chkActive_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataBase.ClassSettings.CheckAccessUser((int)SharedDLL.EnumerationClass.enumAccessUser.فعال_کردن_دسته_چک_صادره, null) == false)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                     SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    e.Handled = true;
                    return;
                }
                if (grdChequGroup.SelectedItem != null)
                {
                    new DataBase.SaveToDatabase.InsertEditChequeOperation().ChangechkActiveChecked((grdChequGroup.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csFactorGroup).ID);
                }            
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mirrors chkActive_Checked, but checks the deactivation access right and calls the
        /// unchecked database method for the selected row.
        /// </summary>
        private void chkActive_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataBase.ClassSettings.CheckAccessUser((int)SharedDLL.EnumerationClass.enumAccessUser.غیر_فعال_کردن_دسته_چک_صادره, null) == false)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                     SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), SharedDLL.TranslateLanguage.Classes.csTranseStatic.Langu.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    e.Handled = true;
                    return;
                }
                if (grdChequGroup.SelectedItem != null)
                {
                    new DataBase.SaveToDatabase.InsertEditChequeOperation().ChangechkActiveUnchecked((grdChequGroup.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.csFactorGroup).ID);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves keyboard focus to the previous element in tab order. It does nothing if the
        /// focused element is not a UIElement.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tAppPrevItem = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tAppPrevItem);
                }
            }
            catch (Exception ex )
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same as GoToPreviousTab but moves focus forward. The local name tAppPrevItem is reused
        /// even though the direction here is Next.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tAppPrevItem = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tAppPrevItem);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Return and Left move focus forward, and Right moves it back. The key is not marked
        /// handled, so the text box still receives it.
        /// </summary>
        private void txtTitle_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Left)
                GoToNextTab();
            if (e.Key == Key.Right)
                GoToPreviousTab();
        }

        /// <summary>
        /// Same key mapping as txtTitle_PreviewKeyDown.
        /// </summary>
        private void txtStartNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Left)
                GoToNextTab();
            if (e.Key == Key.Right)
                GoToPreviousTab();
        }

        /// <summary>
        /// Same key mapping as txtTitle_PreviewKeyDown.
        /// </summary>
        private void txtEndtNum_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Left)
                GoToNextTab();
            if (e.Key == Key.Right)
                GoToPreviousTab();
        }

        /// <summary>
        /// Every bank change reloads the grid, so the add-time overlap check always compares
        /// against the groups of the newly chosen bank.
        /// </summary>
        private void cmbBank_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadChequGroup();
        }
    }
}
