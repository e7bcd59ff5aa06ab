using System;
using System.Collections.Generic;

namespace SharedDLL.fld_ControlClass.fld_AccountDocument
{
    public class csPrimeryFloatCodingDetail
    {
    }
}
