/*
 * Holds one row of cash and check values as get/set properties with no logic. Most members are
 * nullable, so a date, an amount or an id can stay unset instead of defaulting to zero.
 */
using System;

namespace Design.Classes
{
 public   class csChach1
    {
     public DateTime? Date { get; set; }

     public decimal? Debtor { get; set; }

     public decimal? Creditor { get; set; }

     public string Description { get; set; }

     public decimal? Remained { get; set; }
     public int? CashID { get; set; }
     public string CashName { get; set; }
     public string Status { get; set; }
     public int Row { get; set; }

     public int? ReferID { get; set; }

     public string CheckNumber { get; set; }

     public decimal? DocumentNumber { get; set; }
     public string OwnerCheck { get; set; }

     public string ReceiveCheck { get; set; }
     public int Accountid { get; set; }

     public DateTime? DateSet { get; set; }
    }
}
