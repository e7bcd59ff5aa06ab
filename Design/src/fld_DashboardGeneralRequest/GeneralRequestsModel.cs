/*
 * Holds one general request row for the dashboard: its number, type flag, description, customer
 * name and creation time.
 */
using System;

namespace Design.fld_DashboardGeneralRequest
{
   public class GeneralRequestsModel
   {
       public int Row { get; set; }
       public bool RequestType { get; set; }
       public string Description { get; set; }
       public string CustomerName { get; set; }
       public DateTime CreateDate { get; set; }
    }
}
