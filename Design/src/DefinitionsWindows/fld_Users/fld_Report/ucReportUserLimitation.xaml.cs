/*
 * Shows, for one user, a grid of customers and whether that user can access each one. The grid is
 * filled at construction from the usp_CustomerAccessUserLimitation stored procedure. Search can be
 * called again with another user id to reload the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL;
using Design.Classes;

namespace Design.DefinitionsWindows.fld_Users.fld_Report
{
    /// <summary>
    /// Interaction logic for ucReportUserLimitation.xaml
    /// </summary>
    public partial class ucReportUserLimitation : UserControl
    {
        public ucReportUserLimitation(int _userId)
        {
            InitializeComponent();
            Search(_userId);
        }

        public void Search(int userId)
        {
            try
            {
                var rptList = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_CustomerAccessUserLimitation(userId);
                List<csCustomerAccess> lst = new List<csCustomerAccess>();

                // Each procedure row becomes one csCustomerAccess. A null radif gives Row 0.
                // Status gets the no-access label only when CustomerAccessUser_Access is exactly
                // false, so a null value counts as access.
                lst = rptList.Select(a => new csCustomerAccess
                {
                    Row = a.radif ?? 0,
                    CustomerId = a.Customer_ID,
                    Title = a.customerName,
                    TitleCode = a.Customer_CustomerCode,
                    TitleCoding = a.Customer_Coding,
                    UserId = a.Users_ID,
                    User_UserName = a.Users_UserName,
                    UserName = a.userNameFamily,
                    Status = (a.CustomerAccessUser_Access == false) ? "عدم دسترسی" : "دسترسی",
                    UserGroup = a.UsersGroup_Name
                    
                }).ToList();
                // Clearing ItemsSource first makes the grid drop its old rows before it binds the
                // new list.
                dgLimitation.ItemsSource = null;
                dgLimitation.ItemsSource = lst;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
