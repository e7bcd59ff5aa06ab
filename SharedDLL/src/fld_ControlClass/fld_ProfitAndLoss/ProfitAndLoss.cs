/*
 * Profit per customer, together with the invoices behind it. Each csBenefitCustomers row carries
 * totals and a list of csFactorCustomerBenefit entries.
 */
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_ProfitAndLoss
{
    public class csBenefitCustomers
    {
        public int Row { set; get; }
        public int CustomerID { set; get; }
        public long CustomerCode { set; get; }
        public string CustomerName { set; get; }
        public decimal BenefitPrice { set; get; }
        public int TotalFactor { set; get; }
        public decimal SumSale { set; get; }
        /// <summary>
        /// Null until assigned, because there is no initializer; callers must create the list
        /// before adding to it.
        /// </summary>
        public List<csFactorCustomerBenefit> lstFactorBenefit { set; get; }
           
    }
    public class csFactorCustomerBenefit
    {
        public int Row { set; get; }

        public int FactorID { set; get; }
        public decimal FactorNumber { set; get; }

        public int FactorRefer { set; get; }
        public DateTime FactorDate { set; get; }

        public decimal SumCount { set; get; }
        public decimal TotalBenefit { set; get; }
        public decimal TotalAmount { set; get; }

    }
}
