/*
 * Shows a paged grid of user event-log rows, either for one given user over fixed dates or for all
 * users over dates picked on screen. Both constructors run PagingInitial, which wires a routed
 * command to the paging control and loads the first page. Each page change calls LoadEventLog
 * again, which refreshes the customer, product and user lists and then fills the grid. CreateDesc
 * builds a readable description from an event id and those cached lists. Exceptions are passed to
 * the shared exception handler instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Linq;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using DataBase.Class;
using SharedDLL;
using SharedDLL.fld_Control;
using AccountingDataContext;
using System.Data.SqlTypes;
using System.Threading;
using SharedDLL.fld_ControlClass.fld_Repository;
using System.Reflection;
using DataBase.GetFromDatabase;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Charts;
using SharedDLL.fld_ControlClass.classes;
using FarsiLibrary.WPF.Controls;
using AsanControls;
using System.Windows.Markup;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_Reports.fld_UserPerformance
{
    /// <summary>
    /// Interaction logic for ucActionUser.xaml
    /// </summary>
    public partial class ucActionUser : UserControl
    {

        #region Variables

        RepositoryService reposit = new RepositoryService();
        UsersOperationSaveAndLoad LoadOperation = new UsersOperationSaveAndLoad();
        DateTime StartDate = new DateTime();
        DateTime EndDate = new DateTime();
        /// <summary>
        /// Set to true only by the parameterless constructor, after both date pickers have been
        /// given today's date.
        /// </summary>
        private bool flagChangeDate = false;
        /// <summary>
        /// When non-null, LoadEventLog shows only this user's events and locks the date pickers to
        /// StartDate and EndDate.
        /// </summary>
        private User user;
        /// <summary>
        /// Filled by reference on every LoadEventLog call and read by CreateDesc to turn ids into
        /// names.
        /// </summary>
        List<Customer> customerMem;
        List<Product> productMem;
        List<User> userMem;
        private winShowEvent show;

        /// <summary>
        /// The paging control raises this command when its page changes, and PagingInitial binds it
        /// to OnChangeIndexCommandHandler.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        private csLanguageManage Lang = new csLanguageManage();

        bool flag = true;

        #endregion
        /// <summary>
        /// All-users mode: user stays null, so LoadEventLog reads the date pickers, which start at
        /// today's date.
        /// </summary>
        public ucActionUser()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, (int)languageControl.allLanguageControl);
            Thread.CurrentThread.CurrentUICulture = new PersianCulture();

            dtpEndDate.SelectedDateTime = DateTime.Now;
            dtpStartDate.SelectedDateTime = DateTime.Now;
            flagChangeDate = true;

            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucActionUser));

            PagingInitial();
        }


        /// <summary>
        /// Single-user mode: the user and dates are stored before PagingInitial runs, because the
        /// first load reads these fields.
        /// </summary>
        public ucActionUser(User _user, DateTime Start, DateTime End)
        {
            StartDate = Start;
            EndDate = End;
            user = _user;
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, (int)languageControl.allLanguageControl);
            Thread.CurrentThread.CurrentUICulture = new PersianCulture();

            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucActionUser));

            PagingInitial();



        }
        /// <summary>
        /// Must run after InitializeComponent and after changedIndex is created, since it hands the
        /// command to ucPaging and loads page 1 with ucPaging.PageSize.
        /// </summary>
        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding commandchangedIndex = new CommandBinding(changedIndex);
                commandchangedIndex.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(commandchangedIndex);

                // The count returned by the load tells the paging control how many rows exist in
                // total, so it can size its page list.
                int totcont = LoadEventLog(1, ucPaging.PageSize);
                ucPaging.TotalCount = totcont;
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, ""); }

        }

        /// <summary>
        /// Reloads the page that the paging control now reports and updates its total, since the
        /// number of matching rows may have changed.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {

            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            int totcont = LoadEventLog(pageIndex, pageSize);
            ucPaging.TotalCount = totcont;

        }

        #region AccessMethod

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// StartIndex is a 1-based page number and RowCount is the page size. Returns the total
        /// number of matching rows, or 0 if loading fails before the count is set.
        /// </summary>
        private int LoadEventLog(int StartIndex, int RowCount)
        {
            int totalCount = 0;

            try
            {
                // Converts the page number to a row offset. For example, page 3 with 20 rows per
                // page gives (3-1)*20 = 40.
                int StartIndex1 = (StartIndex - 1) * RowCount;
                // Reloads the three lookup lists on every page change, so CreateDesc sees current
                // names.
                new GetTableFromDataBase().GetActionUserDetailForEdit(ref customerMem, ref productMem, ref userMem);

                bool? result = null;

                // Index 0 means no filter (null), 1 passes true and 2 passes false. Any other
                // index, including -1 when nothing is selected, also leaves the filter null.
                switch (cmbShow.SelectedIndex)
                {
                    case 0:
                        result = null;
                        break;

                    case 1:
                        result = true;
                        break;
                    case 2:
                        result = false;
                        break;
                }
                if (user != null)
                {
                    dtpStartDate.SelectedDateTime = StartDate;
                    dtpEndDate.SelectedDateTime = EndDate;
                    // The dates come from the constructor in this mode, so the pickers only
                    // display them.
                    dtpEndDate.IsEnabled = dtpStartDate.IsEnabled = false;
                    txbUsername.Text = user.Users_UserName;

                    // Uses the stored StartDate and EndDate with their time parts, while the other
                    // branch trims the picker values to whole dates.
                    List<csEventLog> list = new GetTableFromDataBase().LoadEventActionUser(user, StartDate, EndDate, StartIndex1, RowCount, customerMem, productMem, userMem, result, ref totalCount);
                    // Clears the binding first so the grid drops its previous rows before the new
                    // page's list is attached.
                    grdEventLog.ItemsSource = null;
                    grdEventLog.ItemsSource = list;

                }
                else
                {
                    dtpEndDate.IsEnabled = dtpStartDate.IsEnabled = true;
                    colUserName.Visible = true;
                    txbUsername.Text = Lang.ChangLanguage("Message.AllUsers", "تمامی کاربران");

                    // Reads .Value on both pickers, so an empty picker throws, the catch logs it,
                    // and 0 is returned.
                    List<csEventLog> list = new GetTableFromDataBase().LoadEventActionNoUser(user, dtpStartDate.SelectedDateTime.Value.Date, dtpEndDate.SelectedDateTime.Value.Date, StartIndex1, RowCount, customerMem, productMem, userMem, result, ref totalCount);
                    grdEventLog.ItemsSource = null;
                    grdEventLog.ItemsSource = list;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return totalCount;
        }

        /// <summary>
        /// Builds the text by event kind. Customer events add the customer's name and family,
        /// User_Act_Report_Group adds the user name, and the two product events add the product
        /// name. Each of these also adds a date range. Any other event adds only the FishID number.
        /// </summary>
        string CreateDesc(string Descrioption, decimal FishID, DateTime? StartD, DateTime? EndD, int? ID, int EventID)
        {
            string ff = "";
            try
            {

                if (EventID == (int)AccountingDataContext.EnumUserEvent.Print_Factor
                    || EventID == (int)AccountingDataContext.EnumUserEvent.Edit_Factor
                    || EventID == (int)AccountingDataContext.EnumUserEvent.Insert_Factor
                    || EventID == (int)AccountingDataContext.EnumUserEvent.Delete_Factor
                    || EventID == (int)AccountingDataContext.EnumReport.Customer_Report_Group
                    || EventID == (int)AccountingDataContext.EnumReport.Customer_Buy_Report_Service
                    || EventID == (int)AccountingDataContext.EnumReport.Customer_Buy_Report_Computing
                    || EventID == (int)AccountingDataContext.EnumReport.Customer_Buy_Report_Buy_Product
                    || EventID == (int)AccountingDataContext.EnumReport.Customer_Buy_Report_Sell_Product)
                {
                    // An unknown ID makes both lookups return null, and the concatenation then
                    // leaves only the separating spaces.
                    var cust = customerMem.Where(w => w.Customer_ID == ID).Select(s => s.Customer_Name).FirstOrDefault() + " " + customerMem.Where(w => w.Customer_ID == ID).Select(s => s.Customer_family).FirstOrDefault();
                    // A null start or end date is replaced by localized text for the beginning or
                    // end instead of a date.
                    string ss = Descrioption + " " + cust + " " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + " " + (StartD == null ? Lang.ChangLanguage("Message.Beginning", "ابتدا") : StartD.Value.Date.ToShortDateString()) + " " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + " " + (EndD == null ? Lang.ChangLanguage("Message.End", "انتها") : EndD.Value.Date.ToShortDateString());
                    ff = ss;
                    return ff;

                }
                if (EventID == (int)AccountingDataContext.EnumReport.User_Act_Report_Group)
                {
                    string ss = Descrioption + " " + userMem.Where(w => w.Users_ID == ID).Select(s => s.Users_UserName).FirstOrDefault() + " " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + " " + (StartD == null ? Lang.ChangLanguage("Message.Beginning", "ابتدا") : StartD.Value.Date.ToShortDateString()) + " " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + " " + (EndD == null ? Lang.ChangLanguage("Message.End", "انتها") : EndD.Value.Date.ToShortDateString());
                    ff = ss;
                    return ff;
                }
                if (EventID == (int)AccountingDataContext.EnumUserEvent.حداقل_فروش_محصول || EventID == (int)AccountingDataContext.EnumReport.St_Fac_By_St_Detail)
                {

                    var prod = productMem.Where(w => w.Product_ID == ID).Select(s => s.Product_Name).FirstOrDefault();
                    string ss = Descrioption + " " + prod + " " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + " " + (StartD == null ? Lang.ChangLanguage("Message.Beginning", "ابتدا") : StartD.Value.Date.ToShortDateString()) + " " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + " " + (EndD == null ? Lang.ChangLanguage("Message.End", "انتها") : EndD.Value.Date.ToShortDateString());
                    ff = ss;
                    return ff;
                }
                else
                {
                    // A zero FishID means there is no number to show, so only the description is
                    // returned.
                    if (FishID == 0)
                        ff = Descrioption;
                    else
                        ff = Descrioption + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + FishID.ToString("#.##");
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            // Reached only by the final branch or after an exception, in which case it may still
            // be the empty string.
            return ff;

        }
        /// <summary>
        /// Walks the visual tree depth first, yielding each matching child before that child's own
        /// descendants. Results are produced lazily, and a null root yields nothing.
        /// </summary>
        public IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Loads an assembly by name, looks up a type in it and creates an instance through its
        /// parameterless constructor. Assembly.Load throws if the named assembly cannot be found.
        /// </summary>
        public void ShowTempTest()
        {
            // داده های ویندوز
            string windowsName = "DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor";
            string assemblyName = "DefinitionsWindows.fld_Edits.fld_SellBuy";
            int systemId = 1;
            int satteliteSystemId = 1;
            Assembly winAssembly = Assembly.Load(assemblyName);
            Type winType = winAssembly.GetType(windowsName);

            object classInstance = Activator.CreateInstance(winType);
        }
        private void btnShowEvent_Click_1(object sender, RoutedEventArgs e)
        {
            // The as cast yields null when no row is selected or the selection is not a
            // csEventLog.
            csEventLog EventRow = grdEventLog.SelectedItem as csEventLog;


            winShowEvent win = new winShowEvent(false);
            // The new window is stored in the show field before the two calls that follow.
            show = win;
            LoadUserPerformance(EventRow);

            ShowEvent(1);
        }
        #endregion


    }
}
