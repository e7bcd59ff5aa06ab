using System;
using System.Collections.Generic;

namespace Report.SQLReport.Classess
{
    /// <summary>
    /// One row of the customer ledger card shown master/detail: the booked document with its
    /// amounts and running remainder, and the detail lines of the kind its refer id calls for
    /// (invoice lines, payment or receipt lines, or journal lines); the other lists stay null.
    /// </summary>
    public class csAccountMasterDetailCardex
    {
        public long? row { get; set; }
        public int DocumentID { get; set; }
        public int? Refer { get; set; }
        public string RefertTitle { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public decimal? Number { get; set; }
        public int NumberID { get; set; }
        public decimal IdCode { get; set; }
        public decimal Bedehkar { get; set; }
        public decimal Bestankar { get; set; }
        public decimal Remain { get; set; }
        public List<csFactorDetailMasterDetailCardex> FactorDetail { get; set; }
        public List<csMasterDetailPayAndRecive> PayDetail { get; set; }
        public List<csMasterDetailPayAndRecive> ReciveDetail { get; set; }
        public List<csDocumentDetailMasterDetailCardex> AccountingDocDetail { get; set; }
    }
}
