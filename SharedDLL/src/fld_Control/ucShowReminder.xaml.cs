/*
 * Shows a list of reminders in a grid and mirrors one of them in the date, customer, description
 * and status text blocks. The constructor fills the form from the first reminder, and
 * double-clicking a row swaps in that row's details. The status button records a read entry for
 * the selected reminder. The edit button hands the selected reminder's ID to the host object in
 * frmPass through reflection, then refreshes the selected row from the database. CustomerID and
 * Reminderid hold the state of the last shown or edited reminder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_Reminder;
using System.Windows.Input;
using System.Linq;
using System.Reflection;
using AccountingDataContext;
namespace SharedDLL.fld_Control
{
    /// <summary>
    /// Interaction logic for ucShowReminder.xaml
    /// </summary>
    public partial class ucShowReminder : UserControl
    {
        /// <summary>
        /// Host object whose public LoadReminderForEdit method receives the reminder ID on edit; it
        /// must be set before the edit button is used, because a null value throws and the
        /// exception is only reported by the catch.
        /// </summary>
        public object frmPass = null;

        int CustomerID;
        List<csReminder> lstreminder = new List<csReminder>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// ID of the reminder last sent for editing; RefreshReminder uses it to find the updated
        /// header.
        /// </summary>
        int Reminderid = 0;
        public ucShowReminder(List<csReminder> _lstreminder)
        {
            InitializeComponent();
            lstreminder = _lstreminder;
            Loadreminder();
        }
        private void Loadreminder()
        {
            try
            {
                // A null or empty list leaves the text blocks and the grid as they were.
                if (lstreminder != null && lstreminder.Count > 0)
                {

                    txbCustomer.Text = lstreminder.FirstOrDefault().ReminderHeader_FromDate.ToString();
                    txbDate.Text = lstreminder.FirstOrDefault().ReminderHeader_FromDate.Value.ToString();
                    txbCustomer.Text = lstreminder.FirstOrDefault().ReminderHeader_Customer;
                    CustomerID = lstreminder.FirstOrDefault().ReminderHeader_CustomerID;
                    txbDescription.Text = lstreminder.FirstOrDefault().ReminderHeader_Description;
                    // Status is not kept on csReminder; it is fetched for the header ID on every
                    // load.
                    txbStatus.Text = new DocumentEngine.OperationLoad.GetReminder().GetReminderStatus(lstreminder.FirstOrDefault().ReminderHeader_ID);


                    // Resetting to null before reassigning makes the grid rebind even when the
                    // same list instance is assigned again, as happens when RefreshReminder calls
                    // back in here.
                    grdReminder.ItemsSource = null;
                    grdReminder.ItemsSource = lstreminder;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdReminder_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            try
            {
                if (lstreminder != null && lstreminder.Count > 0)
                {
                    // Finds the selected row again in lstreminder by header ID; with no selection
                    // the cast gives null and the resulting exception goes to the catch block.
                    var select = (lstreminder.Where(w => w.ReminderHeader_ID == (grdReminder.SelectedItem as csReminder).ReminderHeader_ID).FirstOrDefault());
                    // Value throws when the reminder has no from date; like any other failure
                    // here, it is passed to ClassExceptions.
                    txbDate.Text = select.ReminderHeader_FromDate.Value.ToString();
                    txbCustomer.Text = select.ReminderHeader_Customer;
                    CustomerID = select.ReminderHeader_CustomerID;
                    txbDescription.Text = select.ReminderHeader_Description;
                    txbStatus.Text = new DocumentEngine.OperationLoad.GetReminder().GetReminderStatus(select.ReminderHeader_ID);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
        }
        private void btnStatus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The detail row marks the selected reminder as read now by the current user in
                // SharedClassStatic.USID.
                AccountingDataContext.ReminderDetail RD = new ReminderDetail();
                RD.ReminderDetail_Date = DateTime.Now;
                RD.ReminderDetail_HeaderID = (grdReminder.SelectedItem as csReminder).ReminderHeader_ID;
                RD.ReminderDetail_IsRead = true;
                RD.ReminderDetail_ReadDate = DateTime.Now;
                RD.ReminderDetail_USID = SharedClassStatic.USID;
                int result = new DocumentEngine.InsertOperation.InsertEditDeleteReminder().InsertReminderDetail(RD);
                // The confirmation appears only for a positive result; zero or less gives no
                // feedback.
                if (result > 0)
                {

                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ثبت با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Reminderid = (grdReminder.SelectedItem as csReminder).ReminderHeader_ID;
                System.Type t = frmPass.GetType();
                // Looked up by name on the host's runtime type; if the host has no such public
                // method, the call is skipped but the refresh still runs.
                MethodInfo Method = t.GetMethod("LoadReminderForEdit");
                if (Method != null)
                {
                    Method.Invoke(frmPass,new Object[]{Reminderid});
                }
                RefreshReminder();
            }
            catch (System.Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void RefreshReminder()
        {
            using (var db = (new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.DatabaseContext.csEnumContaxt.AccountingDataContexttax, "") as AccountingDataContextDataContext))
            {
                // Finds the header whose Recycled_ID equals the edited reminder's ID and copies
                // its ID, description and customer into the selected grid item; with no match
                // nothing changes.
                var ResultHeader = db.ReminderHeaders.Where(p => p.Recycled_ID == Reminderid).FirstOrDefault();
                if (ResultHeader != null)
                {
                    (grdReminder.SelectedItem as csReminder).ReminderHeader_ID = ResultHeader.ID;
                    (grdReminder.SelectedItem as csReminder).ReminderHeader_Description = ResultHeader.ReminderHeader_Description;
                    (grdReminder.SelectedItem as csReminder).ReminderHeader_Customer = ResultHeader.ReminderHeader_Customer;
                    grdReminder.RefreshData();
                    // Reloads the text blocks from the first reminder in the list, not from the
                    // edited row.
                    Loadreminder();
                }
            }
        }
    }
}
