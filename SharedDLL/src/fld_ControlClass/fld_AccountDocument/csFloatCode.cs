using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    /// <summary>
    /// Data holder with no logic. floatCodeisActive starts false and floatCodeOrder may be null, so
    /// sorting by it has to allow for nulls.
    /// </summary>
    public class csFloatCode
    {
        public long? Coding_Coding { get; set; }
        public string Coding_Title { get; set; }
        public DateTime? DateSet { get; set; }
        public string Description { get; set; }
        public string floatCodeDescription { get; set; }
        public int floatCodeID { get; set; }
        public bool floatCodeisActive { get; set; }
        public int? floatCodeOrder { get; set; }
        public string floatCodeTitle { get; set; }
        public int row { get; set; }
    }
}
