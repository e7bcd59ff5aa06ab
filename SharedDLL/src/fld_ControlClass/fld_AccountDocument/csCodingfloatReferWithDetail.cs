using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    /// <summary>
    /// lstcsCodingfloatRefer is not created here, so it is null until a caller assigns it.
    /// </summary>
    public class csCodingfloatReferWithDetail
    {
        public long Coding { get; set; }
        public string CodingTitle { get; set; }
        public int floatReferID { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstcsCodingfloatRefer { get; set; }
    }
}
