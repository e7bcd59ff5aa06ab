/*
 * Loads VoIP call records for a grid, joining each call to its customer and its user and shaping
 * them into ReportVoipCalls rows. The parameterless constructor shows every joined call, while the
 * customer constructor shows at most ten calls for one customer. Both open a data context, pull
 * the joined rows into memory with ToList, then project them, numbering rows from a local counter,
 * and bind the result to grdCalls.
 */
using System.Linq;

namespace Report.SQLReport.Controls.Voip
{
    /// <summary>
    /// Interaction logic for ucReportCalls.xaml
    /// </summary>
    public partial class UcReportCalls
    {
        public UcReportCalls()
        {
            // The projection below captures this counter, and each projected call takes its
            // current value before incrementing it, so rows are numbered 1, 2, 3 in enumeration
            // order.
            long cnt = 1; 
            InitializeComponent(); 
            using (var dc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext)
            {


                // Inner joins drop any call whose customer or user ID has no match. ToList runs
                // the query first, so the name concatenation and the counter run in memory over
                // rows that are already loaded.
                var cd = (from v in dc.VoipCalls
                          join c in dc.Customers on v.VoipCall_CustomerID equals c.Customer_ID
                          join u in dc.Users on v.VoipCall_USID equals u.Users_ID
                          select new { c, v, u }).ToList()
                         .Select(p => new ReportVoipCalls
                         {
                             Callee = p.v.VoipCall_Callee,
                             Caller = p.v.VoipCall_Caller,
                             ContactID = p.v.VoipCall_ContactID,
                             CustomerName = p.c.Customer_Name + " " + p.c.Customer_family,
                             Duration = p.v.VoipCall_Duration,
                             EndDate = p.v.VoipCall_EndDate,
                             StartDate = p.v.VoipCall_StartDate,
                             UniqeID = p.v.VoipCall_UniqeID,
                             USID = p.v.VoipCall_USID,
                             Note = p.v.VoipCall_Note,
                             UserName = p.u.Users_Name + " " + p.u.Users_Family,
                             row = cnt++   

                         });
                grdCalls.ItemsSource = null;
                grdCalls.ItemsSource = cd;

            }


        }

        public UcReportCalls(int _customerID)
        {
            long cnt = 1; 
            InitializeComponent();
            // This overload's projection leaves UniqeID unset, so its column is hidden.
            UniqeIdColumn.Visible = false ;
            using (var dc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1,"") as AccountingDataContext.AccountingDataContextDataContext)
            {


             // The Where comes before ToList, so the customer filter is part of the database query
             // rather than being applied in memory.
             var cd = (from v in dc.VoipCalls
                       join c in dc.Customers on v.VoipCall_CustomerID equals c.Customer_ID
                       join u in dc.Users on v.VoipCall_USID equals u.Users_ID
                       select new { c, v, u })
                      .Where(m => m.c.Customer_ID == _customerID).ToList()
                      .Select(p => new ReportVoipCalls
                         {
                             Callee = p.v.VoipCall_Callee,
                             Caller = p.v.VoipCall_Caller,
                             ContactID = p.v.VoipCall_ContactID,
                             CustomerName = p.c.Customer_Name + " " + p.c.Customer_family,
                             Duration = p.v.VoipCall_Duration,
                             EndDate = p.v.VoipCall_EndDate,
                             StartDate = p.v.VoipCall_StartDate,
                             USID = p.v.VoipCall_USID,
                             Note = p.v.VoipCall_Note,
                             UserName = p.u.Users_Name + " " + p.u.Users_Family,
                             row = cnt++
                         }  );

                grdCalls.ItemsSource = null;
                // Take(10) shows only the first ten calls, and because the projection is deferred,
                // those rows are numbered 1 to 10.
                grdCalls.ItemsSource = cd.Take(10);

            }


        }

    }
}
