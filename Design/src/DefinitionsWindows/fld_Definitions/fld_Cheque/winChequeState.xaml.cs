/*
 * Maintains the list of cheque states. Search loads every live CheckState row into csChequeState
 * items bound to lstChequeState. The save, edit and delete paths each open their own data context,
 * change rows, submit, and then call Search to rebuild the list. Double-clicking a row copies its
 * title into txtChequeStatus and stores the item in the shared selected field, which btnEdit_Click
 * later passes to Edit. Search disables btnEdit, so editing is offered only after a double-click.
 * Deletion is soft: it sets the row's recycle flag, and it is refused while a live cheque still
 * uses that state.
 */
using SharedDLL.Classes;
using System;
using DataBase;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Cheque
{
    /// <summary>
    /// Interaction logic for winChequeState.xaml
    /// </summary>
    public partial class winChequeState : Window
    {
        /// <summary>
        /// Supplies the translated message texts; each ChangLanguage call takes a key and a default
        /// text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Holds the row chosen by the last double-click; btnEdit_Click reads it and resets it to
        /// null after the edit.
        /// </summary>
        csChequeState selected = null;

        public winChequeState()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// A row counts as live when its recycle flag is null or false, so soft-deleted states drop
        /// out of the list. Setting ItemsSource to null first makes the ListView drop the old list
        /// before the fresh one is assigned.
        /// </summary>
        private void Search()
        {
            try
            {
                // Each handler opens its own context and disposes it at the end of the using
                // block, so no entity stays tracked between calls.
                using (var r = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var s = r.CheckStates.Where(a => a.CheckState_Recycle == null || a.CheckState_Recycle == false).Select(a => new csChequeState( )
                    {
                       StateId= a.CheckState_ID,
                       StateName= a.CheckState_Title

                    }).ToList();
                    lstChequeState.ItemsSource = null;
                    lstChequeState.ItemsSource = s;
                    btnEdit.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SavechequState();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
            finally
            {
            }
        }

        /// <summary>
        /// Inserts a new state with the typed title. The title is compared as typed, without
        /// trimming, and only against live rows, so a title held only by a soft-deleted state can
        /// be entered again as a new row.
        /// </summary>
        private void SavechequState()
        {
            try
            {

                using (var r = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    string stateTitle= txtChequeStatus.Text;
                    AccountingDataContext.CheckState obj = new AccountingDataContext.CheckState();
                    List<AccountingDataContext.CheckState> c = r.CheckStates.Where(a=>a.CheckState_Title==stateTitle && (a.CheckState_Recycle==false || a.CheckState_Recycle==null)).ToList();



                    if (c.Count>0)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ChequeStateNameAvailable", "عنوان واردشده تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"),
                                        MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Whitespace-only titles count as empty: for example "   " trims to "" and is
                    // refused.
                    if (stateTitle.Trim() == "")
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.ChequeStateNameAvailable", " عنوان وضعیت وارد نشده است"), Lang.ChangLanguage("Message.Error", "خطا"),
                                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    obj.CheckState_Title = stateTitle;
                    r.CheckStates.InsertOnSubmit(obj);
                    r.SubmitChanges();
                    // Clearing the box and calling Search shows the new row and leaves btnEdit
                    // disabled.
                    txtChequeStatus.Text = "";
                    Search();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Enables editing and reloads the title from the database by the item's StateId rather
        /// than taking the list copy, so the box shows the stored value.
        /// </summary>
        private void lstChequeState_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                using (var r = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    btnEdit.IsEnabled = true;
                    selected = lstChequeState.SelectedItem as csChequeState;
                    var q=r.CheckStates.Where(a => a.CheckState_ID == selected.StateId).FirstOrDefault();
                    txtChequeStatus.Text = q.CheckState_Title;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        /// <summary>
        /// Loads the row matching state.StateId in a fresh context and overwrites its title with
        /// the textbox text. The list is not refreshed here; btnEdit_Click does that afterwards.
        /// </summary>
        private void Edit(csChequeState state)
        {
            try
            {

                using (var r = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var q = r.CheckStates.Where(a => a.CheckState_ID == state.StateId).FirstOrDefault();

                    q.CheckState_Title = txtChequeStatus.Text;

                    r.SubmitChanges();
                    txtChequeStatus.Text = "";
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

     
        /// <summary>
        /// Edit runs first with the double-clicked item. Then selected is cleared, and Search
        /// rebuilds the list and disables btnEdit until the next double-click.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            Edit(selected);
            selected = null;
            Search();
        }

        /// <summary>
        /// Looks in Checks for any live cheque whose Check_Status equals the state ID. If one
        /// exists, an error is shown and the state is left unchanged. Otherwise CheckState_Recycle
        /// is set to true, so Search and the duplicate check in SavechequState ignore the row from
        /// then on.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var r = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // This local shadows the selected field and holds the ID of the currently
                    // highlighted row, which need not be the double-clicked one.
                    int selected = (lstChequeState.SelectedItem as csChequeState).StateId;

                    var du = r.CheckStates.Where(a => (a.CheckState_ID == selected) && (a.CheckState_Recycle == null || a.CheckState_Recycle == false)).FirstOrDefault();
                    var item = r.Checks.Where(a => a.Check_Status == selected && (a.Check_Recycle == null || a.Check_Recycle == false)).FirstOrDefault();
                    if (item != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.ChequeStateCannotbeDeleted", "   امکان حذف وجود ندارد. "), Lang.ChangLanguage("Message.Error", "خطا"),
                                       MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }


                    du.CheckState_Recycle = true;
                    r.SubmitChanges();

                    Search();
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);

            }
        }
    }
}
