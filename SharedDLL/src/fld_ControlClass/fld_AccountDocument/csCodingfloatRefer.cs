using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    /// <summary>
    /// Data holder with no logic. CodingfloatRefer_Coding is the only nullable field, and the int
    /// fields start at 0.
    /// </summary>
    public class csCodingfloatRefer
    {
        public long? CodingfloatRefer_Coding { get; set; }
        public string CodingfloatRefer_CodingTitle { get; set; }
        public string CodingfloatRefer_Description { get; set; }
        public int CodingfloatRefer_floatCodeID { get; set; }
        public string CodingfloatRefer_floatCodeTitle { get; set; }
        public int CodingfloatReferID { get; set; }
        public int row { get; set; }
        public int selectedID { get; set; }
    }
}
