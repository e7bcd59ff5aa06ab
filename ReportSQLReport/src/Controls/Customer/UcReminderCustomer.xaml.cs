/*
 * Lists the reminders that belong to one customer, numbered from 1. LoadReminder fetches every
 * reminder of the requested select type and keeps those whose header customer ID matches. The
 * constructor runs it once while customerID still holds its default of 0, and the host calls it
 * again with the real customer ID.
 */
using DevExpress.Xpf.Grid;
using Report.SQLReport.Classess;
using Report.SQLReport.Controls.Bank;
using SharedDLL.fld_ControlClass.fld_Reminder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Customer
{
    /// <summary>
    /// Interaction logic for UcReminderCustomer.xaml
    /// </summary>
    public partial class UcReminderCustomer : UserControl
    {
        //-------------------------------
        public bool IsSave = false;

        SharedDLL.DocumentEngine.OperationLoad.GetReminder LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetReminder();
        List<csReminder> reminder = new List<csReminder>();
        int customerID;
        public UcReminderCustomer()
        {
            InitializeComponent();
            LoadReminder(1,customerID);
        }
        public void LoadReminder(int IsSelectType , int _customerID)
        {
            customerID = _customerID;
            try
            {
                List<AccountingDataContext.ReminderHeader> rem = new List<AccountingDataContext.ReminderHeader>();
                reminder = new List<csReminder>();
                // Both date filters are passed as null, so matching is done only by customer ID
                // after the full list is fetched.
                reminder = LoadOperation.GetReminderLoad(null, null, IsSelectType)
                       .Where(m => m.ReminderHeader_CustomerID == customerID).ToList();
               
                // Row numbers follow the order returned by GetReminderLoad, so the first reminder
                // gets 1.
                for (int i = 0; i < reminder.Count; i++)
                {
                    reminder[i].row = (i + 1);
                }

                // Clearing ItemsSource first detaches the previous list before the new one is
                // bound.
                lsvReminderCustomer.ItemsSource = null;
                lsvReminderCustomer.ItemsSource = reminder;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
