using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    /// <summary>
    /// One accounting document as FillAccontDocument reads it: the header fields, the user who
    /// registered it, the totals of its creditor and debtor amounts, and its detail lines.
    /// </summary>
    public class csAccontDocument
    {
        public int DocumentID { get; set; }
        public decimal? FishID { get; set; }
        public decimal? IDCode { get; set; }
        public DateTime? DocumentDate { get; set; }
        public DateTime? DateSet { get; set; }
        public string DocumentDescription { get; set; }

        public int? UserId { get; set; }
        public string UserName { get; set; }

        public decimal SumCreditorAmounts { get; set; }
        public decimal SumDeptorAmounts { get; set; }

        public List<AccontCoding> ListDocumentDetail { get; set; }
    }
}
