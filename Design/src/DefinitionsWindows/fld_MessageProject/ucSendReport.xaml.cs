/*
 * Lists sent messages in a grid, lets the user narrow them by a date range and by a recipient name
 * or mobile number, and marks checked rows as deleted in the database. LoadData fetches up to a
 * chosen number of messages into lst and binds them. Search never queries again; it filters lst in
 * memory, so it only sees what the last load fetched. The Recycle flag on each row item serves as
 * its check mark: the header checkbox sets it on the shown rows, and btnDelete acts on the rows
 * where it is true. Every handler passes exceptions to SharedDLL.ClassExceptions.exeption instead
 * of letting them escape.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

#endregion

namespace Design.DefinitionsWindows.fld_MessageProject
{
    #region Class Declaration: ucSendReport + it's variables

    public partial class ucSendReport
    {
        #region Predefined Variables

        /// <summary>
        /// Rows from the latest LoadData call. Search filters this list and rebinds the result,
        /// while the loaded list itself stays as it is until the next load.
        /// </summary>
        List<Classes.csManageMessage> lst = new List<Classes.csManageMessage>();
        private readonly SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private readonly RoutedUICommand changedIndex;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the visual tree first so that lstEditMessage exists, then loads 100 messages, the
        /// same limit the topone option uses.
        /// </summary>
        public ucSendReport()
        {
            try
            {
                InitializeComponent();
                LoadData(100);
            
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Replaces lst with the messages that AllSendMessage returns for the given count and binds
        /// them directly, so any search filter in effect is dropped. The radio buttons pass 100,
        /// 300, 500, 1000 or null. It does nothing while lstEditMessage is still null, that is
        /// before InitializeComponent has created it.
        /// </summary>
        private void LoadData(int? coun)
        {
            try
            {
                if (lstEditMessage==null)
                    return;
                lstEditMessage.ItemsSource = null;
                lst = new Classes.csAllMethod().AllSendMessage(coun);
                lstEditMessage.ItemsSource =lst;
            
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void Search()
        {
            try
            {
                if (lstEditMessage == null)
                    return;
                // Orders the two pickers so that start is always the earlier date, whichever
                // picker holds it. An empty picker becomes 1800-01-01 for start, or a date 1000
                // years ahead for end. Example: start 10 May and end 2 May give a range of 2 May
                // to 10 May. Only start set to 2 May gives 2 May to now plus 1000 years. When both
                // dates are equal, each keeps its own value.
                DateTime? start = dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime > dtpStart.SelectedDateTime
                                   ? dtpStart.SelectedDateTime : dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null && dtpStart.SelectedDateTime > dtpEnd.SelectedDateTime
                                   ? dtpEnd.SelectedDateTime : dtpStart.SelectedDateTime != null ? dtpStart.SelectedDateTime : new DateTime(1800, 01, 01);
                DateTime? end = dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpEnd.SelectedDateTime > dtpStart.SelectedDateTime
                                   ? dtpEnd.SelectedDateTime : dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime != null && dtpStart.SelectedDateTime>dtpEnd.SelectedDateTime
                                   ? dtpStart.SelectedDateTime : dtpEnd.SelectedDateTime != null ? dtpEnd.SelectedDateTime : DateTime.Now.AddYears(1000);

                // The text filter is skipped when the box is empty or still shows the translated
                // hint that LostFocus puts back. Otherwise a row matches if its customer name
                // contains the text, ignoring case, or its mobile number contains the text as
                // typed. Dates are compared by day, so both ends of the range are inclusive.
                if (txtSearchShowMessage.Text.Trim()!="" && txtSearchShowMessage.Text.Trim() != Lang.ChangLanguage("General.ReciverNameReciverNumber","نام دریافت کننده-شماره دریافت کننده"))
                {
                    lstEditMessage.ItemsSource = null;
                    lstEditMessage.ItemsSource = lst.Where(a => a.DateSet.Value.Date >= start.Value.Date && a.DateSet.Value.Date <= end.Value.Date && (a.CustomerName.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) || a.Mob.Trim().Contains(txtSearchShowMessage.Text.Trim()))).ToList();
                }else{
                    lstEditMessage.ItemsSource = null;
                    lstEditMessage.ItemsSource = lst.Where(a => a.DateSet.Value.Date >= start.Value.Date && a.DateSet.Value.Date <= end.Value.Date).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #region Buttons

        /// <summary>
        /// Needs permission 542. After the user confirms, the rows in the currently shown list
        /// whose Recycle flag is true are marked deleted. Each database row gets the recycle flag,
        /// the delete time and the current user id, and a log entry is written with code 542 and
        /// the message id, or 0 when the id is null.
        /// </summary>
        private void btnDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                int ps = 542;
                if (DataBase.ClassSettings.CheckAccessUser(ps))
                {
                    var deleteMessage =
                        (lstEditMessage.ItemsSource as List<Classes.csManageMessage>).Where(p => p.Recycle == true);
                    if (deleteMessage.Any())
                    {
                        if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeleteMessages","آیا مایل به حذف پیام ها هستید"),Lang.ChangLanguage("Header.Message","پیام"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                        {
                           
                            foreach (var item in deleteMessage)
                            {
                                AccountingDataContext.SendMessage res = DataBase.ClassDataBaseAsan7.asan_dbAsan7.SendMessages.Where(a => a.SendMessage_Id == item.Id).FirstOrDefault();
                                if (res != null)
                                {
                                    res.SendMessage_Recycle = true;
                                    res.SendMessage_DeleteTime = DateTime.Now;
                                    res.SendMessage_DeleteUserid = DataBase.ClassDataBaseAsan7.USID;
                                    DataBase.ClassSettings cs = new DataBase.ClassSettings();
                                    cs.SaveLog(542, item.Id ?? 0, null, null, null, null, null);
                                }
                            }
                            // One SubmitChanges after the loop writes all marked rows together.
                            // Rows whose id is not found in SendMessages are skipped.
                            DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
                        }
                        // Refresh only redraws the current list and does not reload it, so the
                        // deleted rows stay on screen until LoadData runs again. It also runs when
                        // the user answers No.
                        lstEditMessage.Items.Refresh();
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectMessageForDeleted","پیام های مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification","اخطار"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser","شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message","پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorClear","خطا در پاک کردن اطلاعات"));
            }


        }
        private void btnHelp_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        #endregion
        #region Textbox

        private void txtSearchShowMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
           
            try
            {

                // Runs on every edit, including when the focus handlers swap the hint in or out,
                // so showing the hint leads to a search with no text filter.
                Search();
               
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtSearchShowMessage_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Clears the hint so the user can type. Compares against the translated hint,
                // as Search does.
                if (txtSearchShowMessage.Text.Trim() == Lang.ChangLanguage("General.ReciverNameReciverNumber","نام دریافت کننده-شماره دریافت کننده"))
                    txtSearchShowMessage.Text = "";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtSearchShowMessage_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Restores the translated hint when the box is left empty. The resulting
                // TextChanged runs Search again, which ignores the hint.
                if (txtSearchShowMessage.Text.Trim() == "")
                    txtSearchShowMessage.Text = Lang.ChangLanguage("General.ReciverNameReciverNumber","نام دریافت کننده-شماره دریافت کننده");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region DataGrid

        #region CheckBox

        /// <summary>
        /// Header checkbox. It sets Recycle to true on every row currently shown, so with a search
        /// active only the filtered rows are selected for deletion. Rows hidden by the filter keep
        /// their earlier flag.
        /// </summary>
        private void chkCheck_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
          
            try
            {
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    
                        foreach (object item in lstEditMessage.ItemsSource)
                        {
                            if ((item as Classes.csManageMessage).Recycle == false || (item as Classes.csManageMessage).Recycle == null)
                            {
                                (item as Classes.csManageMessage).Recycle = true;
                            }
                        }
                        lstEditMessage.Items.Refresh();
            
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clears the flag on every shown row, and turns null into false as well.
        /// </summary>
        private void chkCheck_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
           
            try
            {
                if (lstEditMessage != null && lstEditMessage.ItemsSource != null)
                {
                    {
                        foreach (object item in lstEditMessage.ItemsSource)
                        {
                            if ((item as Classes.csManageMessage).Recycle == true || (item as Classes.csManageMessage).Recycle == null)
                            {
                                (item as Classes.csManageMessage).Recycle = false;
                            }
                        }
                        lstEditMessage.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion


        #endregion
        #region Date

        /// <summary>
        /// A change in either picker filters the loaded list again. Search itself puts the two
        /// dates in order.
        /// </summary>
        private void dtpEnd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                    Search();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void dtpStart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                    Search();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Each of these options reloads the list with its own row limit, and topall passes null. A
        /// reload drops the current search filter until the next edit of the text or dates.
        /// </summary>
        private void topone_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            LoadData(100);
        }

        private void toptree_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            LoadData(300);
        }

        private void topFive_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            LoadData(500);
        }

        private void topOneH_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            LoadData(1000);
        }

        private void topall_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            LoadData(null);
        }
    }
    #endregion
}
