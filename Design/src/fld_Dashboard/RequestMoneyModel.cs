/*
 * Carries one salary-advance request's fields in and out of RequestMoneyManagement's insert, read
 * and status-change methods.
 */
using System;

namespace Design.fld_Dashboard
{
  public  class RequestMoneyModel
    {
        public string FullNameUser { get; set; }
      
        public DateTime CreateDate { get; set; }

        public decimal? Amount { get; set; }

        public decimal? AcceptAmount { get; set; }

        public string Description { get; set; }
    }
}
