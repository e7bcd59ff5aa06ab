using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    /// <summary>
    /// Data holder with no logic. Only PrimeryFloadCodingDetail_ID and row are non-nullable and
    /// start at 0; the rest may be null.
    /// </summary>
    public class csPrimeryFloatCodingDetail
    {
        public int? Customer_ID { get; set; }
        public long? ParentCoding_Coding { get; set; }
        public string ParentCoding_Title { get; set; }
        public DateTime? PrimeryFloadCodingDetail_DateSet { get; set; }
        public int PrimeryFloadCodingDetail_ID { get; set; }
        public int? PrimeryFloadCodingDetail_USID { get; set; }
        public int row { get; set; }
    }
}
